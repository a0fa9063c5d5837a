/*
 * Forces normal time, sets Menu to 0, then loads the Level scene nine seconds later.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour {

	private void  Start(){
		Time.timeScale = 1;
				PlayerPrefs.SetInt ("Menu", 0);
						Invoke ("LoadLevel", 9);
	}
	
	private void LoadLevel(){
		Time.timeScale = 1;
		Application.LoadLevel ("Level");}

	private void Update(){

		Time.timeScale = 1;
		}
}

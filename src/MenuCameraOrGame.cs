/*
 * Enables the assigned behaviour only when the saved Menu preference equals 1.
 */
using UnityEngine;

public class MenuCameraOrGame : MonoBehaviour {

	public MonoBehaviour Camera_Rotation;
	
	void Awake()
	{
			if(PlayerPrefs.GetInt("Menu") == 1)
			{
					Camera_Rotation.enabled = true;
			}
			else
			{
					Camera_Rotation.enabled = false;
			}
	}
	
}

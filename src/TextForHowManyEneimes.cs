/*
 * Each frame shows " = " followed by HowManyEnemyCursorAppears.HowManyEnemies while PlayerPrefs
 * "Menu" is non-zero, and otherwise deactivates the parent object.
 */
using UnityEngine;

public class TextForHowManyEneimes : MonoBehaviour {
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(PlayerPrefs.GetInt("Menu") != 0)
		{
			transform.GetComponent<GUIText>().text = " = " + HowManyEnemyCursorAppears.HowManyEnemies ;
			
		}
		else {
			transform.parent.gameObject.SetActive(false);
		}
	}
	
}

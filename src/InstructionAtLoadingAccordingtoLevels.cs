/*
 * Each frame, rewrites this object's GUIText with the goal for the saved level: a score target
 * plus the enemy and car counts from HowManyEnemyCursorAppears's static fields.
 */
using UnityEngine;

public class InstructionAtLoadingAccordingtoLevels : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
	
		// A missing "WhichLevel" key reads as 0. Level numbers outside 0 to 9 match no branch, so
		// the previous text stays.
		if(PlayerPrefs.GetInt("WhichLevel") == 0)
		{
			// Only level 0 leaves out the car count; its car loop counts nothing, so HowManyCars
			// would always read 0.
			guiText.text = " Make Score : 500 " + "\n\n Kill Enemies :"+ HowManyEnemyCursorAppears.HowManyEnemies;
		}
		else if(PlayerPrefs.GetInt("WhichLevel") == 1)
		{
			// The counts are read every frame, so they show whatever
			// HowManyEnemyCursorAppears.Start last stored. Before that Start runs in a scene, they
			// still hold the previous scene's values.
			guiText.text = " Make Score : 700 " + "\n\n Kill Enemies :"+ HowManyEnemyCursorAppears.HowManyEnemies + 
				" \n\n Destroy Cars :"+ HowManyEnemyCursorAppears.HowManyCars;
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 2)
		{
			guiText.text = " Make Score : 1000 " + "\n\n Kill Enemies :"+ HowManyEnemyCursorAppears.HowManyEnemies + 
				" \n\n Destroy Cars :"+ HowManyEnemyCursorAppears.HowManyCars;
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 3)
		{
			guiText.text = " Make Score : 1500 " + "\n\n Kill Enemies :"+ HowManyEnemyCursorAppears.HowManyEnemies + 
				" \n\n Destroy Cars :"+ HowManyEnemyCursorAppears.HowManyCars;
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 4)
		{
			guiText.text = " Make Score : 2500 " + "\n\n Kill Enemies :"+ HowManyEnemyCursorAppears.HowManyEnemies + 
				" \n\n Destroy Cars :"+ HowManyEnemyCursorAppears.HowManyCars;
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 5)
		{
			guiText.text = " Make Score : 3500 " + "\n\n Kill Enemies :"+ HowManyEnemyCursorAppears.HowManyEnemies + 
				" \n\n Destroy Cars :"+ HowManyEnemyCursorAppears.HowManyCars;
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 6)
		{
			guiText.text = " Make Score : 4700 " + "\n\n Kill Enemies :"+ HowManyEnemyCursorAppears.HowManyEnemies + 
				" \n\n Destroy Cars :"+ HowManyEnemyCursorAppears.HowManyCars;
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 7)
		{
			guiText.text = " Make Score : 6000 " + "\n\n Kill Enemies :"+ HowManyEnemyCursorAppears.HowManyEnemies + 
				" \n\n Destroy Cars :"+ HowManyEnemyCursorAppears.HowManyCars;
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 8)
		{
			guiText.text = " Make Score : 9000 " + "\n\n Kill Enemies :"+ HowManyEnemyCursorAppears.HowManyEnemies + 
				" \n\n Destroy Cars :"+ HowManyEnemyCursorAppears.HowManyCars;
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 9)
		{
			// HowManyEnemyCursorAppears has no branch for level 9, so after its Start runs, both
			// counts shown here are 0.
			guiText.text = " Make Score : 10000 " + "\n\n Kill Enemies :"+ HowManyEnemyCursorAppears.HowManyEnemies + 
				" \n\n Destroy Cars :"+ HowManyEnemyCursorAppears.HowManyCars;
		}
	}
}

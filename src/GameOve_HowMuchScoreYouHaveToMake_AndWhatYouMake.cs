/*
 * Every frame, writes the score and kill tally for the level saved in PlayerPrefs under
 * WhichLevel, levels 0 to 9. Each level has a target score, from 500 for level 0 up to 10000 for
 * level 9. The shared score is capped at that target before display, and kills are shown against
 * the total enemy count. Any other level value leaves the text as it was.
 */
using UnityEngine;

public class GameOve_HowMuchScoreYouHaveToMake_AndWhatYouMake : MonoBehaviour {

	// Use this for initialization
    void Start()
    {
        
    }
	
	// Update is called once per frame
	void Update () {

        // GetInt returns 0 when the key is unset, so an unsaved level shows level 0's target.
        if (PlayerPrefs.GetInt("WhichLevel") == 0)
        {
            

            // The cap writes back to the shared static, so every other reader of the score sees
            // the capped value too.
            if (CoinCollection.HowMuchScore1 >= 500)
            {
                CoinCollection.HowMuchScore1 = 500;
            }
            // A score of 320 with 4 of 9 kills gives Score : 320/500, a blank line, then Kill
            // Enemies :4/9.
            guiText.text = " Score : " + CoinCollection.HowMuchScore1 + "/500" + "\n\n Kill Enemies :" + Patrolling.HowMuchEnemyKilled + "/" + HowManyEnemyCursorAppears.TotalEnemies;
        }
        else if (PlayerPrefs.GetInt("WhichLevel") == 1)
        {
            
            if (CoinCollection.HowMuchScore1 >= 700)
            {
                CoinCollection.HowMuchScore1 = 700;
            }
            guiText.text = " Score : " + CoinCollection.HowMuchScore1 + "/700" + "\n\n Kill Enemies :" + Patrolling.HowMuchEnemyKilled + "/" + HowManyEnemyCursorAppears.TotalEnemies;
        }

        else if (PlayerPrefs.GetInt("WhichLevel") == 2)
        {
            
            // At level 2, a score of 1240 is cut to 1000 and shown as 1000/1000.
            if (CoinCollection.HowMuchScore1 >= 1000)
            {
                CoinCollection.HowMuchScore1 = 1000;
            }
            guiText.text = " Score : " + CoinCollection.HowMuchScore1 + "/1000" + "\n\n Kill Enemies :" + Patrolling.HowMuchEnemyKilled + "/" + HowManyEnemyCursorAppears.TotalEnemies;
        }
        else if (PlayerPrefs.GetInt("WhichLevel") == 3)
        {
            
            // Each later branch repeats the same cap-then-display steps with a larger target.
            if (CoinCollection.HowMuchScore1 >= 1500)
            {
                CoinCollection.HowMuchScore1 = 1500;
            }
            guiText.text = " Score : " + CoinCollection.HowMuchScore1 + "/1500" + "\n\n Kill Enemies :" + Patrolling.HowMuchEnemyKilled + "/" + HowManyEnemyCursorAppears.TotalEnemies;
        }
        else if (PlayerPrefs.GetInt("WhichLevel") == 4)
        {
           
            // A score exactly at the target also takes the cap, which leaves the value unchanged.
            if (CoinCollection.HowMuchScore1 >= 2500)
            {
                CoinCollection.HowMuchScore1 = 2500;
            }
            guiText.text = " Score : " + CoinCollection.HowMuchScore1 + "/2500" + "\n\n Kill Enemies :" + Patrolling.HowMuchEnemyKilled + "/" + HowManyEnemyCursorAppears.TotalEnemies;
        }
        else if (PlayerPrefs.GetInt("WhichLevel") == 5)
        {
         
            if (CoinCollection.HowMuchScore1 >= 3500)
            {
                CoinCollection.HowMuchScore1 = 3500;
            }
            guiText.text = " Score : " + CoinCollection.HowMuchScore1 + "/3500" + "\n\n Kill Enemies :" + Patrolling.HowMuchEnemyKilled + "/" + HowManyEnemyCursorAppears.TotalEnemies;
        }
        else if (PlayerPrefs.GetInt("WhichLevel") == 6)
        {
            
            if (CoinCollection.HowMuchScore1 >= 4700)
            {
                CoinCollection.HowMuchScore1 = 4700;
            }
            guiText.text = " Score : " + CoinCollection.HowMuchScore1 + "/4700" + "\n\n Kill Enemies :" + Patrolling.HowMuchEnemyKilled + "/" + HowManyEnemyCursorAppears.TotalEnemies;
        }
        else if (PlayerPrefs.GetInt("WhichLevel") == 7)
        {
          
            if (CoinCollection.HowMuchScore1 >= 6000)
            {
                CoinCollection.HowMuchScore1 = 6000;
            }
            guiText.text = " Score : " + CoinCollection.HowMuchScore1 + "/6000" + "\n\n Kill Enemies :" + Patrolling.HowMuchEnemyKilled + "/" + HowManyEnemyCursorAppears.TotalEnemies;
        }
        else if (PlayerPrefs.GetInt("WhichLevel") == 8)
        {

            if (CoinCollection.HowMuchScore1 >= 9000)
            {
                CoinCollection.HowMuchScore1 = 9000;
            }
            guiText.text = " Score : " + CoinCollection.HowMuchScore1 + "/9000" + "\n\n Kill Enemies :" + Patrolling.HowMuchEnemyKilled + "/" + HowManyEnemyCursorAppears.TotalEnemies;
        }
        else if (PlayerPrefs.GetInt("WhichLevel") == 9)
        {

            // Level 9 has the highest target; a score above 10000 is cut to 10000.
            if (CoinCollection.HowMuchScore1 >= 10000)
            {
                CoinCollection.HowMuchScore1 = 10000;
            }
            guiText.text = " Score : " + CoinCollection.HowMuchScore1 + "/10000" + "\n\n Kill Enemies :" + Patrolling.HowMuchEnemyKilled + "/" + HowManyEnemyCursorAppears.TotalEnemies;
        }
        
        
    }
}

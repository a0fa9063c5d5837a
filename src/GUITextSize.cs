using UnityEngine;
// GUITextSize script is attached to the almost all game object having GUIText component 
public class GUITextSize : MonoBehaviour 
{

    private float difference;
	// Use this for initialization
	void Start () 
    {
        //In this part of the code, font size of the GUIText is increased in order to scale up to all iphone/ipad device or in bigger device.
  
        // The following if -else statements are for initializing the fontsize with respect to the screen size
        if (gameObject.name == "Text")
        {
            // Size is tied to screen width here: at 1000 px, difference is 2, so fontSize is 36.
            difference = (Screen.width / 5f) /100;
            guiText.fontSize = (int)(18 * difference);   
            
        }
        else if (gameObject.name == "Score")
        {
            difference = (Screen.width / 6f) / 100;
            guiText.fontSize = (int)(15 * difference);
        }
        else if (gameObject.name == "TextForHowManyEnemyLeft")
        {
            difference = (Screen.width / 5f) / 100;
            guiText.fontSize = (int)(15 * difference);
        }
        else if (gameObject.name == "TimerText")
        {
            // These sizes are tied to screen height: at 660 px, difference is 2, so fontSize is
            // 36.
            difference = (Screen.height / 3.3f) / 100;
            guiText.fontSize = (int)(18 * difference);
        }
        else if (gameObject.name == "TextWhyYouLoseGame")
        {
            difference = (Screen.height / 3.3f) / 100;
            guiText.fontSize = (int)(18 * difference);
        }
        
        else if (gameObject.name == "InstructionText")
        {
            difference = (Screen.height / 3.3f) / 100;
            guiText.fontSize = (int)(18 * difference);
        }
        else if ( gameObject.name == "TextYouAreKilledOrNot")
        {
            difference = (Screen.height / 3.3f) / 100;
            guiText.fontSize = (int)(18 * difference);
        }
        else if  (gameObject.name == "DifferentRhinoName")
        {
            difference = (Screen.height / 3.5f) / 100;
            guiText.fontSize = (int)(18 * difference);
        }
        else if ( gameObject.name == "DifferentRhinoText")
        {
            difference = (Screen.height / 4f) / 100;
            guiText.fontSize = (int)(18 * difference);
        }
        else if ( gameObject.name == "PriceText")
        {
            difference = (Screen.height / 3f) / 100;
            guiText.fontSize = (int)(18 * difference);
        }
        else
        {
            // Any name not listed above uses height/2/100: at 600 px the size is 54.
            difference = (Screen.height / 2f) / 100;
            guiText.fontSize = (int)(18 * difference);
        }
        // This check runs after the chain above and overrides its result. It divides by 50, so at
        // 720 px height the size is 72.
        if (gameObject.name == "GUITextNotEfficient")
        {
            print("INS");
            difference = (Screen.height / 3.6f ) / 50;
            guiText.fontSize = (int)(18 * difference);
        }

        
        }

        
        
   
    
    
}

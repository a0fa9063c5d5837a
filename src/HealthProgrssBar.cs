/*
 * Draws a health frame and fill on screen from the shared health values. Update copies the current
 * health in each frame and destroys the bar once it is zero or less. OnGUI scales both textures
 * with screen width.
 */
using UnityEngine;

public class HealthProgrssBar : MonoBehaviour {
    private int maxHealth;
    private int curHealth;
    private float healthBarLength;
    public Texture lifeRemainingBehindTexture;
    public Texture lifeRemainingTexture;
    public Texture HealthFrameTexture;
    private float difference =1f;
    float WidhtOftheHealthBar = 81;
	
	// Use this for initialization
	 void Start () {

         healthBarLength = WidhtOftheHealthBar;
        maxHealth = HealthScript.MaxHealth;
      
        curHealth = HealthScript.MaxHealth;
	}
	
	// Update is called once per frame
	 void Update () {

         if (HealthScript.LookHp > 0)
         {
             AddjustCurrentHealth(HealthScript.LookHp);
         }
         else
         {
             Destroy(gameObject);
         }
	}

    void OnGUI()
    {
        if (curHealth > 0)
        {
            // At 1800 pixels wide the scale is 2, which places the frame at (2,104) with a size of
            // 462 by 140.
            difference = Screen.width / 9f / 100f;
           
            GUI.DrawTexture(new Rect(Screen.width / Screen.width * difference, 52 * difference, (WidhtOftheHealthBar + 150 )*difference , 70 * difference), HealthFrameTexture, ScaleMode.StretchToFill, true, 1f);
            GUI.DrawTexture(new Rect(70 * difference, 64 * difference, healthBarLength * difference *1.96f, 39 * difference), lifeRemainingTexture, ScaleMode.StretchToFill, true, 1f);
        }
        else
        {
           transform.GetComponent<HealthProgrssBar>().enabled = false;
            Destroy(gameObject);
        }
      
    }

    public void AddjustCurrentHealth(int adj)
    {
        curHealth = adj;
        // Values above the maximum are clamped, so the fill is at most the full width.
        if (curHealth > maxHealth)
        {
            curHealth = maxHealth;
        }
        
       
           
      
        // With 50 of a maximum 100 the fill is 40.5 units, drawn 40.5 × scale × 1.96 pixels wide.
        healthBarLength = ( WidhtOftheHealthBar * ((float)curHealth / maxHealth ));
        
    }
}

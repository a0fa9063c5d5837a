/*
 * Makes the GUIText blink between blue and red every half second. Update schedules one color flip
 * whenever none is pending, and each flip allows the next one to be scheduled.
 */
using UnityEngine;

public class GUITextureAnimation : MonoBehaviour {
    /// <summary>
    /// Counts flips; Deactivate hides the object and resets it.
    /// </summary>
    int i;
    float HowMuchTimePassed =0;
    bool ChangeColor;
    bool RunUpdate = true;
	// Use this for initialization
    void Start()
    {
        i = 0;
    }

	// Update is called once per frame
    void Update()
    {
        HowMuchTimePassed += Time.deltaTime;
    	 if (RunUpdate)
         {
             // Without the RunUpdate gate, each frame would queue another flip.
             Invoke("ColorMethod", 0.5f);
             RunUpdate = false;
         }    
    }

    void ColorMethod()
    {
        i++;
        if (!ChangeColor)
        {
            transform.gameObject.GetComponent<GUIText>().color = Color.blue;
            ChangeColor = true;
        }
        else
        {
            transform.gameObject.GetComponent<GUIText>().color = Color.red;
            ChangeColor = false;
        }

        RunUpdate = true;
       
       
    }

    void Deactivate()
    {
        transform.gameObject.SetActive(false);
        i = 0;
    }
}

/*
 * Each frame, fills three text fields with one rhino's name, stats and price, chosen by
 * Button_Which_Show_Rhino_OneByOne.CounterForRhino.
 */
using UnityEngine;

public class InAppPurchase_Description : MonoBehaviour {
	public GameObject RhinoName;
	public GameObject RhinoDescription;
	public GameObject Price;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame 

	void Update () 
	{
		// Only the values 0 to 3 are handled. Any other value writes nothing, so the texts from
		// the last handled value stay on screen.
		if(Button_Which_Show_Rhino_OneByOne.CounterForRhino == 0)
		{
			// Called every frame, so the three GetComponent lookups and the text writes repeat
			// even when the counter has not changed.
			RhinoName.GetComponent<GUIText>().text  = "White Rhino";
			RhinoDescription.GetComponent<GUIText>().text  = " Power : 300 HP \n\nSpeed : 40 mph";
			Price.GetComponent<GUIText>().text  = "1$";
			
			
		}
		else if(Button_Which_Show_Rhino_OneByOne.CounterForRhino == 1)
		{
			RhinoName.GetComponent<GUIText>().text  = "Sumatran Rhino";
			RhinoDescription.GetComponent<GUIText>().text  = " Power : 400 HP \n\nSpeed : 55 mph";
			
				Price.GetComponent<GUIText>().text  = "1.5$";
		}
		else if(Button_Which_Show_Rhino_OneByOne.CounterForRhino == 2)
		{
			RhinoName.GetComponent<GUIText>().text  = "javan Rhino";
			RhinoDescription.GetComponent<GUIText>().text  = " Power : 600 HP \n\nSpeed : 62 mph";
				Price.GetComponent<GUIText>().text  = "2$";
		}
		
		else if(Button_Which_Show_Rhino_OneByOne.CounterForRhino == 3)
		{
			RhinoName.GetComponent<GUIText>().text  = "Armoured Rhino";
			RhinoDescription.GetComponent<GUIText>().text  = " Power : Infinity HP \n\nSpeed : 55 mph";
				
				Price.GetComponent<GUIText>().text  = "3$";
		}
	}
}

using UnityEngine;

public class TextForHowManyCars : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		// With no cars left at start, the root of this counter's whole hierarchy is destroyed.
		if(HowManyEnemyCursorAppears.HowManyCars <= 0)
		{
			Destroy(transform.parent.root.gameObject);
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// While "Menu" reads 0, the parent is hidden instead of updating the text.
		if(PlayerPrefs.GetInt("Menu") != 0)
		{
			transform.GetComponent<GUIText>().text = " = " + HowManyEnemyCursorAppears.HowManyCars;
			
		}
		else {
			transform.parent.gameObject.SetActive(false);
		}
	}
}

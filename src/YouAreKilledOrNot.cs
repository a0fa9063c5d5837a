using UnityEngine;

public class YouAreKilledOrNot : MonoBehaviour {
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		// Health at or below zero shows the killed caption. Anything else shows the time's-up
		// caption.
		if(HealthScript.LookHp <= 0)
		{
			
			guiText.text = "\"You are Killed\"";
			
		}
		else {
			guiText.text ="\"Time's Up\"";
		}
		
		
	}
}

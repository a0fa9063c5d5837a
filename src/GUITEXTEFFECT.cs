/*
 * Shows a floating score popup when this object's trigger touches objects with certain tags, such
 * as "+10" for WaterCoins or "+50" for enemy. Each matching contact puts the shared GUIText at the
 * middle of the screen with full alpha, then starts Fade, which moves the text up and lowers its
 * alpha every frame until it is invisible. Most tags also store the touched object and call
 * Untagged half a second later, which clears that object's tag so it stops matching. FadeCount and
 * SomeThingCollideWithGoat let a newer popup stop an older fade that is still running.
 */
using System.Collections;
using UnityEngine;

public class GUITEXTEFFECT : MonoBehaviour
{	
	public Color color;
	 public GameObject GuiTextGameObject;
	 /// <summary>
	 /// Set to true just before each Fade starts; Fade clears it on entry, and a running fade loop
	 /// stops if it finds it set.
	 /// </summary>
	 public bool SomeThingCollideWithGoat;
	
	 /// <summary>
	 /// Untagged clears the tag of this object; each later contact overwrites it.
	 /// </summary>
	 public GameObject NameOfGameObjectWhichYouWantToUntagge;
	
	 // Counts the fades started, so an older fade can tell that a newer one has taken the text.
	 int FadeCount;
	
	 public void OnTriggerEnter (Collider col){
	
	if(col.gameObject.tag == "WaterCoins"){
		// GUIText positions are viewport coordinates, so (0.5, 0.5) is the middle of the screen;
		// alpha 1 makes the text fully visible again.
		GuiTextGameObject.guiText.transform.position = new Vector3(0.5f,0.5f,0.5f);
		Color textColor = GuiTextGameObject.guiText.material.color;
		textColor.a = 1;
		GuiTextGameObject.guiText.material.color = textColor;
		SomeThingCollideWithGoat = true; 
		StartCoroutine(Fade("+10"));  
	}
	
		
	if(col.gameObject.tag == "WoodCoins"){
		GuiTextGameObject.guiText.transform.position = new Vector3(0.5f,0.5f,0.5f);
		Color textColor = GuiTextGameObject.guiText.material.color;
		textColor.a = 1;
		GuiTextGameObject.guiText.material.color = textColor;
		SomeThingCollideWithGoat = true; 
		StartCoroutine(Fade("+15")); 
	}
	
	if(col.gameObject.tag == "MetalCoins"){
		GuiTextGameObject.guiText.transform.position = new Vector3(0.5f,0.5f,0.5f);
		Color textColor = GuiTextGameObject.guiText.material.color;
		textColor.a = 1;
		GuiTextGameObject.guiText.material.color = textColor;
		SomeThingCollideWithGoat = true; 
		// Unlike WaterCoins and WoodCoins, this object loses its tag half a second later, so
		// touching it again gives nothing.
		NameOfGameObjectWhichYouWantToUntagge = col.gameObject;
		Invoke("Untagged", 0.5f);
		StartCoroutine(Fade("+13")); 
	}
	
	// Coins also removes all rigidbody constraints and clears its tag at once; this if also starts
	// the else-if chain for the tags below.
	if(col.gameObject.tag == "Coins"){
	if(col.rigidbody != null)
		col.rigidbody.constraints = RigidbodyConstraints.None;
	col.gameObject.tag = "Untagged";
		GuiTextGameObject.guiText.transform.position = new Vector3(0.5f,0.5f,0.5f);
		Color textColor = GuiTextGameObject.guiText.material.color;
		textColor.a = 1;
		GuiTextGameObject.guiText.material.color = textColor;
		SomeThingCollideWithGoat = true; 
		NameOfGameObjectWhichYouWantToUntagge = col.gameObject;
		Invoke("Untagged", 0.5f);
		StartCoroutine(Fade("+13"));
	}
	else if(col.gameObject.tag == "Container"){
		GuiTextGameObject.guiText.transform.position = new Vector3(0.5f,0.5f,0.5f);
		Color textColor = GuiTextGameObject.guiText.material.color;
		textColor.a = 1;
		GuiTextGameObject.guiText.material.color = textColor;
		SomeThingCollideWithGoat = true; 
		NameOfGameObjectWhichYouWantToUntagge = col.gameObject;
		Invoke("Untagged", 0.5f);
		StartCoroutine(Fade("+20"));
	}
	else if(col.gameObject.tag == "Vegitables"){
		GuiTextGameObject.guiText.transform.position = new Vector3(0.5f,0.5f,0.5f);
		Color textColor = GuiTextGameObject.guiText.material.color;
		textColor.a = 1;
		GuiTextGameObject.guiText.material.color = textColor;
		SomeThingCollideWithGoat = true; 
		NameOfGameObjectWhichYouWantToUntagge = col.gameObject;
		Invoke("Untagged", 0.5f);
		StartCoroutine(Fade("+25"));
	}
	else if(col.gameObject.tag == "car"){
		GuiTextGameObject.guiText.transform.position = new Vector3(0.5f,0.5f,0.5f);
		Color textColor = GuiTextGameObject.guiText.material.color;
		textColor.a = 1;
		GuiTextGameObject.guiText.material.color = textColor;
		SomeThingCollideWithGoat = true; 
		NameOfGameObjectWhichYouWantToUntagge = col.gameObject;
		Invoke("Untagged", 0.5f);
		StartCoroutine(Fade("+40"));
	}
	else if(col.gameObject.tag == "enemy"){
		GuiTextGameObject.guiText.transform.position = new Vector3(0.5f,0.5f,0.5f);
		Color textColor = GuiTextGameObject.guiText.material.color;
		textColor.a = 1;
		GuiTextGameObject.guiText.material.color = textColor;
		SomeThingCollideWithGoat = true; 
		NameOfGameObjectWhichYouWantToUntagge = col.gameObject;
		Invoke("Untagged", 0.5f);
		StartCoroutine(Fade("+50"));
	}
}

/// <summary>
/// Called by name through Invoke, so renaming it would stop the scheduled calls from finding it.
/// </summary>
public void Untagged(){
	if(NameOfGameObjectWhichYouWantToUntagge != null)
		NameOfGameObjectWhichYouWantToUntagge.tag = "Untagged";
}

public void  Awake(){
    // Alpha 0 keeps the popup hidden until the first scoring contact.
    Color textColor = GuiTextGameObject.guiText.material.color;
    textColor.a = 0;
    GuiTextGameObject.guiText.material.color = textColor;
}

public void Start () {
	color = Color.white;
}
 
public IEnumerator Fade (string text)
{
    if(SomeThingCollideWithGoat)
    	SomeThingCollideWithGoat = false; 
    // Each fade takes the next number, so only the newest fade matches FadeCount.
    int ThisFade = ++FadeCount;
     
    
   	// Only the newest popup keeps running: a later touch starts a newer fade, so the older loop
   	// sees it on its next frame and stops.
   	GuiTextGameObject.guiText.text = text;
   	
    // Both alpha and height change by 0.6 per second, so from alpha 1 the text fades out in about
    // 1.67 s while rising from y 0.5 to about 1.5.
    while((GuiTextGameObject.guiText.material.color.a) > 0)
    {   
        // A newer touch came while this popup is still fading; this loop then quits and leaves
        // the text to the newer coroutine.
        if(SomeThingCollideWithGoat || ThisFade != FadeCount){
           // Leaving the loop ends the coroutine, so the newer fade is the only one that moves the
           // text.
           break;
        }
    
        Vector3 position = GuiTextGameObject.guiText.transform.position;
        position.y = GuiTextGameObject.guiText.transform.position.y + 0.3f*Time.deltaTime*2;
        GuiTextGameObject.guiText.transform.position = position;
        
        Color fadeColor = GuiTextGameObject.guiText.material.color;
        fadeColor.a = GuiTextGameObject.guiText.material.color.a - 0.3f*Time.deltaTime*2;
        GuiTextGameObject.guiText.material.color = fadeColor;
        yield return null;
    }
}
		
	
}

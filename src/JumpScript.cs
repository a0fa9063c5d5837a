/*
 * Each touch that begins on this object's GUI texture sets the shared static JumpButtonIsPressed
 * flag and crossfades the goat to its jump animation; JumpingScript reads and clears that flag.
 */
using UnityEngine;

public class JumpScript : MonoBehaviour {
 	
	public Transform GoatAnimationGameObject;
	
	
	public static bool JumpButtonIsPressed = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		 foreach(Touch touch in Input.touches){
			
			if((guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began)){
				
				
				JumpButtonIsPressed = true;
				print("ES");
				
				
				GoatAnimationGameObject.animation.CrossFade("GoatJumpAnimation");
				
				Invoke("PlayOtherAnimation",.62f);
				
				
				
				
				}
			
			}
	}
	
	void PlayOtherAnimation(){
		
	
	}
	
	
}

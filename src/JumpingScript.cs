/*
 * Starts a jump on Space release or a touch from JumpScript: plays the jump animation, then Up
 * holds for 0.5 s, Down follows, and 0.3 s later the y position is reset and all flags cleared.
 */
using UnityEngine;
public class JumpingScript : MonoBehaviour {
	
	public Transform GoatAnimationGameObject;
	
	public Transform GoatAnimation;
	
	bool Up;
	bool Down;
	
	public static bool jump;
	
	
	public static bool JumpAnimationIsPlaying = false;
	
	float yPos;
	
	
	// Use this for initialization
	void Awake () {
		
		// Starting height, restored by FalseUpAndDown at the end of each jump.
		yPos = transform.position.y;
		
		
		Up = false;
		Down = false;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Space) || JumpScript.JumpButtonIsPressed  == true){
			
			
			GoatAnimationGameObject.animation.CrossFade("GoatJumpAnimation");
			
			
			JumpAnimationIsPlaying = true;
		
			
			Invoke("PlayOtherAnimation",.62f);
			
			
			jump = true;
			
			Up = true;
			
			Invoke("FalseUp",.5f);
			
			// Cleared so one tap starts only one jump.
			JumpScript.JumpButtonIsPressed = false;
			
			
		}
		
		if(Up == true){
			
			
			print("INS");
			
			
		}
		
		// The IsInvoking check keeps a reset from being queued on every frame while Down stays
		// true.
		if(Down == true && !IsInvoking("FalseUpAndDown")){
			
			Invoke("FalseUpAndDown",.3f);
			
		}
		
		
	}
	
	void FalseUp(){
		
		Up = false;
		Down = true;
		
		
		
	}
	
	void FalseUpAndDown(){
		
		
		
		
			transform.position  = new Vector3(transform.position.x,yPos,transform.position.z);
			
		
		Up = false;
		Down = false;
		
		
		jump = false;
		
	}
	
	void PlayOtherAnimation(){
		
		JumpAnimationIsPlaying = false;
		
	}
	
}

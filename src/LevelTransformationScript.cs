/*
 * Switches the scene between a menu view and a gameplay view based on the PlayerPrefs key "Menu",
 * and places Goat and GoatCamera for the level stored in "WhichLevel". Awake looks up three scene
 * objects by name and hides TempCamera. Start reads the prefs once: it either shows MenuGUI and
 * TempGoat, or enables the HUD objects and positions the player. Update re-applies the menu view
 * every frame while Menu is 0, and loads SelectLevel when Escape is held.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelTransformationScript : MonoBehaviour {
	
	static public bool  RunAdd =true;
	/// <summary>
	/// These three are found by name in Awake rather than assigned in the Inspector.
	/// </summary>
	private 	GameObject Goat;
	private 	GameObject GoatCamera;
	private 	GameObject TempGoat;
	public		GameObject TempCamera;
		public 		GameObject MenuGUI;
	

	public  	GameObject PauseMenu;
	public		GameObject ControlForPause;
	public		GameObject FireButtonForPause;
	public		GameObject AutoTargetForPause;
	public		GameObject SmokeForPause;
	public		GameObject FlareForePause;
	public		GameObject HealthBarForPause;
	public		GameObject ScoreForPause;
	public		GameObject Timer;
	public		GameObject Buy ;
	public		GameObject Loading;
	
		
	void Awake(){
	
		print(PlayerPrefs.GetInt ("WhichLevel"));
		// Hidden here so TempCamera only appears when Start or Update picks the menu view.
		if(TempCamera!=null)
				TempCamera.SetActive (false);
		// GameObject.Find returns only active objects, and null when none match; Start and Update
		// use these without null checks, so the names must match active objects at load.
		Goat=GameObject.Find("Capsule");
		GoatCamera=GameObject.Find("MultipurposeCameraRig");
		 TempGoat=GameObject.Find("TempGoat");

	
			}// Awake()
	
	private void 	Start(){
		
		// Only the scene named "Level" is unpaused here; other scenes keep their timeScale.
		if ( Application.loadedLevelName == "Level" && Time.timeScale <= 0 ){
			// Level is stuck in pause mode, unpause it.
			Time.timeScale = 1;
		}
		
		// GetInt returns 0 for a missing key, so fresh prefs also take this menu branch.
		if (PlayerPrefs.GetInt ("Menu")==0){
			print ("INd");
			TempGoat.SetActive(true);

			MenuGUI.SetActive  (true);
			

			Goat.transform.gameObject.SetActive (false);
			GoatCamera.transform.gameObject.SetActive(false);
			TempCamera.SetActive (true);
			// Writes back the same 0, so Update keeps re-applying this view every frame.
			PlayerPrefs.SetInt("Menu",0);
			
			// The HUD objects are optional and null-checked, unlike Goat, GoatCamera, TempGoat,
			// MenuGUI and TempCamera.
			if(ControlForPause!=null)
			ControlForPause.gameObject.SetActive (false);
			if(FireButtonForPause!=null)
			FireButtonForPause.gameObject.SetActive (false);
			if(AutoTargetForPause!=null)
			AutoTargetForPause.gameObject.SetActive (false);
			if(SmokeForPause!=null)
			SmokeForPause.gameObject.SetActive (false);
			if(FlareForePause!=null)
			FlareForePause.gameObject.SetActive (false);
			if(HealthBarForPause!=null)
			HealthBarForPause.gameObject.SetActive (false);
			if(ScoreForPause!=null)
			ScoreForPause.gameObject.SetActive (false);
				if(Timer!=null)
			Timer.gameObject.SetActive (false);
				// Buy is shown only in the menu view and hidden in gameplay.
				if(Buy !=null)
			Buy.gameObject.SetActive(true);
	
		}
			else{
			
			// Any nonzero Menu value counts as gameplay.
			TempGoat.SetActive(false);
			MenuGUI.SetActive  (false);
			if(ControlForPause!=null)
			ControlForPause.gameObject.SetActive (true);
			if(FireButtonForPause!=null)
			FireButtonForPause.gameObject.SetActive (true);
			if(AutoTargetForPause!=null)
			AutoTargetForPause.gameObject.SetActive (true);
			if(SmokeForPause!=null)
			SmokeForPause.gameObject.SetActive (true);
			if(FlareForePause!=null)
			FlareForePause.gameObject.SetActive (true);
			if(HealthBarForPause!=null)
			HealthBarForPause.gameObject.SetActive (true);
			if(ScoreForPause!=null)
			ScoreForPause.gameObject.SetActive (true);
			if(Timer!=null)
			Timer.gameObject.SetActive (true);
				if(Buy!=null)
			Buy.gameObject.SetActive (false);
			
		

//Display Indivisual Level s
			if(PlayerPrefs.GetInt ("WhichLevel")==0){
				// WhichLevel values 0 to 8 each set a spawn point; any other value leaves both
				// objects where the scene placed them. In most levels the camera sits 5 units
				// further along x, just below the ground. For example, level 1 puts Goat at x
				// 404.1 and the camera at x 409.1.
				Goat.transform.position=new Vector3(351.67f,0.9f,120.59f);
				GoatCamera.transform.position=new Vector3(357.37f,-0.08f,119.99f);
					
			}
			else if(PlayerPrefs.GetInt ("WhichLevel")==1){

				Goat.transform.position=new Vector3(404.1f,0.9f,93.4f);
				GoatCamera.transform.position=new Vector3(409.1f,-0.08f,93.4f);




			}
			else if (PlayerPrefs.GetInt("WhichLevel")==2){
				Goat.transform.position=new Vector3(229.4f,0.9f,157.7f);
				GoatCamera.transform.position=new Vector3(229.4f,-0.08f,157.7f);
							
			}
			else if (PlayerPrefs.GetInt ("WhichLevel")==3){
				Goat.transform.position=new Vector3(351.7f,0.9f,442.8f);
				GoatCamera.transform.position=new Vector3(357.3f,-0.1f,442.2f);

			}
			else if(PlayerPrefs.GetInt ("WhichLevel")==4){
				
				Goat.transform.position=new Vector3(147.5f,0.9f,268.58f);
				GoatCamera.transform.position=new Vector3(147.5f,0.9f,268.58f);
				
			}
			else if(PlayerPrefs.GetInt ("WhichLevel")==5){
				
				Goat.transform.position=new Vector3(234f,0.9f,227f);
				GoatCamera.transform.position=new Vector3(234f,-0.1f,227f);
				
			}else if(PlayerPrefs.GetInt ("WhichLevel")==6){
				
				Goat.transform.position=new Vector3(306.9f,0.9f,300.8f);
				GoatCamera.transform.position=new Vector3(311.9f,-0.08f,300.8f);
				
			}else if(PlayerPrefs.GetInt("WhichLevel")==7){
				
				Goat.transform.position=new Vector3(352.5f,0.9f,393.3f);
				GoatCamera.transform.position=new Vector3(357.5f,-0.08f,393.3f);
				
			}else if(PlayerPrefs.GetInt("WhichLevel")==8){
				
				Goat.transform.position=new Vector3(382.5f,0.9f,113f);
				GoatCamera.transform.position=new Vector3(387.5f,-0.08f,113f);
				
			}
			
		}
	}//start()

	private void Update(){
		// Because this check runs every frame, setting Menu to 0 during play switches back to the
		// menu view. Loading is hidden only in this path.
		if (PlayerPrefs.GetInt ("Menu")==0){
			TempGoat.SetActive(true);
			MenuGUI.SetActive  (true);
			
			Goat.transform.gameObject.SetActive (false);
			GoatCamera.transform.gameObject.SetActive(false);
			TempCamera.SetActive (true);
			PlayerPrefs.SetInt("Menu",0);
			
			if(ControlForPause!=null)
				ControlForPause.gameObject.SetActive (false);
			if(FireButtonForPause!=null)
				FireButtonForPause.gameObject.SetActive (false);
			if(AutoTargetForPause!=null)
				AutoTargetForPause.gameObject.SetActive (false);
			if(SmokeForPause!=null)
				SmokeForPause.gameObject.SetActive (false);
			if(FlareForePause!=null)
				FlareForePause.gameObject.SetActive (false);
			if(HealthBarForPause!=null)
				HealthBarForPause.gameObject.SetActive (false);
			if(ScoreForPause!=null)
				ScoreForPause.gameObject.SetActive (false);
			if (Loading!=null)
				Loading.gameObject.SetActive(false);
		}

		// GetKey stays true while the key is held, so the load is requested every such frame until
		// the scene changes.
		if (Input.GetKey (KeyCode.Escape)) {
						Application.LoadLevel ("SelectLevel");
				}
	}
}

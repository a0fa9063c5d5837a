/*
 * Runs a stage-select menu. Start reads the saved "WhichLevel" progress from PlayerPrefs and gives
 * each unlocked stage button its own texture, and each locked button the shared LookTexture. Each
 * frame, a left click on a button whose texture is not LookTexture shows Loading if it is set,
 * loads the scene "Level" and dims that button. Awake and Start both set PlayerPrefs "Menu" to 1
 * and hide Loading. Locked or unlocked is known only from the button textures, so Update relies on
 * Start having assigned them.
 */
using UnityEngine;

public class StagesEnables : MonoBehaviour {
	/// <summary>
	/// Each entry needs a GUITexture component, and Update indexes entries 0 through 9 directly, so
	/// at least ten entries are needed. StageTexture must have an entry for every unlocked index.
	/// </summary>
	public Transform[] StagesObjects;
	public Texture LookTexture;
	public Texture[] StageTexture;

	private string SceneName;
	public GameObject Loading;

	void Awake () {
		PlayerPrefs.SetInt("Menu" , 1);
		if(Loading != null)
		{
			Loading.SetActive(false);
		}
		
		
	}
	
	void Start () {
		
		if(Loading != null)
		{
			   Loading.SetActive(false);
			}
		
		
		// A saved level of 0 or -1, or a missing key (GetInt then returns 0), unlocks only the
		// first stage.
		if(PlayerPrefs.GetInt("WhichLevel") == 0 || PlayerPrefs.GetInt("WhichLevel") == -1){
			
			PlayerPrefs.SetInt("Menu" , 1);
			for(int i = 0 ; i  < StagesObjects.Length ; i++){
				if(i <= 0){
					StagesObjects[i].gameObject.GetComponent<GUITexture>().texture = StageTexture[i];
				}else {
					StagesObjects[i].gameObject.GetComponent<GUITexture>().texture = LookTexture;
				}
			}
		}
		else {
			PlayerPrefs.SetInt("Menu" , 1);
			for(int i = 0 ; i  < StagesObjects.Length ; i++){
				// Every index up to and including the saved level is unlocked. For example,
				// WhichLevel 3 shows StageTexture on indices 0 to 3 and LookTexture from index 4
				// on.
				if(i <= PlayerPrefs.GetInt("WhichLevel")){
					StagesObjects[i].gameObject.GetComponent<GUITexture>().texture = StageTexture[i];
				}else {
					StagesObjects[i].gameObject.GetComponent<GUITexture>().texture = LookTexture;
				}
			}
		}
		
		
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The texture comparison is the lock test, because Start gave locked buttons exactly
		// LookTexture. This first button reacts only on the frame the mouse button goes down,
		// while the later checks react for as long as it is held.
		if(Input.GetMouseButtonDown(0) && StagesObjects[0].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[0].GetComponent<GUITexture>().texture != LookTexture){
			
			
			if(Loading != null)
			{
				
				Loading.SetActive(true);
				
			}
			
			
			// Every button loads the same scene "Level", and this method does not record which
			// stage index was clicked.
			Application.LoadLevelAsync("Level");
			ChaneOpacity(StagesObjects[0]);
		}
		
		if(Input.GetMouseButton(0) && StagesObjects[1].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[1].GetComponent<GUITexture>().texture != LookTexture){
			
			
			if(Loading != null)
			{
				
				Loading.SetActive(true);
				
			}
			Application.LoadLevel("Level");
			ChaneOpacity(StagesObjects[1]);
		}
		
		if(Input.GetMouseButton(0) && StagesObjects[2].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[2].GetComponent<GUITexture>().texture != LookTexture){
			
			
			if(Loading != null)
			{
				
				Loading.SetActive(true);
				
			}
			
			Application.LoadLevel("Level");
			ChaneOpacity(StagesObjects[2]);
			
			
		}
		
		if(Input.GetMouseButton(0) && StagesObjects[3].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[3].GetComponent<GUITexture>().texture != LookTexture){
			
			
			if(Loading != null)
			{
				
				Loading.SetActive(true);
				
			}
			
			Application.LoadLevel("Level");
			ChaneOpacity(StagesObjects[3]);
			
		}
		
		if(Input.GetMouseButton(0) && StagesObjects[4].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[4].GetComponent<GUITexture>().texture != LookTexture){
			
			
			if(Loading != null)
			{
				
				Loading.SetActive(true);
				
			}
			Application.LoadLevel("Level");
			ChaneOpacity(StagesObjects[4]);
		}
		
		if(Input.GetMouseButton(0) && StagesObjects[5].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[5].GetComponent<GUITexture>().texture != LookTexture){
			
			
			if(Loading != null)
			{
				
				Loading.SetActive(true);
				
			}
			
			
			Application.LoadLevel("Level");
			ChaneOpacity(StagesObjects[5]);
			
			
		}
		if(Input.GetMouseButton(0) && StagesObjects[6].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[6].GetComponent<GUITexture>().texture != LookTexture){
			
			
			if(Loading != null)
			{
				
				Loading.SetActive(true);
				
			}
			
			
			Application.LoadLevel("Level");
			ChaneOpacity(StagesObjects[6]);
			
			
		}
		
		// The checks run in index order 0 to 6, then 9, then 7 and 8.
		if(Input.GetMouseButton(0) && StagesObjects[9].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[9].GetComponent<GUITexture>().texture != LookTexture){
			
			
			if(Loading != null)
			{
				
				Loading.SetActive(true);
				
			}
			
			
			Application.LoadLevel("Level");
			ChaneOpacity(StagesObjects[9]);
			
			
		}
		if(Input.GetMouseButton(0) && StagesObjects[7].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[7].GetComponent<GUITexture>().texture != LookTexture){
			
			
			if(Loading != null)
			{
				
				Loading.SetActive(true);
				
			}
			
			
			Application.LoadLevel("Level");
			ChaneOpacity(StagesObjects[7]);
			
			
			
		}
		if(Input.GetMouseButton(0) && StagesObjects[8].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[8].GetComponent<GUITexture>().texture != LookTexture){
			
			
			if(Loading != null)
			{
				
				Loading.SetActive(true);
				
			}
			
			
			
			Application.LoadLevel("Level");
			ChaneOpacity(StagesObjects[8]);
			
			
		}
		
		
		
	}
	
	/// <summary>
	/// Sets only the alpha of the button's GUITexture colour to 0.4 and keeps its RGB values, so
	/// the clicked button appears faded.
	/// </summary>
	private void ChaneOpacity(Transform Obj){
		Color clr = Obj.GetComponent<GUITexture>().guiTexture.color;
		clr.a = 0.4f;
		Obj.GetComponent<GUITexture>().guiTexture.color = clr;
	}
	
	
}

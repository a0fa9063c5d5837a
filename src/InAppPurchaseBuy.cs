/*
 * When the player clicks on this object's GUITexture, shows the loading object, dims the texture
 * and loads the "Level" scene.
 */
using UnityEngine;

public class InAppPurchaseBuy : MonoBehaviour {
	public GameObject Loading;
	// Use this for initialization
	void Awake()
	{
		
	}
	void Start () {
		// Hidden at start, so it only appears after a click.
		Loading.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0) )
		{
			// Tests the click's screen position against this object's GUITexture.
			if(guiTexture.HitTest(Input.mousePosition))
			{
				Loading.SetActive(true);
				ChaneOpacity(gameObject.GetComponent<GUITexture>());
				
				print(PlayerPrefs.GetInt("Texture"));
				
				Application.LoadLevel("Level");
			}
		}
		
	}
	
	void ChaneOpacity(GUITexture Obj)
	{
		// Color is a struct, so the copy must be written back for the new alpha to take effect.
		Color tempColor = Obj.guiTexture.color;
		tempColor.a = 0.2f;
		Obj.guiTexture.color = tempColor;
	}
	
	
}

/*
 * Fades a full-screen texture in at 0.2 alpha per second and, once alpha reaches 0.7 after about
 * 3.5 seconds, loads the LevelComplete scene.
 */
using UnityEngine;

public class FadeScript1 : MonoBehaviour 
{
	public Texture2D fadeTexture;
	float alpha = 0.0f;
	float fadeSpeed = 0.2f;
	int drawDepth = -1000;
	int fadeDir = -1;
	

	void OnGUI()
	{
			
			if(alpha >=0.7)
			{
				
				
				Application.LoadLevel("LevelComplete");
			
			}
				alpha -= (fadeDir * fadeSpeed) * Time.deltaTime;
				alpha = Mathf.Clamp01(alpha);
				
				GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alpha);
				GUI.depth = drawDepth;
				GUI.DrawTexture(new Rect(0 , 0, Screen.width, Screen.height), fadeTexture);
	
	}
	
	
}

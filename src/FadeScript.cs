/*
 * Each GUI pass raises alpha by 0.2 per second and draws a full-screen texture with it. After
 * about 3.5 seconds alpha reaches 0.7, and the Score scene loads if this object is EndPoint,
 * otherwise GameOver.
 */
using UnityEngine;

public class FadeScript : MonoBehaviour 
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
				if(gameObject.name == "EndPoint")
				{
				Application.LoadLevel("Score");
				}
				else

				{
					Application.LoadLevel("GameOver");
				}
				gameObject.SetActive(false);

			}
				alpha -= (fadeDir * fadeSpeed) * Time.deltaTime;
				alpha = Mathf.Clamp01(alpha);
				
				GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alpha);
				GUI.depth = drawDepth;
				GUI.DrawTexture(new Rect(0 , 0, Screen.width, Screen.height), fadeTexture);
	
	}
	
	
}

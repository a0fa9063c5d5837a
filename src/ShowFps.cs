/*
 * Measures the frame rate and, about once a second of real time, writes the average frame time and
 * FPS to a GUIText that it creates on first use. Because of ExecuteInEditMode it also runs in the
 * editor, and OnDisable destroys the display object.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ShowFps : MonoBehaviour
{
	private GUIText gui;
	private float updateInterval = 1.0f;
	
	private double lastInterval;
	private int frames = 0;
	
	public void Start()
	{
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
	}
	
	public void OnDisable()
	{
		if (gui)
			DestroyImmediate (gui.gameObject);
	}
	
	public void Update()
	{
		frames++;
		float timeNow = Time.realtimeSinceStartup;
		if (timeNow > lastInterval + updateInterval)
		{
			if (!gui)
			{
				GameObject go = new GameObject("FPS Display", typeof(GUIText));
				// HideAndDontSave hides the display object and keeps it out of saved scenes.
				go.hideFlags = HideFlags.HideAndDontSave;
				go.transform.position = new Vector3(0,0,0);
				gui = go.guiText;
				gui.pixelOffset = new Vector2(5,55);
			}
			
			// For example, 120 frames in 2.0 s gives 60 fps and 16.7 ms, shown as "16.7ms
			// 60.00FPS".
			float fps = (float)(frames / (timeNow - lastInterval));
			float ms = 1000.0f / Mathf.Max (fps, 0.00001f);
			gui.text = ms.ToString("f1") + "ms " + fps.ToString("f2")+"FPS";
			frames = 0;
			lastInterval = timeNow;
		}
	}
}

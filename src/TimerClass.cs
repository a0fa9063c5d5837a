/*
 * Counts down a level timer and shows it as m:ss. Start picks the starting seconds from the saved
 * "WhichLevel" (200 for level 0, rising to 1400 for level 10). Any other value keeps the inspector
 * value, which defaults to 65. Start then schedules decreaseTimeRemaining every second after a
 * one-second delay. When time equals exactly zero, Update sets the static TimerOver and enables
 * the FadeScript on WhichContainFadeScript.
 */
using UnityEngine;

public class TimerClass : MonoBehaviour {
	
	
	private int minutes ;
	private int seconds;
	private string now;
	
	public GameObject WhichContainFadeScript;

	
	private int TotalPackage;
	
	
	public float time = 65f;
	public static bool TimerOver = false;
	public static bool PackageIsDropped;

	void Awake () {
		
	}
	
	void Start () {
		
		if(PlayerPrefs.GetInt("WhichLevel") == 0)
		{
			time = 200;
		}
		else if(PlayerPrefs.GetInt("WhichLevel") == 1)
		{
			time = 300;
		}
		else if(PlayerPrefs.GetInt("WhichLevel") == 2)
		{
			time = 460;
		}
		else if(PlayerPrefs.GetInt("WhichLevel") == 3)
		{
			time = 630;
		}
		else if(PlayerPrefs.GetInt("WhichLevel") == 4)
		{
			time = 710;
		}
		else if(PlayerPrefs.GetInt("WhichLevel") == 5)
		{
			time = 740;
		}
		else if(PlayerPrefs.GetInt("WhichLevel") == 6)
		{
			time = 840;
		}
		else if(PlayerPrefs.GetInt("WhichLevel") == 7)
		{
			time = 900;
		}
		else if(PlayerPrefs.GetInt("WhichLevel") == 8)
		{
			time = 1100;
		}
		else if(PlayerPrefs.GetInt("WhichLevel") == 9)
		{
			time = 1300;
		}
		else if(PlayerPrefs.GetInt("WhichLevel") == 10)
		{
			time = 1400;
		}
		
		
		// For example, time 300 gives 5 minutes and 0 seconds.
		minutes = Mathf.FloorToInt(time / 60F);
		seconds = Mathf.FloorToInt(time - minutes * 60);
		InvokeRepeating("decreaseTimeRemaining",1,1);
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		
		if(time == 0f)
		{
			TimerOver = true;
			
			WhichContainFadeScript.gameObject.GetComponent<FadeScript>().enabled = true;
			
			
			
		}
		
		
		// Nothing cancels the repeating invoke, so time keeps falling below zero. This guard
		// freezes the display at 0:00.
		if(time >= 0)
		{
			minutes = Mathf.FloorToInt(time / 60F);
			seconds = Mathf.FloorToInt(time - minutes * 60);
			// For example, time 125 gives "2:05".
			now = string.Format("{0:0}:{1:00}", minutes, seconds);
			
			
			transform.gameObject.GetComponent<GUIText>().text = now;
		}
		
		
	}
	void decreaseTimeRemaining(){
		time--;
		minutes = Mathf.FloorToInt(time / 60F);
		seconds = Mathf.FloorToInt(time - minutes * 60);
		now = string.Format("{0:0}:{1:00}", minutes, seconds);
		
		
		
	}
	
	
	
	
	
}

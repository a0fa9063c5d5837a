using UnityEngine;

// DestroyGameObjectAfterOneSecond script destroys the particle effect one second after it is created, while playing the game.
public class DestroyGameObjectAfterOneSecond : MonoBehaviour {

	/// <summary>
	/// An object named "KGFMapSystem" is removed at once, in both Awake and Start.
	/// </summary>
	void Awake()
	{
		if(gameObject.name == "KGFMapSystem")
		{
			Destroy(gameObject);
		}
	}
	// Use this for initialization
	void Start () {
		if(gameObject.name == "KGFMapSystem")
		{
			Destroy(gameObject);
		}
			// "Abstract1(Clone)" lives 2 seconds; every other object lives 1 second.
			if(gameObject.name != "Abstract1(Clone)")
			{
				Destroy(gameObject, 1.0f);
			}	
			else
			{
				Destroy(gameObject, 2.0f);
			}
	
	}

	void Update () {

	}
 
}

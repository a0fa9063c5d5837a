using UnityEngine;

/// <summary>
/// On the player: each scored object it touches adds to the level's score the points that
/// GUITEXTEFFECT's popup shows for its tag. It must come before GUITEXTEFFECT on the player, which
/// untags a "Coins" object at once.
/// </summary>
public class CoinCollection : MonoBehaviour {

	/// <summary>
	/// The level's score, shown by the results text.
	/// </summary>
	public static int HowMuchScore1;
	/// <summary>
	/// The same points, counted again from 0 each time ParticleEffectAfterSomeSpecificScore fires.
	/// </summary>
	public static int LookingHowMuchScore1;

	void Start () {
		// Statics survive a scene change, so each level starts from 0.
		HowMuchScore1 = 0;
		LookingHowMuchScore1 = 0;
	}

	void OnTriggerEnter (Collider col) {
		int score = 0;
		if(col.gameObject.tag == "WaterCoins")
			score = 10;
		else if(col.gameObject.tag == "WoodCoins")
			score = 15;
		else if(col.gameObject.tag == "MetalCoins" || col.gameObject.tag == "Coins")
			score = 13;
		else if(col.gameObject.tag == "Container")
			score = 20;
		else if(col.gameObject.tag == "Vegitables")
			score = 25;
		else if(col.gameObject.tag == "car")
			score = 40;
		else if(col.gameObject.tag == "enemy")
			score = 50;
		HowMuchScore1 += score;
		LookingHowMuchScore1 += score;
	}
}

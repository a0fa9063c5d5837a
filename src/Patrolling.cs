using UnityEngine;

/// <summary>
/// On each enemy: the player (layer 10) touching it kills it, and it is counted once.
/// </summary>
public class Patrolling : MonoBehaviour {

	/// <summary>
	/// Enemies killed in this level, shown by the results text.
	/// </summary>
	public static int HowMuchEnemyKilled;
	bool Killed;

	void Start () {
		// Statics survive a scene change, so each level starts from 0.
		HowMuchEnemyKilled = 0;
	}

	void OnTriggerEnter (Collider col) {
		if(col.gameObject.layer == 10 && !Killed)
		{
			Killed = true;
			HowMuchEnemyKilled++;
			// One enemy fewer left, never below zero.
			if(HowManyEnemyCursorAppears.HowManyEnemies > 0)
			{
				HowManyEnemyCursorAppears.HowManyEnemies--;
			}
		}
	}
}

/*
 * Plays the abstract particle effect at this object's position once the shared coin score passes
 * the threshold, then zeroes both its copy and the shared score.
 */
using UnityEngine;

public class ParticleEffectAfterSomeSpecificScore : MonoBehaviour {

	private int ScoreIsGreaterThenSpecificScoreOrNot;
	public int AfterHowMuchScoreYouWantThisEffect = 100;

	// Use this for initialization
	void Start () 
	{
		ScoreIsGreaterThenSpecificScoreOrNot = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
				// Example with threshold 100: a score of 101 is copied on one frame and fires the
				// effect on the next.
				if(ScoreIsGreaterThenSpecificScoreOrNot <= AfterHowMuchScoreYouWantThisEffect)
				{
						ScoreIsGreaterThenSpecificScoreOrNot = CoinCollection.LookingHowMuchScore1;
				}
				else
				{
						ScoreIsGreaterThenSpecificScoreOrNot = 0;	
						
						CoinCollection.LookingHowMuchScore1 = 0;
						
						ParticleScript.Instance.AbstractEffect(transform.position);
				}
	}
}

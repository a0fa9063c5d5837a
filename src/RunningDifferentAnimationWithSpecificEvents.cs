/*
 * Each frame, Q, W, E or R picks an animation clip name and Play is called with the current name,
 * starting from "RunningAnimation", so the last chosen clip is requested every frame.
 */
using UnityEngine;

public class RunningDifferentAnimationWithSpecificEvents : MonoBehaviour
{
    Animation animation;
    string anim="RunningAnimation";
	// Use this for initialization
	void Start ()
    {
        animation = GetComponent<Animation>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKeyDown(KeyCode.Q))
        {
            anim="idle";
        }
        // Q is checked outside this chain, so when Q and W, E or R go down in the same frame, the
        // later assignment wins.
        if (Input.GetKeyDown(KeyCode.W))
        {
            anim = "WalkAnimation";
        }
        else if (Input.GetKeyDown(KeyCode.E))
        {
            anim = "RunningAnimation";
        }
        else if (Input.GetKeyDown(KeyCode.R))
        {
            anim = "HittingByGoatAnimatino1";
        }
        animation.Play(anim);
    }
}

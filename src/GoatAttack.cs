using UnityEngine;

/// <summary>
/// Plays the goat's hit animation when it enters an enemy trigger.
/// </summary>
public class GoatAttack : MonoBehaviour {

    public Transform GoatAnimationGameObject;
    public static bool GoatAttackedtheLookOnTarget;
    public static bool GoatAttackAnimation = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
      
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "enemy")
        {
            // The lock-on target is cleared only when the goat was charging toward it, so the next
            // enemy can be locked.
            if (ThidPersonExampleController.MovingTowardsTheLockOnTarget)
            {
                EnemyLockOn.NearestEnemy = null;
                GoatAttackedtheLookOnTarget = true;
            }
            GoatAttackAnimation = true; 
            GoatAnimationGameObject.animation.Play("walk2HitAttack");
            // Both attack flags stay set for 1.2 seconds after the latest touch.
            CancelInvoke("GoatAttackComplete");
            Invoke("GoatAttackComplete", 1.2f);
            
        }
    }

    void GoatAttackComplete()
    {
        GoatAttackedtheLookOnTarget = false;
        GoatAttackAnimation = false;
    }
}

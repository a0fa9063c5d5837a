/*
 * Keeps one shared lock-on target. An enemy entering this trigger becomes the target when none is
 * held or when it is nearer the trigger's centre, and the target is cleared when the locked enemy
 * leaves.
 */
using UnityEngine;

public class EnemyLockOn : MonoBehaviour {
 public  static  Transform NearestEnemy;
	// Use this for initialization
	void Start () {
	
	}
	
	
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "enemy")
        {
            if (NearestEnemy == null)
            {
                print("TargetLocked");
                NearestEnemy = col.transform;
            }
            else
            {
                print("TargetLocked");
                float EnemyDistanceFromLockOnCenter = Vector3.Distance(transform.position, col.transform.position);
                float OldEnemyDistanceFromLockOnCenter = Vector3.Distance(transform.position,NearestEnemy.position);
                // A new enemy at 3 units against the current one at 5 switches the lock; a tie
                // keeps the current one.
                if (EnemyDistanceFromLockOnCenter < OldEnemyDistanceFromLockOnCenter)
                {
  
                    NearestEnemy = col.transform;
                    
                }
            }
        }
    }

    void OnTriggerExit( Collider col)
    {
        if (col.gameObject.tag == "enemy")
        {

            // Only the locked enemy leaving the trigger clears the target.
            if (col.transform == NearestEnemy)
                NearestEnemy = null;
        }
    }
}

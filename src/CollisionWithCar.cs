/*
 * When the goat's trigger touches a car, the car is pushed and spun away, the goat plays its hit
 * animation and a crash sound, and the hit is published through static flags. A chain of timed
 * calls follows. After 0.5 seconds the attack flag is cleared. After 2 seconds (1.3 for a car
 * already tagged carDestroyed) the car is blasted and destroyed. One and two seconds after that,
 * physics is toggled on whatever car the field then holds, and that car is retagged carDestroyed.
 */
using UnityEngine;

public class CollisionWithCar : MonoBehaviour {

    public static bool GoatIsCollidedWithCar = false;
    public static GameObject CarGameObject = null;
    /// <summary>
    /// Car from the latest hit; every delayed step reads it, so a new hit before a timer fires
    /// sends that step to the newer car.
    /// </summary>
    GameObject CarPositionForParticleEffect;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
    
	
	}
    void OnTriggerEnter(Collider col)
    {
        // A car hit is pushed along the direction from the goat to the car.
        Vector3 GoatToCar = col.transform.position - transform.position;
        if (col.gameObject.tag == "car")
        {
            if (col.GetComponent<Animation>() != null)
            {
                Destroy(col.GetComponent<Animation>());
            }
            // Only cars tagged car lower the remaining-car count, and never below zero.
            if (HowManyEnemyCursorAppears.HowManyCars > 0)
            {
                HowManyEnemyCursorAppears.HowManyCars--;
            }
            
            CarPositionForParticleEffect = col.transform.gameObject;
           
            // The car must stop being kinematic or the force and torque below would not move it.
            col.rigidbody.isKinematic = false;
            col.GetComponent<Rigidbody>().isKinematic = false;
            SoundEffectsHelper.Instance.CarCollisionSoundEffect();
            CarGameObject = col.gameObject;
            GoatIsCollidedWithCar = true;
            GoatAttack.GoatAttackAnimation = true;
            Invoke("HitByGoat",0.5f);
            GetComponent<Animation>().animation.Play("walk2HitAttack");
            // With the car at (3,0,4) from the goat, the force is (15,0,20) and the torque
            // (30,0,40).
            col.GetComponent<Rigidbody>().AddForce(GoatToCar* 5);
            col.GetComponent<Rigidbody>().AddTorque(GoatToCar * 10);

            CarPositionForParticleEffect = col.transform.gameObject;
            Invoke("DestroyCarWithBlastEffect",2.0f);
            
        }
        // A car tagged carDestroyed can be hit again without changing the car count; its animation
        // is only disabled, and it is blasted sooner.
        if (col.gameObject.tag == "carDestroyed")
        {
            CarPositionForParticleEffect = col.transform.gameObject;
            col.rigidbody.isKinematic = false;
            col.GetComponent<Rigidbody>().isKinematic = false;
            SoundEffectsHelper.Instance.CarCollisionSoundEffect();
            CarGameObject = col.gameObject;
            GoatIsCollidedWithCar = true;
            GoatAttack.GoatAttackAnimation = true;
            Invoke("HitByGoat", 0.5f);
            GetComponent<Animation>().animation.Play("walk2HitAttack");
            if (col.GetComponent<Animation>() != null)
            {
                col.GetComponent<Animation>().enabled = false;
            }
            col.GetComponent<Rigidbody>().AddForce(GoatToCar * 5);
            col.GetComponent<Rigidbody>().AddTorque(GoatToCar * 10);
            CarPositionForParticleEffect = col.transform.gameObject;
            Invoke("DestroyCarWithBlastEffect", 1.3f);
        }
    }

    void HitByGoat()
    {
        GoatAttack.GoatAttackAnimation = false;
    }

    void DestroyCarWithBlastEffect()
    {
        if (CarPositionForParticleEffect != null)
        {
            ParticleScript.Instance.BlastEffect(CarPositionForParticleEffect.transform.position);
            Destroy(CarPositionForParticleEffect.gameObject);
        }
        Invoke("MakeThisGameObjectKinematic", 1.0f);
    }


    /// <summary>
    /// A car destroyed one second earlier reads as null here, so this acts only on a car that a
    /// later hit has put into the field.
    /// </summary>
    void MakeThisGameObjectKinematic()
    {
        if (CarPositionForParticleEffect != null)
        {
            CarPositionForParticleEffect.rigidbody.isKinematic = true;
            Invoke("MakeThisGameObjectKinematicNotKinematic", 1.0f);
        }
    }

    void MakeThisGameObjectKinematicNotKinematic()
    {
        if (CarPositionForParticleEffect != null)
        {
            CarPositionForParticleEffect.gameObject.tag = "carDestroyed";
            CarPositionForParticleEffect.rigidbody.isKinematic = false;
        }
    }
}

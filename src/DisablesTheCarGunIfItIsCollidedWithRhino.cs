/*
 * At start, slows the car's Car11 animation to 0.7 speed, or Car8 if Car11 is absent. On physical
 * contact with a layer 10 object, it turns off the gun's enemy and weapon scripts and the holder's
 * rotation script.
 */
using UnityEngine;

public class DisablesTheCarGunIfItIsCollidedWithRhino : MonoBehaviour {

    public GameObject Gun;
    public GameObject GunHolder;
	// Use this for initialization
	void Start () {
        if (gameObject.GetComponent<Animation>()["Car11"] != null)
        {
            gameObject.GetComponent<Animation>()["Car11"].speed = 0.7f;
        }

        else  if (gameObject.GetComponent<Animation>()["Car8"] != null)
        {
            gameObject.GetComponent<Animation>()["Car8"].speed = 0.7f;
        }
	}
	
	// Update is called once per frame
	void Update () {

	}


    void OnCollisionEnter(Collision col)
    {
        if (  col.gameObject.layer ==10)
        {
            // Nothing here turns these scripts back on.
            Gun.gameObject.GetComponent<EnemyScript>().enabled = false;
            Gun.gameObject.GetComponent<WeaponScriptWithRespectToParentRotation>().enabled = false;
            GunHolder.gameObject.GetComponent<RBGEnemyRotation>().enabled = false;
           
            print("yes");
        }
    }
}

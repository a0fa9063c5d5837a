/*
 * Tracks hit points, subtracting one per trigger contact with objects tagged BlastHealthReduce or
 * Bullet; at zero or below it disables the controller, crossfades to death and enables FadeScript.
 * Static fields mirror current and starting hp, and the static TakeDamage flag gates damage for
 * every instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthScript : MonoBehaviour
{
	public  int hp;
	public static int LookHp;
	
	public static  Transform HeartGui;
	public static int MaxHealth;
	public GameObject ThirdPersonControllerGameObject;
	public static bool TakeDamage = true;
	// Use this for initialization
	void Awake ()
	{
		transform.GetComponent<FadeScript>().enabled = false;
		
		MaxHealth = hp;
		LookHp = hp;
	}
	
	// Update is called once per frame
	void Update ()
	{
		LookHp = hp;
	}
	
	public void Damage( int damageCount )
	{
		if(TakeDamage)
		{
			if(hp > 0)
			{
			     // At 1 hp, a hit of 3 leaves -2.
			     hp -= damageCount;
			}
			// Runs again on every later hit, since hp stays at or below zero.
			if( hp <= 0 )
			{
				ThirdPersonControllerGameObject.GetComponent<ThidPersonExampleController>().enabled = false;
				transform.GetComponent<Animation>().animation.CrossFade("death");
				transform.GetComponent<FadeScript>().enabled = true;
				
				LookHp = hp;
				
				Invoke("Deactive", 2);
			}
		}
	}
	
	
	void OnTriggerEnter( Collider otherCollider )
	{
		if(otherCollider.gameObject.tag == "BlastHealthReduce")
		{
			Damage(1);
		}
		if(otherCollider.gameObject.tag == "Bullet")
		{
			Damage(1);
		}
	
	}
	
	public void FalseTakeDamage()
	{
		TakeDamage = false;
	}
	
	
	void Deactive()
	{
	}
}

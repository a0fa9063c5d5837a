/*
 * Handles a projectile that destroys itself after 6 seconds. Objects named "MissileBullet(Clone)"
 * or "SAM" begin homing on the player 0.5 seconds after spawning, but only while within 100 units
 * of the GOAT object. If the shot touches "Terrain" it is destroyed. If it touches layer 10 it
 * damages the GOAT object's HealthScript and plays a blood effect, unless the "Texture" pref is 4,
 * and is destroyed either way.
 */
using System;
using UnityEngine;

[Serializable]
public class ShotScript : MonoBehaviour
{
	public int damage;

	public GameObject BlastEffect;

	/// <summary>
	/// Stays false until RotateGameObject runs, so shots with other names never home.
	/// </summary>
	private bool rotate;

	public GameObject ObjectWhichCointainHealthScript;

	public ShotScript()
	{
		this.damage = 1;
	}

	private void Awake()
	{
		this.ObjectWhichCointainHealthScript = GameObject.Find("GOAT");
	}

	private void Start()
	{
		this.Invoke("DestroyGameObject", 6f);
		if (this.transform.gameObject.name == "MissileBullet(Clone)")
		{
			this.Invoke("RotateGameObject", 0.5f);
		}
		else if (this.transform.gameObject.name == "SAM")
		{
			this.Invoke("RotateGameObject", 0.5f);
		}
	}

	private void Update()
	{
		float distance = Vector3.Distance(this.transform.position, this.ObjectWhichCointainHealthScript.transform.position);
		if (distance < 100.0 && this.rotate)
		{
			if (ThidPersonExampleController._transform.transform != null)
			{
				// Negating (self minus player) gives the direction from this shot to the player.
				Quaternion targetRotation = Quaternion.LookRotation(-(this.transform.position - ThidPersonExampleController._transform.transform.position));
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetRotation, Time.deltaTime * 10f);
			}
		}
	}

	private void DestroyGameObject()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "Terrain")
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (col.gameObject.layer == 10)
		{
			if (PlayerPrefs.GetInt("Texture") != 4)
			{
				this.ObjectWhichCointainHealthScript.GetComponent<HealthScript>().Damage(this.damage);
				ParticleScript.Instance.BloodEffect(col.transform.position);
			}
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	private void RotateGameObject()
	{
		this.rotate = true;
	}
}

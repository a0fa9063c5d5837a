/*
 * Spawns bulletPrefab on a fixed cadence while the player transform exists. A countdown drops by
 * frame time; on reaching zero it resets to fireDelay and fires. An object named "RBG" spawns the
 * shot at its parent's position and rotation with no muzzle effect, while any other object spawns
 * at its own pose with a gun-fire effect. EnemyScript enables and disables this component, which
 * pauses the countdown while it is off.
 */
using System;
using UnityEngine;

[Serializable]
public class WeaponScriptWithRespectToParentRotation : MonoBehaviour
{
	public GameObject bulletPrefab;

	private float cooldownTimer;

	public float fireDelay;

	public WeaponScriptWithRespectToParentRotation()
	{
		this.fireDelay = 0.5f;
	}

	private void Update()
	{
		if (ThidPersonExampleController._transform.transform != null)
		{
			this.cooldownTimer -= Time.deltaTime;
			// The timer starts at 0, so the first shot fires on the first Update; with fireDelay
			// 0.5 that gives two shots per second.
			if (this.cooldownTimer <= 0.0)
			{
				this.cooldownTimer = this.fireDelay;
				if (base.gameObject.name != "RBG")
				{
					ParticleScript.Instance.GunFireEffect(this.transform.position);
					UnityEngine.Object.Instantiate(this.bulletPrefab, this.transform.position, this.transform.rotation);
				}
				else
				{
					UnityEngine.Object.Instantiate(this.bulletPrefab, this.transform.parent.position, this.transform.parent.rotation);
				}
				this.Invoke("Blast", 0.15f);
			}
		}
	}

	public void Blast()
	{
	}
}

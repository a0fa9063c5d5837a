/*
 * Drives a rocket-launcher enemy once RbgRocketLauncher is set. Within 20 units of Goat it plays
 * the shared fire clip, eases its rotation toward the player, and enables its weapon component
 * only while a ray from the gun hits layer 10. Beyond that range it disables the weapon and
 * crossfades ObjAnimation to "Combat_mode". The weapon component is fetched in Start from this
 * same object.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyScript : MonoBehaviour
{
	public bool RbgRocketLauncher;

	public GameObject Gun;

	public static GameObject RGB_Animation;

	public float rotSpeed;

	private WeaponScriptWithRespectToParentRotation Weapon;

	public GameObject ObjAnimation;

	public GameObject Goat;

	public bool AbrahamRunOneTime;

	public EnemyScript()
	{
		this.rotSpeed = 5f;
		this.AbrahamRunOneTime = true;
	}

	private void Start()
	{
		this.Weapon = this.transform.GetComponent<WeaponScriptWithRespectToParentRotation>();
	}

	private void Update()
	{
		if (ThidPersonExampleController._transform.transform != null)
		{
			// The range is measured to Goat, while aiming below uses the player controller's
			// transform.
			float distance = Vector3.Distance(this.transform.position, this.Goat.transform.position);
			if (this.RbgRocketLauncher)
			{
				if (distance <= 20.0)
				{
					// RGB_Animation is assigned by RGBCharacterAnimation.Start and stays null
					// until that runs.
					if (EnemyScript.RGB_Animation != null)
					{
						EnemyScript.RGB_Animation.animation.Play("MRG_Fire_standing");
					}
					RaycastHit raycastHit;
					// The vector points from the player to this object, so forward ends up facing
					// away from the player; the ray then uses -forward, which points at the
					// player.
					Quaternion targetRotation = Quaternion.LookRotation(this.transform.position - ThidPersonExampleController._transform.transform.position);
					// At rotSpeed 5 and 60 fps, each frame closes about 0.083 of the remaining
					// angle, so the turn eases in rather than snapping.
					this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetRotation, Time.deltaTime * this.rotSpeed);
					Debug.DrawRay(this.Gun.transform.position, -this.transform.forward);
					// If the ray hits nothing, Weapon keeps its previous enabled state.
					if (Physics.Raycast(this.Gun.transform.position, -this.transform.forward, out raycastHit))
					{
						if (raycastHit.transform.gameObject.layer == 10)
						{
							this.Weapon.enabled = true;
						}
						else
						{
							this.Weapon.enabled = false;
						}
					}
				}
				else
				{
					this.Weapon.enabled = false;
					if (this.ObjAnimation != null)
					{
						this.ObjAnimation.GetComponent<Animation>().CrossFade("Combat_mode");
					}
				}
			}
		}
	}
}

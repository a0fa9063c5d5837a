/*
 * Turns this object toward the player once the object named "Capsule" is within 40 units. With RGB
 * set it eases toward the player at a factor of 10 per second; otherwise, if Enemy is set, it
 * snaps to face the player at once. RGB takes precedence when both flags are set.
 */
using System;
using UnityEngine;

[Serializable]
public class RBGEnemyRotation : MonoBehaviour
{
	public GameObject GoatGameObject;

	public bool RGB;

	public bool Enemy;

	public RBGEnemyRotation()
	{
	}

	private void Awake()
	{
		this.GoatGameObject = GameObject.Find("Capsule");
	}

	private void Start()
	{
	}

	private void Update()
	{
		float distance = Vector3.Distance(this.transform.position, this.GoatGameObject.transform.position);
		if (distance < 40.0)
		{
			if (this.RGB)
			{
				Quaternion targetRotation = Quaternion.LookRotation(-(this.transform.position - ThidPersonExampleController._transform.transform.position));
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetRotation, Time.deltaTime * 10f);
			}
			else if (this.Enemy)
			{
				Vector3 toPlayer = ThidPersonExampleController._transform.transform.position - base.transform.position;
				// Clearing the vertical part keeps the object upright, so it turns only around the
				// vertical axis.
				toPlayer.y = 0f;
				this.transform.rotation = Quaternion.LookRotation(toPlayer);
			}
		}
	}
}

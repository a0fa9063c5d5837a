/*
 * Receives trigger-enter events but takes no action on them.
 */
using System;
using UnityEngine;

[Serializable]
public class SoldierCollisionWithTank : MonoBehaviour
{
	public SoldierCollisionWithTank()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
	}
}

/*
 * Receives trigger-enter events but takes no action on them.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyTriggered : MonoBehaviour
{
	public EnemyTriggered()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
	}
}

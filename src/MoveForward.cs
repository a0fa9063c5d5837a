/*
 * Moves the object along its own forward axis at maxSpeed units per second, independent of frame
 * rate.
 */
using System;
using UnityEngine;

[Serializable]
public class MoveForward : MonoBehaviour
{
	public float maxSpeed;

	public MoveForward()
	{
		this.maxSpeed = 5f;
	}

	private void Start()
	{
	}

	private void Update()
	{
		Vector3 position = this.transform.position;
		Vector3 offset = new Vector3(0.0f, 0.0f, this.maxSpeed * Time.deltaTime);
		// Rotating the local offset (0, 0, step) by the object's rotation turns it into a
		// world-space step.
		position += this.transform.rotation * offset;
		this.transform.position = position;
	}
}

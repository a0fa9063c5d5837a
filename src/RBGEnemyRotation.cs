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
		// Range is measured to the object named "Capsule", looked up once.
		this.GoatGameObject = GameObject.Find("Capsule");
	}

	private void Start()
	{
	}

	private void Update()
	{
		float num = Vector3.Distance(this.transform.position, this.GoatGameObject.transform.position);
		// Within 40 units, RGB eases toward the player and wins if both flags are set. Enemy snaps
		// around with y zeroed, so it only yaws.
		if (num < 40.0)
		{
			if (this.RGB)
			{
				Quaternion quaternion = Quaternion.LookRotation(-(this.transform.position - ThidPersonExampleController._transform.transform.position));
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, quaternion, Time.deltaTime * 10f);
			}
			else if (this.Enemy)
			{
				Vector3 vector = ThidPersonExampleController._transform.transform.position - base.transform.position;
				vector.y = 0f;
				this.transform.rotation = Quaternion.LookRotation(vector);
			}
		}
	}
}

using System;
using UnityEngine;

[Serializable]
public class RGBCharacterAnimation : MonoBehaviour
{
	public RGBCharacterAnimation()
	{
	}

	private void Start()
	{
		// EnemyScript plays the fire clip on this model while a rocket launcher is in range.
		EnemyScript.RGB_Animation = base.gameObject;
		// At speed 0.4 the clip takes 2.5 times its length. Skipped if the clip is absent.
		if (this.animation["MRG_Fire_standing"] != null)
		{
			this.animation["MRG_Fire_standing"].speed = 0.4f;
		}
	}

	private void Update()
	{
	}
}

/*
 * Switches to the "In_App_Purchase" scene when this object's GUI texture is clicked, and dims that
 * texture to alpha 0.2.
 */
using System;
using UnityEngine;

[Serializable]
public class BuyButton : MonoBehaviour
{
	public BuyButton()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0) && gameObject.guiTexture.HitTest(Input.mousePosition))
		{
			Application.LoadLevel("In_App_Purchase");
			this.ChaneOpacity(base.gameObject.GetComponent<GUITexture>());
		}
	}

	private void ChaneOpacity(GUITexture Obj)
	{
		Color color = Obj.guiTexture.color;
		color.a = 0.2f;
		Obj.guiTexture.color = color;
	}
}

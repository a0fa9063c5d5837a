/*
 * Cycles four rhino objects so that only the first child of one is active at a time, chosen by a
 * static index from 0 to 3. Awake resets the index to 0 and shows Rhino1's child. Each click on
 * this object's GUI texture moves the index forward if the object is named "Next Button" and
 * backward otherwise, wrapping at both ends, then reapplies visibility. Because the index is
 * static, every instance in the scene reads and changes the same value, while each instance
 * toggles only the rhinos assigned to its own fields.
 */
using System;
using UnityEngine;

[Serializable]
public class Button_Which_Show_Rhino_OneByOne : MonoBehaviour
{
	/// <summary>
	/// Shared by all instances and kept in the range 0 to 3 by the wrap logic in Update; the value
	/// picks which rhino's child is shown (0 shows Rhino1, 3 shows Rhino4).
	/// </summary>
	public static int CounterForRhino;

	public GameObject Rhino1;

	public GameObject Rhino2;

	public GameObject Rhino3;

	public GameObject Rhino4;

	public Button_Which_Show_Rhino_OneByOne()
	{
	}

	private void Awake()
	{
		// Runs for every instance on load, so the selection always restarts at the first rhino;
		// with the counter forced to 0, only the first branch below is taken here.
		CounterForRhino = 0;
		if (Button_Which_Show_Rhino_OneByOne.CounterForRhino == 0)
		{
			this.Rhino1.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			this.Rhino2.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			this.Rhino3.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			this.Rhino4.gameObject.transform.GetChild(0).gameObject.SetActive(false);
		}
		else if (Button_Which_Show_Rhino_OneByOne.CounterForRhino == 1)
		{
			this.Rhino2.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			this.Rhino1.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			this.Rhino3.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			this.Rhino4.gameObject.transform.GetChild(0).gameObject.SetActive(false);
		}
		else if (Button_Which_Show_Rhino_OneByOne.CounterForRhino == 2)
		{
			this.Rhino3.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			this.Rhino2.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			this.Rhino1.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			this.Rhino4.gameObject.transform.GetChild(0).gameObject.SetActive(false);
		}
		else if (Button_Which_Show_Rhino_OneByOne.CounterForRhino == 3)
		{
			this.Rhino4.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			this.Rhino2.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			this.Rhino1.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			this.Rhino3.gameObject.transform.GetChild(0).gameObject.SetActive(false);
		}
	}

	private void Update()
	{
		// A click counts only on the frame the left button goes down and only when the cursor lies
		// inside this object's GUI texture.
		if (Input.GetMouseButtonDown(0) && gameObject.guiTexture.HitTest(Input.mousePosition))
		{
			MonoBehaviour.print(Button_Which_Show_Rhino_OneByOne.CounterForRhino);
			// The direction depends on the object's name: exactly "Next Button" steps forward, and
			// any other name steps backward.
			if (base.gameObject.name == "Next Button")
			{
				// Forward wrap: from 3 the next click gives 0, so the sequence is 0, 1, 2, 3, 0.
				if (Button_Which_Show_Rhino_OneByOne.CounterForRhino < 3)
				{
					Button_Which_Show_Rhino_OneByOne.CounterForRhino++;
				}
				else
				{
					Button_Which_Show_Rhino_OneByOne.CounterForRhino = 0;
				}
				MonoBehaviour.print(Button_Which_Show_Rhino_OneByOne.CounterForRhino);
			}
			else if (Button_Which_Show_Rhino_OneByOne.CounterForRhino > 0)
			{
				Button_Which_Show_Rhino_OneByOne.CounterForRhino--;
			}
			else
			{
				// Backward wrap: from 0 the previous click gives 3, mirroring the forward wrap.
				Button_Which_Show_Rhino_OneByOne.CounterForRhino = 3;
			}
			// Visibility is rebuilt from the new index, with one child enabled and the other three
			// disabled, so the display matches the counter even if it was changed elsewhere.
			if (Button_Which_Show_Rhino_OneByOne.CounterForRhino == 0)
			{
				this.Rhino1.gameObject.transform.GetChild(0).gameObject.SetActive(true);
				this.Rhino2.gameObject.transform.GetChild(0).gameObject.SetActive(false);
				this.Rhino3.gameObject.transform.GetChild(0).gameObject.SetActive(false);
				this.Rhino4.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			}
			else if (Button_Which_Show_Rhino_OneByOne.CounterForRhino == 1)
			{
				this.Rhino2.gameObject.transform.GetChild(0).gameObject.SetActive(true);
				this.Rhino1.gameObject.transform.GetChild(0).gameObject.SetActive(false);
				this.Rhino3.gameObject.transform.GetChild(0).gameObject.SetActive(false);
				this.Rhino4.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			}
			else if (Button_Which_Show_Rhino_OneByOne.CounterForRhino == 2)
			{
				this.Rhino3.gameObject.transform.GetChild(0).gameObject.SetActive(true);
				this.Rhino2.gameObject.transform.GetChild(0).gameObject.SetActive(false);
				this.Rhino1.gameObject.transform.GetChild(0).gameObject.SetActive(false);
				this.Rhino4.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			}
			else if (Button_Which_Show_Rhino_OneByOne.CounterForRhino == 3)
			{
				this.Rhino4.gameObject.transform.GetChild(0).gameObject.SetActive(true);
				this.Rhino2.gameObject.transform.GetChild(0).gameObject.SetActive(false);
				this.Rhino1.gameObject.transform.GetChild(0).gameObject.SetActive(false);
				this.Rhino3.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Dims the given texture by reading its color, setting alpha to 0.2 while keeping the RGB
	/// values, and writing the color back.
	/// </summary>
	private void ChaneOpacity(GUITexture Obj)
	{
		Color color = Obj.guiTexture.color;
		color.a = 0.2f;
		Obj.guiTexture.color = color;
	}
}

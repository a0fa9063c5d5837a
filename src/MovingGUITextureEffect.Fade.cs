using UnityEngine;

public partial class MovingGUITextureEffect : MonoBehaviour
{
		/// <summary>
		/// Either flag runs the same Fade. With neither set, Start does nothing.
		/// </summary>
		// Use this for initialization
		void Start () 
		{
				if(MenuSettingPanel)
				{
						Fade(transform.gameObject);
				}
				else if(MenuPanel)
				{
						Fade(transform.gameObject);
				}
		}
		
		void Fade(GameObject OBJ)
		{
				if(OBJ.transform.position.x < 0.5)
				{
						Vector3 OBJ_temp = OBJ.transform.position;
						OBJ_temp.x = 0.5f;
						OBJ.transform.position = OBJ_temp;
				}
		}
}

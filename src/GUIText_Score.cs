/*
 * Holds two star textures and reads the saved WhichLevel at start, doing nothing for level 0.
 */
using UnityEngine;


public class GUIText_Score : MonoBehaviour {

    public Texture TwoStar;
    public Texture OneStar;
	// Use this for initialization
	void Awake () {
  
    
	}
	
	void Start () {

        if ( PlayerPrefs.GetInt("WhichLevel") == 0)
        {


        }
	}

	void Update () {
	
	}
}

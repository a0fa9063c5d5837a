using UnityEngine;

/// <summary>
/// Plays the sound effects where the player is, while the sound toggle (MenuButtons.Sound) is on.
/// </summary>
public class SoundEffectsHelper : MonoBehaviour {

	public static SoundEffectsHelper Instance;
	public AudioClip CarCollisionSound;

	void Awake () {
		Instance = this;
	}

	public void CarCollisionSoundEffect () {
		if(MenuButtons.Sound)
		{
			AudioSource.PlayClipAtPoint(CarCollisionSound, transform.position);
		}
	}
}

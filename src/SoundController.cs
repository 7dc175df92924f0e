/*
 * Plays the button click and back sounds through one AudioSource, reached through the static
 * Static that Awake sets.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	public static SoundController Static;
	public AudioSource audioSource;
	public AudioClip buttonClickSound;
	public AudioClip backSound;

	void Awake () {
		Static = this;
	}

	public void PlayButtonClickSound () {
		audioSource.PlayOneShot (buttonClickSound);
	}

	public void playBackSound () {
		audioSource.PlayOneShot (backSound);
	}
}

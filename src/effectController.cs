using UnityEngine;

/// <summary>
/// Player sounds, played through the AudioSource beside it; the effects toggle turns that source off.
/// </summary>
public class effectController : MonoBehaviour {

	public AudioClip jumpSound;
	public AudioClip potaSound;

	public void PlayJump () {
		GetComponent<AudioSource> ().PlayOneShot (jumpSound);
	}

	public void PotayaCarpma () {
		GetComponent<AudioSource> ().PlayOneShot (potaSound);
	}
}

using UnityEngine;

/// <summary>
/// Match and ball sounds, played through the AudioSource beside it.
/// </summary>
public class effectControllerBall : MonoBehaviour {

	public AudioClip dongSound;
	public AudioClip macBittiSound;
	public AudioClip macDevamSound;
	public AudioClip ballHitSound;

	public void tekdongcal () {
		GetComponent<AudioSource> ().PlayOneShot (dongSound);
	}

	public void MacBittiFunc () {
		GetComponent<AudioSource> ().PlayOneShot (macBittiSound);
	}

	public void MacdevamFunc () {
		GetComponent<AudioSource> ().PlayOneShot (macDevamSound);
	}

	public void PlayBallHit () {
		GetComponent<AudioSource> ().PlayOneShot (ballHitSound);
	}
}

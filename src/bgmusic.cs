/*
 * Restarts the clip whenever it stops while the Music preference is 1; otherwise it stops
 * playback.
 */
using UnityEngine;

public class bgmusic : MonoBehaviour {

	public AudioClip bgmusicaud;
	public float clipLength;

	
	// Update is called once per frame
	void Update () {

		if (PlayerPrefs.GetInt ("Music") == 1) {
			if (!audio.isPlaying) {
				audio.clip = bgmusicaud;
				audio.Play ();
			}
		} else {

			audio.Stop();
		}

	}
}

using UnityEngine;

/// <summary>
/// Click sound of the level-select screens, on the object tagged "Sound". Levels1 and Levels2 find it
/// with FindObjectOfType and call Play_FxSound through SendMessage.
/// </summary>
public class Sound : MonoBehaviour {

	public AudioClip fxsound;

	// Effects play only while the FX preference is 1.
	void Play_FxSound () {
		if (PlayerPrefs.GetInt("FX") == 1)
			audio.PlayOneShot(fxsound);
	}
}

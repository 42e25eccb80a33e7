using UnityEngine;

/// <summary>
/// Mutes the music while musicstatus is 1.
/// </summary>
public class music_sound : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("musicstatus") == 0) {
			transform.GetComponent<AudioSource> ().mute = false;
		} else {
			transform.GetComponent<AudioSource> ().mute = true;
		}
	}
}

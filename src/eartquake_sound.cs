using UnityEngine;

public class eartquake_sound : MonoBehaviour {
	public AudioSource sound;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Re-applied every frame, so a change to the sound setting takes effect at once. A value
		// of 0 means sound on.
		if (PlayerPrefs.GetInt("soundstatus") == 0) {
			sound = transform.GetComponent<AudioSource>();
			sound.mute = false;
		}
		else {
			sound = transform.GetComponent<AudioSource>();
			sound.mute = true;
		}
	}
}

/*
 * Plays an explosion's sound and animation and hides its sprite partway through. Once the sound
 * clip has finished, it flags game_script.explosionoccured and destroys the parent object.
 */
using UnityEngine;
using System.Collections;

public class explosion : MonoBehaviour {
	Animation anim;
    public AudioSource explosion_sound;

	// Use this for initialization
	void Awake () {
		GameObject maincamera = GameObject.Find("Main Camera");	
		game_script gs;
		gs = maincamera.GetComponent<game_script>();
		// While paused, the mute state is left as it was.
		if (gs.pausestate == true) {
		}
		else {
			if (PlayerPrefs.GetInt("soundstatus") == 0) {
				explosion_sound.mute = false;
			}
			else {
				explosion_sound.mute = true;
			}
		}
	}
	
	IEnumerator Start () {
		StartCoroutine(destroygameobj());
		explosion_sound.Play();
		anim = GetComponent<Animation>();
		anim.Play();
		// The sprite hides after a fraction of the clip: a 1.4 s animation hides it at 0.4 s.
		yield return new WaitForSeconds(anim.clip.length/3.5f);
		transform.GetComponent<SpriteRenderer>().enabled = false;
	
	}

	IEnumerator destroygameobj() {
		yield return new WaitForSeconds(explosion_sound.clip.length);
		GameObject maincamera = GameObject.Find("Main Camera");	
		game_script gs;
		gs = maincamera.GetComponent<game_script>();
		gs.explosionoccured = true;

		Destroy(transform.parent.gameObject);
	}
}

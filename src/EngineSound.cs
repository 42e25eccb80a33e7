/*
 * Ramps the engine pitch up or down and mutes the sound unless this is the current vehicle, the
 * game isn't paused and the soundstatus preference is 0.
 */
using UnityEngine;

public class EngineSound : MonoBehaviour {
	public AudioSource vehiclesound;
	public bool increase;
	public float pitch = 0.5f;
	public float lowPtich = 0.5f;
	public float highPitch = 3f;
	public float rate = 0.01f;
	
	// Use this for initialization
	void Awake () {
		// Both ramps run every 0.01 s, and the increase flag lets only one of them act: pitch
		// rises by rate or falls by 0.08 per tick.
		InvokeRepeating("increasesound", 0f, 0.01f);
		InvokeRepeating("decreasesound", 0f, 0.01f);
	}
	
	// Update is called once per frame
	void Update () {
		GameObject maincamera = GameObject.Find("Main Camera");	
		GameObject currentvehicle = maincamera.GetComponent<game_script>().vehicles[maincamera.GetComponent<game_script>().vehicleindex];
		
		if (maincamera.GetComponent<game_script>().pausestate == true) {
			vehiclesound.mute = true;
		}
		else {
			if (PlayerPrefs.GetInt("soundstatus") == 0) {
				if (gameObject == currentvehicle) {
					vehiclesound.mute = false;
				}
				else {
					vehiclesound.mute = true;
				}
			}
			else {
				vehiclesound.mute = true;
			}
		}
	}
	
	void increasesound() {
		if (increase == true && vehiclesound.pitch < highPitch) {
			pitch += rate;
			// The audible pitch is clamped to lowPtich..highPitch; with the defaults, going from
			// 0.5 to 3 takes 250 ticks (about 2.5 s) but coming down takes about 32.
			vehiclesound.pitch = Mathf.Clamp(pitch,lowPtich, highPitch);
		}
	}
	void decreasesound() {
		if (increase == false && vehiclesound.pitch > lowPtich) {
			pitch -= 0.08f;
			vehiclesound.pitch = Mathf.Clamp(pitch,lowPtich, highPitch);
		}
	}
}

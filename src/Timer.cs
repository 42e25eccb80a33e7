/*
 * Shows the remaining game_script.gametime as mm:ss:xx every 0.1 s, with the text turning green,
 * then yellow, then red with a warning sound as time runs low.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {
	UnityEngine.UI.Text text;
	game_script gs;
	int missiontime;
	AudioSource warning;
	
	// Use this for initialization
	void Awake () {
		text = transform.FindChild("time").GetComponent<UnityEngine.UI.Text>();
		text.color = Color.green;
		
		// Check to see whether to display the timer
		GameObject maincamera = GameObject.Find("Main Camera");
		gs = maincamera.GetComponent<game_script>();
		if (gs.usegametimer == true) {
			gameObject.SetActive(true);
		}
		else {
			// An inactive object gets no Start call, so when the game timer is unused the
			// repeating display never begins.
			gameObject.SetActive(false);
		}
		missiontime = (int) gs.gametime;
	}

	void Start() {
		InvokeRepeating("displaytime", 0f, 0.1f);
	}

	int milliseconds = 100;
	void displaytime() {
		if (PlayerPrefs.GetInt("soundstatus") == 0) {
			warning = transform.GetComponent<AudioSource>();
			warning.mute = false;
		}
		else {
			warning = transform.GetComponent<AudioSource>();
			warning.mute = true;
		}			
		if (gs.gametime > 0) {
			int intTime = (int)gs.gametime;
			int minutes = intTime / 60;
			int seconds = intTime % 60;

			// The third field is a counter that steps 90, 80 … 0 and back to 90 each tick; it does
			// not come from gametime.
			if (milliseconds != 0) {
				milliseconds -= 10;
			}
			else {
				milliseconds = 90;
			}
			text.text = string.Format("{0:00}:{1:00}:{2:00}",  minutes, seconds, milliseconds);
			text.alignment = TextAnchor.MiddleLeft;
			// Thresholds are fractions of the starting time: with missiontime 60, above 30 is
			// green, between 12 and 30 is yellow, and below 12 is red.
			if (gs.gametime > 0.5 * missiontime) {
				text.color = Color.green;
			}
			else if (gs.gametime > 0.2 * missiontime && gs.gametime < 0.5 * missiontime) {
				text.color = Color.yellow;
			}
			else if (gs.gametime < 0.2 * missiontime) {
				if (warning.isPlaying == false) {
					warning.Play();
				}
				text.color = Color.red;
			}
		}
	}
}

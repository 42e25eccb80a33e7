/*
 * Plays this object's audio once each time a vehicle named "Locomotive" becomes game_script's
 * selection and the camera is within 5 units of its body, with both x positions rounded to one
 * decimal. When another vehicle is selected, the audio stops and the one-time flag resets. Muting
 * depends only on the pause state and the stored sound setting, not on which vehicle is selected.
 */
using UnityEngine;

public class locomotive : MonoBehaviour {
	AudioSource locosound;
	bool locomotivesoundplayed;
	// Use this for initialization
	void Start () {
		locosound = transform.GetComponent<AudioSource> ();
	}

	// Update is called once per frame
	void Update () {
		GameObject maincamera = GameObject.Find ("Main Camera");
		
		if (maincamera.GetComponent<game_script> ().pausestate) {
			locosound.mute = true;
		} else
		{ 
		if (PlayerPrefs.GetInt ("soundstatus") == 0)
			locosound.mute = false;
		else
			locosound.mute = true;
		}

		if (maincamera.GetComponent<game_script>().vehicles[maincamera.GetComponent<game_script> ().vehicleindex].gameObject.name == "Locomotive")
		{
			if (!locomotivesoundplayed && !locosound.isPlaying) {
				if (Mathf.Abs (Mathf.Round (maincamera.transform.position.x *10f)/ 10f - Mathf.Round (maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject.transform.FindChild ("body").position.x * 10f)/10f) < 5f) {
					locosound.Play();
					locomotivesoundplayed = true;
				}
			}
		} else 
		{
			locosound.Stop ();
			locomotivesoundplayed = false;
		}
	}
}

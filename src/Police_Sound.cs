/*
 * Mutes this object's audio while the game is paused, while the stored sound setting is non-zero,
 * or while this object is not game_script's selected vehicle. It plays the audio only once this
 * vehicle is selected and the camera is near its body, and stops it otherwise.
 */
using UnityEngine;

public class police_sound : MonoBehaviour {
	public AudioSource policesound;
	public float pitch = 1f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		GameObject maincamera = GameObject.Find ("Main Camera");
		GameObject vehicle = maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex];

		if (maincamera.GetComponent<game_script> ().pausestate) {
			policesound.mute = true;
		} else
		{
			if (PlayerPrefs.GetInt ("soundstatus") == 0) {
				if (transform.gameObject == vehicle) {
					policesound.mute = false;
				} else {
					policesound.mute = true;
				}
			} else {
				policesound.mute = true;
			}
		}

		if (maincamera.GetComponent<game_script>().vehicles[maincamera.GetComponent<game_script> ().vehicleindex].gameObject == transform.gameObject)
		{
			
			if (!policesound.isPlaying) {
				// Both positions are rounded to one decimal first. Camera x 12.34 and body x 8.36
				// become 12.3 and 8.4, a gap of 3.9, which is under 5, so playback starts.
				if (Mathf.Abs (Mathf.Round (maincamera.transform.position.x *10f)/ 10f - Mathf.Round (maincamera.GetComponent<game_script> ().vehicles [maincamera.GetComponent<game_script> ().vehicleindex].gameObject.transform.FindChild ("body").position.x * 10f)/10f) < 5f) 
					policesound.Play();
			}
		} else 
		{

			policesound.Stop ();
		}
		policesound.pitch = pitch;
	}
}

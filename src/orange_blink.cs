/*
 * Blinks the child "orange_light" while the vehicle two levels up is game_script's selected
 * vehicle. Start schedules startblink every second, and each run starts a coroutine that shows the
 * light for 0.5 s and then hides it for 0.5 s, filling the period. Update re-checks the selection
 * every frame and hides the light at once when this vehicle is deselected.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class orange_blink : MonoBehaviour {
	bool blink;
	// Use this for initialization
	void Start () {
		InvokeRepeating ("startblink", 0f, 1f);
	}
	
	// Update is called once per frame
	void Update () {
	
		GameObject maincamera = GameObject.Find ("Main Camera").gameObject;
		game_script gamescript = maincamera.GetComponent<game_script> ();

		if ((transform.parent.parent).gameObject == gamescript.vehicles [gamescript.vehicleindex]) {
			blink = true;
		} else {
			blink = false;
			(transform.FindChild ("orange_light")).gameObject.SetActive (false);
		}
	}

	IEnumerator blink_anim()
	{
		if (blink) {
			(transform.FindChild ("orange_light")).gameObject.SetActive (true);
			yield return new WaitForSeconds (0.5f);
			(transform.FindChild ("orange_light")).gameObject.SetActive (false);
			yield return new WaitForSeconds (0.5f);
			StopCoroutine (blink_anim ());
		}
	}


	public void startblink()
	{
		if (blink) {
			StartCoroutine (blink_anim ());
		}
	}
}

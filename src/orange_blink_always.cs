/*
 * Blinks the child "orange_light" regardless of which vehicle is selected. Start calls startblink
 * every second, and each call shows the light for 0.5 s and then hides it for 0.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class orange_blink_always : MonoBehaviour {
	bool blink = true;
	// Use this for initialization
	void Start () {
		InvokeRepeating ("startblink", 0f, 1f);
	}

	// Update is called once per frame
	void Update () {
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

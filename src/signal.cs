/*
 * Cycles the child lights "red", "yellow" and "green", showing one at a time. A new cycle starts
 * every 18 s, which equals red 8 s plus yellow 2 s plus green 8 s, so red returns just as green
 * ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class signal : MonoBehaviour {
	// Use this for initialization
	void Start () {
        // This 18-second repeat matches the coroutine's total wait. A shorter repeat would start a
        // new cycle while the previous one is still switching the lights.
        InvokeRepeating("startsignal", 0f, 18f);
    }
	
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator signal_anim()
	{
		(transform.FindChild ("red")).gameObject.SetActive (true);
		(transform.FindChild ("yellow")).gameObject.SetActive (false);
		(transform.FindChild ("green")).gameObject.SetActive (false);
		yield return new WaitForSeconds (8f);
		(transform.FindChild ("red")).gameObject.SetActive (false);
		(transform.FindChild ("yellow")).gameObject.SetActive (true);
		(transform.FindChild ("green")).gameObject.SetActive (false);
		yield return new WaitForSeconds (2f);
		(transform.FindChild ("red")).gameObject.SetActive (false);
		(transform.FindChild ("yellow")).gameObject.SetActive (false);
		(transform.FindChild ("green")).gameObject.SetActive (true);
		yield return new WaitForSeconds (8f);
		StopCoroutine (signal_anim ());
	}


	public void startsignal()
	{
		StartCoroutine (signal_anim ());
	}
}

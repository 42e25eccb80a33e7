using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Fades the logo image from opaque to clear over timeItTakesToFade seconds.
/// </summary>
public class scene_Entry : MonoBehaviour {
	public GameObject logo;
	Image black_cover;
	private float fadeValue;
	private float currentTime;
	private float timeItTakesToFade = 1.5f;
	// Use this for initialization
	void Start () {
		black_cover = logo.GetComponent<Image> ();
	}

	// Update is called once per frame

	void Update () {
		currentTime += Time.deltaTime;

		//While the timer is valid..            
		if (currentTime <= timeItTakesToFade) {
			// Alpha falls in a straight line, e.g. at 0.75 s of 1.5 s it is 0.5.
			fadeValue = 1 - (currentTime/timeItTakesToFade);
			// After the timer passes the fade time the last alpha set stays, and it may be just
			// above zero, not exactly zero.
			black_cover.color = new Color (1, 1, 1, fadeValue);
		}

	}
}

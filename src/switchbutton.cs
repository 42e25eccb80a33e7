/*
 * Picks the localized switch sprite for the "Control button/Switch" child when the object wakes.
 * Awake loads six sprites from Resources, reads the saved language index and assigns the matching
 * one to that child's Image.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class switchbutton : MonoBehaviour {
	
	private Sprite englishswitch;
	private Sprite portugeseswitch;
	private Sprite spanishswitch;
	private Sprite germanswitch;
	private Sprite indonesianswitch;
	private Sprite russianswitch;

	/// <summary>
	/// Saved language index: 0 English, 1 Portuguese, 2 Spanish, 3 German, 4 Indonesian, 5 Russian,
	/// going by the sprite each branch assigns.
	/// </summary>
	int language;
	void Awake () {


		englishswitch = Resources.Load<Sprite> ("Sprites/GUI/switch");
		portugeseswitch = Resources.Load<Sprite> ("Sprites/GUI/switch_portugese");
		spanishswitch = Resources.Load<Sprite> ("Sprites/GUI/switch_SPANISH");
		germanswitch = Resources.Load<Sprite> ("Sprites/GUI/switch_GERMAN");
		indonesianswitch = Resources.Load<Sprite> ("Sprites/GUI/switch_INDONESIA");
		russianswitch = Resources.Load<Sprite> ("Sprites/GUI/switch_RUSSIAN");



		language = PlayerPrefs.GetInt ("language");

		// A missing language key reads as 0 and gets English; any value outside 0–5 matches no
		// branch and leaves the Image's current sprite.
		if (language == 0) {
			transform.FindChild ("Control button").FindChild ("Switch").transform.GetComponent<Image> ().sprite = englishswitch;
		} else if (language == 1) {
			transform.FindChild ("Control button").FindChild ("Switch").transform.GetComponent<Image> ().sprite = portugeseswitch;
		} else if (language == 2) {
			transform.FindChild ("Control button").FindChild ("Switch").transform.GetComponent<Image> ().sprite = spanishswitch;
		} else if (language == 3) {
			transform.FindChild ("Control button").FindChild ("Switch").transform.GetComponent<Image> ().sprite = germanswitch;
		} else if (language == 4) {
			transform.FindChild ("Control button").FindChild ("Switch").transform.GetComponent<Image> ().sprite = indonesianswitch;
		} else if (language == 5) {
			transform.FindChild ("Control button").FindChild ("Switch").transform.GetComponent<Image> ().sprite = russianswitch;
		}


	}

	// Update is called once per frame
	void Update () {

	}
}

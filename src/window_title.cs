/*
 * Localizes the title images of the pause, game-over and mission-successful menus once at start.
 * Start loads eighteen title sprites from Resources, six per menu, and reads the saved language
 * index. It then sets all three title Images under this object to the sprites for that language.
 * The child paths, such as "Pause Menu/paused_title", must exist under this transform, or the
 * lookup chain hits a null and throws.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class window_title : MonoBehaviour {



	/// <summary>
	/// Language index from PlayerPrefs, encoded as in the switch: 0 English through 5 Russian, in
	/// the order of each sprite group.
	/// </summary>
	int language;

	/// <summary>
	/// Each group holds one sprite per language, loaded by Start; the branch picked by language
	/// takes one sprite from every group.
	/// </summary>
	private Sprite englishpaused;
	private Sprite portugesepaused;
	private Sprite spanishpaused;
	private Sprite germanpaused;
	private Sprite indonesianpaused;
	private Sprite russianpaused;

	/// <summary>
	/// Game-over titles, indexed like the paused group.
	/// </summary>
	private Sprite englishgameover;
	private Sprite portugesegameover;
	private Sprite spanishgameover;
	private Sprite germangameover;
	private Sprite indonesiangameover;
	private Sprite russiangameover;


	/// <summary>
	/// Mission-complete titles; the English one is assigned when language is 0.
	/// </summary>
	private Sprite englishmissioncomplete;
	private Sprite portugesemissioncomplete;
	private Sprite spanishmissioncomplete;
	private Sprite germanmissioncomplete;
	private Sprite indonesianmissioncomplete;
	private Sprite russianmissioncomplete;

	// Use this for initialization
	void Start () {

		//paused	
		englishpaused = Resources.Load<Sprite> ("Sprites/GUI/englishpaused");
		// Paths are relative to a Resources folder; a path with no matching sprite loads null,
		// which would blank that title if its language is chosen.
		portugesepaused = Resources.Load<Sprite> ("Sprites/GUI/portugesepaused");
		spanishpaused = Resources.Load<Sprite> ("Sprites/GUI/spanishpaused");
		germanpaused = Resources.Load<Sprite> ("Sprites/GUI/germanpaused");
		indonesianpaused = Resources.Load<Sprite> ("Sprites/GUI/indonesianpaused");
		russianpaused = Resources.Load<Sprite> ("Sprites/GUI/russianpaused");

		//Gameover
		englishgameover = Resources.Load<Sprite> ("Sprites/GUI/englishgameover");
		portugesegameover = Resources.Load<Sprite> ("Sprites/GUI/portugesegameover");
		spanishgameover = Resources.Load<Sprite> ("Sprites/GUI/spanishgameover");
		germangameover = Resources.Load<Sprite> ("Sprites/GUI/germangameover");
		indonesiangameover = Resources.Load<Sprite> ("Sprites/GUI/indonesiangameover");
		russiangameover = Resources.Load<Sprite> ("Sprites/GUI/russiangameover");

		//mission complete
		englishmissioncomplete = Resources.Load<Sprite> ("Sprites/GUI/englishmissioncomplete");
		portugesemissioncomplete = Resources.Load<Sprite> ("Sprites/GUI/portugesemissioncomplete");
		spanishmissioncomplete = Resources.Load<Sprite> ("Sprites/GUI/spanishmissioncomplete");
		germanmissioncomplete = Resources.Load<Sprite> ("Sprites/GUI/germanmissioncomplete");
		indonesianmissioncomplete = Resources.Load<Sprite> ("Sprites/GUI/indonesianmissioncomplete");
		russianmissioncomplete = Resources.Load<Sprite> ("Sprites/GUI/russianmissioncomplete");

		// A missing key reads as 0, so English titles are the default.
		language = PlayerPrefs.GetInt ("language");

		// Each branch sets the same three titles together; for example, language 3 puts the German
		// paused, game-over and mission-complete sprites on all menus. Values outside 0–5 change
		// none of them, leaving whatever sprites the Images already hold.
		if (language == 0) {
			transform.FindChild ("Pause Menu").FindChild ("paused_title").transform.GetComponent<Image> ().sprite = englishpaused;
			transform.FindChild ("Gameover Menu").FindChild ("gameover_title").transform.GetComponent<Image> ().sprite = englishgameover;
			transform.FindChild("Mission Successful Menu").FindChild ("missionsuccessful_title").transform.GetComponent<Image>().sprite = englishmissioncomplete;
		} else if (language == 1) {
			transform.FindChild ("Pause Menu").FindChild ("paused_title").transform.GetComponent<Image> ().sprite = portugesepaused;
			transform.FindChild ("Gameover Menu").FindChild ("gameover_title").transform.GetComponent<Image> ().sprite = portugesegameover;
			transform.FindChild("Mission Successful Menu").FindChild ("missionsuccessful_title").transform.GetComponent<Image>().sprite = portugesemissioncomplete;
		} else if (language == 2) {
			transform.FindChild ("Pause Menu").FindChild ("paused_title").transform.GetComponent<Image> ().sprite = spanishpaused;
			transform.FindChild ("Gameover Menu").FindChild ("gameover_title").transform.GetComponent<Image> ().sprite = spanishgameover;
			transform.FindChild("Mission Successful Menu").FindChild ("missionsuccessful_title").transform.GetComponent<Image>().sprite = spanishmissioncomplete;
		} else if (language == 3) {
			transform.FindChild ("Pause Menu").FindChild ("paused_title").transform.GetComponent<Image> ().sprite = germanpaused;
			transform.FindChild ("Gameover Menu").FindChild ("gameover_title").transform.GetComponent<Image> ().sprite = germangameover;
			transform.FindChild("Mission Successful Menu").FindChild ("missionsuccessful_title").transform.GetComponent<Image>().sprite = germanmissioncomplete;
		} else if (language == 4) {
			transform.FindChild ("Pause Menu").FindChild ("paused_title").transform.GetComponent<Image> ().sprite = indonesianpaused;
			transform.FindChild ("Gameover Menu").FindChild ("gameover_title").transform.GetComponent<Image> ().sprite = indonesiangameover;
			transform.FindChild("Mission Successful Menu").FindChild ("missionsuccessful_title").transform.GetComponent<Image>().sprite = indonesianmissioncomplete;
		} else if (language == 5) {
			transform.FindChild ("Pause Menu").FindChild ("paused_title").transform.GetComponent<Image> ().sprite = russianpaused;
			transform.FindChild ("Gameover Menu").FindChild ("gameover_title").transform.GetComponent<Image> ().sprite = russiangameover;
			transform.FindChild("Mission Successful Menu").FindChild ("missionsuccessful_title").transform.GetComponent<Image>().sprite = russianmissioncomplete;
		}


	}

	// Update is called once per frame
	void Update () {
	
	}
}

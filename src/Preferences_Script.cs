/*
 * Unlocks level-select buttons from saved progress when the scene starts. Start reads each area's
 * level count and other saved values from PlayerPrefs. Then, for each area flag set true, it walks
 * the Canvas/Buttons children named "1", "2", … up to that area's count, hiding each child's lock,
 * making its Button interactable and enabling growingbutton on the last one. Only the city area
 * treats a count of zero specially, by opening button 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Preferences_Script : MonoBehaviour {

	/// <summary>
	/// Number of levels the player has reached per area, read from PlayerPrefs; a missing key reads
	/// as 0.
	/// </summary>
	int citystatus;
	int docksstatus;
	int nuclearstatus;
	int desertstatus;
	int junglestatus;
	int musicstatus;
	int soundstatus;
	int gamecount;

	/// <summary>
	/// Scene flags set in the Inspector choose which area's count drives the buttons; if several
	/// are true, each block runs over the same Buttons children in turn.
	/// </summary>
	public bool cityscene;
	public bool nuclearscene;
	public bool docksscene;
	public bool junglescene;
	public bool desertscene;

	// Use this for initialization
	void Start () {

		//get preferences saved data
		citystatus = PlayerPrefs.GetInt ("citylevelstatus");
		docksstatus = PlayerPrefs.GetInt ("dockslevelstatus");
		nuclearstatus = PlayerPrefs.GetInt ("nuclearlevelstatus");
		desertstatus = PlayerPrefs.GetInt ("desertlevelstatus");
		junglestatus = PlayerPrefs.GetInt ("junglelevelstatus");
		gamecount = PlayerPrefs.GetInt ("gamecount");
		musicstatus = PlayerPrefs.GetInt ("musicstatus");
		soundstatus = PlayerPrefs.GetInt ("soundstatus");

	
	


		// A city count of 0 still opens button 1 so the first level is playable; for example,
		// citystatus 3 opens buttons 1, 2 and 3 and enables growingbutton only on button 3 (when i
		// == 2).
		if (cityscene) {
			if (citystatus == 0) {
		GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild("1").FindChild("lock").gameObject.SetActive(false);
		GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild("1").gameObject.GetComponent<Button>().interactable = true;
		GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild("1").gameObject.GetComponent<growingbutton>().enabled = true;
			}
			else{
				for (int i=0; i<citystatus; i ++){
					int button = i + 1;
					GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild (button.ToString()).FindChild("lock").gameObject.SetActive(false);
					GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild (button.ToString()).gameObject.GetComponent<Button>().interactable = true;
					// Only the highest unlocked button, the one at index count-1, gets
					// growingbutton enabled.
					if (i == citystatus-1)
						GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild (button.ToString()).gameObject.GetComponent<growingbutton>().enabled = true;
				}
			}

		} 

	

		// Unlike the city branch, a count of 0 here skips the loop and leaves every button locked.
		if (nuclearscene) {

		for (int i=0; i<nuclearstatus; i ++){
				int button = i + 1;
				GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild (button.ToString()).FindChild("lock").gameObject.SetActive(false);
				GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild (button.ToString()).gameObject.GetComponent<Button>().interactable = true;
				if (i == nuclearstatus-1)
					GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild (button.ToString()).gameObject.GetComponent<growingbutton>().enabled = true;
			}
		}
		
		if (docksscene) {


			for (int i=0; i<docksstatus; i ++){
				int button = i + 1;
				GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild (button.ToString()).FindChild("lock").gameObject.SetActive(false);
				GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild (button.ToString()).gameObject.GetComponent<Button>().interactable = true;
				if (i == docksstatus-1)
					GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild (button.ToString()).gameObject.GetComponent<growingbutton>().enabled = true;
			}

		} 
		
		if (junglescene) {


			for (int i=0; i<junglestatus; i ++){
				int button = i + 1;
				GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild (button.ToString()).FindChild("lock").gameObject.SetActive(false);
				GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild (button.ToString()).gameObject.GetComponent<Button>().interactable = true;
				if (i == junglestatus-1)
					GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild (button.ToString()).gameObject.GetComponent<growingbutton>().enabled = true;
			}

		} 
		
		if (desertscene) {


			for (int i=0; i<desertstatus; i ++){
				int button = i + 1;
				GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild (button.ToString()).FindChild("lock").gameObject.SetActive(false);
				GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild (button.ToString()).gameObject.GetComponent<Button>().interactable = true;
				if (i == desertstatus-1)
					GameObject.Find("Canvas").transform.FindChild("Buttons").FindChild (button.ToString()).gameObject.GetComponent<growingbutton>().enabled = true;
			}

		} 





	}
	
	// Update is called once per frame
	void Update () {


	}


}

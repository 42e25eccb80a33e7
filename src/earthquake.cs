/*
 * Runs a scripted earthquake. A Police Car entering this trigger starts the screen shake and its
 * audio, then a coroutine fades to black, shows a "minutes" panel and finally opens the Mission
 * Box with a localized briefing. While shake_screen.shake is true, Update calls
 * pausestopallactions every frame. The start flag keeps the sequence to a single run.
 */
using UnityEngine;
using System.Collections;


public class earthquake : MonoBehaviour {
	
	public Sprite fireman;
	bool start, missionboxdisplayed;
	int language;
	
	// Use this for initialization
	void Start () {
	}


	// Update is called once per frame
	void Update () {
		if (GameObject.Find("Main Camera").transform.GetComponent<shake_screen>().shake == true) {
			GameObject maincamera = GameObject.Find("Main Camera");
			maincamera.transform.GetComponent<game_script>().pausestopallactions();
		}
	}
	
	void OnTriggerEnter2D (Collider2D coll) 
	{	
		// Only colliders whose parent is named "Police Car" count, and only before start is set;
		// the null check skips a collider with no parent.
		if (coll.gameObject.transform.parent != null && coll.gameObject.transform.parent.name == "Police Car" && start == false) {
			start = true;
			StartCoroutine(WaitAndStop());
			GameObject maincamera = GameObject.Find("Main Camera");
			maincamera.transform.FindChild("earthquake_audio").gameObject.SetActive(true);
			maincamera.GetComponent<shake_screen>().shake = true;
		}
	}

	IEnumerator WaitAndStop() {
		start = true;
		// Timeline from the trigger: black at 5 s, shake off and minutes shown at 6 s, minutes
		// hidden at 9 s, Mission Box at about 10 s.
		yield return new WaitForSeconds(5);
		GameObject black = GameObject.Find("Canvas").transform.FindChild("black").gameObject;
		black.SetActive(true);
		yield return new WaitForSeconds(1);
		GameObject minutes = GameObject.Find("Canvas").transform.FindChild("minutes").gameObject;
		GameObject camera = GameObject.Find("Main Camera");
		camera.GetComponent<shake_screen>().shake = false;
		minutes.SetActive(true);
		yield return new WaitForSeconds(3);
		minutes.SetActive(false);
		// The black object stays active here; only its blackout fadein flag is cleared.
		black.GetComponent<blackout>().fadein = false;
		StartCoroutine(displaymissionbox(1f));
	}

	IEnumerator displaymissionbox(float waitTime) {
		yield return new WaitForSeconds(waitTime); 
		GameObject maincamera = GameObject.Find("Main Camera");
		// The game is paused again before the box opens, because shake is already off and Update
		// no longer does it.
		maincamera.transform.GetComponent<game_script>().pausestopallactions();
		missionboxdisplayed = true;
		GameObject canvasmissionbox = GameObject.Find("Canvas").transform.FindChild("Mission Box").gameObject;
		canvasmissionbox.SetActive(true);
		language = PlayerPrefs.GetInt("language");
		
		string missionstring = string.Empty;
		// The language preference picks the text for values 0 to 5; any other value leaves the
		// briefing empty.
		if (language == 0) {
			missionstring = "Our City had just witnessed a major Earthquake. Please report to Headquarters for an Emergency briefing. Take the Police car to the YELLOW Marker!!!";
		}
		else if (language == 1) {
			missionstring = "Nossa cidade acabara de testemunhar um grande terremoto. Por favor informe à Sede para um briefing de emergência. Leve o carro da polícia para o Marcador amarelo !!!";
		}
		else if (language == 2) {
			missionstring = "Nuestra ciudad acababa de ser testigo de un terremoto de gran magnitud. Por favor, informe a la Sede para una reunión de emergencia. Coger el coche de policía con el marcador amarillo !!!";
		}
		else if (language == 3) {
			missionstring = "Unsere Stadt hatte gerade ein großes Erdbeben erlebt. Bitte melden Sie sich Zentrale für eine Notfallbesprechung. Nehmen Sie das Polizeiauto auf die gelbe Markierung !!!";
		}
		else if (language == 4) {
			missionstring = "City kami baru saja menyaksikan Gempa besar. Silakan laporkan ke Mabes untuk briefing Darurat. Mengambil mobil polisi ke KUNING Marker !!!";
		}
		else if (language == 5) {
			missionstring = "Наш город был только свидетелем крупного землетрясения. Пожалуйста, сообщите в штаб-квартиру для экстренного брифинга. Возьмите полицейскую машину в желтый маркер !!!";
		}	
		
		// The Typewriter index is reset to 0 before the new text and display flag are set, and
		// then the character image becomes the fireman sprite.
		GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("mission text").GetComponent<Typewriter>().i = 0;
   		GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("mission text").GetComponent<Typewriter>().displaymissionbox = true;
   		GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("mission text").GetComponent<Typewriter>().DisplayText = missionstring;
		GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("character").gameObject.GetComponent<UnityEngine.UI.Image>().sprite = fireman;
	}
}

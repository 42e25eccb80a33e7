/*
 * Starts a fire mission once game_script reports objectsfilled. It pauses actions, activates the
 * Fire and the Wagon's explosion under Level_Objects, and shows the mission box with a message
 * chosen by the saved language. It also turns on fire and timer modes and sets the fireman sprite.
 * When usefire and firedoused are both true, it opens the mission-successful menu once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Docks_level_13 : MonoBehaviour {

    public Sprite fireman;
    bool missionboxdisplayed;
    /// <summary>
    /// Keeps the success menu from being created again on later physics steps.
    /// </summary>
    bool missionsuccessfuldisplayed;
    int language;


	void Start () {
	
	}

	void FixedUpdate () {
        if (transform.GetComponent<game_script>().objectsfilled && missionboxdisplayed == false)
        {
            transform.GetComponent<game_script>().pausestopallactions();

            missionboxdisplayed = true;

            GameObject fire = GameObject.Find("Level_Objects").transform.FindChild("Fire").gameObject;

            fire.SetActive(true);

            GameObject.Find("Level_Objects").transform.FindChild("Wagon").FindChild("explosion").transform.gameObject.SetActive(true);

            GameObject missionbox = GameObject.Find("Canvas").transform.FindChild("Mission Box").gameObject;

            missionbox.SetActive(true);

			// An unset language key reads as 0 and selects the first message; values outside 0 to
			// 5 leave typetext as string.Empty.
			language = PlayerPrefs.GetInt ("language");

            string typetext = string.Empty;

			if (language == 0) 
			{
				typetext = "There has been a massive explosion on board the boat. Douse the fire before its too late!!";
			} 
			else if(language == 1)
			{
				typetext = "Houve uma enorme explosão a bordo do barco. Apagar o fogo antes que seja tarde demais !!";
			}
			else if (language == 2)
			{
				typetext = "No ha habido una explosión masiva a bordo del barco. Apagar el fuego antes de que sea demasiado tarde !!";
			}
			else if (language == 3)
			{
				typetext = "Es hat das Boot eine massive Explosion an Bord. Begießen das Feuer, bevor es zu spät ist !!";
			}
			else if (language == 4)
			{
				typetext = "Telah ada ledakan besar di papan perahu. Memadamkan api sebelum terlambat !!";
			}
			else if (language == 5)
			{
				typetext = "Там был мощный взрыв на борту лодки. Погасите огонь, прежде чем его слишком поздно !!";
			}

            // Setting usefire here is what lets the success check below pass later.
            transform.GetComponent<game_script>().usefire = true;
            transform.GetComponent<game_script>().usegametimer = true;
            GameObject.Find("Canvas").transform.FindChild("Control button").FindChild("Switch").FindChild("Timer").gameObject.SetActive(true);

            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("mission text").GetComponent<Typewriter>().displaymissionbox = true;
            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("mission text").GetComponent<Typewriter>().i = 0;

            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("mission text").GetComponent<Typewriter>().DisplayText = typetext;

            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("character").gameObject.GetComponent<Image>().sprite = fireman;
        }

        // Both flags must hold, so the menu cannot appear before the setup block has run and set
        // usefire.
        if (transform.GetComponent<game_script>().usefire && transform.GetComponent<game_script>().firedoused && !missionsuccessfuldisplayed)
        {
            missionsuccessfuldisplayed = true;

            transform.GetComponent<game_script>().createpmissionsuccessfulmenu();
        }
    }

}

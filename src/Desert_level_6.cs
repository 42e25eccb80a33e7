/*
 * Drives a two-stage mission. Stage one starts when game_script reports objectsfilled with a
 * jointcount of zero: it destroys the crate, pauses actions, shows the fire, the Wagon explosion
 * and a localized fire message, and starts the timer. Stage two starts once the fire is doused: it
 * activates the checkpoint, pauses again and shows a second localized message. Both stages write
 * into the same mission box and Typewriter. The flags missionboxdisplayed and ambulancebox limit
 * each stage to one run.
 */
using UnityEngine;
using UnityEngine.UI;

public class Desert_level_6 : MonoBehaviour {

    public Sprite fireman;

    bool missionboxdisplayed;

    /// <summary>
    /// Guards the second stage; it is set once the fire is doused and never cleared.
    /// </summary>
    bool ambulancebox;

    /// <summary>
    /// Assigned in the Inspector and destroyed when the first stage begins.
    /// </summary>
    public GameObject crate;

    int language;


    void Start () {
	
	}
	

	void FixedUpdate () {

        // jointcount must also be zero, so with objectsfilled true but jointcount 2 the stage
        // keeps waiting.
        if (transform.GetComponent<game_script>().objectsfilled && missionboxdisplayed == false && transform.GetComponent<game_script>().jointcount == 0)
        {
            Destroy(crate);

            transform.GetComponent<game_script>().pausestopallactions();

            missionboxdisplayed = true;

            GameObject fire = GameObject.Find("Level_Objects").transform.FindChild("Fire").gameObject;

            fire.SetActive(true);

            GameObject.Find("Wagon").transform.FindChild("explosion").transform.gameObject.SetActive(true);

            GameObject missionbox = GameObject.Find("Canvas").transform.FindChild("Mission Box").gameObject;

            missionbox.SetActive(true);

           

			// Read again each time a message is built, and an unset key gives 0, which picks the
			// first text. Values outside 0 to 5 match no branch, so typetext stays string.Empty
			// and that is what the Typewriter receives.
			language = PlayerPrefs.GetInt ("language");

            string typetext = string.Empty;

			if (language == 0) 
			{
				typetext = "One of the Explosive Crates has exploded!! Douse the fire and save the driver in time!!!";
			} 
			else if(language == 1)
			{
				typetext = "Uma das caixas explosivas explodiu !! Apagar o fogo e salvar o motorista em vez !!!";
			}
			else if (language == 2)
			{
				typetext = "Una de las cajas explosivas se ha disparado !! Apagar el fuego y salvar al conductor en tiempo !!!";
			}
			else if (language == 3)
			{
				typetext = "Einer der Sprengkörper Kisten explodiert !! das Feuer ablöschen und den Fahrer in der Zeit sparen !!!";
			}
			else if (language == 4)
			{
				typetext = "Salah satu krat peledak telah meledak !! Memadamkan api dan menyelamatkan pengemudi dalam waktu !!!";
			}
			else if (language == 5)
			{
				typetext = "Один из взрывоопасным Crates взорвалась !! Погасите огонь и спасти водителя во времени !!!";
			}

            // usefire has to be set here because the second stage tests it together with
            // firedoused.
            transform.GetComponent<game_script>().usefire = true;
            transform.GetComponent<game_script>().usegametimer = true;
            GameObject.Find("Canvas").transform.FindChild("Control button").FindChild("Switch").FindChild("Timer").gameObject.SetActive(true);

            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("mission text").GetComponent<Typewriter>().displaymissionbox = true;
            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("mission text").GetComponent<Typewriter>().i = 0;

            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("mission text").GetComponent<Typewriter>().DisplayText = typetext;

            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("character").gameObject.GetComponent<Image>().sprite = fireman;
        }

        // Because usefire only comes from the first stage, this stage cannot run before it even if
        // firedoused is already true.
        if (transform.GetComponent<game_script>().usefire && transform.GetComponent<game_script>().firedoused && !ambulancebox)
        {
            // The checkpoint under Level_Objects is enabled only here, after the fire is out.
            GameObject.Find("Level_Objects").transform.FindChild("checkpoint").gameObject.SetActive(true);

            transform.GetComponent<game_script>().pausestopallactions();

            ambulancebox = true;

            GameObject missionbox = GameObject.Find("Canvas").transform.FindChild("Mission Box").gameObject;

            missionbox.SetActive(true);

			// Same language lookup as above, choosing among six translations of the ambulance
			// message.
			language = PlayerPrefs.GetInt ("language");

            string typetext = string.Empty;

			if (language == 0) 
			{
                typetext = "Move Ambulance to the green spot and save the Truck Driver";
			} 
			else if(language == 1)
			{
                typetext = "Mova ambulância para o ponto verde e salvar o motorista do caminhão";
			}
			else if (language == 2)
			{
                typetext = "Mover la ambulancia al lugar verde y guardar el conductor de camión";
			}
			else if (language == 3)
			{
                typetext = "Verschieben Krankenwagen auf dem grünen Punkt und speichern Sie die LKW-Fahrer";
			}
			else if (language == 4)
			{
                typetext = "Pindahkan Ambulance ke tempat hijau dan menyimpan Driver Truck";
			}
			else if (language == 5)
			{
                typetext = "Перемещение скорой медицинской помощи зеленого пятна и сохранить водителя грузовика";
			}

            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("mission text").GetComponent<Typewriter>().displaymissionbox = true;
            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("mission text").GetComponent<Typewriter>().i = 0;

            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("mission text").GetComponent<Typewriter>().DisplayText = typetext;

            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("character").gameObject.GetComponent<Image>().sprite = fireman;
        }
    }
}

/*
 * Runs a one-time mission start for a level, then watches for its end. Once the game_script on the
 * same object reports objectsfilled, it pauses actions, activates the Fire object and the mission
 * box, and turns on the fire and game-timer modes. It then hands a fixed message and the fireman
 * sprite to the Typewriter. Two flags keep each step to a single run, because FixedUpdate repeats
 * on every physics step.
 */
using UnityEngine;
using UnityEngine.UI;

public class City_level_14 : MonoBehaviour
{
    public Sprite fireman;
    /// <summary>
    /// Set on the first pass so the setup block does not run again; nothing here clears it.
    /// </summary>
    bool missionboxdisplayed;
    bool missionsuccessfuldisplayed;

    void Start()
    {

    }

    void FixedUpdate()
    {
        if (transform.GetComponent<game_script>().objectsfilled && missionboxdisplayed == false)
        {
            transform.GetComponent<game_script>().pausestopallactions();

            missionboxdisplayed = true;

            // Fire is reached through its active parent Level_Objects because GameObject.Find
            // skips inactive objects, while a transform lookup also finds inactive children.
            GameObject fire = GameObject.Find("Level_Objects").transform.FindChild("Fire").gameObject;

            fire.SetActive(true);

            GameObject missionbox = GameObject.Find("Canvas").transform.FindChild("Mission Box").gameObject;

            missionbox.SetActive(true);

            string typetext = "The Gas Tank has ruptured!! Douse the flames before it explodes into a massive fireball!!";

            transform.GetComponent<game_script>().usefire = true;
            transform.GetComponent<game_script>().usegametimer = true;
            GameObject.Find("Canvas").transform.FindChild("Control button").FindChild("Switch").FindChild("Timer").gameObject.SetActive(true);

            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("mission text").GetComponent<Typewriter>().displaymissionbox = true;
            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("mission text").GetComponent<Typewriter>().i = 0;

            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("mission text").GetComponent<Typewriter>().DisplayText = typetext;

            GameObject.Find("Canvas").transform.FindChild("Mission Box").FindChild("mission box").FindChild("character").gameObject.GetComponent<Image>().sprite = fireman;
        }

        // Success needs usefire, which is set in the block above, and firedoused from game_script;
        // the flag keeps createpmissionsuccessfulmenu to one call.
        if (transform.GetComponent<game_script>().usefire && transform.GetComponent<game_script>().firedoused && !missionsuccessfuldisplayed)
        {
            missionsuccessfuldisplayed = true;

            transform.GetComponent<game_script>().createpmissionsuccessfulmenu();
        }
    }

}

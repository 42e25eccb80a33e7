/*
 * Each frame, once Main Camera's game_script reports objectsfilled and a jointcount of zero, makes
 * the Switch button interactable and visible; nothing here disables it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class city_level7 : MonoBehaviour {
   
	void Start () {
	
	}

	void Update () {

        if (GameObject.Find("Main Camera").GetComponent<game_script>().objectsfilled && GameObject.Find("Main Camera").GetComponent<game_script>().jointcount == 0)
        {
            GameObject.Find("Canvas").transform.FindChild("Control button").FindChild("Switch").transform.GetComponent<Button>().interactable = true;

            GameObject.Find("Canvas").transform.FindChild("Control button").FindChild("Switch").transform.GetComponent<Image>().enabled = true;
        }
    }
}

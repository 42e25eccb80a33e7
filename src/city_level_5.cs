/*
 * On start, sets the usenocheckpointarrangedetector flag on Main Camera's game_script and does
 * nothing per frame.
 */
using UnityEngine;

public class city_level_5 : MonoBehaviour {

	void Start () {

        GameObject main_Camera = GameObject.Find("Main Camera").gameObject;

        main_Camera.GetComponent<game_script>().usenocheckpointarrangedetector = true;

    }
	
	void Update () {
	
	}
}

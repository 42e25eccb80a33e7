/*
 * Renames this object every frame from the fire state: it is named log once Main Camera's
 * game_script reports firedoused, and transformer before that.
 */
using UnityEngine;

public class city_levle_10 : MonoBehaviour {

	
	void Start () {
	
	}
	
	void Update () {

        GameObject main_Camera = GameObject.Find("Main Camera").gameObject;

        if (main_Camera.GetComponent<game_script>().firedoused == true)
        {
            transform.gameObject.name = "log";
        }
        else
        {
            transform.gameObject.name = "transformer";
        }
	}
}

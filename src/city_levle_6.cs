/*
 * Ties this object's name and physics to the fire state every frame. While the fire burns it is
 * named transformer and kept kinematic. Once firedoused is true it is named log and left to the
 * physics engine.
 */
using UnityEngine;

public class city_levle_6 : MonoBehaviour {

	void Start () {
	
	}


	void Update () {
        GameObject main_Camera = GameObject.Find("Main Camera").gameObject;

        if (main_Camera.GetComponent<game_script>().firedoused == true)
        {
            transform.gameObject.name = "log";
            transform.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
        }
        else
        {
            transform.gameObject.name = "transformer";
            transform.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
        }
	}
}

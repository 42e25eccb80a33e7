/*
 * Keeps the child "body" rigidbody simulated only while this object is the vehicle picked by
 * game_script's vehicleindex; otherwise it is made kinematic, so forces don't move it.
 */
using UnityEngine;

public class Docks_Level_6 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		GameObject maincamera = GameObject.Find("Main Camera");
		GameObject currentvehicle = maincamera.GetComponent<game_script>().vehicles[maincamera.GetComponent<game_script>().vehicleindex];
		
		if (gameObject == currentvehicle.gameObject) {
		transform.FindChild("body").GetComponent<Rigidbody2D>().isKinematic =false;
		}
		else {
		transform.FindChild("body").GetComponent<Rigidbody2D>().isKinematic =true;
		}
	}
}

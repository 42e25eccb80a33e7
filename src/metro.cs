/*
 * While objects are placed, the game runs and the Mission Box is hidden, moves this object 0.04
 * units left each frame and turns off vehicle following so the camera x tracks it instead.
 */
using UnityEngine;

public class metro : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		GameObject maincamera = GameObject.Find("Main Camera");
		GameObject canvasmissionbox = GameObject.Find("Canvas").transform.FindChild("Mission Box").gameObject;
		if (maincamera.GetComponent<game_script>().objectsplaced == true && maincamera.GetComponent<game_script>().pausestate == false && canvasmissionbox.activeSelf == false) {
			maincamera.GetComponent<game_script>().followvehiclescript = false;
			
			Vector3 tempvector3;			
			tempvector3 = maincamera.transform.position;
			tempvector3.x = transform.position.x;
			maincamera.transform.position = tempvector3;

			tempvector3 = transform.position;
			tempvector3.x -= 0.04f;
			transform.position = tempvector3;
		}
	}
}

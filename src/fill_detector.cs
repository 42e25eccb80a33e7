/*
 * Tracks whether every listed object is inside this trigger. collstate[i] mirrors objects[i], set
 * while the object stays and cleared on exit, and every 0.2 s the combined result is written to
 * game_script.objectsfilledstate.
 */
using UnityEngine;

public class fill_detector : MonoBehaviour {
	public GameObject[] objects;
	public bool[] collstate;
	public bool targetacheived;

	// Use this for initialization
	void Start () {
		// collstate is sized from objects here, so objects must be assigned before Start.
		collstate = new bool[objects.Length];
		InvokeRepeating("updatecheckstate", 0f, 0.2f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}	

	void OnTriggerStay2D(Collider2D collision) {
		for (int i = 0; i<= objects.Length-1 ; i++) {
			if (collision.gameObject == objects[i]) {
				collstate[i] = true;
			}
		}
	}


	void OnTriggerExit2D(Collider2D collision) {
		for (int i = 0; i<= objects.Length-1 ; i++) {
			if (collision.gameObject == objects[i]) {
				collstate[i] = false;
			}
		}
	}	

	public void updatecheckstate() {
		if (checkalltrue() == true) {
			targetacheived = true;
			GameObject maincamera = GameObject.Find("Main Camera");
			maincamera.GetComponent<game_script>().objectsfilledstate = true;
		}
		else {
			targetacheived = false;
			GameObject maincamera = GameObject.Find("Main Camera");
			maincamera.GetComponent<game_script>().objectsfilledstate = false;
		}
	}
	/// <summary>
	/// Returns true only when all flags are set; an empty objects array gives true.
	/// </summary>
	public bool checkalltrue() {
		for (int i = 0; i<= objects.Length-1 ; i++) {
			if (collstate[i] == false) {
				return false;
			}
		}
		return true;
	}
}

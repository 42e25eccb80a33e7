using UnityEngine;

/// <summary>
/// When start is set, slides the button right by a fiftieth of the screen width per frame.
/// </summary>
public class move_button : MonoBehaviour {

	public bool start;
	bool move = true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (start) {
			Vector3 buttonpos = transform.position;
			if (transform.position.x > Screen.width / 6f) {
				// Once the button passes a sixth of the screen width it stops for good, because
				// move is never set back to true.
				move = false;
			}
			if (move) {
				buttonpos.x = buttonpos.x + Screen.width / 50f;
				transform.position = buttonpos;
			}
		}
	}
}

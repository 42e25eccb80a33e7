/*
 * Slides this object by Screen.width / speed each frame, rightward if direction is set and
 * leftward otherwise, and stops once it passes ten screen widths. At 1920 wide and speed 50, each
 * step is 38.4.
 */
using UnityEngine;

public class move_mist : MonoBehaviour {

	public bool direction;
	public float speed = 50f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 enginepos = transform.position;
		if (direction && enginepos.x < 10  * Screen.width) {
			enginepos.x = enginepos.x + Screen.width / speed;
			transform.position = enginepos;
		}

		if (!direction && enginepos.x > -10 * Screen.width) {
			enginepos.x = enginepos.x - Screen.width / speed;
			transform.position = enginepos;
		}
	}
}

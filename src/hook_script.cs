using UnityEngine;

/// <summary>
/// A hook: holds the body it touches with a HingeJoint2D on this object, or lets it go.
/// game_script.jointcount counts the bodies held.
/// </summary>
public class hook_script : MonoBehaviour {

	public bool colliding;
	GameObject touched;

	void OnTriggerEnter2D (Collider2D coll) {
		if (coll.gameObject.GetComponent<Rigidbody2D> () != null) {
			touched = coll.gameObject;
			colliding = true;
		}
	}

	void OnTriggerExit2D (Collider2D coll) {
		if (coll.gameObject == touched) {
			touched = null;
			colliding = false;
		}
	}

	public void jointaction () {
		game_script gs = GameObject.Find ("Main Camera").GetComponent<game_script> ();
		HingeJoint2D joint = GetComponent<HingeJoint2D> ();
		if (joint != null) {
			Destroy (joint);
			gs.jointcount -= 1;
		} else if (colliding && touched != null) {
			joint = gameObject.AddComponent<HingeJoint2D> ();
			joint.connectedBody = touched.GetComponent<Rigidbody2D> ();
			gs.jointcount += 1;
		}
	}
}

using UnityEngine;

/// <summary>
/// A checkpoint: when the selected vehicle reaches it, it hides and the next checkpoint's mission
/// is shown; after the last one the mission is complete.
/// </summary>
public class checkpoint_script : MonoBehaviour {

	public string missionstring;
	public Sprite character;

	void OnTriggerEnter2D (Collider2D coll) {
		game_script gs = GameObject.Find ("Main Camera").GetComponent<game_script> ();
		Transform vehicle = gs.vehicles [gs.vehicleindex].transform;
		if (coll.transform != vehicle && coll.transform.parent != vehicle) {
			return;
		}
		gameObject.SetActive (false);
		int index = System.Array.IndexOf (gs.checkpoints, gameObject);
		if (index >= 0 && index < gs.checkpoints.Length - 1) {
			gs.movetonextcheckpoint (index + 1);
		} else {
			gs.createpmissionsuccessfulmenu ();
		}
	}
}

using UnityEngine;

/// <summary>
/// Marks game_script.objectstate[index] true while target is inside this trigger, false once it
/// leaves.
/// </summary>
public class position_detector : MonoBehaviour {

	public GameObject target;
	public int index;

	void OnTriggerStay2D(Collider2D collision) {
		if (collision.gameObject == target) {
			GameObject maincamera = GameObject.Find("Main Camera");
			maincamera.GetComponent<game_script>().objectstate[index] = true;
		}
	}

	void OnTriggerExit2D(Collider2D collision) {
		if (collision.gameObject == target) {
			GameObject maincamera = GameObject.Find("Main Camera");
			maincamera.GetComponent<game_script>().objectstate[index] = false;
		}
	}
}

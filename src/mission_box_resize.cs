using UnityEngine;

/// <summary>
/// Keeps the "mission box" panel centred in the lower half of the screen and sized to it, in the
/// same screen-fraction layout GUI_script uses for the other panels.
/// </summary>
public class mission_box_resize : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		Transform box = transform.FindChild ("mission box");
		Vector3 boxpos = box.position;
		boxpos.x = Screen.width / 2;
		boxpos.y = Screen.height / 3;
		box.position = boxpos;
		box.GetComponent<RectTransform> ().sizeDelta = new Vector2 (Screen.width * 0.8f, Screen.height / 3);
	}
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Types DisplayText into the mission box's Text one character at a time while the box is shown.
/// The control buttons stay hidden until the box is tapped away.
/// </summary>
public class Typewriter : MonoBehaviour {

	public string DisplayText = string.Empty;
	public int i;
	public bool displaymissionbox;
	public float delay = 0.03f;

	Text text;
	float timer;

	void Awake () {
		text = GetComponent<Text> ();
	}

	// Update is called once per frame
	void Update () {
		if (!displaymissionbox) {
			return;
		}
		GameObject.Find ("Canvas").transform.FindChild ("Control button").gameObject.SetActive (false);
		string full = DisplayText ?? string.Empty;
		timer += Time.deltaTime;
		while (timer >= delay && i < full.Length) {
			timer -= delay;
			i++;
		}
		if (i > full.Length) {
			i = full.Length;
		}
		text.text = full.Substring (0, i);
	}

	/// <summary>
	/// The mission box's tap: the first completes the text, the next closes the box.
	/// </summary>
	public void missionboxtap () {
		string full = DisplayText ?? string.Empty;
		if (i < full.Length) {
			i = full.Length;
			text.text = full;
		} else {
			displaymissionbox = false;
			GameObject.Find ("Canvas").transform.FindChild ("Control button").gameObject.SetActive (true);
		}
	}
}

using UnityEngine;

/// <summary>
/// The loading screen's bar: once started it grows to full width in about two seconds.
/// </summary>
public class progressbar : MonoBehaviour {

	public bool start;
	public float filltime = 2f;

	// Update is called once per frame
	void Update () {
		if (start) {
			Vector3 scale = transform.localScale;
			scale.x = Mathf.Min (1f, scale.x + Time.deltaTime / filltime);
			transform.localScale = scale;
		}
	}
}

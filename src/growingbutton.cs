using UnityEngine;

/// <summary>
/// Pulses the button's scale while enabled, to point at the newest unlocked level.
/// </summary>
public class growingbutton : MonoBehaviour {

	public float amount = 0.1f;
	public float speed = 3f;
	float timer;

	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		float scale = 1f + amount * Mathf.Abs (Mathf.Sin (timer * speed));
		transform.localScale = new Vector3 (scale, scale, 1f);
	}
}

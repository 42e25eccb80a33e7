using UnityEngine;

/// <summary>
/// Jitters the camera around its position while shake is true.
/// </summary>
public class shake_screen : MonoBehaviour {

	public bool shake;
	public float amount = 0.2f;
	Vector3 offset;
	System.Random random = new System.Random ();

	// Update is called once per frame
	void Update () {
		transform.position = transform.position - offset;
		offset = Vector3.zero;
		if (shake) {
			offset = new Vector3 ((float)(random.NextDouble () * 2 - 1) * amount, (float)(random.NextDouble () * 2 - 1) * amount, 0);
			transform.position = transform.position + offset;
		}
	}
}

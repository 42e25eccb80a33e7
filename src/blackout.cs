using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A black screen: fades in while fadein is true, then fades out and hides itself.
/// </summary>
public class blackout : MonoBehaviour {

	public bool fadein = true;
	public float fadetime = 1f;

	// Update is called once per frame
	void Update () {
		Image black = GetComponent<Image> ();
		Color colour = black.color;
		if (fadein) {
			colour.a = Mathf.Min (1f, colour.a + Time.deltaTime / fadetime);
		} else {
			colour.a = Mathf.Clamp (colour.a - Time.deltaTime / fadetime, 0f, 1f);
			if (colour.a <= 0f) {
				gameObject.SetActive (false);
			}
		}
		black.color = colour;
	}
}

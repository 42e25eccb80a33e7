using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Shows the arrow pointing right (true) or left (false) for a few seconds.
/// </summary>
public class arrow : MonoBehaviour {

	public float showtime = 3f;

	public void startarrow (bool direction) {
		StopAllCoroutines ();
		StartCoroutine (showarrow (direction));
	}

	IEnumerator showarrow (bool direction) {
		Vector3 scale = transform.localScale;
		scale.x = direction ? Mathf.Abs (scale.x) : -Mathf.Abs (scale.x);
		transform.localScale = scale;
		GetComponent<Image> ().enabled = true;
		yield return new WaitForSeconds (showtime);
		GetComponent<Image> ().enabled = false;
	}
}

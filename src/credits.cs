using UnityEngine;

/// <summary>
/// Scrolls the credits text up while it is shown; creditsreset puts it back at its start.
/// </summary>
public class credits : MonoBehaviour {

	public float speed = 40f;
	Vector3 startposition;

	void Awake () {
		startposition = transform.localPosition;
	}

	// Update is called once per frame
	void Update () {
		Vector3 pos = transform.localPosition;
		pos.y += speed * Time.deltaTime;
		transform.localPosition = pos;
	}

	public void creditsreset () {
		transform.localPosition = startposition;
	}
}

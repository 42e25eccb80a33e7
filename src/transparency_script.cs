using UnityEngine;

public class transparency_script : MonoBehaviour {

	public float transparency;
	public bool special;

	// Use this for initialization
	void Start () {
		// White keeps the sprite's own colours; special ones lose green and blue, leaving red.
		if (!special) {
			transform.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, transparency);
		} else {
			transform.GetComponent<SpriteRenderer> ().color = new Color (1, 0, 0, transparency);
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
}

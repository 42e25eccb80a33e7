/*
 * Each physics step, while the canvas Mission Box is hidden, sets this ship's velocity to (speed,
 * -5); otherwise velocity is left unchanged.
 */
using UnityEngine;

public class Automatic_Ship : MonoBehaviour {
	public float speed = 2f;
	// Use this for initialization
	void Start () {
	}

    void FixedUpdate()
    {
		GameObject canvasmissionbox = GameObject.Find("Canvas").transform.FindChild("Mission Box").gameObject;
		if (canvasmissionbox.activeSelf == false) {
			Rigidbody2D rigid = transform.gameObject.GetComponent<Rigidbody2D>();
			rigid.velocity = new Vector3(speed, -5f, 0f);
		}
     }    

}

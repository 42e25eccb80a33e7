/*
 * Once a second, while the canvas Mission Box is hidden, lowers this object by decrementy; the
 * default 0.001 gives 0.06 units per minute.
 */
using UnityEngine;

public class barge_sinking : MonoBehaviour {
	public float decrementy = 0.001f;

	// Use this for initialization
	void Start () {
		InvokeRepeating("sinkbarge", 0f, 1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void sinkbarge () {
		GameObject canvasmissionbox = GameObject.Find("Canvas").transform.FindChild("Mission Box").gameObject;
		if (canvasmissionbox.activeSelf == false) {
			Vector3 tempvector3;
			tempvector3 = transform.position;
			tempvector3.y -= decrementy;
			transform.position = tempvector3;
		}
	}
}

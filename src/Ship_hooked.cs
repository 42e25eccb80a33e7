using UnityEngine;

public class Ship_hooked : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Any HingeJoint2D on this object counts as hooked. The flag is rewritten every frame.
		if (transform.GetComponent<HingeJoint2D>() != null) {
			GameObject maincamera = GameObject.Find("Main Camera");
			maincamera.GetComponent<game_script>().shiphooked = true;	
		}
		else {
			GameObject maincamera = GameObject.Find("Main Camera");
			maincamera.GetComponent<game_script>().shiphooked = false;	

		}
	}
}

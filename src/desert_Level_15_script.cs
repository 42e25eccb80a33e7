using UnityEngine;

public class desert_Level_15_script : MonoBehaviour {
	public GameObject checkpoint;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The checkpoint stays hidden until game_script reports the objects as placed. Nothing
		// happens if none is assigned.
		if (checkpoint != null) {
			GameObject maincamera = GameObject.Find("Main Camera");
			if (maincamera.GetComponent<game_script>().objectsplaced == true) {
				checkpoint.SetActive(true);
			}
			else {
				checkpoint.SetActive(false);
			}
		}
	}
}

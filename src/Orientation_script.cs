using UnityEngine;
using UnityEngine.SceneManagement;

public class Orientation_script : MonoBehaviour {


	/// <summary>
	/// Public so Unity serializes it and it can be set in the Inspector.
	/// </summary>
	public bool orientation;

	// Use this for initialization
	void Start () {   

		


	}
	
	// Update is called once per frame
	void Update () {



	}


}

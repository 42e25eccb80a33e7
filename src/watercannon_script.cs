/*
 * Sprays water while emmission is true: Update switches the particle system's emission rate
 * between 1000 and 0, and createdrop parents new water_drop copies under this object.
 */
using UnityEngine;

public class watercannon_script : MonoBehaviour {

	public bool emmission;
	public GameObject Waterdroplet;
	
	// Use this for initialization
	void Start () {
		// First call comes at once, then every 0.1 seconds.
		InvokeRepeating ("createdrop", 0f, 0.1f);
	}
	
	// Update is called once per frame
	void Update () {

		GameObject shoot = transform.gameObject;
		ParticleSystem shootsystem = shoot.GetComponent<ParticleSystem> ();
		shootsystem.GetComponent<Renderer>().sortingOrder = 6;

		if (emmission == true) {
			shootsystem.emissionRate = 1000;
		}else {
			shootsystem.emissionRate = 0;
		}
	}

	public void createdrop(){
		if (emmission == true) {
			GameObject Waterdropletclone = (GameObject)Instantiate (Resources.Load ("water_drop"));
			// Parenting first, then zeroing the local position, starts each drop at the cannon's
			// origin.
			Waterdropletclone.transform.parent = transform;
			Waterdropletclone.transform.localPosition = new Vector3(0,0,0);
		}
	}
}

using UnityEngine;

/// <summary>
/// The cement truck's mixer: its particles pour while pour is true.
/// </summary>
public class cement_mixer_script : MonoBehaviour {

	public bool pour;

	// Update is called once per frame
	void Update () {
		ParticleSystem cement = GetComponent<ParticleSystem> ();
		if (pour == true) {
			cement.emissionRate = 1000;
		} else {
			cement.emissionRate = 0;
		}
	}
}

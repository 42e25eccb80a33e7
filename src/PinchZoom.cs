/*
 * Exposes two zoom speed values in the Inspector; its per-frame Update does nothing.
 */
using UnityEngine;

public class PinchZoom : MonoBehaviour {

	public float perspectiveZoomSpeed = 0.5f;
	public float orthoZoomSpeed = 0.05f;
	
	void Update()
	{
	}
}

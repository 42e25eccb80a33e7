/*
 * Rejects every canvas raycast, so this element never receives pointer clicks.
 */
using UnityEngine;


public class UI_ignore_click : MonoBehaviour, ICanvasRaycastFilter {
	public bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
	{
		return false;
	}
}

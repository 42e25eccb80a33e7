/*
 * Every frame, copies the parent's SpriteRenderer.enabled onto this object's active state, so the
 * object is shown only while the parent's sprite is drawn.
 */
using UnityEngine;

public class Docks_Level_8 : MonoBehaviour {

	void Start () {
	
	}

	void Update () {

        if (transform.parent.GetComponent<SpriteRenderer>().enabled == true)
        {
            transform.gameObject.SetActive(true);
        }
        else
        {
            transform.gameObject.SetActive(false);
        }
	}
}

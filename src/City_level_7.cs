/*
 * When this object hits anything whose name is not "stem", it hides its sprite, stops physics from
 * moving it, turns its polygon collider into a trigger and shows its "explosion" child.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class City_Level_7: MonoBehaviour {

    // Use this for initialization
    void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter2D(Collision2D collision)	{
        if (collision.gameObject.name != "stem")
        {
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
            gameObject.GetComponent<PolygonCollider2D>().isTrigger = true;
            transform.FindChild("explosion").transform.gameObject.SetActive(true);
        } 
    } 
}

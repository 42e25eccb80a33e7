using UnityEngine;

public class mine_script : MonoBehaviour {
	public GameObject target;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnCollisionEnter2D(Collision2D collision)
    {
        // Only the assigned target sets it off. The mine sprite hides and the child explosion
        // object is activated.
        if (collision.transform.gameObject == target)
        {
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            transform.FindChild("explosion").transform.gameObject.SetActive(true);
        }
    }
}

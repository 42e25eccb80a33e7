/*
 * Spawns short-lived hidden bricks on the ship layer at x plus and minus offeset from this object,
 * one set every 2 seconds and the other every second, each destroyed after 1.4 seconds.
 */
using UnityEngine;

public class wavecreator : MonoBehaviour {

	public GameObject Brick;
	public float offeset;

	// Use this for initialization
	void Start () {
		// Left starts at once and repeats every 2 s; right starts after 1 s and repeats every 1 s.
		InvokeRepeating ("createbrickleft", 0f, 2f);
		InvokeRepeating ("createbrickright", 1f, 1f);
	}

	public void createbrickleft(){
		GameObject Brickclone = Instantiate (Brick, new Vector3 (transform.position.x+offeset, transform.position.y, 1), Brick.transform.rotation) as GameObject;
		// Renderer off: the clone stays invisible but keeps its Rigidbody2D.
		Brickclone.GetComponent<SpriteRenderer>().enabled = false;
		Brickclone.layer = LayerMask.NameToLayer ("ship");
		Brickclone.name = ("brick");
		Brickclone.transform.Rotate (0,0,90);
		Brickclone.transform.localScale = new Vector3(1,1,1)*0.5f;
		// Mass follows scale: 0.5 × 0.5 × 5 gives 1.25.
		Brickclone.GetComponent<Rigidbody2D>().mass = Brickclone.transform.localScale.x*Brickclone.transform.localScale.y*5f;
		Destroy (Brickclone, 1.4f);
	}

	public void createbrickright(){
		GameObject Brickclone = Instantiate (Brick, new Vector3 (transform.position.x-offeset, transform.position.y, 1), Brick.transform.rotation) as GameObject;
		Brickclone.GetComponent<SpriteRenderer>().enabled = false;
		Brickclone.layer = LayerMask.NameToLayer ("ship");
		Brickclone.name = ("brick");
		Brickclone.transform.Rotate (0,0,90);
		Brickclone.transform.localScale = new Vector3(1,1,1)*0.5f;
		Brickclone.GetComponent<Rigidbody2D>().mass = Brickclone.transform.localScale.x*Brickclone.transform.localScale.y*5f;
		Destroy (Brickclone, 1.4f);
	}
}

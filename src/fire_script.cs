using UnityEngine;

/// <summary>
/// A fire: counts the water drops that reach it; once enough have, it goes out, hides itself and
/// lowers game_script.firecount.
/// </summary>
public class fire_script : MonoBehaviour {

	public int waterneeded = 10;
	public int drops;

	void OnTriggerEnter2D(Collider2D collision) {
		if (collision.gameObject.name == "water_drop(Clone)") {
			drops++;
			Destroy(collision.gameObject);
			if (drops >= waterneeded) {
				GameObject maincamera = GameObject.Find("Main Camera");
				maincamera.GetComponent<game_script>().firecount -= 1;
				gameObject.SetActive(false);
			}
		}
	}
}

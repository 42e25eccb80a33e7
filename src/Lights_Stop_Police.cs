/*
 * Each frame, shows the child named "Light" only while the vehicle that owns this object is the
 * one game_script currently selects through vehicles[vehicleindex], and hides it otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class lights_stop_police : MonoBehaviour {
    /// <summary>
    /// When set, the owning vehicle is taken to be the grandparent instead of the parent, for
    /// lights nested one level deeper.
    /// </summary>
    public bool special;
    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {
        if (!special) {
            GameObject maincamera = GameObject.Find ("Main Camera").gameObject;
            game_script gamescript = maincamera.GetComponent<game_script> ();

            if ((transform.parent).gameObject == gamescript.vehicles [gamescript.vehicleindex]) {
                (transform.Find ("Light")).gameObject.SetActive (true);
            } else {
                (transform.Find ("Light")).gameObject.SetActive (false);
            }
        } else {
            GameObject maincamera = GameObject.Find ("Main Camera").gameObject;
            game_script gamescript = maincamera.GetComponent<game_script> ();

            if ((transform.parent.transform.parent).gameObject == gamescript.vehicles [gamescript.vehicleindex]) {
                (transform.Find ("Light")).gameObject.SetActive (true);
            } else {
                (transform.Find ("Light")).gameObject.SetActive (false);
            }
        }
    }
}

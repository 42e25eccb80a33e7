/*
 * Activates the Inspector-assigned check object once Main Camera's game_script reports
 * objectsfilled; the null test skips it when check is unassigned or destroyed.
 */
using UnityEngine;

public class level_city5 : MonoBehaviour {

    public GameObject check;
	
	void Start () {
	
	}
	

	void Update () {

        GameObject main_Camera = GameObject.Find("Main Camera").gameObject;

        if (main_Camera.GetComponent<game_script>().objectsfilled && check != null)
        {
            check.SetActive(true);
        }
	
	}
}

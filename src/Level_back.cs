/*
 * Escape loads the scene named in level unless Load_Level on the same object is showing its
 * loading screen; back always loads Main_Menu.
 */
using UnityEngine;

public class Level_back : MonoBehaviour {
   public string level; 
	void Start () {
	
	}

		
	void Update () {
        
        if (Input.GetKeyDown(KeyCode.Escape) && transform.GetComponent<Load_Level>().loadingdisplayed == false)
        {
            Application.LoadLevel(level);
        }


    }

    public void back()
    {
        Application.LoadLevel("Main_Menu");
    }


}

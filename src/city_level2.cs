/*
 * Each frame, once no active object named checkpoint is found, makes the Switch button under
 * Control button interactable and visible; nothing here turns it back off.
 */
using UnityEngine;
using UnityEngine.UI;

public class city_level2 : MonoBehaviour {
    
   
    void Start()
    {
      
    }

    void Update()
    {

        if(GameObject.Find("checkpoint") == null)
        {
            GameObject.Find("Canvas").transform.FindChild("Control button").FindChild("Switch").transform.GetComponent<Button>().interactable = true;

            GameObject.Find("Canvas").transform.FindChild("Control button").FindChild("Switch").transform.GetComponent<Image>().enabled = true;
        }
        
    }
}

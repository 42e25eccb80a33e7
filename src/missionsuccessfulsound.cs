using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Keeps the mission sound muted or not to match soundstatus every frame.
/// </summary>
public class missionsuccessfulsound : MonoBehaviour {
    AudioSource missionsuccessfulsounds;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The AudioSource is looked up again each frame, not cached.
        missionsuccessfulsounds = transform.GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt ("soundstatus") == 0)
            missionsuccessfulsounds.mute = false;
        else
            missionsuccessfulsounds.mute = true;
    }
}

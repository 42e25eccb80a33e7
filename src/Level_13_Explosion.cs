/*
 * Plays a one-shot explosion. Awake sets the sound's mute from soundstatus unless Main Camera's
 * game_script is paused. Start then plays the sound and animation and hides the sprite partway
 * through. A parallel coroutine destroys the object when the sound clip ends.
 */
using UnityEngine;
using System.Collections;

public class Level_13_Explosion : MonoBehaviour {

    Animation anim;

    public AudioSource explosion_sound;

    void Awake()
    {
        GameObject main_Camera = GameObject.Find("Main Camera");

        // While paused, the existing mute setting is left untouched.
        if (main_Camera.GetComponent<game_script>().pausestate == true)
        {

        }
        else
        {
            if (PlayerPrefs.GetInt("soundstatus") == 0)
            {
                explosion_sound.mute = false;
            }
            else
            {
                explosion_sound.mute = true;
            }
        }
    }
	
	IEnumerator Start () {
        StartCoroutine(destroygameobj());

        explosion_sound.Play();

        anim = GetComponent<Animation>();

        anim.Play();

        // A 1.4 s clip hides the sprite after 0.4 s, while the object itself lives until the sound
        // ends.
        yield return new WaitForSeconds((anim.clip.length / 3.5f));

        GetComponent<SpriteRenderer>().enabled = false;
	}

    IEnumerator destroygameobj()
    {
        yield return new WaitForSeconds(explosion_sound.clip.length);

        Destroy(transform.gameObject);
    }

}

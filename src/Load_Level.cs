/*
 * Loads a scene behind a click sound and a loading screen. LoadLevel plays the click, waits for
 * its length, pauses all audio, places the loading prefab under Canvas and starts an async load
 * that is held from activating. The bar grows with progress until 0.9, then the progressbar starts
 * and waitsec lets the scene activate 2.1 seconds later. Update re-reads soundstatus every frame
 * to mute or unmute the click.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Load_Level : MonoBehaviour {

    int count;

    AudioSource click;
    GameObject loading;
    AsyncOperation async;
    Sprite loadingscene;

    /// <summary>
    /// Set by createloadingscene; Level_back reads it to ignore Escape during loading.
    /// </summary>
    public bool loadingdisplayed;

	void Start () {
        click = GameObject.Find("click").transform.GetComponent<AudioSource>();
        loadingscene = Resources.Load<Sprite>("Sprites/missionbox");
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("soundstatus") == 0)
        {
            click = GameObject.Find("click").transform.GetComponent<AudioSource>();
            click.mute = false;
        }
        else
        {
            click = GameObject.Find("click").transform.GetComponent<AudioSource>();
            click.mute = true;
        }
    }

    public void LoadLevel(string level)
    {
        StartCoroutine(loadlevelsound(level));
    }

    IEnumerator loadlevelsound(string level)
    {
        clicksound();

        // Waiting for the clip length lets the click finish before all audio is paused.
        yield return new WaitForSeconds(click.clip.length);
        
        AudioListener.pause = true;


        StartCoroutine(LevelCoroutine(level));
    }

    IEnumerator LevelCoroutine(string level)
    {
        AudioListener.pause = true;

        createloadingscene();

        async = Application.LoadLevelAsync(level);

        async.allowSceneActivation = false;

        // The loop yields a frame at a time and ends at the break once progress reaches 0.9,
        // where Unity holds a load that is not allowed to activate.
        while (!async.isDone)
        {
            // The bar's x scale is progress / 4, so at 0.9 it reaches 0.225.
            loading.transform.FindChild("obj").FindChild("white").FindChild("green").transform.localScale = new Vector3((async.progress/4) , 1, 1);

            if(async.progress >= 0.9f)
            {
                StartCoroutine(waitsec());
                loading.transform.FindChild("obj").FindChild("white").FindChild("green").transform.GetComponent<progressbar>().start = true;
                break;
            }
            yield return null;
        }
        yield return async;
    }

    IEnumerator waitsec()
    {
        yield return new WaitForSeconds(2.1f);

        // Until this runs the load stays held, so the scene switches only after the 2.1 s delay.
        async.allowSceneActivation = true;
    }

    public void createloadingscene()
    {
        loadingdisplayed = true;

        GameObject canvas = GameObject.Find("Canvas");

        loading = (GameObject)Instantiate(Resources.Load("loading"));

        loading.transform.SetParent(canvas.transform, false);

        loading.transform.FindChild("obj").transform.localScale = new Vector3(1, 1, 1);
    }

    public void clicksound()
    {
        click = GameObject.Find("click").transform.GetComponent<AudioSource>();

        click.Play();
    }
	
}

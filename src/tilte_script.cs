using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

#if UNITY_IOS
using UnityEngine.Advertisements;
#elif UNITY_ANDROID
using GoogleMobileAds.Api;
#endif

public class tilte_script : MonoBehaviour {
	GameObject backgroundmusic;
	GameObject loadedbackgroundmusic;

	int musicstatus;
	int soundstatus;
	AudioSource click;

	// Use this for initialization
	void Start () {
		StartCoroutine(title());
		click = GameObject.Find ("click").transform.GetComponent<AudioSource> ();
	}
	void Awake(){
		Application.targetFrameRate = 60;
		backgroundmusic = GameObject.Find ("Music");
		loadedbackgroundmusic = GameObject.Find ("LoadedMusic");

		if (loadedbackgroundmusic == null) {
			backgroundmusic.name = "LoadedMusic";
			DontDestroyOnLoad (backgroundmusic);
		}else if(loadedbackgroundmusic != null){		
			Destroy(backgroundmusic);
		}
	}
	// Update is called once per frame
	void Update () {
		
		//sound
		GameObject musiccancel = GameObject.Find ("Canvas").transform.FindChild ("settings_window").FindChild("music").FindChild("cancel").gameObject;
		if (PlayerPrefs.GetInt ("musicstatus") == 0) {
			musiccancel.SetActive(false);
		}else if(PlayerPrefs.GetInt ("musicstatus") == 1){
			musiccancel.SetActive(true);
		}

		GameObject soundcancel = GameObject.Find ("Canvas").transform.FindChild ("settings_window").FindChild("sound").FindChild("cancel").gameObject;
		if (PlayerPrefs.GetInt ("soundstatus") == 0) {
			soundcancel.SetActive(false);
		}else if(PlayerPrefs.GetInt ("soundstatus") == 1){
			soundcancel.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("soundstatus") == 0) {
			click.mute = false;
		}else{
			click.mute = true;
		}

		//hide the main buttons while credits, settings or language menu is open
		GameObject credits = GameObject.Find ("Canvas").transform.FindChild ("Credits").gameObject;
		GameObject settings = GameObject.Find ("Canvas").transform.FindChild ("settings_window").gameObject;
		GameObject language = GameObject.Find ("Canvas").transform.FindChild ("Language Menu").gameObject;
		if (credits.activeSelf || settings.activeSelf || language.activeSelf) {
			GameObject.Find ("Canvas").transform.FindChild ("Buttons").gameObject.SetActive(false);
			GameObject.Find ("Canvas").transform.FindChild ("facebook").gameObject.SetActive(false);
			GameObject.Find ("Canvas").transform.FindChild ("twitter").gameObject.SetActive(false);
			GameObject.Find ("Canvas").transform.FindChild ("youtube").gameObject.SetActive(false);
			GameObject.Find ("Canvas").transform.FindChild ("Language").gameObject.SetActive(false);
		}else{
			GameObject.Find ("Canvas").transform.FindChild ("Buttons").gameObject.SetActive(true);
			GameObject.Find ("Canvas").transform.FindChild ("facebook").gameObject.SetActive(true);
			GameObject.Find ("Canvas").transform.FindChild ("twitter").gameObject.SetActive(true);
			GameObject.Find ("Canvas").transform.FindChild ("youtube").gameObject.SetActive(true);
			GameObject.Find ("Canvas").transform.FindChild ("Language").gameObject.SetActive(true);
		}

		if (Input.GetKeyDown (KeyCode.Escape)) {
			if(credits.activeSelf){
				credits.SetActive(false);
				credits.transform.FindChild("Scrolling Object").FindChild("Text").gameObject.GetComponent<credits>().creditsreset();
			}else if(settings.activeSelf){
				settings.SetActive(false);
			}else if(language.activeSelf){
				language.SetActive(false);
			}else{
				Application.Quit ();
			}
		}
	}

	IEnumerator title(){

		yield return new WaitForSeconds (1.5f);

		//buttons
		GameObject Playbutton = GameObject.Find ("Canvas").transform.FindChild("Buttons").FindChild("Play").gameObject;
		Playbutton.GetComponent<move_button>().start = true;

		yield return new WaitForSeconds (0.2f);
		
		GameObject Settingsbutton = GameObject.Find ("Canvas").transform.FindChild("Buttons").FindChild("Settings").gameObject;
		Settingsbutton.GetComponent<move_button>().start = true;

		if (PlayerPrefs.GetInt ("Adfree") == 0) {

			yield return new WaitForSeconds (0.2f);
			
			GameObject Adfree = GameObject.Find ("Canvas").transform.FindChild("Buttons").FindChild("Adfree").gameObject;
			Adfree.GetComponent<move_button>().start = true;

		}
	}

	public void displaycredits(){

		GameObject credits = GameObject.Find ("Canvas").transform.FindChild ("Credits").gameObject;
		if (!credits.activeSelf) {
			clicksound ();
			credits.SetActive (true);
		}
	}

	public void displaysettings(){
		
		GameObject settings = GameObject.Find ("Canvas").transform.FindChild ("settings_window").gameObject;
		if (!settings.activeSelf) {
			clicksound ();
			settings.SetActive (true);
		}
	}

	public void LoadLevel(string level){
		GameObject credits = GameObject.Find ("Canvas").transform.FindChild ("Credits").gameObject;
		if (!credits.activeSelf) {
			StartCoroutine(loadlevelsound(level));
		}
	}

	public void openfacebooklike(){
		GameObject credits = GameObject.Find ("Canvas").transform.FindChild ("Credits").gameObject;
		if (!credits.activeSelf) {
			clicksound ();
			Application.OpenURL ("https://www.facebook.com/ExampleGameStudio/");
		}
	}

	public void openyoutube(){
		GameObject credits = GameObject.Find ("Canvas").transform.FindChild ("Credits").gameObject;
		if (!credits.activeSelf) {
			clicksound ();
			Application.OpenURL ("https://youtu.be/EXAMPLEVIDEO");
		}
	}

	public void opentwitterlike(){
		GameObject credits = GameObject.Find ("Canvas").transform.FindChild ("Credits").gameObject;
		if (!credits.activeSelf) {
			clicksound ();
			Application.OpenURL ("http://twitter.com/examplegamestudio");
		}
	}
	
	public void shareText() {
		clicksound ();
		if(Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
			intentObject.Call<AndroidJavaObject>("setType", "text/plain");
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "Prevent a Nuclear disaster and rebuild the city ravaged by an earthquake.!!");
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "Play 'Construction World' \n https://play.google.com/store/apps/details?id=com.examplegamestudio.crisiscity");
			
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			
			// Create intent chooser
			AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
			
			currentActivity.Call("startActivity", jChooser);
		}
	}

	public void togglemusic (){
		clicksound ();
		musicstatus = PlayerPrefs.GetInt ("musicstatus");
		if (musicstatus == 0) {
			PlayerPrefs.SetInt("musicstatus", 1);
		} else if (musicstatus == 1) {
			PlayerPrefs.SetInt("musicstatus", 0);
		}
	}

	public void togglesound (){
		clicksound ();
		soundstatus = PlayerPrefs.GetInt ("soundstatus");
		if (soundstatus == 0) {
			PlayerPrefs.SetInt("soundstatus", 1);
		} else if (soundstatus == 1) {
			PlayerPrefs.SetInt("soundstatus", 0);
		}
	}

	public void closecredits (){
		clicksound ();
		GameObject credits = GameObject.Find ("Canvas").transform.FindChild ("Credits").gameObject;
		credits.SetActive (false);
		credits.transform.FindChild("Scrolling Object").FindChild("Text").gameObject.GetComponent<credits>().creditsreset();
	}

	public void closesettings(){
		clicksound ();
		GameObject settings = GameObject.Find ("Canvas").transform.FindChild ("settings_window").gameObject;
		settings.SetActive (false);
	}

	IEnumerator loadlevelsound(string level){

		clicksound ();

		yield return new WaitForSeconds (click.clip.length);
		
		Application.LoadLevel (level);
	}

	public void clicksound(){
		click = GameObject.Find ("click").transform.GetComponent<AudioSource>();
		click.Play ();
	}

	public void displaylanguage(){
		GameObject language = GameObject.Find ("Canvas").transform.FindChild ("Language Menu").gameObject;
		
		if (!language.activeSelf) {
			clicksound ();
			language.SetActive (true);
		}
	}

	public void closelanguage(){
		clicksound ();
		GameObject language = GameObject.Find ("Canvas").transform.FindChild ("Language Menu").gameObject;
		language.SetActive (false);
	}

	/// <summary>
	/// The Language Menu's buttons: stores the chosen language, 0 English, 1 Portuguese, 2 Spanish,
	/// 3 German, 4 Indonesian, 5 Russian.
	/// </summary>
	public void selectlanguage(int code){
		clicksound ();
		PlayerPrefs.SetInt ("language", code);
	}
}

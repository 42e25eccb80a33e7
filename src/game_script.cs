using System.Collections;
using System.Collections.Generic;
using UnityEngine; //Required to use fields and functions associated with Unity engine
using UnityEngine.UI; //Required to use fields and functions associated with UI scripts
using GoogleMobileAds.Api; //Google mobile ad API.
using System;
using System.Runtime.InteropServices; //Interoperator service
using GoogleMobileAds.iOS;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements; //For video ads

/// <summary>
/// Master script for in-game events.
/// </summary>
public class game_script : MonoBehaviour {

	private int language; //Display the appropriate language text

	private AudioSource click; //Stores the audio source component for the click sound

	private Sprite sharesprite, greenarrow;

	private GameObject loading; //Stores the loading scenes game-object.

	private bool loadingdisplayed; //Check if the loading scene is displayed.

	private bool masterstop; //Stops the mission success checks once the mission is complete.

	public bool followvehiclescript = true; //Follows the current vehicle.

	private Transform oldtransform; //Gets the previous transform component for Switching

	private Transform newtransform; //Gets the current transform component for Switching

	private Transform currentobjecttransform; //Stores the transform of the standard body part of the vehicle.

	public float offset; //offset for the camera.

	public GameObject[] vehicles; //Stores the list of game objects

	public bool switchobj = false; //Stores the state of vehicle switch

	private bool police_helicoptermove = false;

	private float tempdirection1 = 0.0f; //Temporarily stores the direction that will be assigned to the rigigbody velocity of a vehicle.

	private float tempdirection2 = 0.0f; //Temporarily stores the direction that will be assigned to the rigigbody velocity of a vehicle.

	public int objectcount; //Counts all number of objects in vehicle.

	public bool[] objectstate; //Ascertains all objects are in place state.

	private AsyncOperation async = null; //Stores the state of the coroutine of loadin next level.

	private bool adshown = false; //Checks if the mobile add has been shown onscreen only once.

	public float xmin = 0.0f; //Dynamic border xmin

	public float xmax = 0.0f; //Dynamic border xmax

	private int musicstatus; //Stores the current state of the music

	private int soundstatus; //Stores the current state of the sound

	private bool displaypausewindow; //Stores the display status of pausemenu

	private bool displaygameoverwindow; //Stores the display status of gameover menu

	private bool displaymissionsuccessfulwindow; //Stores the display status of mission successful menu

	private bool displaymissionwindow; //Stores the display status of mission menu

	public int vehicleindex;//Stores the current index of the vehicle game-object array

	public GameObject[] checkpoints; //Stores the list of all check-points game-objects

	public bool pausestate; //Stores the current state of the game

	private BannerView topbannerView; //Mobile Add top banner

	private BannerView bottombannerView; //Mobile Add bottom banner

	private InterstitialAd interstitial; //Mobile Add interstitial

	private GameObject loadedbackgroundmusic;

	private bool oneshot = false;

	//Level attributes
	public bool explosionoccured;
	public bool usegametimer;
	public bool usefire;
	public bool usenocheckpointfire;
	public bool usegobjectsfilldetector;
	public bool usenocheckpointfilldetector;
	public bool objectsfilled = false;
	public bool useobjectspositioning;
	public bool objectsplaced = false;
	public bool usenocheckpointarrangedetector;
	public bool usenocheckpointAFdetector;
	public bool usenocheckpointfireplace;

	public bool useshiphooking;
	public bool shiphooked = false;

	public bool firedoused = false;
	public float gametime;

	public bool objectsfilledstate = false;

	private int gamecount;

	public int firecount;

	public bool cityreward;
	public bool nuclearreward;
	public bool dockreward;
	public bool junglereward;
	public bool desertreward;

	public int currentlevel;
	public int rewardlevel;

	public string leveltoload;

	public string intermediatefirestringenglishtext; //Stores the actual notification string in english
	public string intermediatefirestringportugesetext; //Stores the corresponding notification string in portuguese
	public string intermediatefirestringspanishtext; //Stores the corresponding notification string in spanish
	public string intermediatefirestringgermantext; //Stores the corresponding notification string in german
	public string intermediatefirestringindonesiantext; //Stores the corresponding notification string in indonesian
	public string intermediatefirestringrussiantext; //Stores the corresponding notification string in russian
	public string intermediatefirestring = string.Empty; //Stores the display notification string

	public string intermediatefillstringenglishtext; //Stores the actual notification string in english
	public string intermediatefillstringportugesetext; //Stores the corresponding notification string in portuguese
	public string intermediatefillstringspanishtext; //Stores the corresponding notification string in spanish
	public string intermediatefillstringgermantext; //Stores the corresponding notification string in german
	public string intermediatefillstringindonesiantext; //Stores the corresponding notification string in indonesian
	public string intermediatefillstringrussiantext; //Stores the corresponding notification string in russian
	public string intermediatefillstring = string.Empty; //Stores the display notification string

	public string intermediatearrangestringenglishtext; //Stores the actual notification string in english
	public string intermediatearrangestringportugesetext; //Stores the corresponding notification string in portuguese
	public string intermediatearrangestringspanishtext; //Stores the corresponding notification string in spanish
	public string intermediatearrangestringgermantext; //Stores the corresponding notification string in german
	public string intermediatearrangestringindonesiantext; //Stores the corresponding notification string in indonesian
	public string intermediatearrangestringrussiantext; //Stores the corresponding notification string in russian
	public string intermediatearrangestring = string.Empty; //Stores the display notification string

	public bool intermediatefirebox;
	public bool intermediatefillbox;
	public bool intermediatearrangebox;

	private bool fireboxdisplayed = false;
	private bool fillboxdisplayed = false;
	private bool arrangeboxdisplayed = false;

	public bool useintermediatefirearrow; //Use intermediate fire arrow
	public bool useintermediatefillarrow ;//Use intermediate fill arrow
	public bool useintermediatearrangearrow ; //Use intermediate arrange arrow
	public bool useintermediateshiparrow ; //Use intermediate ship arrow
	public bool useintermediatepersonalarrow ; //Use personal arrow

	private bool firearrowdisplayed = false;
	private bool fillarrowdisplayed = false;
	private bool arrangearrowdisplayed = false;
	private bool shiparrowdisplayed = false;
	private bool personalarrowdisplayed = false;

	public bool firedirection = true;
	public bool filldirection = true;
	public bool arrangedirection = true;
	public bool shipdirection = true;
	public bool personaldirection = true;

	public int jointcount = 0;

	private float anchoredtextxposition;

	/// <summary>
	/// Retrieves Song assigned to a particular scene on Awake.
	/// </summary>
	void Awake(){

		Application.targetFrameRate = 60;

		loadedbackgroundmusic = GameObject.Find("LoadedMusic");
		if (loadedbackgroundmusic != null) {
			Destroy (loadedbackgroundmusic);
		}

		//Sets up dynamic border points
		GameObject boundary = GameObject.Find ("Boundary");
		boundary.transform.FindChild("left").transform.position = new Vector3(xmin - 25,0,0);
		boundary.transform.FindChild("right").transform.position = new Vector3(xmax + 25,0,0);

		createbackbutton();

		GameObject.Find ("Canvas").transform.FindChild ("Mission Box").transform.gameObject.AddComponent<mission_box_resize> ();

		GameObject.Find ("Canvas").transform.gameObject.AddComponent<window_title>();
		GameObject.Find ("Canvas").transform.gameObject.AddComponent<switchbutton>();


		/***Select notification strings according to the device language***/
		language = PlayerPrefs.GetInt ("language");
		//Fire
		if (language == 0) {
			intermediatefirestring = intermediatefirestringenglishtext;
		} else if (language == 1) {
			intermediatefirestring = intermediatefirestringportugesetext;
		} else if (language == 2) {
			intermediatefirestring = intermediatefirestringspanishtext;
		} else if (language == 3) {
			intermediatefirestring = intermediatefirestringgermantext;
		} else if (language == 4) {
			intermediatefirestring = intermediatefirestringindonesiantext;
		} else if (language == 5) {
			intermediatefirestring = intermediatefirestringrussiantext;
		}
		//Fill
		if (language == 0) {
			intermediatefillstring = intermediatefillstringenglishtext;
		} else if (language == 1) {
			intermediatefillstring = intermediatefillstringportugesetext;
		} else if (language == 2) {
			intermediatefillstring = intermediatefillstringspanishtext;
		} else if (language == 3) {
			intermediatefillstring = intermediatefillstringgermantext;
		} else if (language == 4) {
			intermediatefillstring = intermediatefillstringindonesiantext;
		} else if (language == 5) {
			intermediatefillstring = intermediatefillstringrussiantext;
		}
		//Arrange
		if (language == 0) {
			intermediatearrangestring = intermediatearrangestringenglishtext;
		} else if (language == 1) {
			intermediatearrangestring = intermediatearrangestringportugesetext;
		} else if (language == 2) {
			intermediatearrangestring = intermediatearrangestringspanishtext;
		} else if (language == 3) {
			intermediatearrangestring = intermediatearrangestringgermantext;
		} else if (language == 4) {
			intermediatearrangestring = intermediatearrangestringindonesiantext;
		} else if (language == 5) {
			intermediatearrangestring = intermediatearrangestringrussiantext;
		}

	}

	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("The ad was successfully shown.");
			destroygameovermenu();

			videorewardlevel ();
			resetgameovercount ();
			//Load next level
			StartCoroutine(LevelCoroutine(leveltoload));
			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			resetgameovercount ();
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			resetgameovercount ();
			break;
		}
	}

	/// <summary>
	/// Starts application with initial values.
	/// </summary>
	void Start () {

		AudioListener.pause = false;

		incrementgamecount ();

		topad ();

		//Disables pause menu on start.
		var pausemenu = GameObject.Find ("Canvas").transform.FindChild ("Pause Menu").gameObject;
		pausemenu.SetActive (false);

		//Count Number of object in the vehicle
		objectstate = new bool[objectcount];

		//Invokes time recurring methods
		InvokeRepeating ("gamevictorycheckstate", 0, 0.2f);
		InvokeRepeating ("gametimerdecrement", 0, 0.1f);

		//Creates a new instance of the mobile interstitial.
		RequestInterstitial ();

		//Displays mission box
		GameObject.Find ("Canvas").transform.FindChild ("Mission Box").gameObject.SetActive (true);
		GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("mission text").GetComponent<Typewriter> ().displaymissionbox = true;

		anchoredtextxposition = GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("mission text").GetComponent<RectTransform>().anchoredPosition.x;

		if(vehicles [vehicleindex].transform.name == "Tower Crane" || vehicles [vehicleindex].transform.name == "Gantry Crane" || vehicles [vehicleindex].transform.name == "Gantry Crane Train"){
			hidetopad ();
		}else{
			showtopad ();
		}

		//Select replacement for like button
		sharesprite = Resources.Load<Sprite>("Sprites/GUI/sharesprite");
		if (Application.loadedLevelName == "City_Level_2" || 
			Application.loadedLevelName == "City_Level_4" ||
			Application.loadedLevelName == "City_Level_6" || 
			Application.loadedLevelName == "City_Level_8" || 
			Application.loadedLevelName == "City_Level_10" || 
			Application.loadedLevelName == "City_Level_12" || 
			Application.loadedLevelName == "City_Level_14" ||

			Application.loadedLevelName == "Nuclear_Level_2" || 
			Application.loadedLevelName == "Nuclear_Level_4" ||
			Application.loadedLevelName == "Nuclear_Level_6" || 
			Application.loadedLevelName == "Nuclear_Level_8" || 
			Application.loadedLevelName == "Nuclear_Level_10" || 
			Application.loadedLevelName == "Nuclear_Level_12" || 
			Application.loadedLevelName == "Nuclear_Level_14" ||

			Application.loadedLevelName == "Docks_Level_2" || 
			Application.loadedLevelName == "Docks_Level_4" ||
			Application.loadedLevelName == "Docks_Level_6" || 
			Application.loadedLevelName == "Docks_Level_8" || 
			Application.loadedLevelName == "Docks_Level_10" || 
			Application.loadedLevelName == "Docks_Level_12" || 
			Application.loadedLevelName == "Docks_Level_14" ||

			Application.loadedLevelName == "Jungle_Level_2" || 
			Application.loadedLevelName == "Jungle_Level_4" ||
			Application.loadedLevelName == "Jungle_Level_6" || 
			Application.loadedLevelName == "Jungle_Level_8" || 
			Application.loadedLevelName == "Jungle_Level_10" || 
			Application.loadedLevelName == "Jungle_Level_12" || 
			Application.loadedLevelName == "Jungle_Level_14" ||

			Application.loadedLevelName == "Desert_Level_2" || 
			Application.loadedLevelName == "Desert_Level_4" ||
			Application.loadedLevelName == "Desert_Level_6" || 
			Application.loadedLevelName == "Desert_Level_8" || 
			Application.loadedLevelName == "Desert_Level_10" || 
			Application.loadedLevelName == "Desert_Level_12" || 
			Application.loadedLevelName == "Desert_Level_14"){
			GameObject.Find("Canvas").transform.FindChild("Mission Successful Menu").FindChild("like").GetComponent<Image>().sprite = sharesprite;
		}

		/**
		*Force Enable TouchInputModule to enable TouchInput on Editor Mode
		*/
		GameObject.Find("Canvas").transform.FindChild("EventSystem").GetComponent<UnityEngine.EventSystems.TouchInputModule>().forceModuleActive = true;
		Destroy(GameObject.Find("Canvas").transform.FindChild("EventSystem").GetComponent<UnityEngine.EventSystems.StandaloneInputModule>());

	}
	void FixedUpdate(){



		if(vehicles[vehicleindex].name == "Police Helicopter"){
			//assign direction to police helicopter wings body part.
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			Rigidbody2D rig = obj.GetComponent<Rigidbody2D>();
			rig.velocity = new Vector3(-7 *tempdirection1,-4 * tempdirection2,0);

		}else if(vehicles[vehicleindex].name == "Cargo Helicopter"){
			//assign direction to Cargo Helicopter wings body part.
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			Rigidbody2D rig = obj.GetComponent<Rigidbody2D>();
			rig.velocity = new Vector3(-4.5f *tempdirection1,-3 * tempdirection2,0);
	
		}else if(vehicles[vehicleindex].name == "Cargo Helicopter Car"){
			//assign direction to Cargo Helicopter  Car body part.
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			Rigidbody2D rig = obj.GetComponent<Rigidbody2D>();
			rig.velocity = new Vector3(-5.5f *tempdirection1,-3 * tempdirection2,0);

		}else if(vehicles[vehicleindex].name == "Water Helicopter"){
			//assign direction to Water Helicopter wings body part.
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body1").gameObject;
			Rigidbody2D rig = obj.GetComponent<Rigidbody2D>();
			rig.velocity = new Vector3(-4 *tempdirection1,-2.5f * tempdirection2,0);

		}else if(vehicles[vehicleindex].name == "Container Ship"){
			//assign direction to Container Ship body part.
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body1").gameObject;
			Rigidbody2D rig = obj.GetComponent<Rigidbody2D>();
			rig.velocity = new Vector3(-3 *tempdirection1,-5 * 1,0);

		}else if(vehicles[vehicleindex].name == "Container Ship Hook"){
			//assign direction to Container Ship Hook body part.
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body1").gameObject;
			Rigidbody2D rig = obj.GetComponent<Rigidbody2D>();
			rig.velocity = new Vector3(-3 *tempdirection1,-5 * 1,0);

		}else if(vehicles[vehicleindex].name == "Barge Boat"){
			//assign direction to Barge Boat body part.
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body1").gameObject;
			Rigidbody2D rig = obj.GetComponent<Rigidbody2D>();
			rig.velocity = new Vector3(-30 *tempdirection1,-5 * 1,0);

		}else if(vehicles[vehicleindex].name == "Tug Boat"){
			//assign direction to Tug Boat body part.
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			Rigidbody2D rig = obj.GetComponent<Rigidbody2D>();
			rig.velocity = new Vector3(-3 *tempdirection1,-5 * 1,0);

		}
		//Manage object switching
		if(!switchobj){
			//Update Camera's position to keep up with vehicle
			followcurrentobject();
			if( vehicles[vehicleindex].name != "Locomotive" &&
				vehicles[vehicleindex].name != "Container Ship" &&
				vehicles[vehicleindex].name != "Barge Boat" ){
				if(GetComponent<Camera>().orthographicSize > 6.3f){
					GetComponent<Camera>().orthographicSize -= 0.08f;
				}else if(GetComponent<Camera>().orthographicSize < 6.3f){
					GetComponent<Camera>().orthographicSize = Mathf.Min(GetComponent<Camera>().orthographicSize, 6);
				}
			}
		}else if(switchobj){
			if( Mathf.Abs((float)Math.Round(transform.position.x,1)-(float)Math.Round(newtransform.FindChild("body").position.x,1)) > 0.2f){
				//Slowly move camera to vehicle
				if( (float)Math.Round(transform.position.x ,1) > (float)Math.Round(newtransform.FindChild("body").position.x,1)){
					Vector3 temp = transform.position;
					temp.x = (float)Math.Round(transform.position.x,1) - 0.2f;
					transform.position = temp;
				}else if((float)Math.Round(transform.position.x ,1) < (float)Math.Round(newtransform.FindChild("body").position.x,1)){
					Vector3 temp = transform.position;
					temp.x = (float)Math.Round(transform.position.x,1) + 0.2f;
					transform.position = temp;
				}
				if( vehicles[vehicleindex].name != "Locomotive" &&
					vehicles[vehicleindex].name != "Container Ship" &&
					vehicles[vehicleindex].name != "Barge Boat" ){
					if(GetComponent<Camera>().orthographicSize > 6.3f){
						GetComponent<Camera>().orthographicSize -= 0.08f;
					}
				}
			}else{
				switchobj = false;
			}

		}
		//Clamp Camera's position within the border
		Vector3 borderclamp = transform.position;
		borderclamp.x = Mathf.Clamp(transform.position.x ,xmin ,xmax);
		transform.position = borderclamp;

		//Do not trigger unless pause is false
		if(!masterstop){
			if(usenocheckpointarrangedetector && objectsplaced && jointcount == 0){
				StartCoroutine(WaitAndsucceed());
			}
			if(usenocheckpointAFdetector && objectsplaced && objectsfilled && jointcount == 0){
				StartCoroutine(WaitAndsucceed());
			}
			if(usenocheckpointfireplace && objectsplaced && firedoused && jointcount == 0){
				StartCoroutine(WaitAndsucceed());
			}
			if(usenocheckpointfire && firedoused && jointcount == 0){
				StartCoroutine(WaitAndsucceed());
			}
			if(usenocheckpointfilldetector && objectsfilled && jointcount == 0){
				StartCoroutine(WaitAndsucceed());
			}
		}
	}
	/// <summary>
	/// Checks to display pause menu on OnApplicationPause.
	/// </summary>
	/// <param name="pauseStatus">Pause status.</param>
	void OnApplicationPause(bool pauseStatus){
		//Create pause menu if the pause state is false and the current pause status is true
		if(pausestate == false && pauseStatus == true){
			createpausemenu();
		}
	}

	/// <summary>
	/// Update this instance.
	/// Updates back button image based on current platform
	/// Enables / Disables vehicle switching
	/// Displays controls based on type of vehicle selected
	/// Change hook button state
	/// Change music state
	/// Change sound state
	/// Escape button handler
	/// Manage Vehicle explode state
	/// Manage sound state
	/// Displays mission box if not pause state
	/// Displays Intermediate box
	/// Displays ship arrow
	/// Displays personal arrow
	/// </summary>
	void Update() {

		//Enable / Disable Back Button according to Platform
		if(Application.platform == RuntimePlatform.IPhonePlayer){
			//Enable / Disable accordingly
			if(GameObject.Find("Canvas").transform.FindChild ("Control button").gameObject.activeSelf){
				//Enable Image if Mission Box is False
				GameObject.Find ("Canvas").transform.FindChild ("Control button").FindChild ("backbutton").gameObject.GetComponent<Image>().enabled = true;
				GameObject.Find ("Canvas").transform.FindChild ("Control button").FindChild ("backbutton").gameObject.SetActive (true);
			}else{
				//Disable Image if Mission Box is True
				GameObject.Find ("Canvas").transform.FindChild ("Control button").FindChild ("backbutton").gameObject.GetComponent<Image>().enabled = false;
				GameObject.Find ("Canvas").transform.FindChild ("Control button").FindChild ("backbutton").gameObject.SetActive (false);
			}
		}

		//Enable / Disable switch button according to the number of vehicles
		if(vehicles.Length > 1){
			GameObject.Find ("Canvas").transform.FindChild ("Control button").FindChild ("Switch").gameObject.SetActive (true);
		}else{
			GameObject.Find ("Canvas").transform.FindChild ("Control button").FindChild ("Switch").gameObject.SetActive (false);
		}

		//Display appropriate controls based on type of vehicle
		displaycontrols ();

		//Manage Hook button state
		changehookbuttonstate();


		//Manage Music State
		GameObject musicoff = GameObject.Find ("Canvas").transform.FindChild ("Pause Menu").FindChild ("music").FindChild("cancel").gameObject;
		if (PlayerPrefs.GetInt ("musicstatus") == 0) {
			musicoff.SetActive (false);
		} else if (PlayerPrefs.GetInt ("musicstatus") == 1) {
			musicoff.SetActive (true);
		}

		//Manage Sound State
		GameObject soundoff = GameObject.Find ("Canvas").transform.FindChild ("Pause Menu").FindChild ("sound").FindChild("cancel").gameObject;
		if (PlayerPrefs.GetInt ("soundstatus") == 0) {
			soundoff.SetActive (false);
		} else if (PlayerPrefs.GetInt ("soundstatus") == 1) {
			soundoff.SetActive (true);
		}

		//Escape Button Handler
		if (Input.GetKeyDown ("escape") && !loadingdisplayed) {
			clicksound ();
			if (pausestate == false) {
				createpausemenu ();
			} else if (pausestate == true) {
				destroypausemenu ();
			}
		}
	

		print (explosionoccured);
		if (explosionoccured) {
			creategameovermenu ();
		} 
		if (gametime <= 0) {
			creategameovermenu ();
		} 

		//Manage Sound State
		if (PlayerPrefs.GetInt ("soundstatus") == 0) {
			click = GameObject.Find ("click").transform.GetComponent<AudioSource> ();
			click.mute = false;		
		} else {
			click = GameObject.Find ("click").transform.GetComponent<AudioSource> ();
			click.mute = true;		
		}



		if (!pausestate) {

			//Enable and disable mission box based on display status
			if (GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("mission text").GetComponent<Typewriter> ().displaymissionbox) {
				GameObject.Find ("Canvas").transform.FindChild ("Mission Box").transform.gameObject.SetActive (true);
			} else {
				GameObject.Find ("Canvas").transform.FindChild ("Mission Box").transform.gameObject.SetActive (false);
			}

		}
		displayintermediatebox ();


		//Display ship hook arrow
		if(shiphooked && useintermediateshiparrow && !shiparrowdisplayed){
			GameObject.Find ("Canvas").transform.FindChild ("arrow").GetComponent<arrow> ().startarrow (shipdirection);
			shiparrowdisplayed = true;
		}
		//Display personal arow
		if(useintermediatepersonalarrow && !personalarrowdisplayed){
			GameObject.Find ("Canvas").transform.FindChild ("arrow").GetComponent<arrow> ().startarrow (personaldirection);
			personalarrowdisplayed = true;
		}
	}
	/// <summary>
	/// Destroys this instance.
	/// Show mobile add every third time the game is started if add 
	/// is available and state is not "ad-free"
	/// Destroys top mobile add.
	/// </summary>
	void OnDestroy(){

		//Display mobile add every third game if ad state is not "ad-free"
		if(gamecount % 3 == 0){
			menushowheyzapad ();
		}

		//Destroy mobile add banner.
		closetopad ();
	}
	/// <summary>
	/// Moves the vehicle.
	/// </summary>
	/// <param name="direction">Vehicle direction.</param>
	public void movevehicle(float direction){

		//Police Helicopter
		if(vehicles[vehicleindex].name == "Police Helicopter"){
			tempdirection1 = direction;
		//Cargo Helicopter
		}else if(vehicles[vehicleindex].name == "Cargo Helicopter"){
			tempdirection1 = direction;
		//Cargo Helicopter Car
		}else if(vehicles[vehicleindex].name == "Cargo Helicopter Car"){
			tempdirection1 = direction;
		//Water Helicopter
		}else if(vehicles[vehicleindex].name == "Water Helicopter"){
			tempdirection1 = direction;
		}else if(vehicles[vehicleindex].name == "Container Ship"){
			tempdirection1 = direction;
		}else if(vehicles[vehicleindex].name == "Container Ship Hook"){
			tempdirection1 = direction;
		}else if(vehicles[vehicleindex].name == "Tug Boat"){
			tempdirection1 = direction;
		}else if(vehicles[vehicleindex].name == "Barge Boat"){
			tempdirection1 = direction;
		}else{

			//Get wheel Joint components from current vehicle.
			Component[] compArr = vehicles[vehicleindex].GetComponentsInChildren<WheelJoint2D>();
			//Modify the electric componenet of the wheel joint to assign direction and motor speed.
			foreach(WheelJoint2D com in compArr){
				JointMotor2D motor = com.motor;
				if(vehicles[vehicleindex].name == "Police Car"){
					motor.motorSpeed = 900 * direction;
				}else if(vehicles[vehicleindex].name == "Gantry Crane Train"){
					motor.motorSpeed = 200 * direction;
				}else if(vehicles[vehicleindex].name == "Ambulance"){
					motor.motorSpeed = 500 * direction;
				}else if(vehicles[vehicleindex].name == "Car"){
					motor.motorSpeed = 600 * direction;
				}else if(vehicles[vehicleindex].name == "Pickup"){
					motor.motorSpeed = 500 * direction;
				}else if(vehicles[vehicleindex].name == "Tipper"){
					motor.motorSpeed = 450 * direction;
				}else if(vehicles[vehicleindex].name == "Cement Truck"){
					motor.motorSpeed = 400 * direction;
				}else if(vehicles[vehicleindex].name == "Road Roller"){
					motor.motorSpeed = 400 * direction;
				}else if(vehicles[vehicleindex].name == "Bulldozer"){
					motor.motorSpeed = 300 * direction;
				}else{
					motor.motorSpeed = 400 * direction;
				}

				com.motor = motor;
			}
		}
	}
	/// <summary>
	/// Switches the vehicle.
	/// </summary>
	public void switchvehicle(){

		//Stores the current transform component.
		oldtransform = vehicles[vehicleindex].transform;

		GameObject joystick = GameObject.Find ("Canvas").transform.FindChild ("Control button").FindChild ("head").gameObject;

		//If the current vehicle is the same length as the vehicle array switch the current index to 0, otherwise add 1. 
		if(vehicleindex == vehicles.Length - 1){
			//Reset Joystick
			joystick.GetComponent<UnityStandardAssets.CrossPlatformInput.Joystick>().resetjoystick();
			joint1action(0);
			joint2action(0);
			joint3action(0);
			movevehicle(0);
			//Switch Code
			vehicleindex = 0;

		}else{
			//Reset Joystick
			joystick.GetComponent<UnityStandardAssets.CrossPlatformInput.Joystick>().resetjoystick();
			joint1action(0);
			joint2action(0);
			joint3action(0);
			movevehicle(0);
			//Switch Code
			vehicleindex = vehicleindex + 1;

		}
		//Set the new transform componennt of the selected vehicle
		newtransform = vehicles[vehicleindex].transform;

		switchobj = true;

		//Hide MPU if the current vehicle is a gantry crane
		if(vehicles[vehicleindex].transform.name == "Tower Crane" || vehicles[vehicleindex].transform.name == "Gantry Crane" || vehicles[vehicleindex].transform.name == "Gantry Crane Train"){
			hidetopad ();
		}else{
			showtopad ();
		}
	}
	/// <summary>
	/// Maintains camera position to vehicle position.
	/// </summary>
	public void followcurrentobject(){
		//Check if the user is switching vehicles
		if(followvehiclescript){
			//Get vehicle's body part
			currentobjecttransform = vehicles[vehicleindex].transform.FindChild("body");
			//Assign the camera's transform to match the body part's x-axis transform.
			Vector3 temp = transform.position;
			temp.x = currentobjecttransform.position.x;
			transform.position = temp;
		}
	}
	/// <summary>
	/// Maintains sound and transformation of joint 1.
	/// Enables / Disables vehicle dependent joint.
	/// </summary>
	/// <param name="direction">Vehicle direction.</param>
	public void joint1action(float direction){
		//Manage Sound
		if(vehicles[vehicleindex].name != "Ambulance" &&
			vehicles[vehicleindex].name != "Cement Truck" &&
			vehicles[vehicleindex].name != "Container Truck" &&
			vehicles[vehicleindex].name != "Police Car" &&
			vehicles[vehicleindex].name != "Car" &&
			vehicles[vehicleindex].name != "Pickup" &&
			vehicles[vehicleindex].name != "Road Roller" &&
			vehicles[vehicleindex].name != "Trailer" &&
			vehicles[vehicleindex].name != "Bus" &&
			vehicles[vehicleindex].name != "Tower Crane" &&
			vehicles[vehicleindex].name != "Locomotive" &&
			vehicles[vehicleindex].name != "Gantry Crane" &&
			vehicles[vehicleindex].name != "Gantry Crane Train" && 
			vehicles[vehicleindex].name != "Tug Boat" &&
			vehicles[vehicleindex].name != "Barge Boat" && 
			vehicles[vehicleindex].name != "Container Ship" && 
			vehicles[vehicleindex].name != "Container Ship Hook"
		){
			if(direction == 0){
				vehicles[vehicleindex].GetComponent<joint_sound1>().increase = false; 
			}else{
				vehicles[vehicleindex].GetComponent<joint_sound1>().increase = true; 
			}
		}



		if(vehicles[vehicleindex].name == "Tipper"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			JointMotor2D motor = joint.motor;
			if(orientation){
				motor.motorSpeed = -15 * direction;
			}else{
				motor.motorSpeed = 15 * direction;
			}
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Bascule Bridge"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = -10 * direction;
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Excavator"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			JointMotor2D motor = joint.motor;
			if(orientation){
				motor.motorSpeed = -20 * direction;
			}else{
				motor.motorSpeed = 20 * direction;
			}
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Dredging Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body1").gameObject;
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
			JointMotor2D motor = joint.motor;
			if(orientation){
				motor.motorSpeed = -14 * direction;
			}else{
				motor.motorSpeed = -14 * direction * -1;
			}
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Wharf Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body1").gameObject;
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
			JointMotor2D motor = joint.motor;
			if(orientation){
				motor.motorSpeed = -14 * direction;
			}else{
				motor.motorSpeed = -14 * direction * -1;
			}
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Bulldozer"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			JointMotor2D motor = joint.motor;
			if(orientation){
				motor.motorSpeed = -20 * direction;
			}else{
				motor.motorSpeed = -20 * direction * -1;
			}
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Telescopic Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body1").gameObject;
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			if(orientation){
				HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
				JointMotor2D motor = joint.motor;
				motor.motorSpeed = -8 * direction;
				joint.motor = motor;
			}else if(!orientation){
				HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
				JointMotor2D motor = joint.motor;
				motor.motorSpeed = 8 * direction;
				joint.motor = motor;
			}
		}else if(vehicles[vehicleindex].name == "Telescopic Crane Train"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("cab").gameObject;
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			if(orientation){
				HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
				JointMotor2D motor = joint.motor;
				motor.motorSpeed = -8 * direction;
				joint.motor = motor;
			}else if(!orientation){
				HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
				JointMotor2D motor = joint.motor;
				motor.motorSpeed = 8 * direction;
				joint.motor = motor;
			}
		}else if(vehicles[vehicleindex].name == "Self Loading Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("cab").gameObject;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = 15 * direction;
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Wrekking Ball") {
			GameObject obj = vehicles[vehicleindex].transform.FindChild ("body1").gameObject;
			Orientation_script os = vehicles [vehicleindex].transform.GetComponent<Orientation_script> ();
			bool orientation = os.orientation;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D> ();
			JointMotor2D motor = joint.motor;
			if (orientation) {
				motor.motorSpeed = -12 * direction;
			} else {
				motor.motorSpeed = 12 * direction;
			}
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Forklift") {
			GameObject obj = vehicles[vehicleindex].transform.FindChild ("body").gameObject;
			SliderJoint2D joint = obj.GetComponent<SliderJoint2D> ();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = 1 * direction;
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Police Helicopter"){
			tempdirection2 = -direction;
		}else if(vehicles[vehicleindex].name == "Cargo Helicopter"){
			tempdirection2 = -direction;
		}else if(vehicles[vehicleindex].name == "Cargo Helicopter Car"){
			tempdirection2 = -direction;
		}else if(vehicles[vehicleindex].name == "Water Helicopter"){
			tempdirection2 = -direction;
		}else if(vehicles[vehicleindex].name == "Firetruck") {
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body1").gameObject;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = -20 * direction;
			joint.motor = motor;
		}
	}
	/// <summary>
	/// Maintains sound and transformation of joint 2.
	/// Enables / Disables vehicle dependent joint.
	/// </summary>
	/// <param name="direction">Vehicle direction.</param>
	public void joint2action(float direction){
		//Manage Sound
		if(
			vehicles[vehicleindex].name != "Bulldozer" &&
			vehicles[vehicleindex].name != "Ambulance" &&
			vehicles[vehicleindex].name != "Cargo Helicopter" &&
			vehicles[vehicleindex].name != "Cargo Helicopter Car" &&
			vehicles[vehicleindex].name != "Police Helicopter" &&
			vehicles[vehicleindex].name != "Water Helicopter" &&
			vehicles[vehicleindex].name != "Cement Truck" &&
			vehicles[vehicleindex].name != "Container Truck" &&
			vehicles[vehicleindex].name != "Container Truck" &&
			vehicles[vehicleindex].name != "Car" &&
			vehicles[vehicleindex].name != "Car" &&
			vehicles[vehicleindex].name != "Police Car" &&
			vehicles[vehicleindex].name != "Firetruck" &&
			vehicles[vehicleindex].name != "Forklift" &&
			vehicles[vehicleindex].name != "Pickup" &&
			vehicles[vehicleindex].name != "Tipper" &&
			vehicles[vehicleindex].name != "Road Roller" &&
			vehicles[vehicleindex].name != "Trailer" &&
			vehicles[vehicleindex].name != "Bus" &&
			vehicles[vehicleindex].name != "Bascule Bridge" && 
			vehicles[vehicleindex].name != "Tug Boat" &&
			vehicles[vehicleindex].name != "Barge Boat" && 
			vehicles[vehicleindex].name != "Container Ship" && 
			vehicles[vehicleindex].name != "Container Ship Hook" &&
			vehicles[vehicleindex].name != "Locomotive"
		){
			if(direction == 0){
				vehicles[vehicleindex].GetComponent<joint_sound2>().increase = false; 
			}else{
				vehicles[vehicleindex].GetComponent<joint_sound2>().increase = true; 
			}
		}
		if(vehicles[vehicleindex].name == "Tower Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("arm").gameObject;
			SliderJoint2D joint = obj.GetComponent<SliderJoint2D>();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = 3 * direction;
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Gantry Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("leg1").gameObject;
			SliderJoint2D joint = obj.GetComponent<SliderJoint2D>();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = 2.5f * direction;
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Excavator"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("back_boom").gameObject;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			JointMotor2D motor = joint.motor;
			if(orientation){
				motor.motorSpeed = 25 * direction;
			}else{
				motor.motorSpeed = 25 * direction;
			}
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Gantry Crane Train"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("leg1").gameObject;
			SliderJoint2D joint = obj.GetComponent<SliderJoint2D>();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = 2.5f * direction;
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Dredging Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("back_boom").gameObject;
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
			JointMotor2D motor = joint.motor;
			if(orientation){
				motor.motorSpeed = 14 * direction;
			}else{
				motor.motorSpeed = 14 * direction;
			}
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Wharf Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("back_boom").gameObject;
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
			JointMotor2D motor = joint.motor;
			if(orientation){
				motor.motorSpeed = 14 * direction;
			}else{
				motor.motorSpeed = 14 * direction;
			}
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Telescopic Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("mainboom").gameObject;
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			if(orientation){
				SliderJoint2D joint = obj.GetComponent<SliderJoint2D>();
				JointMotor2D motor = joint.motor;
				motor.motorSpeed = 2.2f * direction;
				joint.motor = motor;
			}else if(!orientation){
				SliderJoint2D joint = obj.GetComponent<SliderJoint2D>();
				JointMotor2D motor = joint.motor;
				motor.motorSpeed = 2.2f * direction;
				joint.motor = motor;
			}
		}else if(vehicles[vehicleindex].name == "Wrekking Ball"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("mainboom").gameObject;
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			if(orientation){
				SliderJoint2D joint = obj.GetComponent<SliderJoint2D>();
				JointMotor2D motor = joint.motor;
				motor.motorSpeed = 2.2f * direction;
				joint.motor = motor;
			}else if(!orientation){
				SliderJoint2D joint = obj.GetComponent<SliderJoint2D>();
				JointMotor2D motor = joint.motor;
				motor.motorSpeed = 2.2f * direction;
				joint.motor = motor;
			}
		}else if(vehicles[vehicleindex].name == "Telescopic Crane Train"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("mainboom").gameObject;
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			if(orientation){
				SliderJoint2D joint = obj.GetComponent<SliderJoint2D>();
				JointMotor2D motor = joint.motor;
				motor.motorSpeed = 2.2f * direction;
				joint.motor = motor;
			}else if(!orientation){
				SliderJoint2D joint = obj.GetComponent<SliderJoint2D>();
				JointMotor2D motor = joint.motor;
				motor.motorSpeed = 2.2f * direction;
				joint.motor = motor;
			}
		}else if(vehicles[vehicleindex].name == "Self Loading Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("mainboom").gameObject;
			SliderJoint2D joint = obj.GetComponent<SliderJoint2D>();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = 1.75f * direction;
			joint.motor = motor;
		}
	}
	/// <summary>
	/// Maintains sound and transformation of joint 3.
	/// Enables / Disables vehicle dependent joint.
	/// </summary>
	/// <param name="direction">Vehicle direction.</param>
	public void joint3action(float direction){
		//Manage Sound
		if(vehicles[vehicleindex].name != "Ambulance" &&
			vehicles[vehicleindex].name != "Cargo Helicopter" &&
			vehicles[vehicleindex].name != "Cargo Helicopter Car" &&
			vehicles[vehicleindex].name != "Police Helicopter" &&
			vehicles[vehicleindex].name != "Cement Truck" &&
			vehicles[vehicleindex].name != "Container Truck" &&
			vehicles[vehicleindex].name != "Container Truck" &&
			vehicles[vehicleindex].name != "Car" &&
			vehicles[vehicleindex].name != "Police Car" &&
			vehicles[vehicleindex].name != "Firetruck" &&
			vehicles[vehicleindex].name != "Forklift" &&
			vehicles[vehicleindex].name != "Pickup" &&
			vehicles[vehicleindex].name != "Tipper" &&
			vehicles[vehicleindex].name != "Road Roller" &&
			vehicles[vehicleindex].name != "Wrekking Ball" &&
			vehicles[vehicleindex].name != "Wharf Crane" &&
			vehicles[vehicleindex].name != "Trailer" &&
			vehicles[vehicleindex].name != "Telescopic Crane" &&
			vehicles[vehicleindex].name != "Telescopic Crane Train" &&
			vehicles[vehicleindex].name != "Self Loading Crane" &&
			vehicles[vehicleindex].name != "Bus" &&
			vehicles[vehicleindex].name != "Tower Crane" && 
			vehicles[vehicleindex].name != "Locomotive" &&
			vehicles[vehicleindex].name != "Gantry Crane" &&
			vehicles[vehicleindex].name != "Gantry Crane Train" &&
			vehicles[vehicleindex].name != "Tug Boat" &&
			vehicles[vehicleindex].name != "Barge Boat" &&
			vehicles[vehicleindex].name != "Container Ship" &&
			vehicles[vehicleindex].name != "Bascule Bridge" && 
			vehicles[vehicleindex].name != "Container Ship Hook"){
			if(direction == 0){
				vehicles[vehicleindex].GetComponent<joint_sound3>().increase = false; 
			}else{
				vehicles[vehicleindex].GetComponent<joint_sound3>().increase = true; 
			}
		}
		if(vehicles[vehicleindex].name == "Excavator"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("front_boom").gameObject;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			JointMotor2D motor = joint.motor;
			if(orientation){
				motor.motorSpeed = -45 * direction;
			}else{
				motor.motorSpeed = 45 * direction;
			}
			joint.motor = motor;
		}
		if(vehicles[vehicleindex].name == "Dredging Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("front_boom").gameObject;
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
			JointMotor2D motor = joint.motor;
			if(orientation){
				motor.motorSpeed = -40 * direction;
			}else{
				motor.motorSpeed = -40 * direction * -1;
			}
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Self Loading Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("pulley").gameObject;
			if(direction == 1){
				obj.GetComponent<linerendererclass>().localdirection = 1;
			}else if(direction == -1){
				obj.GetComponent<linerendererclass>().localdirection = -1;
			}else if(direction == 0){
				obj.GetComponent<linerendererclass>().localdirection = 0;
			}
		}else if(vehicles[vehicleindex].name == "Container Ship Hook"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("arm").gameObject;
			if(direction == 1){
				obj.GetComponent<linerendererclass>().localdirection = 1;
			}else if(direction == -1){
				obj.GetComponent<linerendererclass>().localdirection = -1;
			}else if(direction == 0){
				obj.GetComponent<linerendererclass>().localdirection = 0;
			}
		}else if(vehicles[vehicleindex].name == "Tower Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			if(direction == 1){
				obj.GetComponent<linerendererclass>().localdirection = 1;
			}else if(direction == -1){
				obj.GetComponent<linerendererclass>().localdirection = -1;
			}else if(direction == 0){
				obj.GetComponent<linerendererclass>().localdirection = 0;
			}
		}else if(vehicles[vehicleindex].name == "Gantry Crane Train"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			if(direction == 1){
				obj.GetComponent<linerendererclass>().localdirection = 1;
			}else if(direction == -1){
				obj.GetComponent<linerendererclass>().localdirection = -1;
			}else if(direction == 0){
				obj.GetComponent<linerendererclass>().localdirection = 0;
			}
		}else if(vehicles[vehicleindex].name == "Bulldozer"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("arm").gameObject;
			Orientation_script os = vehicles[vehicleindex].transform.GetComponent<Orientation_script>();
			bool orientation = os.orientation;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
			JointMotor2D motor = joint.motor;
			if(orientation){
				motor.motorSpeed = -40 * direction;
			}
			if(!orientation){
				motor.motorSpeed = -40 * direction * -1;
			}
			joint.motor = motor;
		}else if(vehicles[vehicleindex].name == "Wrekking Ball"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("arm").gameObject;
			if(direction == 1){
				obj.GetComponent<linerendererclass>().localdirection = 1;
			}else if(direction == -1){
				obj.GetComponent<linerendererclass>().localdirection = -1;
			}else if(direction == 0){
				obj.GetComponent<linerendererclass>().localdirection = 0;
			}
		}else if(vehicles[vehicleindex].name == "Telescopic Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body2").gameObject;
			if(direction == 1){
				obj.GetComponent<linerendererclass>().localdirection = 1;
			}else if(direction == -1){
				obj.GetComponent<linerendererclass>().localdirection = -1;
			}else if(direction == 0){
				obj.GetComponent<linerendererclass>().localdirection = 0;
			}
		}else if(vehicles[vehicleindex].name == "Telescopic Crane Train"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body2").gameObject;
			if(direction == 1){
				obj.GetComponent<linerendererclass>().localdirection = 1;
			}else if(direction == -1){
				obj.GetComponent<linerendererclass>().localdirection = -1;
			}else if(direction == 0){
				obj.GetComponent<linerendererclass>().localdirection = 0;
			}
		}else if(vehicles[vehicleindex].name == "Cargo Helicopter"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			if(direction == 1){
				obj.GetComponent<linerendererclass>().localdirection = 1;
			}else if(direction == -1){
				obj.GetComponent<linerendererclass>().localdirection = -1;
			}else if(direction == 0){
				obj.GetComponent<linerendererclass>().localdirection = 0;
			}
		}else if(vehicles[vehicleindex].name == "Container Ship Hook"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("arm").gameObject;
			if(direction == 1){
				obj.GetComponent<linerendererclass>().localdirection = 1;
			}else if(direction == -1){
				obj.GetComponent<linerendererclass>().localdirection = -1;
			}else if(direction == 0){
				obj.GetComponent<linerendererclass>().localdirection = 0;
			}
		}else if(vehicles[vehicleindex].name == "Cargo Helicopter Car"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			if(direction == 1){
				obj.GetComponent<linerendererclass>().localdirection = 1;
			}else if(direction == -1){
				obj.GetComponent<linerendererclass>().localdirection = -1;
			}else if(direction == 0){
				obj.GetComponent<linerendererclass>().localdirection = 0;
			}
		}else if(vehicles[vehicleindex].name == "Gantry Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			if(direction == 1){
				obj.GetComponent<linerendererclass>().localdirection = 1;
			}else if(direction == -1){
				obj.GetComponent<linerendererclass>().localdirection = -1;
			}else if(direction == 0){
				obj.GetComponent<linerendererclass>().localdirection = 0;
			}
		}else if(vehicles[vehicleindex].name == "Water Helicopter"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body1").gameObject;
			HingeJoint2D joint = obj.GetComponent<HingeJoint2D>();
			JointMotor2D motor = joint.motor;
			motor.motorSpeed = -20 * direction;
			joint.motor = motor;
		}
	}
	/// <summary>
	/// Handles hook button functionality.
	/// </summary>
	public void jointhookaction(){
		if(vehicles[vehicleindex].name == "Telescopic Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			hook_script hs = obj.GetComponent<hook_script>();
			hs.jointaction();
		}else if(vehicles[vehicleindex].name == "Telescopic Crane Train"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			hook_script hs = obj.GetComponent<hook_script>();
			hs.jointaction();
		}else if(vehicles[vehicleindex].name == "Self Loading Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			hook_script hs = obj.GetComponent<hook_script>();
			hs.jointaction();
		}else if(vehicles[vehicleindex].name == "Container Ship Hook"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			hook_script hs = obj.GetComponent<hook_script>();
			hs.jointaction();
		}else if(vehicles[vehicleindex].name == "Tower Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("hook").gameObject;
			hook_script hs = obj.GetComponent<hook_script>();
			hs.jointaction();
		}else if(vehicles[vehicleindex].name == "Wharf Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			hook_script hs = obj.GetComponent<hook_script>();
			hs.jointaction();
		}else if(vehicles[vehicleindex].name == "Gantry Crane"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("hook").transform.FindChild("jointpoint1").gameObject;
			hook_script hs = obj.GetComponent<hook_script>();
			hs.jointaction();
			GameObject obj1 = vehicles[vehicleindex].transform.FindChild("hook").transform.FindChild("jointpoint2").gameObject;
			hook_script hs1 = obj1.GetComponent<hook_script>();
			hs1.jointaction();
		}else if(vehicles[vehicleindex].name == "Gantry Crane Train"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("hook").transform.FindChild("jointpoint1").gameObject;
			hook_script hs = obj.GetComponent<hook_script>();
			hs.jointaction();
			GameObject obj1 = vehicles[vehicleindex].transform.FindChild("hook").transform.FindChild("jointpoint2").gameObject;
			hook_script hs1 = obj1.GetComponent<hook_script>();
			hs1.jointaction();
		}else if(vehicles[vehicleindex].name == "Cargo Helicopter"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("hook").gameObject;
			hook_script hs = obj.GetComponent<hook_script>();
			hs.jointaction();
		}else if(vehicles[vehicleindex].name == "Firetruck"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").transform.FindChild("water").gameObject;
			if(obj.GetComponent<watercannon_script>().emmission){
				obj.GetComponent<watercannon_script>().emmission = false;
			}else{
				obj.GetComponent<watercannon_script>().emmission = true;
			}
		}else if(vehicles[vehicleindex].name == "Water Helicopter"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("body").transform.FindChild("water").gameObject;
			if(obj.GetComponent<watercannon_script>().emmission){
				obj.GetComponent<watercannon_script>().emmission = false;
			}else{
				obj.GetComponent<watercannon_script>().emmission = true;
			}
		}else if(vehicles[vehicleindex].name == "Cement Truck"){
			GameObject obj = vehicles[vehicleindex].transform.FindChild("cement").gameObject;
			if(obj.GetComponent<cement_mixer_script>().pour){
				obj.GetComponent<cement_mixer_script>().pour = false;
			}else{
				obj.GetComponent<cement_mixer_script>().pour = true;
			}
		}
	}
	/// <summary>
	/// Display check-point at specified index properties.
	/// </summary>
	/// <param name="index">Specified Index.</param>
	public void movetonextcheckpoint(int index){

		//Do not proceed if the index is greater than checkpoints array length
		if (index < checkpoints.Length) {

			//Pause all current joint actions
			pausestopallactions();

			//Enable next checkpoint game-object
			checkpoints [index].gameObject.SetActive(true);
			//Setup UI Mission panel
			GameObject.Find ("Canvas").transform.FindChild ("Mission Box").gameObject.SetActive (true);
			string panelstring = checkpoints [index].gameObject.GetComponent<checkpoint_script> ().missionstring;
			GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("mission text").GetComponent<Typewriter> ().i = 0;
			GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("mission text").GetComponent<Typewriter> ().displaymissionbox = true;
			GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("mission text").GetComponent<Typewriter> ().DisplayText = panelstring;

			GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("character").gameObject.GetComponent<Image>().enabled = true;
			GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("character").gameObject.GetComponent<Image>().sprite = checkpoints [index].gameObject.GetComponent<checkpoint_script> ().character;
			GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("mission text").GetComponent<Text>().alignment = TextAnchor.UpperLeft;
			GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("mission text").GetComponent<RectTransform> ().anchoredPosition = new Vector3(anchoredtextxposition, 0, 0);
		}
	}

	/// <summary>
	/// Creates the pausemenu.
	/// Hides the control buttons.
	/// Displays the paused menu.
	/// Set time to zero.
	/// </summary>
	public void createpausemenu(){

		//Do not display the pausemenu if gameover menu or mission successful menu is displayed
		if(!displaymissionsuccessfulwindow && !displaygameoverwindow){
			GameObject controllingbuttons = GameObject.Find ("Canvas").transform.FindChild ("Control button").gameObject;
			controllingbuttons.SetActive (false);
			GameObject pausemenu = GameObject.Find ("Canvas").transform.FindChild ("Pause Menu").gameObject;
			pausemenu.SetActive (true);
			pausestate = true;
			Time.timeScale = 0f;
			displaypausewindow = true;
		}
	}
	/// <summary>
	/// Creates the missionsuccessfulmenu.
	/// Hides the control buttons.
	/// Displays the missionsuccessful menu.
	/// Set time to zero.
	/// </summary>
	public void createpmissionsuccessfulmenu(){

		//Do not display missionsuccessful menu if gameover menu is displayed
		if(!displaygameoverwindow){
			masterstop = true;
			pausestopallactions ();
			StopAllCoroutines ();
			GameObject controllingbuttons = GameObject.Find ("Canvas").transform.FindChild ("Control button").gameObject;
			controllingbuttons.SetActive (false);
			GameObject missionsuccessfulmenu = GameObject.Find ("Canvas").transform.FindChild ("Mission Successful Menu").gameObject;
			missionsuccessfulmenu.SetActive (true);
			pausestate = true;
			Time.timeScale = 0f;
			displaymissionsuccessfulwindow = true;
			nextlevel ();
		}
	}
	/// <summary>
	/// Creates the gameovermenu.
	/// Hides the control buttons.
	/// Displays the gameover menu.
	/// Set time to zero.
	/// </summary>
	public void creategameovermenu(){

		//Do not display gameover menu if gameover menu is displayed
		if(!displaygameoverwindow){
			//Pause all current actions
			pausestopallactions ();
			GameObject controllingbuttons = GameObject.Find ("Canvas").transform.FindChild ("Control button").gameObject;
			controllingbuttons.SetActive (false);
			GameObject gameovermenu = GameObject.Find ("Canvas").transform.FindChild ("Gameover Menu").gameObject;
			gameovermenu.SetActive (true);
			GameObject video = GameObject.Find ("Canvas").transform.FindChild ("Gameover Menu").transform.FindChild ("video").gameObject;
			video.SetActive (false);
			//Advertisements Check Ready
			if(Advertisement.IsReady("rewardedVideo")){
				//Ads will not be displayed in these cases
				if(PlayerPrefs.GetInt ("gameovercount") >= 1 && !middleupdatedbvoid()){
					//No ad for powered level
					if(Application.loadedLevelName != "Bonus_Level_1" && Application.loadedLevelName != "Bonus_Level_2" && Application.loadedLevelName != "Desert_Level_15"){
						video.SetActive (true);
					}
				}else{
					video.SetActive (false);
				}
			}
			pausestate = true;
			Time.timeScale = 0f;
			displaygameoverwindow = true;


		}
	}
	/// <summary>
	/// Destroys the pausemenu.
	/// Enable joint controls.
	/// Hide pausemenu.
	/// Set game to play state.
	/// </summary>
	public void destroypausemenu(){
		//Only hide pausemenu if pausemenu has already been enabled
		if(displaypausewindow){
			//Dondt Enable if mission box is displayed
			if (!GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("mission text").GetComponent<Typewriter> ().displaymissionbox) {
				//Enable Joint Controls
				GameObject joints = GameObject.Find ("Canvas").transform.FindChild ("Control button").gameObject;
				joints.SetActive (true);
			}

			//Hide the pausemenu and vice versa
			GameObject pausemenu = GameObject.Find ("Canvas").transform.FindChild ("Pause Menu").gameObject;
			pausemenu.SetActive (false);
			pausestate = false;
			Time.timeScale = 1f;
			displaypausewindow = false;
			//Pause all current actions
			pausestopallactions ();
			//Hide MPU if the current vehicle is a gantry crane
			if(vehicles [vehicleindex].transform.name == "Tower Crane" || vehicles [vehicleindex].transform.name == "Gantry Crane" || vehicles [vehicleindex].transform.name == "Gantry Crane Train"){
				hidetopad ();
			}else{
				showtopad ();
			}
		}
	}
	/// <summary>
	/// Destroys the missionsuccessfulmenu.
	/// Enable joint controls.
	/// Hide missionsuccessfulmenu.
	/// Set game to play state.
	/// </summary>
	public void destroymissionsuccessfulmenu(){
		//Enable Joint Controls
		GameObject controllingbuttons = GameObject.Find ("Canvas").transform.FindChild ("Control button").gameObject;
		controllingbuttons.SetActive (true);
		//Set state to play mode
		GameObject missionsuccessfulmenu = GameObject.Find ("Canvas").transform.FindChild ("Mission Successful Menu").gameObject;
		missionsuccessfulmenu.SetActive (false);
		pausestate = false;
		Time.timeScale = 1f;
	}
	/// <summary>
	/// Destroys the gameover menu.
	/// Enable joint controls.
	/// Hide gameover menu.
	/// Set game to play state.
	/// </summary>
	public void destroygameovermenu(){
		//Enable Joint Controls
		GameObject controllingbuttons = GameObject.Find ("Canvas").transform.FindChild ("Control button").gameObject;
		controllingbuttons.SetActive (true);
		//Set state to play mode
		GameObject gameovermenu = GameObject.Find ("Canvas").transform.FindChild ("Gameover Menu").gameObject;
		gameovermenu.SetActive (false);
		pausestate = false;
		Time.timeScale = 1f;
	}
	/// <summary>
	/// Decrements gamecount.
	/// Restarts level.
	/// </summary>
	public void restartlevel(){
		gamecount = PlayerPrefs.GetInt ("gamecount");
		PlayerPrefs.SetInt ("gamecount", gamecount - 1);
		StartCoroutine (loadlevelsound (Application.loadedLevelName));
	}
	/// <summary>
	/// Opens the facebooklike.
	///Opens facebook link
	/// </summary>
	public void openfacebooklike(){
		if (Application.loadedLevelName == "City_Level_2" || 
			Application.loadedLevelName == "City_Level_4" ||
			Application.loadedLevelName == "City_Level_6" || 
			Application.loadedLevelName == "City_Level_8" || 
			Application.loadedLevelName == "City_Level_10" || 
			Application.loadedLevelName == "City_Level_12" || 
			Application.loadedLevelName == "City_Level_14" ||

			Application.loadedLevelName == "Nuclear_Level_2" || 
			Application.loadedLevelName == "Nuclear_Level_4" ||
			Application.loadedLevelName == "Nuclear_Level_6" || 
			Application.loadedLevelName == "Nuclear_Level_8" || 
			Application.loadedLevelName == "Nuclear_Level_10" || 
			Application.loadedLevelName == "Nuclear_Level_12" || 
			Application.loadedLevelName == "Nuclear_Level_14" ||

			Application.loadedLevelName == "Docks_Level_2" || 
			Application.loadedLevelName == "Docks_Level_4" ||
			Application.loadedLevelName == "Docks_Level_6" || 
			Application.loadedLevelName == "Docks_Level_8" || 
			Application.loadedLevelName == "Docks_Level_10" || 
			Application.loadedLevelName == "Docks_Level_12" || 
			Application.loadedLevelName == "Docks_Level_14" ||

			Application.loadedLevelName == "Jungle_Level_2" || 
			Application.loadedLevelName == "Jungle_Level_4" ||
			Application.loadedLevelName == "Jungle_Level_6" || 
			Application.loadedLevelName == "Jungle_Level_8" || 
			Application.loadedLevelName == "Jungle_Level_10" || 
			Application.loadedLevelName == "Jungle_Level_12" || 
			Application.loadedLevelName == "Jungle_Level_14" ||

			Application.loadedLevelName == "Desert_Level_2" || 
			Application.loadedLevelName == "Desert_Level_4" ||
			Application.loadedLevelName == "Desert_Level_6" || 
			Application.loadedLevelName == "Desert_Level_8" || 
			Application.loadedLevelName == "Desert_Level_10" || 
			Application.loadedLevelName == "Desert_Level_12" || 
			Application.loadedLevelName == "Desert_Level_14"){
			replacefbliketoshare ();
		}else{
			//Open Facebook Like Page.
			Application.OpenURL("https://www.facebook.com/example-game-page-000000");
		}
	}
	/// <summary>
	/// Displays the appropriate controls for the current vehicle.
	/// </summary>
	public void displaycontrols(){

		if (vehicles [vehicleindex].name == "Gantry Crane" ||
			vehicles [vehicleindex].name == "Gantry Crane Train" ||
			vehicles [vehicleindex].name == "Cargo Helicopter" ||
			vehicles [vehicleindex].name == "Firetruck" ||
			vehicles [vehicleindex].name == "Self Loading Crane" ||
			vehicles [vehicleindex].name == "Telescopic Crane" ||
			vehicles [vehicleindex].name == "Telescopic Crane Train" ||
			vehicles [vehicleindex].name == "Tower Crane" ||
			vehicles [vehicleindex].name == "Water Helicopter" ||
			vehicles [vehicleindex].name == "Wharf Crane" ||
			vehicles [vehicleindex].name == "Cement Truck" ||
			vehicles [vehicleindex].name == "Container Ship Hook") {
			GameObject jointhook = GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").gameObject;
			jointhook.SetActive (true);
		} else {
			GameObject jointhook = GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").gameObject;
			jointhook.SetActive (false);
		}
		if (vehicles [vehicleindex].name == "Gantry Crane" ||
			vehicles [vehicleindex].name == "Gantry Crane Train" ||
			vehicles [vehicleindex].name == "Bulldozer" ||
			vehicles [vehicleindex].name == "Cargo Helicopter" ||
			vehicles [vehicleindex].name == "Cargo Helicopter Car" ||
			vehicles [vehicleindex].name == "Dredging Crane" ||
			vehicles [vehicleindex].name == "Excavator" ||
			vehicles [vehicleindex].name == "Self Loading Crane" ||
			vehicles [vehicleindex].name == "Telescopic Crane" ||
			vehicles [vehicleindex].name == "Telescopic Crane Train" ||
			vehicles [vehicleindex].name == "Tower Crane" ||
			vehicles [vehicleindex].name == "Water Helicopter" ||
			vehicles [vehicleindex].name == "Wrekking Ball" ||
			vehicles[vehicleindex].name == "Container Ship Hook") {
			GameObject joint = GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("joint3Up").gameObject;
			joint.SetActive (true);
			GameObject jointdowm = GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("joint3Down").gameObject;
			jointdowm.SetActive (true);
		} else {
			GameObject joint = GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("joint3Up").gameObject;
			joint.SetActive (false);
			GameObject jointdowm = GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("joint3Down").gameObject;
			jointdowm.SetActive (false);
		}
		if (vehicles [vehicleindex].name == "Gantry Crane" ||
			vehicles [vehicleindex].name == "Bascule Bridge" ||
			vehicles [vehicleindex].name == "Dredging Crane" ||
			vehicles [vehicleindex].name == "Telescopic Crane Train" ||
			vehicles [vehicleindex].name == "Tower Crane" ||
			vehicles [vehicleindex].name == "Wharf Crane" ||
			vehicles[vehicleindex].name == "Container Ship Hook") {
			GameObject joint = GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("Left").gameObject;
			joint.SetActive (false);
			GameObject jointdowm = GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("Right").gameObject;
			jointdowm.SetActive (false);
		} else {
			GameObject joint = GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("Left").gameObject;
			joint.SetActive (true);
			GameObject jointdowm = GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("Right").gameObject;
			jointdowm.SetActive (true);
		}
		if (vehicles [vehicleindex].name == "Ambulance" ||
			vehicles [vehicleindex].name == "Barge Boat" ||
			vehicles [vehicleindex].name == "Cement Truck" ||
			vehicles [vehicleindex].name == "Container Ship" ||
			vehicles [vehicleindex].name == "Container Truck" ||
			vehicles [vehicleindex].name == "Trailer" ||
			vehicles [vehicleindex].name == "Pickup" ||
			vehicles [vehicleindex].name == "Road Roller" ||
			vehicles [vehicleindex].name == "Tug Boat" || 
			vehicles [vehicleindex].name == "Barge Boat" || 
			vehicles [vehicleindex].name == "Police Car" ||
			vehicles [vehicleindex].name == "Car" || 
			vehicles[vehicleindex].name == "Locomotive" ||
			vehicles[vehicleindex].name == "Bus" ||
			vehicles [vehicleindex].name == "Container Ship Hook") {
			GameObject joint = GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("joystick").gameObject;
			joint.SetActive (false);
			GameObject jointdowm = GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("head").gameObject;
			jointdowm.SetActive (false);
		} else {
			GameObject joint = GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("joystick").gameObject;
			joint.SetActive (true);
			GameObject jointdowm = GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("head").gameObject;
			jointdowm.SetActive (true);
		}
		if (vehicles [vehicleindex].name == "Cement Truck") {
			GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("cone").gameObject.SetActive (true);
			GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("drop").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("hook").gameObject.SetActive (false);
		} else if( vehicles [vehicleindex].name == "Water Helicopter" || vehicles [vehicleindex].name == "Firetruck") {
			GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("drop").gameObject.SetActive (true);
			GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("hook").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("cone").gameObject.SetActive (false);
		} else {
			GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("drop").gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("hook").gameObject.SetActive (true);
			GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("cone").gameObject.SetActive (false);
		}
	}
	/// <summary>
	/// Increments the gamecount.
	/// </summary>
	public void incrementgamecount(){
		gamecount = PlayerPrefs.GetInt ("gamecount");
		PlayerPrefs.SetInt ("gamecount", gamecount + 1);
	}

	/// <summary>
	/// Shows the heyzap advert.
	/// </summary>
	public void showheyzapad(){
		if(PlayerPrefs.GetInt ("Adfree") == 0 && gamecount %4 == 0 && Advertisement.IsReady()){
				Advertisement.Show();
		}
	}

	/// <summary>
	/// Menu currently only displays Google's mobile AD.
	/// </summary>
	public void menushowheyzapad(){
		if(PlayerPrefs.GetInt ("Adfree") == 0 && !adshown){
			adshown = true;
			if (this.interstitial.IsLoaded()) {
				this.interstitial.Show();
			}
		}
	}

	/// <summary>
	/// Requests the interstitial.
	/// </summary>
	private void RequestInterstitial()
	{
		if(PlayerPrefs.GetInt ("Adfree") == 0){
			#if UNITY_ANDROID
			string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
			#elif UNITY_IPHONE
			string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
			#else
			string adUnitId = "unexpected_platform";
			#endif
			interstitial = new InterstitialAd(adUnitId);
			AdRequest request = new AdRequest.Builder().Build();
			interstitial.LoadAd(request);
		}
	}

	/// <summary>
	/// Handles display of top mobile ad.
	/// </summary>
	private void topad()
	{
		if(PlayerPrefs.GetInt ("Adfree") == 0 && Application.loadedLevelName != "City_Level_1" && Application.loadedLevelName != "City_Level_2" && Application.loadedLevelName != "Desert_Level_13"){
			#if UNITY_ANDROID
			string topbanner = "YOUR_BANNER_AD_UNIT_ID";
			#elif UNITY_IPHONE
			string topbanner = "YOUR_BANNER_AD_UNIT_ID";
			#else
			string topbanner = "unexpected_platform";
			#endif

			AdSize adSize = new AdSize(250, 40);

			this.topbannerView = new BannerView(topbanner, AdSize.Banner, AdPosition.TopRight);
			AdRequest topad = new AdRequest.Builder().Build();

			// Load the banner with the request.
			this.topbannerView.LoadAd(topad);
		}
	}

	/// <summary>
	/// Closes the top mobile ad.
	/// </summary>
	private void closetopad(){
		if(PlayerPrefs.GetInt ("Adfree") == 0 && Application.loadedLevelName != "City_Level_1" && Application.loadedLevelName != "City_Level_2" && Application.loadedLevelName != "Desert_Level_13"){
			this.topbannerView.Destroy();
		}
	}

	/// <summary>
	/// Hides the top mobile ad.
	/// </summary>
	private void hidetopad(){
		if(PlayerPrefs.GetInt ("Adfree") == 0 && Application.loadedLevelName != "City_Level_1" && Application.loadedLevelName != "City_Level_2" && Application.loadedLevelName != "Desert_Level_13"){
			this.topbannerView.Hide();
		}
	}

	/// <summary>
	/// Shows the top mobile ad.
	/// </summary>
	private void showtopad(){
		if(PlayerPrefs.GetInt ("Adfree") == 0 && Application.loadedLevelName != "City_Level_1" && Application.loadedLevelName != "City_Level_2" && Application.loadedLevelName != "Desert_Level_13"){
			this.topbannerView.Show();
		}
	}

	/// <summary>
	/// Handles volume of sound on current vehicle.
	/// </summary>
	/// <param name="val">Boolean value.</param>
	public void vehiclesound(bool val){
		//Helicopters and the listed cranes keep their own engine sound
		if(vehicles[vehicleindex].name != "Cargo Helicopter" &&
			vehicles[vehicleindex].name != "Cargo Helicopter Car" &&
			vehicles[vehicleindex].name != "Police Helicopter" &&
			vehicles[vehicleindex].name != "Water Helicopter" &&
			vehicles[vehicleindex].name != "Dredging Crane" &&
			vehicles[vehicleindex].name != "Wharf Crane" &&
			vehicles[vehicleindex].name != "Tower Crane" &&
			vehicles[vehicleindex].name != "Gantry Crane" &&
			vehicles[vehicleindex].name != "Bascule Bridge" &&
			vehicles[vehicleindex].name != "Locomotive"){
			vehicles[vehicleindex].GetComponent<EngineSound>().increase = val;
		}
	}

	/// <summary>
	/// Gamevictorychecks the state of the current level based on user assigned attributes.
	/// </summary>
	public void gamevictorycheckstate(){
		//Check object position
		if(useobjectspositioning && checkobjectstate()){
			objectsplaced = true;
		}else{
			objectsplaced = false;
		}
		//Check fire
		if(usefire && firecount <=0){
			firedoused = true;
		}else{
			firedoused = false;
		}
		//Check object filled
		if(usegobjectsfilldetector && objectsfilledstate){
			objectsfilled = true;
		}else{
			objectsfilled = false;
		}

	}

	/// <summary>
	/// Checks the state of the objects all true.
	/// </summary>
	public bool checkobjectstate(){
		for(int i = 0; i < objectstate.Length ; i++){
			if(!objectstate[i]){
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Handles Unity play video ad.
	/// </summary>
	public void playvideo(){
		if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		}
	}

	/// <summary>
	/// Manages game loss using timer if not pause.
	/// </summary>
	public void gametimerdecrement(){
		if(usegametimer && GameObject.Find("Canvas").transform.FindChild("Mission Box").gameObject.activeSelf == false){
			//Decrement timer while time is left
			if(gametime >= 0){
				gametime -= 0.1f;
			}
		}
	}

	/// <summary>
	/// Plays short click sound and loads level specified in parameter.
	/// </summary>
	/// <param name="level">Level.</param>
	IEnumerator loadlevelsound(string level){
		clicksound ();
		yield return new WaitForSeconds (click.clip.length);
		Application.LoadLevel (level);
	}

	/// <summary>
	/// Plays short the click sound.
	/// </summary>
	public void clicksound(){
		click = GameObject.Find ("click").transform.GetComponent<AudioSource> ();
		click.Play ();
	}

	/// <summary>
	/// Plays short click sound and loads level specified in parameter.
	/// </summary>
	/// <param name="level">Level.</param>
	public void loadlevel(string level){
		click = GameObject.Find ("click").transform.GetComponent<AudioSource> ();
		click.Play ();
		Application.LoadLevel (level);
	}

	/// <summary>
	/// Preserves game state and load level specified in leveltoload.
	/// </summary>
	public void loadlevelnextbutton(){
		StartCoroutine (loadnextlevelsound());
	}

	/// <summary>
	/// Plays sound and loads next level.
	/// </summary>
	IEnumerator loadnextlevelsound(){
		clicksound ();
		yield return new WaitForSeconds (click.clip.length);
		StartCoroutine (LevelCoroutine(leveltoload));
	}

	/// <summary>
	/// Changes the hook button state.
	/// Permission diabled text is displayed
	/// Enabled/ Permission enabled
	/// </summary>
	public void changehookbuttonstate(){
		//Enable / Disable permission if water is emmitted
		if(vehicles[vehicleindex].name == "Water Helicopter" || vehicles[vehicleindex].name == "Firetruck"){
			GameObject gameobj = vehicles[vehicleindex].transform.FindChild ("body").transform.FindChild ("water").gameObject;
			watercannon_script ws = gameobj.GetComponent <watercannon_script>();
			if(ws.emmission){
				GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("drop").gameObject.GetComponent <Image>().color = new Color (0.0f, 0.0f, 0.0f);
			}else{
				GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("drop").gameObject.GetComponent <Image>().color = new Color (1.0f, 1.0f, 1.0f);
			}
		}else if(vehicles[vehicleindex].name == "Tower Crane" || vehicles[vehicleindex].name == "Cargo Helicopter"){//Enable / Disable permission if hook is not suspended or vehicles is not conceted to a collider object.
			GameObject body = vehicles[vehicleindex].transform.FindChild("hook").gameObject;
			if(body.GetComponent<HingeJoint2D>() != null){
				//Hook is suspended
				GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("hook").gameObject.GetComponent <Image>().color = new Color (0.0f, 0.0f, 0.0f);
			}else{
				//Hook is not suspended
				if(!vehicles[vehicleindex].transform.FindChild("hook").gameObject.GetComponent<hook_script>().colliding){
					GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("hook").gameObject.GetComponent <Image>().color = new Color (1.0f, 1.0f, 1.0f);
				}else{
					GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("hook").gameObject.GetComponent <Image>().color = new Color (0.0f, 1.0f, 0.0f);
				}
			}
			//Enable / Dable permission if hook is not suspended or vehicle is not conceted to a collider object
		}else if(vehicles[vehicleindex].name == "Self Loading Crane" || vehicles[vehicleindex].name == "Telescopic Crane"
			|| vehicles[vehicleindex].name == "Telescopic Crane Train" || vehicles[vehicleindex].name == "Wharf Crane" || vehicles[vehicleindex].name == "Container Ship Hook"){
			GameObject body = vehicles[vehicleindex].transform.FindChild("body").gameObject;
			if(body.GetComponent<HingeJoint2D>() != null){
				//Hook is suspended
				GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("hook").gameObject.GetComponent <Image>().color = new Color (0.0f, 0.0f, 0.0f);
			}else{
				//Hook is not suspended
				if(!vehicles[vehicleindex].transform.FindChild("body").gameObject.GetComponent<hook_script>().colliding){
					GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("hook").gameObject.GetComponent <Image>().color = new Color (1.0f, 1.0f, 1.0f);
				}else{
					GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("hook").gameObject.GetComponent <Image>().color = new Color (0.0f, 1.0f, 0.0f);
				}
			}
			//Use Join Point Specific hooks for specific vehicle.
		}else if(vehicles[vehicleindex].name == "Gantry Crane" || vehicles[vehicleindex].name == "Gantry Crane Train" ){
			GameObject body1 = vehicles[vehicleindex].transform.FindChild("hook").FindChild("jointpoint1").gameObject;
			GameObject body2 = vehicles[vehicleindex].transform.FindChild("hook").FindChild("jointpoint2").gameObject;
			if(body1.GetComponent<HingeJoint2D>() != null || body2.GetComponent<HingeJoint2D>() != null){
				//Hook is suspended
				GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("hook").gameObject.GetComponent <Image>().color = new Color (0.0f, 0.0f, 0.0f);
			}else{
				//Hook is not suspended
				if(!vehicles[vehicleindex].transform.FindChild("hook").FindChild("jointpoint1").gameObject.GetComponent<hook_script>().colliding 
					&& !vehicles[vehicleindex].transform.FindChild("hook").FindChild("jointpoint2").gameObject.GetComponent<hook_script>().colliding){
					GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("hook").gameObject.GetComponent <Image>().color = new Color (1.0f, 1.0f, 1.0f);
				}else{
					GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("hook").gameObject.GetComponent <Image>().color = new Color (0.0f, 1.0f, 0.0f);
				}
			}
			//Enable / Disable mount if current vehicle is a Cement Truck.
		}else if(vehicles[vehicleindex].name == "Cement Truck"){
			//Check mixer state if open / close.
			GameObject obj = vehicles[vehicleindex].transform.FindChild("cement").gameObject;
			cement_mixer_script cms = obj.GetComponent <cement_mixer_script>();
			if(cms.pour){
				GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("cone").gameObject.GetComponent <Image>().color = new Color (0.0f, 0.0f, 0.0f);
			}else{
				GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("jointhook").FindChild ("cone").gameObject.GetComponent <Image>().color = new Color (1.0f, 1.0f, 1.0f);
			}
		}
	}

	/// <summary>
	/// Increments the gameover count.
	/// </summary>
	public void incrementgameovercount(){

		//Retrieve existing number of gameover instances occured.
		int count = PlayerPrefs.GetInt ("gameovercount");

		//Increment number of gameover instances occurances
		count ++;

		//Update the number of gameover instances
		PlayerPrefs.SetInt ("gameovercount", count);
	}

	/// <summary>
	/// Resets the gameover count.
	/// </summary>
	public void resetgameovercount(){

		//Reset the number of gameover instances
		PlayerPrefs.SetInt ("gameovercount", 0);
	}

	/// <summary>
	/// Pauses all vehicle actions.
	/// </summary>
	public void pausestopallactions(){
		//Stop Attributes
		GameObject joystick = GameObject.Find ("Canvas").transform.FindChild ("Control button").transform.FindChild ("head").gameObject;
		joystick.GetComponent<UnityStandardAssets.CrossPlatformInput.Joystick>().resetjoystick();
		joint1action(0);
		joint2action(0);
		joint3action(0);
		movevehicle(0);
		vehiclesound(false);
	}

	/// <summary>
	/// Toggles the music.
	/// </summary>
	public void togglemusic(){
		clicksound ();
		musicstatus = PlayerPrefs.GetInt ("musicstatus");
		if (musicstatus == 0) {
			PlayerPrefs.SetInt ("musicstatus", 1);
		} else if (musicstatus == 1) {
			PlayerPrefs.SetInt ("musicstatus", 0);
		}
	}
	/// <summary>
	/// Toggles the sound.
	/// </summary>
	public void togglesound(){
		clicksound ();
		soundstatus = PlayerPrefs.GetInt ("soundstatus");
		if (soundstatus == 0) {
			PlayerPrefs.SetInt ("soundstatus", 1);
		} else if (soundstatus == 1) {
			PlayerPrefs.SetInt ("soundstatus", 0);
		}
	}

	/// <summary>
	/// At end of game update next level's state and environment if game is successfully completed.
	/// </summary>
	public void nextlevel(){
		if(!middleupdatedbvoid()){
			updatedb ();
			if(cityreward){
				PlayerPrefs.SetInt ("citylevelstatus", rewardlevel);
			}else if(nuclearreward){
				PlayerPrefs.SetInt ("nuclearlevelstatus", rewardlevel);
			}else if(dockreward){
				PlayerPrefs.SetInt ("dockslevelstatus", rewardlevel);
			}else if(junglereward){
				PlayerPrefs.SetInt ("junglelevelstatus", rewardlevel);
			}else if(desertreward){
				PlayerPrefs.SetInt ("desertlevelstatus", rewardlevel);
			}
		}
	}
	/// <summary>
	/// On levels video reward update next level's state and environment if game is successfully completed.
	/// </summary>
	public void videorewardlevel(){
		updatedb ();
		if(cityreward){
			PlayerPrefs.SetInt ("citylevelstatus", rewardlevel);
		}else if(nuclearreward){
			PlayerPrefs.SetInt ("nuclearlevelstatus", rewardlevel);
		}else if(dockreward){
			PlayerPrefs.SetInt ("dockslevelstatus", rewardlevel);
		}else if(junglereward){
			PlayerPrefs.SetInt ("junglelevelstatus", rewardlevel);
		}else if(desertreward){
			PlayerPrefs.SetInt ("desertlevelstatus", rewardlevel);
		}
	}

	/// <summary>
	/// Updatedbs based on instance player preference records.
	/// </summary>
	public bool middleupdatedbvoid(){
		if(currentlevel < 15){
			if(cityreward){
				if(PlayerPrefs.GetInt ("citylevelstatus") >= rewardlevel){
					return true;
				}
				return false;
			}else if(nuclearreward){
				if(PlayerPrefs.GetInt ("nuclearlevelstatus") >= rewardlevel){
					return true;
				}
				return false;
			}else if(dockreward){
				if(PlayerPrefs.GetInt ("dockslevelstatus") >= rewardlevel){
					return true;
				}
				return false;
			}else if(junglereward){
				if(PlayerPrefs.GetInt ("junglelevelstatus") >= rewardlevel){
					return true;
				}
				return false;
			}else if(desertreward){
				if(PlayerPrefs.GetInt ("desertlevelstatus") >= rewardlevel){
					return true;
				}
				return false;
			}
		}else if(currentlevel == 15){
			if(cityreward){
				if(PlayerPrefs.GetInt ("citylevelstatus") >= rewardlevel){
					return true;
				}
				return false;
			}else if(nuclearreward){
				if(PlayerPrefs.GetInt ("nuclearlevelstatus") >= rewardlevel){
					return true;
				}
				return false;

			}else if(dockreward){
				if(PlayerPrefs.GetInt ("dockslevelstatus") >= rewardlevel){
					return true;
				}
				return false;
			}else if(junglereward){
				if(PlayerPrefs.GetInt ("junglelevelstatus") >= rewardlevel){
					return true;
				}
				return false;
			}else if(desertreward){
				if(PlayerPrefs.GetInt ("desertlevelstatus") >= rewardlevel){
					return true;
				}
				return false;
			}
		
		}
		return false;
	}

	public bool updatedb(){
		if(currentlevel < 15){
			if(cityreward){
				if(PlayerPrefs.GetInt ("citylevelstatus") >= rewardlevel){
					return true;
				}
				return false;
			}else if(nuclearreward){
				if(PlayerPrefs.GetInt ("nuclearlevelstatus") >= rewardlevel){
					return true;
				}
				return false;
			}else if(dockreward){
				if(PlayerPrefs.GetInt ("dockslevelstatus") >= rewardlevel){
					return true;
				}
				return false;
			}else if(junglereward){
				if(PlayerPrefs.GetInt ("junglelevelstatus") >= rewardlevel){
					return true;
				}
				return false;
			}else if(desertreward){
				if(PlayerPrefs.GetInt ("desertlevelstatus") >= rewardlevel){
					return true;
				}
				return false;
			}
		}else if(currentlevel == 15){
			if(cityreward){
				if(PlayerPrefs.GetInt ("citylevelstatus") >= rewardlevel){
					return true;
				}
				return false;
			}else if(nuclearreward){
				if(PlayerPrefs.GetInt ("nuclearlevelstatus") >= rewardlevel){
					return true;
				}
				PlayerPrefs.SetInt ("nuclearlockstatus", 1);
				return false;
			}else if(dockreward){
				if(PlayerPrefs.GetInt ("dockslevelstatus") >= rewardlevel){
					return true;
				}
				PlayerPrefs.SetInt ("dockslockstatus", 1);
				return false;
			}else if(junglereward){
				if(PlayerPrefs.GetInt ("junglelevelstatus") >= rewardlevel){
					return true;
				}
				PlayerPrefs.SetInt ("junglelockstatus", 1);
				return false;
			}else if(desertreward){
				if(PlayerPrefs.GetInt ("desertlevelstatus") >= rewardlevel){
					return true;
				}
				PlayerPrefs.SetInt ("desertlockstatus", 1);
				return false;
			}

		}
		return false;
	}

	private IEnumerator WaitAndsucceed() {
		yield return new WaitForSeconds(2);
		//Double Check restrictions
		if(!masterstop){
			if(usenocheckpointarrangedetector && objectsplaced && jointcount == 0){
				createpmissionsuccessfulmenu();
			}
			if(usenocheckpointAFdetector && objectsplaced && objectsfilled && jointcount == 0){
				createpmissionsuccessfulmenu();
			}
			if(usenocheckpointfireplace && objectsplaced && firedoused && jointcount == 0){
				createpmissionsuccessfulmenu();
			}
			if(usenocheckpointfire && firedoused && jointcount == 0){
				createpmissionsuccessfulmenu();
			}
			if(usenocheckpointfilldetector && objectsfilled && jointcount == 0){
				createpmissionsuccessfulmenu();
			}
		}
	}

	public void displayintermediatebox(){
		if(firedoused && jointcount == 0){
			if(intermediatefirebox && !fireboxdisplayed){
				intermediatebox (intermediatefirestring);
				fireboxdisplayed = true;
			}
			if(useintermediatefirearrow && !firearrowdisplayed){
				GameObject.Find ("Canvas").transform.FindChild ("arrow").GetComponent<arrow> ().startarrow (firedirection);
				firearrowdisplayed = true;
			}
		}
		if(objectsfilled && jointcount == 0){
			if(intermediatefillbox && !fillboxdisplayed){
				intermediatebox (intermediatefillstring);
				fillboxdisplayed = true;
			}
			if(useintermediatefillarrow && !fillarrowdisplayed){
				GameObject.Find ("Canvas").transform.FindChild ("arrow").GetComponent<arrow> ().startarrow (filldirection);
				fillarrowdisplayed = true;
			}	
		}
		if(objectsplaced && jointcount == 0){
			if(intermediatearrangebox && !arrangeboxdisplayed){
				intermediatebox (intermediatearrangestring);
				arrangeboxdisplayed = true;
			}
			if(useintermediatearrangearrow && !arrangearrowdisplayed){
				GameObject.Find ("Canvas").transform.FindChild ("arrow").GetComponent<arrow> ().startarrow (arrangedirection);
				arrangearrowdisplayed = true;
			}	
		}
	}

	public void intermediatebox(string intermediatestring){
		pausestopallactions ();
		GameObject.Find ("Canvas").transform.FindChild ("Mission Box").gameObject.SetActive (true);
		string panelstring = intermediatestring;
		GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("mission text").GetComponent<Typewriter> ().i = 0;
		GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("mission text").GetComponent<Typewriter> ().displaymissionbox = true;
		GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("mission text").GetComponent<Typewriter> ().DisplayText = panelstring;

		GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("character").gameObject.GetComponent<Image>().enabled = false;
		GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("mission text").GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		GameObject.Find ("Canvas").transform.FindChild ("Mission Box").FindChild ("mission box").FindChild ("mission text").GetComponent<RectTransform> ().anchoredPosition = new Vector3(0, 0, 0);

	}

	/// <summary>
	/// Displays the loading scene.
	/// Loads level.
	/// </summary>
	IEnumerator LevelCoroutine(string level)
	{
		//Pause game state
		AudioListener.pause = true;
		createloadingscene ();
		async = Application.LoadLevelAsync (level);
		async.allowSceneActivation = false;
		while (!async.isDone) {
			print (async.progress);
			loading.transform.FindChild ("obj").FindChild ("white").FindChild("green").transform.localScale = new Vector3 (async.progress / 4, 1f, 1f);
			if (async.progress >= 0.9f) {
				StartCoroutine (waitsec());
				loading.transform.FindChild ("obj").FindChild ("white").FindChild ("green").transform.GetComponent <progressbar>().start = true;
				break;
			}
			yield return null;
		}
		yield return async;
	}
	/// <summary>
	/// Wait and activate scene.
	/// </summary>
	IEnumerator waitsec(){
		yield return new WaitForSeconds (2.1f);
		async.allowSceneActivation = true;
	}
		
	/// <summary>
	/// Changes like button to share text.
	/// </summary>
	public void replacefbliketoshare(){
		//Open share dialog.
		shareText();
	}

	public void shareText(){

		if (Application.platform == RuntimePlatform.Android) {
			//Create a Share Intent Object
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
			intentObject.Call<AndroidJavaObject>("setType", "text/plain");
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), "Prevent a Nuclear disaster and rebuild the city ravaged by an earthquake.!!");
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), "Play 'Construction World' \n https://play.google.com/store/apps/details?id=com.galnorix.crisiscity");
			//Create a Chooser Object which will display and open the corresponding Android system SHAREVIA dialog.
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
			currentActivity.Call("startActivity",jChooser);
		}

	}

	public void createbackbutton(){
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			GameObject backbutton = Instantiate(Resources.Load("back", typeof(GameObject))) as GameObject;
			backbutton.name = "backbutton";
			backbutton.transform.SetParent (GameObject.Find("Canvas").transform.FindChild("Control button").transform, false);
		}
	}

	/// <summary>
	/// Loads loading scene from resources folder.
	/// </summary>
	public void createloadingscene(){

		hidetopad ();

		loadingdisplayed = true;

		GameObject Canvas = GameObject.Find ("Canvas");
		loading = (GameObject)Instantiate (Resources.Load ("loading"));
		loading.transform.SetParent (Canvas.transform, false);
		loading.transform.FindChild ("obj").transform.localScale = new Vector3 (0.75f, 0.75f, 0.75f);
	}

	/// <summary>
	/// On-screen back button handler.
	/// Toggles the pause menu unless the loading scene is displayed.
	/// </summary>
	public void back(){
		if (!loadingdisplayed) {
			clicksound ();
			if (pausestate == false) {
				createpausemenu ();
			} else if (pausestate == true) {
				destroypausemenu ();
			}
		}
	}
}

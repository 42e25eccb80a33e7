// Stand-in of the Unity player's scene files: the scenes the scripts run in, built from table
// lines (SceneTable) that hold only the objects and components the scripts look up, and the
// button wiring the scenes' event triggers would hold.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Build turns a scene name into objects: Main_Menu, "&lt;Area&gt;_Levels" for an area in Areas, or
/// "&lt;Area or Bonus&gt;_Level_&lt;1-15&gt;"; any other name returns false and builds nothing.
/// Each builder hands its table lines to SceneTable.Build, then wires buttons on the built objects,
/// adding a Wire component the first time a path is wired. A level stacks LevelTable, then every
/// vehicle (the FirstVehicle one moved to the front, placed at x = 10 + 12·i, with "$" replaced by
/// its name), then a Main Camera line of progression values, then that scene's LevelExtras;
/// Docks_Level_15, say, loads Jungle_Levels and sets junglereward=1. Handlers look their components
/// up when they fire.
/// </summary>
static class Scenes
{
	public static readonly string[] Areas = { "City", "Nuclear", "Docks", "Jungle", "Desert" };

	static T On<T>(string path) where T : Component { return SceneTable.Find(path).GetComponent<T>(); }

	static game_script G { get { return On<game_script>("Main Camera"); } }

	static Wire WireOf(string path)
	{
		GameObject go = SceneTable.Find(path);
		return go.GetComponent<Wire>() ?? go.AddComponent<Wire>();
	}

	static void Click(string path, Action action) { WireOf(path).click += action; }

	static void Hold(string path, Action down, Action up)
	{
		Wire wire = WireOf(path);
		wire.down += down;
		wire.up += up;
	}

	/// <summary>The prefabs that Resources.Load answers with.</summary>
	public static void RegisterAssets()
	{
		Engine.Building(() =>
		{
			SceneTable.Build(new[] {
				"loading | Image", "loading/obj", "loading/obj/white | Image", "loading/obj/white/green | Image progressbar",
				"water_drop | Rigidbody2D BoxCollider2D SpriteRenderer",
				"back | Image Button",
			});
			Click("back", () => G.back());
			foreach (string name in new[] { "loading", "water_drop", "back" }) Engine.AddAsset(name, SceneTable.Find(name));
		});
	}

	public static bool Build(string scene)
	{
		if (scene == "Main_Menu") { MainMenu(); return true; }
		Match levels = Regex.Match(scene, "^(\\w+)_Levels$");
		if (levels.Success && Areas.Contains(levels.Groups[1].Value)) { LevelSelect(levels.Groups[1].Value); return true; }
		Match level = Regex.Match(scene, "^(\\w+)_Level_(\\d+)$");
		int number;
		if (level.Success && (Areas.Contains(level.Groups[1].Value) || level.Groups[1].Value == "Bonus")
			&& int.TryParse(level.Groups[2].Value, out number) && number >= 1 && number <= 15)
		{
			Level(scene, level.Groups[1].Value, number);
			return true;
		}
		return false;
	}

	// ---- Main_Menu ----

	static void MainMenu()
	{
		SceneTable.Build(new[] {
			"Main Camera | Camera",
			"Canvas | tilte_script scene_Entry{logo=Canvas/logo}",
			"Canvas/logo | Image",
			"Canvas/Buttons",
			"Canvas/Buttons/Play | Image Button move_button @-200,400",
			"Canvas/Buttons/Settings | Image Button move_button @-200,300",
			"Canvas/Buttons/Adfree | Image Button move_button @-200,200",
			"!Canvas/settings_window | Image",
			"Canvas/settings_window/music | Image Button", "!Canvas/settings_window/music/cancel | Image",
			"Canvas/settings_window/sound | Image Button", "!Canvas/settings_window/sound/cancel | Image",
			"Canvas/settings_window/close | Image Button",
			"!Canvas/Credits | Image",
			"Canvas/Credits/Scrolling Object",
			"Canvas/Credits/Scrolling Object/Text | Text{text=Credits} credits @0,-300",
			"Canvas/Credits/close | Image Button",
			"Canvas/credits | Image Button",
			"!Canvas/Language Menu | Image",
			"Canvas/Language Menu/close | Image Button",
			"Canvas/Language Menu/English | Image Button", "Canvas/Language Menu/Portuguese | Image Button",
			"Canvas/Language Menu/Spanish | Image Button", "Canvas/Language Menu/German | Image Button",
			"Canvas/Language Menu/Indonesian | Image Button", "Canvas/Language Menu/Russian | Image Button",
			"Canvas/Language | Image Button",
			"Canvas/facebook | Image Button", "Canvas/twitter | Image Button", "Canvas/youtube | Image Button",
			"Canvas/share | Image Button",
			"Music | AudioSource{clip=120} music_sound",
			"click | AudioSource{clip=0.2}",
			"IAP_Manager | IAP_Manager",
		});
		Func<tilte_script> title = () => On<tilte_script>("Canvas");
		Click("Canvas/Buttons/Play", () => title().LoadLevel("City_Levels"));
		Click("Canvas/Buttons/Settings", () => title().displaysettings());
		Click("Canvas/Buttons/Adfree", () => On<IAP_Manager>("IAP_Manager").Buynoads());
		Click("Canvas/settings_window/music", () => title().togglemusic());
		Click("Canvas/settings_window/sound", () => title().togglesound());
		Click("Canvas/settings_window/close", () => title().closesettings());
		Click("Canvas/credits", () => title().displaycredits());
		Click("Canvas/Credits/close", () => title().closecredits());
		Click("Canvas/Language", () => title().displaylanguage());
		Click("Canvas/Language Menu/close", () => title().closelanguage());
		string[] languages = { "English", "Portuguese", "Spanish", "German", "Indonesian", "Russian" };
		for (int code = 0; code < languages.Length; code++)
		{
			int chosen = code;
			Click("Canvas/Language Menu/" + languages[code], () => title().selectlanguage(chosen));
		}
		Click("Canvas/facebook", () => title().openfacebooklike());
		Click("Canvas/twitter", () => title().opentwitterlike());
		Click("Canvas/youtube", () => title().openyoutube());
		Click("Canvas/share", () => title().shareText());
	}

	// ---- <Area>_Levels ----

	static void LevelSelect(string area)
	{
		var lines = new List<string> {
			"Main Camera | Camera",
			"Canvas | Preferences_Script{" + area.ToLowerInvariant() + "scene=1}",
			"Canvas/Buttons | Level_Selector",
			"Canvas/back | Image Button",
			"Level Manager | Load_Level Level_back{level=Main_Menu}",
			"click | AudioSource{clip=0.2}",
		};
		for (int i = 1; i <= 15; i++)
		{
			lines.Add("Canvas/Buttons/" + i + " | Image Button{interactable=0} growingbutton{enabled=0}");
			lines.Add("Canvas/Buttons/" + i + "/lock | Image");
		}
		SceneTable.Build(lines);
		for (int i = 1; i <= 15; i++)
		{
			string scene = area + "_Level_" + i;
			Click("Canvas/Buttons/" + i, () => On<Load_Level>("Level Manager").LoadLevel(scene));
		}
		Click("Canvas/back", () => On<Level_back>("Level Manager").back());
	}

	// ---- levels ----

	/// <summary>
	/// One of every vehicle game_script names: "name | sounds | child: components | ...".
	/// Sounds: E EngineSound, 1 2 3 joint_sound1-3 (each on its own AudioSource), O Orientation_script.
	/// Shorthands: RB Rigidbody2D, BC BoxCollider2D, HJ HingeJoint2D, SJ SliderJoint2D,
	/// HOOK a trigger hook, ROPE>x a rope (linerendererclass) down to child x, wheels two wheel joints;
	/// the child "." is the vehicle itself.
	/// </summary>
	static readonly string[] VehicleTable = {
		"Police Car | E | body: RB BC | wheels | siren: AudioSource{clip=3} | .: police_sound{policesound=$/siren}"
			+ " | lights: lights_stop_police | !lights/Light: SpriteRenderer",
		"Ambulance | E | body: RB BC | wheels",
		"Car | E | body: RB BC | wheels",
		"Pickup | E | body: RB BC | wheels",
		"Tipper | E 1 O | body: RB BC HJ | wheels",
		"Cement Truck | E | body: RB BC | cement: ParticleSystem cement_mixer_script | wheels",
		"Road Roller | E | body: RB BC | wheels | beacon | beacon/blinker: orange_blink | !beacon/blinker/orange_light: SpriteRenderer",
		"Bulldozer | E 1 3 O | body: RB BC HJ | arm: RB HJ | wheels",
		"Container Truck | E | body: RB BC | wheels",
		"Trailer | E | body: RB BC | wheels",
		"Bus | E | body: RB BC | wheels",
		"Firetruck | E 1 | body: RB BC | body/water: ParticleSystem Renderer watercannon_script | body1: RB HJ | wheels",
		"Forklift | E 1 | body: RB BC SJ | wheels",
		"Excavator | E 1 2 3 O | body: RB BC HJ | back_boom: RB HJ | front_boom: RB HJ | wheels",
		"Dredging Crane | 1 2 3 O | body: RB BC | body1: RB HJ | back_boom: RB HJ | front_boom: RB HJ",
		"Wharf Crane | 1 2 O | body: RB HOOK | body1: RB HJ | back_boom: RB HJ",
		"Telescopic Crane | E 1 2 O | body: RB HOOK | body1: RB HJ | mainboom: RB SJ | body2: RB ROPE>body | wheels",
		"Telescopic Crane Train | E 1 2 O | body: RB HOOK | cab: RB HJ | mainboom: RB SJ | body2: RB ROPE>body | wheels",
		"Self Loading Crane | E 1 2 | body: RB HOOK | cab: RB HJ | mainboom: RB SJ | pulley: RB ROPE>body | wheels",
		"Wrekking Ball | E 1 2 O | body: RB BC | body1: RB HJ | mainboom: RB SJ | arm: RB ROPE>ball | ball: RB BC | wheels",
		"Tower Crane | 2 | body: RB BC ROPE>hook | arm: RB SJ | hook: RB HOOK",
		"Gantry Crane | 2 | body: RB BC ROPE>hook | leg1: RB SJ | hook: RB | hook/jointpoint1: HOOK | hook/jointpoint2: HOOK",
		"Gantry Crane Train | E 2 | body: RB BC ROPE>hook | leg1: RB SJ | hook: RB | hook/jointpoint1: HOOK | hook/jointpoint2: HOOK | wheels",
		"Locomotive | | body: RB BC | wheels | .: AudioSource{clip=5} locomotive",
		"Bascule Bridge | 1 | body: RB BC HJ",
		"Police Helicopter | 1 | body: RB BC",
		"Cargo Helicopter | 1 | body: RB BC ROPE>hook | hook: RB HOOK",
		"Cargo Helicopter Car | 1 | body: RB BC ROPE>car | car: RB BC",
		"Water Helicopter | 1 3 | body: RB BC | body/water: ParticleSystem Renderer watercannon_script | body1: RB HJ",
		"Container Ship | E | body: RB BC | body1: RB",
		"Container Ship Hook | E | body: RB HOOK | body1: RB | arm: RB ROPE>body",
		"Barge Boat | E | body: RB BC | body1: RB",
		"Tug Boat | E | body: RB BC",
	};

	public static readonly string[] VehicleNames = VehicleTable.Select(v => v.Split('|')[0].Trim()).ToArray();

	static IEnumerable<string> VehicleLines(string spec, float x)
	{
		string[] parts = spec.Split('|').Select(p => p.Trim()).ToArray();
		string name = parts[0];
		string[] sounds = parts[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string own = "AudioSource" + (sounds.Contains("E") ? " EngineSound{vehiclesound=$}" : "");
		foreach (string n in new[] { "1", "2", "3" })
			if (sounds.Contains(n)) own += " joint_sound" + n + "{vehiclesound=$/sound" + n + "}";
		if (sounds.Contains("O")) own += " Orientation_script";
		var lines = new List<string> { "$ | " + own + " @" + x + ",0" };
		foreach (string n in new[] { "1", "2", "3" })
			if (sounds.Contains(n)) lines.Add("$/sound" + n + " | AudioSource");
		foreach (string child in parts.Skip(2))
		{
			if (child == "wheels") { lines.Add("$/wheel1 | RB WheelJoint2D @-1,-1"); lines.Add("$/wheel2 | RB WheelJoint2D @1,-1"); continue; }
			string[] kv = child.Split(new[] { ':' }, 2);
			string path = kv[0].Trim();
			string line = path == "." ? "$" : path.StartsWith("!") ? "!$/" + path.Substring(1) : "$/" + path;
			lines.Add(kv.Length > 1 ? line + " | " + kv[1].Trim() : line);
		}
		return lines.Select(l => Expand(l).Replace("$", name));
	}

	static string Expand(string line)
	{
		line = Regex.Replace(line, "ROPE>(\\w+)", "DistanceJoint2D{connectedBody=$$/$1;distance=3} LineRenderer linerendererclass");
		line = Regex.Replace(line, "\\bHOOK\\b", "BoxCollider2D{isTrigger=1} hook_script");
		line = Regex.Replace(line, "\\bRB\\b", "Rigidbody2D");
		line = Regex.Replace(line, "\\bBC\\b", "BoxCollider2D");
		line = Regex.Replace(line, "\\bHJ\\b", "HingeJoint2D");
		return Regex.Replace(line, "\\bSJ\\b", "SliderJoint2D");
	}

	static readonly string[] LevelTable = {
		"Main Camera | Camera{orthographicSize=8} game_script{xmin=0;xmax=400;gametime=300}",
		"Boundary", "Boundary/left | BoxCollider2D", "Boundary/right | BoxCollider2D",
		"click | AudioSource{clip=0.2}",
		"Music | AudioSource{clip=120} music_sound",
		"Level_Objects",
		"Canvas | GUI_script",
		"Canvas/EventSystem | TouchInputModule StandaloneInputModule",
		"Canvas/Control button",
		"Canvas/Control button/Left | Image Button", "Canvas/Control button/Right | Image Button",
		"Canvas/Control button/jointhook | Button",
		"Canvas/Control button/jointhook/drop | Image", "Canvas/Control button/jointhook/hook | Image",
		"Canvas/Control button/jointhook/cone | Image",
		"Canvas/Control button/joint1Up | Image Button", "Canvas/Control button/joint1Down | Image Button",
		"Canvas/Control button/jointleftUp | Image Button", "Canvas/Control button/jointleftDown | Image Button",
		"Canvas/Control button/jointrightUp | Image Button", "Canvas/Control button/jointrightDown | Image Button",
		"Canvas/Control button/joint2Up | Image Button", "Canvas/Control button/joint2Down | Image Button",
		"Canvas/Control button/joint3Up | Image Button", "Canvas/Control button/joint3Down | Image Button",
		"Canvas/Control button/Switch | Image Button",
		"Canvas/Control button/Switch/Timer | AudioSource{clip=1} Timer",
		"Canvas/Control button/Switch/Timer/time | Text",
		"Canvas/Control button/joystick | Image",
		"Canvas/Control button/head | Image Joystick",
		"Canvas/Control button/scrollbar | InputAxisScrollbar{axis=Vertical}",
		"!Canvas/Pause Menu | Image",
		"Canvas/Pause Menu/background | Image", "Canvas/Pause Menu/paused_title | Image",
		"Canvas/Pause Menu/resume | Image Button", "Canvas/Pause Menu/restart | Image Button",
		"Canvas/Pause Menu/mainmenu | Image Button",
		"Canvas/Pause Menu/sound | Image Button", "Canvas/Pause Menu/sound/cancel | Image",
		"Canvas/Pause Menu/music | Image Button", "Canvas/Pause Menu/music/cancel | Image",
		"!Canvas/Gameover Menu | Image",
		"Canvas/Gameover Menu/background | Image", "Canvas/Gameover Menu/gameover_title | Image",
		"Canvas/Gameover Menu/restart | Image Button", "Canvas/Gameover Menu/mainmenu | Image Button",
		"Canvas/Gameover Menu/video | Image Button",
		"!Canvas/Mission Successful Menu | Image AudioSource{clip=2} missionsuccessfulsound",
		"Canvas/Mission Successful Menu/background | Image",
		"Canvas/Mission Successful Menu/missionsuccessful_title | Image",
		"Canvas/Mission Successful Menu/restart | Image Button", "Canvas/Mission Successful Menu/mainmenu | Image Button",
		"Canvas/Mission Successful Menu/next_level | Image Button", "Canvas/Mission Successful Menu/like | Image Button",
		"Canvas/Mission Box | Button",
		"Canvas/Mission Box/mission box | Image",
		"Canvas/Mission Box/mission box/mission text | Text Typewriter{DisplayText=Complete the mission to unlock the next level!}",
		"Canvas/Mission Box/mission box/character | Image",
		"Canvas/arrow | Image{enabled=0} arrow",
	};

	/// <summary>The vehicle a level's mission starts with (the others follow in table order).</summary>
	static readonly Dictionary<string, string> FirstVehicle = new Dictionary<string, string> {
		{ "City_Level_4", "Telescopic Crane" }, { "City_Level_8", "Tipper" }, { "City_Level_9", "Firetruck" },
		{ "City_Level_6", "Firetruck" }, { "City_Level_10", "Firetruck" }, { "City_Level_14", "Firetruck" },
		{ "Docks_Level_6", "Tug Boat" }, { "Docks_Level_8", "Container Ship Hook" }, { "Docks_Level_13", "Firetruck" },
		{ "Desert_Level_6", "Firetruck" },
	};

	const string Crate = "Level_Objects/crate | Rigidbody2D BoxCollider2D @22,0";
	const string FillBed = "Level_Objects/bed | BoxCollider2D{isTrigger=1} fill_detector{objects=Level_Objects/crate} @40,0";
	const string Depot = "Level_Objects/depot | BoxCollider2D{isTrigger=1} position_detector{target=Level_Objects/crate;index=0} @60,0";
	const string HiddenFire = "!Level_Objects/Fire | SpriteRenderer BoxCollider2D{isTrigger=1} fire_script{waterneeded=3} @30,0";
	const string LockedSwitch = "Canvas/Control button/Switch | Button{interactable=0} Image{enabled=0}";

	static string Blast(string path, string script)
	{
		return "!" + path + " | SpriteRenderer Animation{clip=1.4} AudioSource{clip=1} " + script + "{explosion_sound=" + path + "}";
	}

	/// <summary>Lines a level adds or changes over the common level, by scene name.</summary>
	static readonly Dictionary<string, string[]> LevelExtras = new Dictionary<string, string[]> {
		{ "City_Level_4", new[] {
			"Main Camera | game_script{useobjectspositioning=1;objectcount=1;usenocheckpointarrangedetector=1}", Crate,
			"Level_Objects/depot | BoxCollider2D{isTrigger=1} position_detector{target=Level_Objects/crate;index=0} @40,0",
		} },
		{ "City_Level_8", new[] {
			"Main Camera | game_script{usegobjectsfilldetector=1;usenocheckpointfilldetector=1;intermediatefillbox=1;useintermediatefillarrow=1;filldirection=0;"
				+ "intermediatefillstringenglishtext=Well done! Now drive the load to the depot.;"
				+ "intermediatefillstringportugesetext=Muito bem! Agora leve a carga ao depósito.;"
				+ "intermediatefillstringspanishtext=¡Bien hecho! Ahora lleva la carga al depósito.;"
				+ "intermediatefillstringgermantext=Gut gemacht! Bringen Sie die Ladung jetzt zum Depot.;"
				+ "intermediatefillstringindonesiantext=Bagus! Sekarang bawa muatan ke depot.;"
				+ "intermediatefillstringrussiantext=Отлично! Теперь отвезите груз на склад.}",
			"Level_Objects/crate | Rigidbody2D BoxCollider2D @50,0",
			"Level_Objects/truck bed | BoxCollider2D{isTrigger=1} fill_detector{objects=Level_Objects/crate} @58,0",
		} },
		{ "City_Level_9", new[] {
			"Main Camera | game_script{usefire=1;firecount=1;usenocheckpointfire=1}", HiddenFire.Substring(1),
		} },
		{ "City_Level_12", new[] {
			"Main Camera | game_script{checkpoints=Level_Objects/checkpoint0,Level_Objects/checkpoint1}",
			"Level_Objects/checkpoint0 | BoxCollider2D{isTrigger=1} checkpoint_script{missionstring=Drive to the yellow marker.;character=Sprites/characters/policeman} @30,0",
			"!Level_Objects/checkpoint1 | BoxCollider2D{isTrigger=1} checkpoint_script{missionstring=Now park at the police station.;character=Sprites/characters/policeman} @60,0",
		} },
		{ "City_Level_15", new[] {
			"Main Camera | game_script{checkpoints=Level_Objects/checkpoint}",
			"Level_Objects/checkpoint | BoxCollider2D{isTrigger=1} checkpoint_script @30,0",
		} },
		{ "City_Level_1", new[] {
			"Main Camera | shake_screen",
			"!Main Camera/earthquake_audio | AudioSource{clip=9} eartquake_sound",
			"Level_Objects/earthquake | BoxCollider2D{isTrigger=1} earthquake{fireman=Sprites/characters/fireman} @30,0",
			"!Canvas/black | Image{color=0,0,0,0} blackout",
			"!Canvas/minutes | Text{text=A few minutes later...}",
		} },
		{ "City_Level_2", new[] {
			"Main Camera | city_level2 game_script{checkpoints=Level_Objects/checkpoint,Level_Objects/station}", LockedSwitch,
			"Level_Objects/checkpoint | BoxCollider2D{isTrigger=1} checkpoint_script @30,0",
			"!Level_Objects/station | BoxCollider2D{isTrigger=1} checkpoint_script{missionstring=Switch to the Ambulance and drive to the hospital.;character=Sprites/characters/doctor} @80,0",
		} },
		{ "City_Level_5", new[] {
			"Main Camera | city_level_5 level_city5{check=Level_Objects/check} game_script{usegobjectsfilldetector=1;useobjectspositioning=1;objectcount=1}",
			Crate, FillBed, Depot, "!Level_Objects/check | SpriteRenderer",
		} },
		{ "City_Level_6", new[] {
			"Main Camera | game_script{usefire=1;firecount=1}", HiddenFire.Substring(1),
			"Level_Objects/transformer | Rigidbody2D BoxCollider2D city_levle_6 @50,0",
		} },
		{ "City_Level_7", new[] {
			"Main Camera | city_level7 game_script{usegobjectsfilldetector=1}", LockedSwitch, Crate, FillBed,
			"Level_Objects/pipe | SpriteRenderer Rigidbody2D PolygonCollider2D City_Level_7 @70,0",
			Blast("Level_Objects/pipe/explosion", "explosion"),
			"Level_Objects/stem | Rigidbody2D BoxCollider2D @72,0",
		} },
		{ "City_Level_10", new[] {
			"Main Camera | game_script{usefire=1;firecount=1}", HiddenFire.Substring(1),
			"Level_Objects/transformer | Rigidbody2D BoxCollider2D city_levle_10 @50,0",
		} },
		{ "City_Level_11", new[] {
			"Level_Objects/signal | signal @40,0", "Level_Objects/signal/red | SpriteRenderer",
			"Level_Objects/signal/yellow | SpriteRenderer", "Level_Objects/signal/green | SpriteRenderer",
			"Level_Objects/barrier | orange_blink_always @50,0", "!Level_Objects/barrier/orange_light | SpriteRenderer",
			"Level_Objects/stopper | stopper_light @60,0", "!Level_Objects/stopper/orange_light | SpriteRenderer",
			"Level_Objects/glass | SpriteRenderer transparency_script{transparency=0.4} @70,0",
			"Level_Objects/warning | SpriteRenderer transparency_script{transparency=0.6;special=1} @72,0",
			"Level_Objects/mist | move_mist{direction=1} @0,5",
			"Level_Objects/flyover @90,0", "Level_Objects/flyover/body | Rigidbody2D HingeJoint2D",
			"Level_Objects/flyover/sensor | BoxCollider2D{isTrigger=1} police_flyover",
		} },
		{ "City_Level_14", new[] {
			"Main Camera | City_level_14{fireman=Sprites/characters/fireman} game_script{usegobjectsfilldetector=1;firecount=1;gametime=60}",
			Crate, FillBed, HiddenFire,
		} },
		{ "Docks_Level_6", new[] {
			"Tug Boat | Docks_Level_6", "Barge Boat | Docks_Level_6", "Container Ship | Docks_Level_6",
		} },
		{ "Docks_Level_8", new[] {
			"Main Camera | game_script{useintermediateshiparrow=1;shipdirection=0}",
			"Level_Objects/container | SpriteRenderer @30,0", "Level_Objects/container/marker | SpriteRenderer Docks_Level_8",
			"Level_Objects/cargo ship | Rigidbody2D Automatic_Ship @40,0",
			"Level_Objects/barge | SpriteRenderer barge_sinking @50,0",
			"Container Ship Hook/body | Ship_hooked", "Level_Objects/moored ship | Rigidbody2D BoxCollider2D @60,0",
			"Level_Objects/waves | wavecreator{Brick=Level_Objects/waves/brick;offeset=3} @80,-2",
			"Level_Objects/waves/brick | SpriteRenderer Rigidbody2D",
		} },
		{ "Docks_Level_13", new[] {
			"Main Camera | Docks_level_13{fireman=Sprites/characters/fireman} game_script{usegobjectsfilldetector=1;firecount=1;gametime=60}",
			Crate, FillBed, HiddenFire, "Level_Objects/Wagon | SpriteRenderer @35,0",
			Blast("Level_Objects/Wagon/explosion", "Level_13_Explosion"),
		} },
		{ "Desert_Level_6", new[] {
			"Main Camera | Desert_level_6{fireman=Sprites/characters/fireman;crate=Level_Objects/crate} game_script{usegobjectsfilldetector=1;firecount=1;gametime=90}",
			Crate, FillBed, HiddenFire, "Level_Objects/Wagon | SpriteRenderer @35,0",
			Blast("Level_Objects/Wagon/explosion", "Level_13_Explosion"),
			"!Level_Objects/checkpoint | BoxCollider2D{isTrigger=1} checkpoint_script @100,0",
		} },
		{ "Desert_Level_15", new[] {
			"Main Camera | desert_Level_15_script{checkpoint=Level_Objects/checkpoint} game_script{useobjectspositioning=1;objectcount=1;usegametimer=1;gametime=90}",
			Crate, Depot, "Level_Objects/checkpoint | BoxCollider2D{isTrigger=1} checkpoint_script @100,0",
		} },
		{ "Bonus_Level_1", new[] { "Main Camera | game_script{usegametimer=1;gametime=30}" } },
		{ "Nuclear_Level_3", new[] {
			"Main Camera | game_script{useobjectspositioning=1;objectcount=1}", Crate, Depot,
			"Level_Objects/metro | SpriteRenderer metro @200,0",
		} },
		{ "City_Level_13", new[] {
			"Main Camera | game_script{usegametimer=1;gametime=20}",
			"Level_Objects/mine | SpriteRenderer BoxCollider2D mine_script{target=Police Car/body} @20,0",
			Blast("Level_Objects/mine/explosion", "explosion"),
		} },
	};

	static void Level(string scene, string area, int number)
	{
		var lines = new List<string>(LevelTable);
		string first;
		FirstVehicle.TryGetValue(scene, out first);
		string[] order = VehicleNames.OrderBy(v => v == first ? 0 : 1).ToArray();
		for (int i = 0; i < order.Length; i++) lines.AddRange(VehicleLines(VehicleTable[Array.IndexOf(VehicleNames, order[i])], 10 + 12 * i));
		int next = Array.IndexOf(Areas, area) + 1;
		string leveltoload = area == "Bonus" ? "Main_Menu"
			: number < 15 ? area + "_Level_" + (number + 1)
			: next < Areas.Length ? Areas[next] + "_Levels" : "Main_Menu";
		// Level 15 opens level 1 of the next area; the last area's, and the bonus levels, open none.
		string rewarded = area == "Bonus" ? null : number < 15 ? area : next < Areas.Length ? Areas[next] : null;
		string reward = rewarded == null ? "" : rewarded.ToLowerInvariant().Replace("docks", "dock") + "reward=1;";
		lines.Add("Main Camera | game_script{" + reward + "currentlevel=" + number + ";rewardlevel=" + (number < 15 ? number + 1 : 1)
			+ ";leveltoload=" + leveltoload + ";vehicles=" + string.Join(",", order) + "}");
		string[] extras;
		if (LevelExtras.TryGetValue(scene, out extras)) lines.AddRange(extras);
		SceneTable.Build(lines);
		WireLevel();
	}

	static void WireLevel()
	{
		const string controls = "Canvas/Control button/";
		Hold(controls + "Left", () => { G.movevehicle(-1); G.vehiclesound(true); }, () => { G.movevehicle(0); G.vehiclesound(false); });
		Hold(controls + "Right", () => { G.movevehicle(1); G.vehiclesound(true); }, () => { G.movevehicle(0); G.vehiclesound(false); });
		Hold(controls + "joint1Up", () => G.joint1action(1), () => G.joint1action(0));
		Hold(controls + "joint1Down", () => G.joint1action(-1), () => G.joint1action(0));
		Hold(controls + "jointleftUp", () => G.joint2action(1), () => G.joint2action(0));
		Hold(controls + "jointleftDown", () => G.joint2action(-1), () => G.joint2action(0));
		Hold(controls + "jointrightUp", () => G.joint2action(1), () => G.joint2action(0));
		Hold(controls + "jointrightDown", () => G.joint2action(-1), () => G.joint2action(0));
		Hold(controls + "joint2Up", () => G.joint2action(1), () => G.joint2action(0));
		Hold(controls + "joint2Down", () => G.joint2action(-1), () => G.joint2action(0));
		Hold(controls + "joint3Up", () => G.joint3action(1), () => G.joint3action(0));
		Hold(controls + "joint3Down", () => G.joint3action(-1), () => G.joint3action(0));
		Click(controls + "jointhook", () => G.jointhookaction());
		Click(controls + "Switch", () => G.switchvehicle());
		WireOf(controls + "scrollbar").drag += point => On<InputAxisScrollbar>(controls + "scrollbar").HandleInput(point.y / Screen.height);
		Click("Canvas/Pause Menu/resume", () => G.destroypausemenu());
		Click("Canvas/Pause Menu/restart", () => { G.destroypausemenu(); G.restartlevel(); });
		Click("Canvas/Pause Menu/mainmenu", () => { G.destroypausemenu(); G.loadlevel("Main_Menu"); });
		Click("Canvas/Pause Menu/sound", () => G.togglesound());
		Click("Canvas/Pause Menu/music", () => G.togglemusic());
		Click("Canvas/Gameover Menu/restart", () => { G.destroygameovermenu(); G.incrementgameovercount(); G.restartlevel(); });
		Click("Canvas/Gameover Menu/mainmenu", () => { G.destroygameovermenu(); G.loadlevel("Main_Menu"); });
		Click("Canvas/Gameover Menu/video", () => G.playvideo());
		Click("Canvas/Mission Successful Menu/restart", () => { G.destroymissionsuccessfulmenu(); G.restartlevel(); });
		Click("Canvas/Mission Successful Menu/mainmenu", () => { G.destroymissionsuccessfulmenu(); G.loadlevel("Main_Menu"); });
		Click("Canvas/Mission Successful Menu/next_level", () => { G.destroymissionsuccessfulmenu(); G.loadlevelnextbutton(); });
		Click("Canvas/Mission Successful Menu/like", () => G.openfacebooklike());
		Click("Canvas/Mission Box", () => On<Typewriter>("Canvas/Mission Box/mission box/mission text").missionboxtap());
	}
}

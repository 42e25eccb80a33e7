/*
 * Tests of the behaviour every level shares: the start briefing, driving and joint controls, hook,
 * water and cement, vehicle switching and camera, pause, checkpoints, placed objects, level
 * progress, timers, game over, ads and sharing. Each test builds a Session, optionally sets
 * PlayerPrefs first, starts a scene with Play or Load, drives it through Run with text commands
 * and waits, and asserts on objects found by slash paths, on components, on game.Game fields, on
 * PlayerPrefs and on the printed output. Some tests also set static state such as
 * Advertisement.testResult or pick a RuntimePlatform when building the Session.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Opens a quoted path under the control panel; every use appends a control name and the
	/// closing quote, and the quotes keep the space in "Control button" inside one argument.
	/// </summary>
	const string Controls = "\"Canvas/Control button/";

	[Fact]
	public void LevelStartTypesTheMissionHidesControlsAndCountsTheGame()
	{
		// Reaching the level from the main menu shows the banner ad within 0.2 s and sets
		// gamecount to 1 at level start.
		var game = new Session().Load("Main_Menu");
		Assert.Contains("ad: banner shown", game.Load("City_Level_3").Run("wait 0.2"));
		Text text = game.Get<Text>("Canvas/Mission Box/mission box/mission text");
		string full = game.Get<Typewriter>("Canvas/Mission Box/mission box/mission text").DisplayText;
		// The typewriter is partway through its message: the visible text is non-empty, shorter
		// than the full message and a prefix of it.
		Assert.True(text.text.Length > 0 && text.text.Length < full.Length && full.StartsWith(text.text));
		Assert.False(game.Find("Canvas/Control button").activeSelf);
		Assert.False(game.Find("Canvas/Pause Menu").activeSelf);
		Assert.Null(GameObject.Find("LoadedMusic"));
		Assert.Equal(1, PlayerPrefs.GetInt("gamecount"));
		// The first click completes the typed text; the second hides the mission box and brings up
		// the controls.
		game.Run("click \"Canvas/Mission Box\"");
		Assert.Equal(full, text.text);
		game.Run("click \"Canvas/Mission Box\"", "wait 0.1");
		Assert.True(game.Find("Canvas/Control button").activeSelf);
		Assert.False(game.Find("Canvas/Mission Box").activeSelf);
	}

	[Theory]
	[InlineData("Desert_Level_13", 0)]
	[InlineData("City_Level_3", 1)]
	public void NoBannerOnItsLevelsNorWhenAdFree(string scene, int adfree)
	{
		var game = new Session();
		// Either case suppresses the banner: Desert_Level_13 shows none even with ads on, and
		// City_Level_3 shows none when ad-free is 1. The Switch click proves the commands ran.
		PlayerPrefs.SetInt("Adfree", adfree);
		game.Load(scene);
		string played = game.Run("wait 0.2", "click \"Canvas/Mission Box\"", "click \"Canvas/Mission Box\"", "wait 0.1", "click " + Controls + "Switch\"");
		Assert.Contains("clicked Canvas/Control button/Switch", played);
		Assert.DoesNotContain("ad: banner", played);
	}

	[Fact]
	public void DrivingTurnsTheWheelsAndRaisesTheEnginePitch()
	{
		var game = new Session().Play("City_Level_3");
		// Holding Right for 0.5 s drives both police car wheels at motor speed 900 and lifts the
		// engine pitch above 0.5; releasing drops both motors to 0.
		game.Run("press " + Controls + "Right\"", "wait 0.5");
		WheelJoint2D[] wheels = game.Find("Police Car").GetComponentsInChildren<WheelJoint2D>();
		Assert.Equal(2, wheels.Length);
		Assert.All(wheels, w => Assert.Equal(900f, w.motor.motorSpeed));
		Assert.True(game.Get<AudioSource>("Police Car").pitch > 0.5f);
		game.Run("release " + Controls + "Right\"");
		Assert.All(wheels, w => Assert.Equal(0f, w.motor.motorSpeed));
		// The same Left control is used on the helicopter, whose body is expected to have an x
		// velocity of 7.
		game.SwitchTo("Police Helicopter").Run("press " + Controls + "Left\"", "wait 0.1");
		Assert.Equal(7f, game.Get<Rigidbody2D>("Police Helicopter/body").velocity.x);
	}

	[Fact]
	public void JointsMoveTheCraneAndWindItsRope()
	{
		var game = new Session().Play("City_Level_3").SwitchTo("Excavator");
		// The joystick head rests at (1132.8, 144); dragging it to (1132.8, 216) is 72 straight
		// up, which runs the excavator body's hinge at 20 and raises the sound1 pitch.
		game.Run("drag " + Controls + "head\" 1132.8 216", "wait 0.5");
		Assert.Equal(20f, game.Get<HingeJoint2D>("Excavator/body").motor.motorSpeed);
		Assert.True(game.Get<AudioSource>("Excavator/sound1").pitch > 0.5f);
		game.SwitchTo("Telescopic Crane");
		DistanceJoint2D rope = game.Get<DistanceJoint2D>("Telescopic Crane/body2");
		// Winding up for 0.5 s shortens the crane's rope below 3; unwinding for 1 s lengthens it
		// past 3. The rope's line ends at the crane body's world position.
		game.Run("press " + Controls + "joint3Up\"", "wait 0.5");
		Assert.True(rope.distance < 3f);
		Assert.Equal(game.Find("Telescopic Crane/body").transform.position, game.Get<LineRenderer>("Telescopic Crane/body2").GetPosition(1));
		game.Run("release " + Controls + "joint3Up\"", "press " + Controls + "joint3Down\"", "wait 1");
		Assert.True(rope.distance > 3f);
	}

	[Fact]
	public void HookHoldsAndReleasesTheCrateItTouches()
	{
		var game = new Session().Play("City_Level_4");
		// The hook icon's color tracks the hook state: white when idle, green while touching a
		// crate, black while holding it.
		Image hook = game.Get<Image>("Canvas/Control button/jointhook/hook");
		game.Run("click " + Controls + "jointhook\"", "wait 0.1");
		Assert.Null(game.Get<HingeJoint2D>("Telescopic Crane/body"));
		Assert.Equal(new Color(1, 1, 1), hook.color);
		// Clicking the hook with nothing touching makes no joint; after touching the crate, the
		// click joins it to the crane body and joint count rises to 1.
		game.Run("trigger \"Telescopic Crane/body\" Level_Objects/crate", "wait 0.1");
		Assert.Equal(new Color(0, 1, 0), hook.color);
		game.Run("click " + Controls + "jointhook\"", "wait 0.1");
		Assert.Equal(game.Get<Rigidbody2D>("Level_Objects/crate"), game.Get<HingeJoint2D>("Telescopic Crane/body").connectedBody);
		Assert.Equal(1, game.Game.jointcount);
		Assert.Equal(new Color(0, 0, 0), hook.color);
		// A second click plus leaving the crate removes the joint, returns the count to 0 and
		// turns the icon white.
		game.Run("click " + Controls + "jointhook\"", "exit \"Telescopic Crane/body\" Level_Objects/crate", "wait 0.1");
		Assert.Null(game.Get<HingeJoint2D>("Telescopic Crane/body"));
		Assert.Equal(0, game.Game.jointcount);
		Assert.Equal(new Color(1, 1, 1), hook.color);
	}

	[Fact]
	public void WaterPutsTheFireOut()
	{
		var game = new Session().Play("City_Level_9");
		game.Run("click " + Controls + "jointhook\"", "wait 0.5");
		Assert.Equal(new Color(0, 0, 0), game.Get<Image>("Canvas/Control button/jointhook/drop").color);
		// After 0.5 s of spraying, between 4 and 6 drops hang under the water object.
		Assert.InRange(game.Find("Firetruck/body/water").GetComponentsInChildren<Rigidbody2D>().Length, 4, 6);
		// The fire survives the first two hits and is out after the third, with firecount 0 and
		// the doused flag set.
		for (int i = 0; i < 3; i++)
		{
			Assert.False(game.Game.firedoused);
			game.Run("trigger Level_Objects/Fire \"Firetruck/body/water/water_drop(Clone)\"", "wait 0.3");
		}
		Assert.False(game.Find("Level_Objects/Fire").activeSelf);
		Assert.Equal(0, game.Game.firecount);
		Assert.True(game.Game.firedoused);
	}

	[Fact]
	public void CementTruckPoursOnTheHookButton()
	{
		var game = new Session().Play("City_Level_3").SwitchTo("Cement Truck");
		// Selecting the cement truck shows the cone icon; each hook click toggles the pour between
		// 1000 and 0 and the icon between black and white.
		Assert.True(game.Find("Canvas/Control button/jointhook/cone").activeSelf);
		game.Run("click " + Controls + "jointhook\"", "wait 0.1");
		Assert.Equal(1000f, game.Get<ParticleSystem>("Cement Truck/cement").emissionRate);
		Assert.Equal(new Color(0, 0, 0), game.Get<Image>("Canvas/Control button/jointhook/cone").color);
		game.Run("click " + Controls + "jointhook\"", "wait 0.1");
		Assert.Equal(0f, game.Get<ParticleSystem>("Cement Truck/cement").emissionRate);
		Assert.Equal(new Color(1, 1, 1), game.Get<Image>("Canvas/Control button/jointhook/cone").color);
	}

	[Fact]
	public void SwitchSelectsTheNextVehicleAndMovesTheCameraToIt()
	{
		var game = new Session().Play("City_Level_3");
		Transform camera = game.Find("Main Camera").transform;
		// The head is dragged 67.2 right before switching; 0.04 s later the camera is partway
		// (10.2, to 3 decimals) on its way to the ambulance, and the horizontal axis is already
		// back to 0.
		game.Run("drag " + Controls + "head\" 1200 144", "click " + Controls + "Switch\"", "wait 0.04");
		Assert.Equal("Ambulance", game.Game.vehicles[game.Game.vehicleindex].name);
		Assert.Equal(10.2f, camera.position.x, 3);
		Assert.Equal(0f, CrossPlatformInputManager.GetAxisRaw("Horizontal"));
		// At 22 the camera has reached the ambulance, whose controls show Right but not the
		// joystick head.
		game.Run("wait 1.5");
		Assert.Equal(22f, camera.position.x);
		Assert.False(game.Find("Canvas/Control button/head").activeSelf);
		Assert.True(game.Find("Canvas/Control button/Right").activeSelf);
		// Switching from the wrecking ball hides the banner and the Right button.
		Assert.Contains("ad: banner hidden", game.SwitchTo("Wrekking Ball").Run("click " + Controls + "Switch\"", "wait 0.1"));
		Assert.False(game.Find("Canvas/Control button/Right").activeSelf);
		// Switching away from the Tug Boat brings vehicleindex back to 0.
		game.SwitchTo("Tug Boat").Run("click " + Controls + "Switch\"");
		Assert.Equal(0, game.Game.vehicleindex);
	}

	[Fact]
	public void CameraFollowsTheBodyWithinTheBordersAndZoomsIn()
	{
		var game = new Session().Play("City_Level_3");
		Transform camera = game.Find("Main Camera").transform;
		// The camera follows the body to x 57, stops at xmax when the body goes far past it, and
		// zooms to an orthographic size of at most 6.3.
		game.Run("move \"Police Car/body\" 57 0", "wait 0.1");
		Assert.Equal(57f, camera.position.x);
		game.Run("move \"Police Car/body\" 900 0", "wait 1");
		Assert.Equal(game.Game.xmax, camera.position.x);
		Assert.True(game.Get<Camera>("Main Camera").orthographicSize <= 6.3f);
	}

	[Fact]
	public void PauseStopsTimeAndItsButtonsResumeRestartOrLeave()
	{
		var game = new Session().Play("City_Level_3");
		// Escape opens the pause menu, hides the controls and sets timeScale to 0; resume restores
		// 1 and the controls.
		game.Run("key escape");
		Assert.True(game.Find("Canvas/Pause Menu").activeSelf);
		Assert.False(game.Find("Canvas/Control button").activeSelf);
		Assert.Equal(0f, Time.timeScale);
		// The music button mutes Music and the sound button shows its cancel mark.
		game.Run("click \"Canvas/Pause Menu/music\"", "click \"Canvas/Pause Menu/sound\"", "wait 0.1");
		Assert.True(game.Get<AudioSource>("Music").mute);
		Assert.True(game.Find("Canvas/Pause Menu/sound/cancel").activeSelf);
		game.Run("click \"Canvas/Pause Menu/resume\"", "wait 0.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(game.Find("Canvas/Control button").activeSelf);
		// The pause command opens the pause menu just as escape does.
		game.Run("pause");
		Assert.True(game.Find("Canvas/Pause Menu").activeSelf);
		// Restart reloads the same scene within 0.3 s; from a second pause, mainmenu loads
		// Main_Menu.
		Assert.Contains("scene City_Level_3 loaded", game.Run("click \"Canvas/Pause Menu/restart\"", "wait 0.3"));
		game.Run("wait 0.1", "key escape", "click \"Canvas/Pause Menu/mainmenu\"", "wait 0.1");
		Assert.Equal("Main_Menu", Application.loadedLevelName);
	}

	[Fact]
	public void BackButtonOnIPhonePausesTheGame()
	{
		// The back button shows only on the iPhone platform picked here, and clicking it pauses
		// the game.
		var game = new Session(RuntimePlatform.IPhonePlayer).Play("City_Level_3");
		Assert.True(game.Find("Canvas/Control button/backbutton").activeSelf);
		game.Run("click \"Canvas/Control button/backbutton\"");
		Assert.True(game.Game.pausestate);
		Assert.True(game.Find("Canvas/Pause Menu").activeSelf);
	}

	[Fact]
	public void CheckpointsLeadOneToTheNextThenToSuccess()
	{
		var game = new Session().Play("City_Level_12");
		// Checkpoint0 ignores the ambulance; the police car clears it, shows checkpoint1 and a new
		// briefing with the policeman character.
		game.Run("trigger Level_Objects/checkpoint0 \"Ambulance/body\"");
		Assert.True(game.Find("Level_Objects/checkpoint0").activeSelf);
		game.Run("trigger Level_Objects/checkpoint0 \"Police Car/body\"", "wait 0.3");
		Assert.False(game.Find("Level_Objects/checkpoint0").activeSelf);
		Assert.True(game.Find("Level_Objects/checkpoint1").activeSelf);
		Assert.StartsWith("Now", game.Get<Text>("Canvas/Mission Box/mission box/mission text").text);
		Assert.Equal("Sprites/characters/policeman", game.Get<Image>("Canvas/Mission Box/mission box/character").sprite.name);
		// After the briefing closes, reaching the last checkpoint wins and stores status 13 for
		// level 12, one above the level just won.
		game.Run("click \"Canvas/Mission Box\"", "click \"Canvas/Mission Box\"", "wait 0.1", "trigger Level_Objects/checkpoint1 \"Police Car/body\"");
		Assert.True(game.Find("Canvas/Mission Successful Menu").activeSelf);
		Assert.Equal(13, PlayerPrefs.GetInt("citylevelstatus"));
	}

	[Fact]
	public void PlacedObjectsWinOnlyWithNothingHeldAndKeepAHigherStatus()
	{
		var game = new Session().Play("City_Level_4");
		// The crate is hooked before it goes into the depot, so placed objects alone do not win
		// while it is held.
		game.Run("trigger \"Telescopic Crane/body\" Level_Objects/crate", "click " + Controls + "jointhook\"");
		game.Run("stay Level_Objects/depot Level_Objects/crate", "wait 2.5");
		Assert.True(game.Game.objectsplaced);
		Assert.False(game.Find("Canvas/Mission Successful Menu").activeSelf);
		// Releasing the hook starts the wait: no success 1.9 s after release, success 0.3 s later,
		// and status 5 for level 4.
		game.Run("click " + Controls + "jointhook\"", "wait 1.9");
		Assert.False(game.Find("Canvas/Mission Successful Menu").activeSelf);
		game.Run("wait 0.3");
		Assert.True(game.Find("Canvas/Mission Successful Menu").activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("citylevelstatus"));
		// exit clears the first entry of objectstate when the crate leaves the depot.
		game.Run("exit Level_Objects/depot Level_Objects/crate");
		Assert.False(game.Game.objectstate[0]);

		game = new Session();
		// A stored status of 9 is higher than 5, so winning level 4 keeps 9.
		PlayerPrefs.SetInt("citylevelstatus", 9);
		game.Play("City_Level_4").Run("stay Level_Objects/depot Level_Objects/crate", "wait 2.5");
		Assert.True(game.Find("Canvas/Mission Successful Menu").activeSelf);
		Assert.Equal(9, PlayerPrefs.GetInt("citylevelstatus"));
	}

	[Fact]
	public void WinningLevelFifteenOpensTheNextAreaAndTheLastOpensNone()
	{
		var game = new Session();
		// Winning City_Level_15 keeps the city status at 15 and opens the first nuclear level. The
		// next-level button then goes to the Nuclear_Levels menu, where button 1 is enabled.
		PlayerPrefs.SetInt("citylevelstatus", 15);
		game.Play("City_Level_15").Run("trigger Level_Objects/checkpoint \"Police Car/body\"");
		Assert.Equal(15, PlayerPrefs.GetInt("citylevelstatus"));
		Assert.Equal(1, PlayerPrefs.GetInt("nuclearlevelstatus"));
		game.Run("click \"Canvas/Mission Successful Menu/next_level\"", "wait 2.5");
		Assert.Equal("Nuclear_Levels", Application.loadedLevelName);
		Assert.True(game.Get<growingbutton>("Canvas/Buttons/1").enabled);

		game = new Session();
		// Winning the last desert level keeps status 15, and loading Desert_Levels afterwards
		// prints no exception.
		PlayerPrefs.SetInt("desertlevelstatus", 15);
		game.Play("Desert_Level_15").Run("stay Level_Objects/depot Level_Objects/crate", "wait 0.3", "trigger Level_Objects/checkpoint \"Police Car/body\"");
		Assert.True(game.Find("Canvas/Mission Successful Menu").activeSelf);
		Assert.Equal(15, PlayerPrefs.GetInt("desertlevelstatus"));
		Assert.DoesNotContain("exception", game.Load("Desert_Levels").Run("wait 0.1"));
	}

	[Theory]
	[InlineData(0, "Well done! Now drive the load to the depot.")]
	[InlineData(1, "Muito bem! Agora leve a carga ao depósito.")]
	public void FilledObjectsShowTheNoticeInTheLanguageAndTheArrow(int language, string notice)
	{
		var game = new Session();
		PlayerPrefs.SetInt("language", language);
		// After the crate fills the truck bed, one click completes the notice in the chosen
		// language. The character image is hidden and the arrow is shown, mirrored by a negative x
		// scale.
		game.Play("City_Level_8").Run("stay \"Level_Objects/truck bed\" Level_Objects/crate", "wait 0.3", "click \"Canvas/Mission Box\"");
		Assert.Equal(notice, game.Get<Text>("Canvas/Mission Box/mission box/mission text").text);
		Assert.False(game.Get<Image>("Canvas/Mission Box/mission box/character").enabled);
		Assert.True(game.Get<Image>("Canvas/arrow").enabled);
		Assert.True(game.Find("Canvas/arrow").transform.localScale.x < 0);
	}

	[Fact]
	public void ExplosionEndsTheGameAndItsRestartCountsAGameOver()
	{
		var game = new Session().Play("City_Level_13");
		// The game-over menu is not up 0.5 s after the mine blast but is by 1.1 s; the video offer
		// is hidden, and the mine is destroyed.
		game.Run("collide Level_Objects/mine \"Police Car/body\"", "wait 0.5");
		Assert.False(game.Find("Canvas/Gameover Menu").activeSelf);
		game.Run("wait 0.6");
		Assert.True(game.Find("Canvas/Gameover Menu").activeSelf);
		Assert.False(game.Find("Canvas/Gameover Menu/video").activeSelf);
		Assert.Null(game.Find("Level_Objects/mine"));
		// The app paused while the restart's click plays shows no pause menu over the game over.
		game.Run("click \"Canvas/Gameover Menu/restart\"", "pause", "wait 0.3");
		// Restarting from the game-over menu raises gameovercount to 1 and reloads the level.
		Assert.Equal(1, PlayerPrefs.GetInt("gameovercount"));
		Assert.Contains("scene City_Level_13 loaded", game.Output.ToString());
	}

	[Theory]
	[InlineData("City_Level_13", "19.5", true)]
	[InlineData("Bonus_Level_1", "29.5", false)]
	public void TimerRunningOutEndsTheGameWithAVideoOfferAfterAGameOver(string scene, string almostOut, bool offered)
	{
		var game = new Session();
		PlayerPrefs.SetInt("gameovercount", 1);
		game.Load(scene);
		// The timer starts only once the briefing is closed: City_Level_13 runs out between 19.5
		// and 20.2 s, Bonus_Level_1 between 29.5 and 30.2 s. After an earlier game over, the video
		// is offered only on the city level.
		game.Run("wait 2", "click \"Canvas/Mission Box\"", "click \"Canvas/Mission Box\"", "wait " + almostOut);
		Assert.False(game.Find("Canvas/Gameover Menu").activeSelf);
		game.Run("wait 0.7");
		Assert.True(game.Find("Canvas/Gameover Menu").activeSelf);
		Assert.Equal(offered, game.Find("Canvas/Gameover Menu/video").activeSelf);
	}

	[Theory]
	[InlineData(ShowResult.Finished)]
	[InlineData(ShowResult.Skipped)]
	[InlineData(ShowResult.Failed)]
	public void RewardedVideoSkipsToTheNextLevelOnlyWhenWatched(ShowResult result)
	{
		var game = new Session();
		PlayerPrefs.SetInt("gameovercount", 1);
		game.Play("City_Level_13").Run("collide Level_Objects/mine \"Police Car/body\"", "wait 1.2");
		// testResult is static, so the finally block puts it back to Finished for any test that
		// runs after this one.
		Advertisement.testResult = result;
		try { Assert.Contains("ad: rewardedVideo", game.Run("click \"Canvas/Gameover Menu/video\"", "wait 2.5")); }
		finally { Advertisement.testResult = ShowResult.Finished; }
		// Every result clears gameovercount; only a finished video sets status 14 and loads
		// City_Level_14, while the others leave status 0 and reload level 13.
		Assert.Equal(0, PlayerPrefs.GetInt("gameovercount"));
		bool watched = result == ShowResult.Finished;
		Assert.Equal(watched ? 14 : 0, PlayerPrefs.GetInt("citylevelstatus"));
		Assert.Equal(watched ? "City_Level_14" : "City_Level_13", Application.loadedLevelName);
	}

	[Fact]
	public void TimerCountsDownWhileNoMissionBoxShowsAndTurnsYellowThenRed()
	{
		var game = new Session().Load("City_Level_13");
		Text time = game.Get<Text>("Canvas/Control button/Switch/Timer/time");
		game.Run("wait 1");
		// The level's 20 s has not started counting during the first second, while the briefing
		// shows.
		Assert.Equal(20f, game.Game.gametime);
		// 1.05 s after the briefing closes the clock reads 00:18 in green; it is yellow 9 s later
		// and red 7 s after that, with the timer sound playing.
		game.Run("click \"Canvas/Mission Box\"", "click \"Canvas/Mission Box\"", "wait 1.05");
		Assert.StartsWith("00:18:", time.text);
		Assert.Equal(Color.green, time.color);
		game.Run("wait 9");
		Assert.Equal(Color.yellow, time.color);
		game.Run("wait 7");
		Assert.Equal(Color.red, time.color);
		Assert.True(game.Get<AudioSource>("Canvas/Control button/Switch/Timer").isPlaying);
	}

	[Fact]
	public void NextLevelLoadsThroughTheLoadingScreen()
	{
		var game = new Session().Play("City_Level_9");
		// Calls the menu builder directly to reach the success menu without playing the level.
		game.Game.createpmissionsuccessfulmenu();
		// Next level shows a loading clone by 0.5 s, and City_Level_10 is loaded 2 s later.
		game.Run("click \"Canvas/Mission Successful Menu/next_level\"", "wait 0.5");
		Assert.NotNull(game.Find("Canvas/loading(Clone)"));
		game.Run("wait 2");
		Assert.Equal("City_Level_10", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("City_Level_9", "open URL")]
	[InlineData("City_Level_4", "android: ")]
	public void LikeOpensThePageOnOddLevelsAndSharesOnEvenOnes(string scene, string expected)
	{
		// On Android, like on odd level 9 opens a URL; on even level 4 it shares and swaps in the
		// share sprite. The ?. yields null when the button has no sprite.
		var game = new Session(RuntimePlatform.Android).Play(scene);
		game.Game.createpmissionsuccessfulmenu();
		string answer = game.Run("click \"Canvas/Mission Successful Menu/like\"");
		Assert.Contains(expected, answer);
		Assert.Equal(expected == "android: " ? "Sprites/GUI/sharesprite" : null,
			game.Get<Image>("Canvas/Mission Successful Menu/like").sprite?.name);
	}

	[Theory]
	[InlineData(3, 0, true)]
	[InlineData(1, 0, false)]
	[InlineData(3, 1, false)]
	public void LeavingShowsTheInterstitialEveryThirdGameUnlessAdFree(int played, int adfree, bool shown)
	{
		var game = new Session();
		// With gamecount 3 and ads on, leaving shows the interstitial; gamecount 1 or ad-free 1
		// shows none, and the banner is destroyed only when not ad-free.
		PlayerPrefs.SetInt("gamecount", played);
		PlayerPrefs.SetInt("Adfree", adfree);
		game.Play("City_Level_3").Run("key escape");
		string leaving = game.Run("click \"Canvas/Pause Menu/mainmenu\"", "wait 0.1");
		Assert.Equal(shown, leaving.Contains("ad: interstitial shown"));
		Assert.Equal(adfree == 0, leaving.Contains("ad: banner destroyed"));
	}

	[Fact]
	public void JoystickSectorsDriveTheJointsAndReleaseStopsThem()
	{
		var game = new Session().Play("City_Level_3").SwitchTo("Excavator");
		// From the head's rest at (1132.8, 144), a drag to (1200, 211.2) is 67.2 right and 67.2 up
		// and drives both the body at 20 and the back boom at 25. A drag to (1060, 144) is 72.8
		// left and stops the body but runs the boom at -25.
		game.Run("drag " + Controls + "head\" 1200 211.2", "wait 0.1");
		Assert.Equal(20f, game.Get<HingeJoint2D>("Excavator/body").motor.motorSpeed);
		Assert.Equal(25f, game.Get<HingeJoint2D>("Excavator/back_boom").motor.motorSpeed);
		game.Run("drag " + Controls + "head\" 1060 144", "wait 0.1");
		Assert.Equal(0f, game.Get<HingeJoint2D>("Excavator/body").motor.motorSpeed);
		Assert.Equal(-25f, game.Get<HingeJoint2D>("Excavator/back_boom").motor.motorSpeed);
		// Releasing the head snaps it back to its rest position and stops the boom.
		game.Run("release " + Controls + "head\"", "wait 0.1");
		Assert.Equal(new Vector3(1132.8f, 144, 0), game.Find("Canvas/Control button/head").transform.position);
		Assert.Equal(0f, game.Get<HingeJoint2D>("Excavator/back_boom").motor.motorSpeed);
		// Dragging the scrollbar to y 540 is expected to give a vertical axis of 0.5.
		game.Run("drag " + Controls + "scrollbar\" 0 540");
		Assert.Equal(0.5f, CrossPlatformInputManager.GetAxisRaw("Vertical"));
	}
}

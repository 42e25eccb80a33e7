/*
 * Tests that play level-specific scripted events through a Session, which loads a scene and takes
 * text commands (trigger, stay, exit, collide, click, press, move, wait) whose printed output Run
 * returns. Each test builds a fresh Session, sets any PlayerPrefs it needs, starts a scene, feeds
 * commands, and asserts on objects found by slash paths, on their components, on fields of
 * game.Game and on stored preferences. Timing is driven only by the wait commands, so the sums of
 * the waits in a test form its timeline. Douse is the one shared step and assumes a selected
 * firetruck.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelScriptTests
{
	/// <summary>
	/// Path of the mission text object; tests read its Text for what is typed so far and its
	/// Typewriter for the whole message. Because this constant is named Text, it hides the UI Text
	/// type inside the class, which is why the fire test writes UnityEngine.UI.Text in full.
	/// </summary>
	const string Text = "Canvas/Mission Box/mission box/mission text";

	/// <summary>
	/// The first click on the mission box completes the typed text and the second closes it, as the
	/// level-start test shows. The hook button then starts the water. Three water-drop hits put a
	/// fire out, which matches WaterPutsTheFireOut. The final 0.3 s lets the fire's aftermath run
	/// before the caller asserts.
	/// </summary>
	static void Douse(Session game)
	{
		game.Run("click \"Canvas/Mission Box\"", "click \"Canvas/Mission Box\"", "click \"Canvas/Control button/jointhook\"", "wait 0.5");
		for (int i = 0; i < 3; i++) game.Run("trigger Level_Objects/Fire \"Firetruck/body/water/water_drop(Clone)\"", "wait 0.1");
		game.Run("wait 0.3");
	}

	[Fact]
	public void EarthquakeShakesBlacksOutAndBriefsThePlayer()
	{
		var game = new Session();
		// The language is set after the session is built and before Play, so the level reads it
		// when the scene starts.
		PlayerPrefs.SetInt("language", 2);
		game.Play("City_Level_1");
		Transform camera = game.Find("Main Camera").transform;
		// The ambulance body touching the earthquake trigger must not start the shake; only the
		// police car's body does, two lines below.
		game.Run("trigger Level_Objects/earthquake \"Ambulance/body\"");
		Assert.False(game.Get<shake_screen>("Main Camera").shake);
		// Right is held during the quake, yet the wheel motor stays at 0, so driving is held back
		// while the ground shakes.
		game.Run("trigger Level_Objects/earthquake \"Police Car/body\"", "press \"Canvas/Control button/Right\"", "wait 0.1");
		Assert.True(game.Find("Main Camera/earthquake_audio").activeSelf);
		Assert.NotEqual(0f, camera.position.y);
		Assert.Equal(0f, game.Get<WheelJoint2D>("Police Car/wheel1").motor.motorSpeed);
		// Timeline after the quake starts: at 5.1 s the black screen is up, at 6.1 s the minutes
		// caption shows and the camera is back at y 0, at 9.1 s the caption is gone, and at 10.6 s
		// the black screen is gone and the fireman's briefing is being typed.
		game.Run("wait 5");
		Assert.True(game.Find("Canvas/black").activeSelf);
		game.Run("wait 1");
		Assert.True(game.Find("Canvas/minutes").activeSelf);
		Assert.Equal(0f, camera.position.y);
		game.Run("wait 3");
		Assert.False(game.Find("Canvas/minutes").activeSelf);
		game.Run("wait 1.5");
		Assert.False(game.Find("Canvas/black").activeSelf);
		// DisplayText is the whole message, so StartsWith holds even while the visible text is
		// only partly typed.
		Assert.StartsWith("Nuestra ciudad", game.Get<Typewriter>(Text).DisplayText);
		Assert.Equal("Sprites/characters/fireman", game.Get<Image>("Canvas/Mission Box/mission box/character").sprite.name);
	}

	[Theory]
	[InlineData("City_Level_14", 0, "The Gas Tank")]
	[InlineData("Docks_Level_13", 1, "Houve uma")]
	public void FilledObjectsStartATimedFireMission(string scene, int language, string mission)
	{
		var game = new Session();
		PlayerPrefs.SetInt("language", language);
		// stay reports the crate resting inside the bed, which fills the level's objects and
		// starts the timed fire mission.
		game.Play(scene).Run("stay Level_Objects/bed Level_Objects/crate", "wait 0.3");
		Assert.True(game.Find("Level_Objects/Fire").activeSelf);
		Assert.True(game.Find("Canvas/Control button/Switch/Timer").activeSelf);
		Assert.True(game.Game.usegametimer);
		// Only the first three characters are compared against the visible Text, because 0.3 s of
		// typing may show just the start of the message.
		Assert.StartsWith(mission.Substring(0, 3), game.Get<UnityEngine.UI.Text>(Text).text);
		Assert.StartsWith(mission, game.Get<Typewriter>(Text).DisplayText);
		if (scene == "Docks_Level_13")
		{
			// Transform.Find skips destroyed children, so the null after 1.1 s means the explosion
			// object was destroyed, and no game over follows it.
			Assert.True(game.Find("Level_Objects/Wagon/explosion").activeSelf);
			game.Run("wait 1.1");
			Assert.Null(game.Find("Level_Objects/Wagon/explosion"));
			Assert.False(game.Find("Canvas/Gameover Menu").activeSelf);
		}
		Douse(game);
		Assert.True(game.Find("Canvas/Mission Successful Menu").activeSelf);
	}

	[Fact]
	public void DesertSixGoesFromFireToAmbulanceToSuccess()
	{
		var game = new Session().Play("Desert_Level_6");
		game.Run("stay Level_Objects/bed Level_Objects/crate", "wait 0.3");
		// A null here means the crate was destroyed once the bed was filled.
		Assert.Null(game.Find("Level_Objects/crate"));
		Assert.True(game.Find("Level_Objects/Fire").activeSelf);
		Assert.True(game.Find("Level_Objects/Wagon/explosion").activeSelf);
		Assert.StartsWith("One of the Explosive", game.Get<Typewriter>(Text).DisplayText);
		Douse(game);
		// Putting this fire out does not finish the level; the mission turns to driving the
		// ambulance to a checkpoint.
		Assert.True(game.Find("Level_Objects/checkpoint").activeSelf);
		Assert.StartsWith("Move Ambulance", game.Get<Typewriter>(Text).DisplayText);
		Assert.False(game.Find("Canvas/Mission Successful Menu").activeSelf);
		// The new briefing has to be closed before switching to the ambulance, whose arrival at
		// the checkpoint brings the success menu.
		game.Run("click \"Canvas/Mission Box\"", "click \"Canvas/Mission Box\"", "wait 0.1");
		game.SwitchTo("Ambulance").Run("trigger Level_Objects/checkpoint \"Ambulance/body\"");
		Assert.True(game.Find("Canvas/Mission Successful Menu").activeSelf);
	}

	[Fact]
	public void SwitchUnlocksOnceTheCheckpointIsGoneOrTheObjectsAreFilled()
	{
		var game = new Session().Play("City_Level_2");
		// Run returns the printed output; clicking the locked Switch reports that it is not
		// interactable instead of switching.
		Assert.Contains("not interactable", game.Run("click \"Canvas/Control button/Switch\""));
		game.Run("trigger Level_Objects/checkpoint \"Police Car/body\"", "wait 0.1");
		Assert.True(game.Get<Button>("Canvas/Control button/Switch").interactable);
		Assert.True(game.Get<Image>("Canvas/Control button/Switch").enabled);
		Assert.True(game.Find("Level_Objects/station").activeSelf);

		// City_Level_7 keeps the Switch locked after 0.5 s and unlocks it once the crate fills the
		// bed.
		game = new Session().Play("City_Level_7");
		game.Run("wait 0.5");
		Assert.False(game.Get<Button>("Canvas/Control button/Switch").interactable);
		game.Run("stay Level_Objects/bed Level_Objects/crate", "wait 0.5");
		Assert.True(game.Get<Button>("Canvas/Control button/Switch").interactable);
	}

	[Fact]
	public void CityFiveUsesTheArrangeDetectorAndShowsTheCheckWhenFilled()
	{
		var game = new Session().Play("City_Level_5");
		// City_Level_5 sets the arrange-detector flag, and the check mark stays hidden until the
		// crate is in the bed.
		Assert.True(game.Game.usenocheckpointarrangedetector);
		Assert.False(game.Find("Level_Objects/check").activeSelf);
		game.Run("stay Level_Objects/bed Level_Objects/crate", "wait 0.3");
		Assert.True(game.Find("Level_Objects/check").activeSelf);
		// Delivering the crate to the depot and waiting 2.5 s finishes the level.
		game.Run("stay Level_Objects/depot Level_Objects/crate", "wait 2.5");
		Assert.True(game.Find("Canvas/Mission Successful Menu").activeSelf);
	}

	[Theory]
	[InlineData("City_Level_6", true)]
	[InlineData("City_Level_10", false)]
	public void TransformerFallsAsALogOnceTheFireIsOut(string scene, bool heldUp)
	{
		var game = new Session().Play(scene);
		// The same Rigidbody2D object is kept and renamed from transformer to log when the fire
		// goes out. Only City_Level_6 holds it kinematic until then; City_Level_10 does not check
		// kinematic.
		Rigidbody2D body = game.Get<Rigidbody2D>("Level_Objects/transformer");
		Assert.Equal("transformer", body.name);
		if (heldUp) Assert.True(body.isKinematic);
		Douse(game);
		Assert.Equal("log", body.name);
		if (heldUp) Assert.False(body.isKinematic);
	}

	[Fact]
	public void DesertFifteenShowsItsCheckpointOnlyWhileTheObjectsArePlaced()
	{
		var game = new Session().Play("Desert_Level_15");
		Assert.False(game.Find("Level_Objects/checkpoint").activeSelf);
		game.Run("stay Level_Objects/depot Level_Objects/crate", "wait 0.3");
		Assert.True(game.Find("Level_Objects/checkpoint").activeSelf);
		// exit removes the crate from the depot, and the checkpoint hides again.
		game.Run("exit Level_Objects/depot Level_Objects/crate", "wait 0.3");
		Assert.False(game.Find("Level_Objects/checkpoint").activeSelf);
	}

	[Fact]
	public void DocksSixFreesOnlyTheSelectedBoat()
	{
		var game = new Session().Play("Docks_Level_6");
		// At start the Tug Boat is selected and free while the Barge Boat is held kinematic;
		// switching reverses the two.
		Assert.False(game.Get<Rigidbody2D>("Tug Boat/body").isKinematic);
		Assert.True(game.Get<Rigidbody2D>("Barge Boat/body").isKinematic);
		game.SwitchTo("Barge Boat");
		Assert.True(game.Get<Rigidbody2D>("Tug Boat/body").isKinematic);
		Assert.False(game.Get<Rigidbody2D>("Barge Boat/body").isKinematic);
	}

	[Fact]
	public void DocksEightShipsMoveSinkAndPointOnceTheShipIsHooked()
	{
		// Load is followed by an explicit wait and two clicks to close the briefing. Nothing moves
		// in the first 1.1 s; 2.05 s after the box closes, the cargo ship moves at (2, -5) and the
		// barge has sunk to -0.002, compared to 4 decimals.
		var game = new Session().Load("Docks_Level_8");
		game.Run("wait 1.1");
		Assert.Equal(0f, game.Get<Rigidbody2D>("Level_Objects/cargo ship").velocity.x);
		Assert.Equal(0f, game.Find("Level_Objects/barge").transform.position.y);
		Assert.False(game.Game.shiphooked);
		Assert.False(game.Get<Image>("Canvas/arrow").enabled);
		game.Run("click \"Canvas/Mission Box\"", "click \"Canvas/Mission Box\"", "wait 2.05");
		Assert.Equal(new Vector2(2, -5), game.Get<Rigidbody2D>("Level_Objects/cargo ship").velocity);
		Assert.Equal(-0.002f, game.Find("Level_Objects/barge").transform.position.y, 4);
		// The hook's body touches the moored ship and the hook button joins them; one joint, the
		// hooked flag, and a horizontally mirrored arrow (negative x scale) follow.
		game.Run("trigger \"Container Ship Hook/body\" \"Level_Objects/moored ship\"", "click \"Canvas/Control button/jointhook\"", "wait 0.1");
		Assert.Equal(1, game.Game.jointcount);
		Assert.True(game.Game.shiphooked);
		Assert.True(game.Get<Image>("Canvas/arrow").enabled);
		Assert.True(game.Find("Canvas/arrow").transform.localScale.x < 0);
		Assert.True(game.Find("Level_Objects/container/marker").activeSelf);
		// Hiding the container's renderer from the test is enough for its marker to switch off
		// within 0.1 s.
		game.Get<SpriteRenderer>("Level_Objects/container").enabled = false;
		game.Run("wait 0.1");
		Assert.False(game.Find("Level_Objects/container/marker").activeSelf);
	}

	[Fact]
	public void MetroLeavesWithTheCameraOnceTheObjectsArePlaced()
	{
		var game = new Session().Play("Nuclear_Level_3");
		Transform metro = game.Find("Level_Objects/metro").transform;
		game.Run("wait 0.5");
		// The metro waits at x 200 until the crate is in the depot, then moves toward lower x. The
		// camera ends 0.04 to the right of it, checked to 3 decimals.
		Assert.Equal(200f, metro.position.x);
		game.Run("stay Level_Objects/depot Level_Objects/crate", "wait 0.5");
		Assert.True(metro.position.x < 200f);
		Assert.Equal(metro.position.x + 0.04f, game.Find("Main Camera").transform.position.x, 3);
	}

	[Fact]
	public void ContactsSetOffTheFlyoverMineAndPipeOnlyForTheirTargets()
	{
		var game = new Session().Play("City_Level_11");
		// The flyover sensor ignores the ambulance; the police car's body sets its hinge motor to
		// 10.
		game.Run("trigger Level_Objects/flyover/sensor \"Ambulance/body\"");
		Assert.Equal(0f, game.Get<HingeJoint2D>("Level_Objects/flyover/body").motor.motorSpeed);
		game.Run("trigger Level_Objects/flyover/sensor \"Police Car/body\"");
		Assert.Equal(10f, game.Get<HingeJoint2D>("Level_Objects/flyover/body").motor.motorSpeed);

		game = new Session().Play("City_Level_13");
		// The mine ignores the ambulance; only the police car sets it off (see the explosion
		// test).
		game.Run("collide Level_Objects/mine \"Ambulance/body\"");
		Assert.False(game.Find("Level_Objects/mine/explosion").activeSelf);

		game = new Session().Play("City_Level_7");
		// The pipe ignores the stem. A crate blows it up: it hides its sprite, turns kinematic
		// with a trigger collider, shows the explosion, and the game-over menu follows by 1.2 s.
		game.Run("collide Level_Objects/pipe Level_Objects/stem");
		Assert.False(game.Find("Level_Objects/pipe/explosion").activeSelf);
		game.Run("collide Level_Objects/pipe Level_Objects/crate");
		Assert.False(game.Get<SpriteRenderer>("Level_Objects/pipe").enabled);
		Assert.True(game.Get<Rigidbody2D>("Level_Objects/pipe").isKinematic);
		Assert.True(game.Get<PolygonCollider2D>("Level_Objects/pipe").isTrigger);
		Assert.True(game.Find("Level_Objects/pipe/explosion").activeSelf);
		game.Run("wait 1.2");
		Assert.True(game.Find("Canvas/Gameover Menu").activeSelf);
	}

	[Fact]
	public void SignalBlinkersLightsAndMistRunOnTheirClocks()
	{
		var game = new Session().Play("City_Level_11");
		// Joins the names of the active signal lamps in red, yellow, green order, so "red" means
		// exactly red is lit and two lamps would read as "redyellow".
		string Lit() { return string.Concat(new[] { "red", "yellow", "green" }.Where(c => game.Find("Level_Objects/signal/" + c).activeSelf)); }
		Assert.Equal("red", Lit());
		Assert.True(game.Find("Level_Objects/barrier/orange_light").activeSelf);
		Assert.True(game.Find("Level_Objects/stopper/orange_light").activeSelf);
		Assert.True(game.Find("Police Car/lights/Light").activeSelf);
		Assert.False(game.Find("Road Roller/beacon/blinker/orange_light").activeSelf);
		Assert.Equal(new Color(1, 1, 1, 0.4f), game.Get<SpriteRenderer>("Level_Objects/glass").color);
		Assert.Equal(new Color(1, 0, 0, 0.6f), game.Get<SpriteRenderer>("Level_Objects/warning").color);
		float mist = game.Find("Level_Objects/mist").transform.position.x;
		game.Run("wait 0.5");
		// The mist moves 30 * Screen.width / 50 to the right in 0.5 s; for a width of 1000 that is
		// 600. By then the barrier's light has blinked off.
		Assert.Equal(mist + 30 * Screen.width / 50f, game.Find("Level_Objects/mist").transform.position.x, 2);
		Assert.False(game.Find("Level_Objects/barrier/orange_light").activeSelf);
		// Signal timeline from the start: red to 8.5 s, yellow at 8.5 s, green at 10.5 s, red
		// again at 18.5 s.
		game.Run("wait 8");
		Assert.Equal("yellow", Lit());
		game.Run("wait 2");
		Assert.Equal("green", Lit());
		game.Run("wait 8");
		Assert.Equal("red", Lit());
		game.SwitchTo("Road Roller");
		Assert.False(game.Find("Police Car/lights/Light").activeSelf);
		// One sample may catch the blinker off, so its state is OR-ed over twelve 0.1 s steps.
		bool blinked = false;
		for (int i = 0; i < 12; i++)
		{
			game.Run("wait 0.1");
			blinked |= game.Find("Road Roller/beacon/blinker/orange_light").activeSelf;
		}
		Assert.True(blinked);
	}

	[Fact]
	public void WavesMakeBricksThatLastAMomentAndTheCannonSprays()
	{
		var game = new Session().Load("Docks_Level_8");
		// Counts the lines of the show command's output that begin with "brick at", one per live
		// brick.
		int Bricks() { return game.Run("show").Split('\n').Count(line => line.StartsWith("brick at")); }
		// Brick timeline: one at 0.05 s, two at 1.05 s, one at 1.5 s after the first one is gone,
		// three at 2.05 s.
		game.Run("wait 0.05");
		Assert.Equal(1, Bricks());
		game.Run("wait 1");
		Assert.Equal(2, Bricks());
		game.Run("wait 0.45");
		Assert.Equal(1, Bricks());
		game.Run("wait 0.55");
		Assert.Equal(3, Bricks());

		game = new Session().Play("City_Level_9");
		ParticleSystem water = game.Get<ParticleSystem>("Firetruck/body/water");
		// The firetruck's water emits nothing until the hook button is clicked, then 1000 per
		// second at sorting order 6.
		Assert.Equal(0f, water.emissionRate);
		game.Run("click \"Canvas/Control button/jointhook\"", "wait 0.1");
		Assert.Equal(1000f, water.emissionRate);
		Assert.Equal(6, water.GetComponent<Renderer>().sortingOrder);
	}

	[Fact]
	public void SoundsFollowTheSoundSettingAndPause()
	{
		var game = new Session();
		// Sound status 1 mutes every level source listed and the success menu too.
		PlayerPrefs.SetInt("soundstatus", 1);
		game.Play("City_Level_1").Run("trigger Level_Objects/earthquake \"Police Car/body\"", "wait 0.1");
		foreach (string source in new[] { "Police Car", "Police Car/siren", "Locomotive", "Main Camera/earthquake_audio" })
			Assert.True(game.Get<AudioSource>(source).mute);
		game.Game.createpmissionsuccessfulmenu();
		game.Run("wait 0.1");
		Assert.True(game.Get<AudioSource>("Canvas/Mission Successful Menu").mute);

		// With default settings the selected police car and its siren play, while the ambulance
		// stays muted.
		game = new Session().Play("City_Level_3");
		Assert.False(game.Get<AudioSource>("Police Car").mute);
		Assert.False(game.Get<AudioSource>("Police Car/siren").mute);
		Assert.True(game.Get<AudioSource>("Police Car/siren").isPlaying);
		Assert.True(game.Get<AudioSource>("Ambulance").mute);
		Assert.False(game.Get<AudioSource>("Locomotive").mute);
		// Escape pauses and mutes the playing sources; resuming unmutes them.
		game.Run("key escape", "wait 0.1");
		foreach (string source in new[] { "Police Car", "Police Car/siren", "Locomotive" })
			Assert.True(game.Get<AudioSource>(source).mute);
		// After the locomotive is moved and selected, the siren stops and the locomotive is heard
		// 1.5 s later.
		game.Run("click \"Canvas/Pause Menu/resume\"", "move Locomotive/body 12 0", "wait 0.1");
		game.SwitchTo("Locomotive");
		Assert.False(game.Get<AudioSource>("Police Car/siren").isPlaying);
		game.Run("wait 1.5");
		Assert.True(game.Get<AudioSource>("Locomotive").isPlaying);
	}
}

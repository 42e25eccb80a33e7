/*
 * Drives the menu and level-select scenes end to end through Session, which loads a scene, feeds
 * it scripted commands such as wait, click and key, and returns the player's text answers. Each
 * test starts a fresh Session, sometimes seeds PlayerPrefs before loading, and then checks
 * positions, component states, saved preferences and the loaded level name.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TitleIntroSlidesTheButtonsInFadesTheLogoAndKeepsTheMusicAcrossLoads()
	{
		var game = new Session().Load("Main_Menu");
		game.Run("wait 3");
		// Three seconds after loading, each button must have slid past a sixth of the screen
		// width.
		foreach (string button in new[] { "Play", "Settings", "Adfree" })
			Assert.True(game.Find("Canvas/Buttons/" + button).transform.position.x > Screen.width / 6f);
		// An alpha below 0.02 means the logo has faded almost fully out.
		Assert.True(game.Get<Image>("Canvas/logo").color.a < 0.02f);
		// The music object is captured before Play so that later checks can compare it by
		// reference.
		GameObject music = GameObject.Find("LoadedMusic");
		game.Run("click Canvas/Buttons/Play", "wait 0.5");
		Assert.Equal("City_Levels", Application.loadedLevelName);
		// Assert.Same compares references, so a new object with the same name would fail here.
		Assert.Same(music, GameObject.Find("LoadedMusic"));
		game.Run("click Canvas/back", "wait 0.1");
		Assert.Same(music, GameObject.Find("LoadedMusic"));
		Assert.Null(GameObject.Find("Music"));
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void TitleKeepsTheAdfreeButtonOnceBought()
	{
		var game = new Session();
		// The preference is set before Load so the menu reads it when it starts.
		PlayerPrefs.SetInt("Adfree", 1);
		game.Load("Main_Menu").Run("wait 3");
		Assert.True(game.Find("Canvas/Buttons/Play").transform.position.x > Screen.width / 6f);
		// A bought Adfree button stays at exactly x = -200, left of the screen, while Play still
		// slides in.
		Assert.Equal(-200f, game.Find("Canvas/Buttons/Adfree").transform.position.x);
	}

	[Fact]
	public void SettingsToggleMusicAndSoundAndCloseOnEscape()
	{
		var game = new Session().Load("Main_Menu");
		// The first wait lets the menu start before the click.
		game.Run("wait 0.1", "click Canvas/Buttons/Settings", "wait 0.1");
		Assert.True(game.Find("Canvas/settings_window").activeSelf);
		foreach (string hidden in new[] { "Buttons", "facebook", "twitter", "youtube", "Language" })
			Assert.False(game.Find("Canvas/" + hidden).activeSelf);
		// One click on each toggle turns it off; assertions below show status 1 means muted.
		game.Run("click Canvas/settings_window/music", "click Canvas/settings_window/sound", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("musicstatus"));
		Assert.Equal(1, PlayerPrefs.GetInt("soundstatus"));
		Assert.True(game.Find("Canvas/settings_window/music/cancel").activeSelf);
		Assert.True(game.Find("Canvas/settings_window/sound/cancel").activeSelf);
		Assert.True(game.Get<AudioSource>("LoadedMusic").mute);
		Assert.True(game.Get<AudioSource>("click").mute);
		// A second click restores both toggles, so music status returns to 0 and the sound cancel
		// mark hides.
		game.Run("click Canvas/settings_window/music", "click Canvas/settings_window/sound", "wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("musicstatus"));
		Assert.False(game.Get<AudioSource>("LoadedMusic").mute);
		Assert.False(game.Find("Canvas/settings_window/sound/cancel").activeSelf);
		game.Run("key escape");
		Assert.False(game.Find("Canvas/settings_window").activeSelf);
		// Escape with a window open only closes that window and does not quit.
		Assert.False(game.Player.Quit);
	}

	[Fact]
	public void CreditsScrollWhileShownResetOnCloseAndEscapeWithNothingOpenQuits()
	{
		var game = new Session().Load("Main_Menu");
		Transform text = game.Find("Canvas/Credits/Scrolling Object/Text").transform;
		// The start height is read before the credits open, so the reset can be checked exactly.
		float start = text.localPosition.y;
		game.Run("wait 0.1", "click Canvas/credits", "wait 1");
		Assert.True(text.localPosition.y > start + 30);
		game.Run("key escape");
		Assert.False(game.Find("Canvas/Credits").activeSelf);
		// Closing the credits returns the text to its exact starting height.
		Assert.Equal(start, text.localPosition.y);
		Assert.False(game.Player.Quit);
		// A second escape, with nothing left open, quits, and the answer reports it.
		Assert.Contains("the game quit", game.Run("wait 0.1", "key escape"));
	}

	[Fact]
	public void LanguageChosenOnTheTitleIsUsedInLevels()
	{
		var game = new Session().Load("Main_Menu");
		// Paths that contain spaces are quoted for the command parser.
		game.Run("wait 0.1", "click Canvas/Language", "wait 0.1", "click \"Canvas/Language Menu/Portuguese\"");
		Assert.Equal(1, PlayerPrefs.GetInt("language"));
		game.Load("City_Level_3").Run("wait 0.1");
		// The level reads the stored language, so its titles use the Portuguese sprites.
		Assert.Equal("Sprites/GUI/portugesepaused", game.Get<Image>("Canvas/Pause Menu/paused_title").sprite.name);
		Assert.Equal("Sprites/GUI/portugesegameover", game.Get<Image>("Canvas/Gameover Menu/gameover_title").sprite.name);
		Assert.Equal("Sprites/GUI/portugesemissioncomplete", game.Get<Image>("Canvas/Mission Successful Menu/missionsuccessful_title").sprite.name);
		Assert.Equal("Sprites/GUI/switch_portugese", game.Get<Image>("Canvas/Control button/Switch").sprite.name);
	}

	[Fact]
	public void LinksOpenTheirPagesButNotUnderTheCredits()
	{
		var game = new Session().Load("Main_Menu");
		string opened = game.Run("wait 0.1", "click Canvas/facebook", "click Canvas/youtube", "click Canvas/twitter");
		// Splitting on the phrase and subtracting one counts its matches: three matches give four
		// pieces, so 4 - 1 = 3 pages.
		Assert.Equal(3, opened.Split("open URL").Length - 1);
		string underCredits = game.Run("click Canvas/credits", "click Canvas/facebook");
		Assert.Contains("clicked Canvas/facebook", underCredits);
		// The click reaches the link but opens nothing while the credits cover it.
		Assert.DoesNotContain("open URL", underCredits);
		// On the default LinuxPlayer platform, share makes no Android call.
		Assert.DoesNotContain("android:", game.Run("click Canvas/share"));
	}

	[Fact]
	public void ShareOnAndroidMakesTheShareIntent()
	{
		var game = new Session(RuntimePlatform.Android).Load("Main_Menu");
		string calls = game.Run("wait 0.1", "click Canvas/share");
		Assert.Contains("android: new android.content.Intent()", calls);
		Assert.Contains("startActivity", calls);
	}

	[Fact]
	public void PlayLoadsTheCityLevelsAfterTheClick()
	{
		var game = new Session().Load("Main_Menu");
		game.Run("wait 0.1", "click Canvas/Buttons/Play", "wait 0.1");
		// 0.1 s after the click the menu is still loaded; the switch happens by 0.3 s.
		Assert.Equal("Main_Menu", Application.loadedLevelName);
		game.Run("wait 0.2");
		Assert.Equal("City_Levels", Application.loadedLevelName);
	}

	[Fact]
	public void AdfreePurchaseIsAnsweredUnpaidAndOnlyACompletedOneRemovesAds()
	{
		var game = new Session().Load("Main_Menu");
		game.Run("wait 3.5", "click Canvas/Buttons/Adfree");
		// The purchase is answered unpaid first, so the preference stays 0.
		Assert.Contains("OnPurchaseFailed", game.Log.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("Adfree"));
		// Only the completed purchase sets Adfree to 1.
		Assert.Equal(PurchaseProcessingResult.Complete, UnityPurchasing.store.CompleteForTest("adfree"));
		Assert.Equal(1, PlayerPrefs.GetInt("Adfree"));
	}

	[Theory]
	[InlineData("City_Levels", 0, new[] { 1 }, 1)]
	[InlineData("City_Levels", 3, new[] { 1, 2, 3 }, 3)]
	[InlineData("Docks_Levels", 0, new int[0], 0)]
	public void LevelSelectLaysOutTheButtonsAndUnlocksTheAreasLevels(string scene, int status, int[] unlocked, int growing)
	{
		var game = new Session();
		PlayerPrefs.SetInt(scene == "City_Levels" ? "citylevelstatus" : "dockslevelstatus", status);
		game.Load(scene).Run("wait 0.1");
		for (int i = 1; i <= 15; i++)
		{
			GameObject button = game.Find("Canvas/Buttons/" + i);
			// Five columns and three rows: button 7 gives (6 % 5 + 1) = 2, so x = 2 * width / 6,
			// and row 6 / 5 = 1, so y = height / 2.
			Assert.Equal(((i - 1) % 5 + 1) * Screen.width / 6, button.transform.position.x);
			Assert.Equal(new[] { 3 * Screen.height / 4, Screen.height / 2, Screen.height / 4 }[(i - 1) / 5], button.transform.position.y);
			bool open = System.Array.IndexOf(unlocked, i) >= 0;
			Assert.Equal(open, button.GetComponent<Button>().interactable);
			Assert.Equal(!open, game.Find("Canvas/Buttons/" + i + "/lock").activeSelf);
			Assert.Equal(i == growing, button.GetComponent<growingbutton>().enabled);
		}
	}

	[Fact]
	public void UnlockedLevelLoadsThroughTheLoadingScreen()
	{
		var game = new Session();
		PlayerPrefs.SetInt("citylevelstatus", 2);
		game.Load("City_Levels");
		// Status 2 unlocks levels 1 and 2, so button 3 answers that it is not interactable.
		Assert.Contains("not interactable", game.Run("wait 0.1", "click Canvas/Buttons/3"));
		game.Run("click Canvas/Buttons/2", "wait 0.3");
		Transform bar = game.Find("Canvas/loading(Clone)/obj/white/green").transform;
		// Escape during loading does not leave; after about 2 s the bar is full while the old
		// scene remains, and 0.3 s more brings the level.
		game.Run("key escape", "wait 1.7");
		Assert.Equal(1f, bar.localScale.x);
		Assert.Equal("City_Levels", Application.loadedLevelName);
		game.Run("wait 0.3");
		Assert.Equal("City_Level_2", Application.loadedLevelName);
	}

	[Fact]
	public void BackLeavesTheLevelSelect()
	{
		var game = new Session().Load("Nuclear_Levels");
		// Escape and the back button both return to Main_Menu.
		game.Run("wait 0.1", "key escape", "wait 0.1");
		Assert.Equal("Main_Menu", Application.loadedLevelName);
		game.Load("Jungle_Levels").Run("wait 0.1", "click Canvas/back", "wait 0.1");
		Assert.Equal("Main_Menu", Application.loadedLevelName);
	}
}

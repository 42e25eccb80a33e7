using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TitleIntroSlidesTheButtonsInFadesTheLogoAndKeepsTheMusic()
	{
		var game = new Session().Load("Main_Menu");
		game.Run("wait 3");
		foreach (string button in new[] { "Play", "Settings", "Adfree" })
			Assert.True(game.Find("Canvas/Buttons/" + button).transform.position.x > Screen.width / 6f);
		Assert.True(game.Get<Image>("Canvas/logo").color.a < 0.02f);
		Assert.NotNull(GameObject.Find("LoadedMusic"));
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void TitleKeepsTheAdfreeButtonOnceBought()
	{
		var game = new Session();
		PlayerPrefs.SetInt("Adfree", 1);
		game.Load("Main_Menu").Run("wait 3");
		Assert.True(game.Find("Canvas/Buttons/Play").transform.position.x > Screen.width / 6f);
		Assert.Equal(-200f, game.Find("Canvas/Buttons/Adfree").transform.position.x);
	}
}

/*
 * Drives the menu, story, loading and end scenes with clicks on the 1280 by 720 screen, and checks
 * the loaded level, saved settings, drawn labels and printed lines.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play {

	[Fact]
	public void PlayOpensTheStory() {
		Do("click 640 300");
		Assert.Equal(1, Engine.loadedLevel);
	}

	[Fact]
	public void OptionsSavesTheLanguageAndRelabelsTheMenu() {
		// Opens Options, clicks the entry at (300, 190), which saves language 1, then clicks (640,
		// 650).
		Do("click 640 400", "click 300 190", "click 640 650");
		Assert.Equal(1, PlayerPrefs.GetInt("language"));
		Assert.True(Drawn("Играть"));
		Assert.False(Drawn("Play"));
	}

	[Fact]
	public void AboutOpensTheLinksAndGoesBack() {
		Do("click 640 540", "click 100 600", "click 300 600", "click 1000 650");
		Assert.True(Printed("[url] http://vk.example/sample_gamestudio"));
		Assert.True(Printed("[url] http://www.facebook.example/pages/Sample-Game-Studio/0000000000000000"));
		Assert.True(Drawn("Options"));
	}

	[Fact]
	public void ThreeClicksInTheCornerOfAboutPlayTheHiddenMusic() {
		// The first click opens About, so only two corner clicks have come so far and no music
		// plays yet.
		Do("click 640 540", "click 5 715", "click 5 715");
		Assert.False(Printed("[sound] Menu: pashalkaMusic"));
		Do("click 5 715");
		Assert.True(Printed("[sound] Menu: pashalkaMusic"));
	}

	[Fact]
	public void QuitEndsTheRun() {
		Do("click 640 650");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void TheMenuShowsOneAdWhenAsked() {
		Do("load 0");
		Assert.False(Printed("[ad] shown"));
		// Two loads with ShowAds 1 show one ad, and ShowAds reads 0 afterwards.
		Do("pref ShowAds 1", "load 0", "load 0");
		Assert.Equal(1, Count("[ad] shown"));
		Assert.Equal(0, PlayerPrefs.GetInt("ShowAds"));
	}

	[Fact]
	public void TheStoryTellsNineLinesThenLoadsTheVillage() {
		Do("pref language 2", "load 1");
		Assert.True(Drawn("В одному селі жила дівчина Саманта."));
		// Eight clicks reach the ninth line while level 1 stays loaded. The ninth click saves
		// nextLoad 3 and goes through scene 2.
		for (int i = 0; i < 8; i++) Do("click 1000 600");
		Assert.True(Drawn("<Натисніть на компас, щоб побачити мапу>"));
		Assert.Equal(1, Engine.loadedLevel);
		Do("click 1000 600");
		Assert.Equal(3, PlayerPrefs.GetInt("nextLoad"));
		Assert.True(Printed("[scene] 2 Loading"));
	}

	[Fact]
	public void TheStoryQuitsOnAnUnknownLanguage() {
		Do("pref language 7", "load 1");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LoadingOpensTheSavedScene() {
		Do("pref nextLoad 4", "load 2");
		Assert.Equal(4, Engine.loadedLevel);
		Do("pref nextLoad 0", "load 2");
		Assert.Equal(0, Engine.loadedLevel);
	}

	[Fact]
	public void TheEndScreenGoesBackToTheMenuWithAnAd() {
		Do("load 4");
		// The cleared settings give language 0, and with it the end text drawn is empty.
		Assert.True(Drawn(""));
		Do("pref language 1", "load 4");
		Assert.StartsWith("Поздравляю!", Engine.draws[0].text);
		Do("click 100 700");
		Assert.Equal(0, Engine.loadedLevel);
		Assert.Equal(0, PlayerPrefs.GetInt("nextLoad"));
		Assert.True(Printed("[ad] shown"));
	}
}

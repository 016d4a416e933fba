/*
 * Tests the screens before play: the logo scene that fills a missing leaderboard and fades into
 * the title, the title menu buttons, the music and sound toggles saved in PlayerPrefs, back
 * buttons, the high-score list and the intro. Each test starts at scene 0 with a fresh prefs file
 * and runs console commands.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class FrontEndTests : Game
{
	[Fact]
	public void LogoSavesTheTableFadesOutAndLoadsTheTitle()
	{
		// Starting scene 0 on an empty prefs file has already written the default table.
		Assert.Equal("Bronto", PlayerPrefs.GetString("leaderboard1"));
		Assert.Equal("Spino", PlayerPrefs.GetString("leaderboard10"));
		// wait and seed without a number fail to parse and print the command list.
		Assert.StartsWith("commands:", Log("wait", "seed"));
		Run("wait 1.75");
		Assert.Null(GameObject.FindWithTag("ScreenFade"));
		// About 1.85 s in, the fade-out has just begun, so it draws at a low alpha.
		Assert.Contains("FadeOut(Clone) draws at alpha 0.03", Run("wait 0.1"));
		Assert.Equal("Logo", Player.scene);
		Run("wait 0.5");
		Assert.Equal("StartScreen", Player.scene);
	}

	[Fact]
	public void LogoLeavesASavedTableAlone()
	{
		// A file holding only leaderboard1 counts as a saved table, so the logo writes none of its
		// defaults.
		File.WriteAllText(prefs, "s:leaderboard1\tRex\n");
		Host.Start(prefs);
		Assert.Equal("Rex", PlayerPrefs.GetString("leaderboard1"));
		Assert.Equal("", PlayerPrefs.GetString("leaderboard2"));
	}

	[Fact]
	public void TitleMenuButtonsLoadTheirScenes()
	{
		// A second click on Start while the fade runs adds no second ScreenFade.
		Run("load StartScreen", "click Start", "click Start");
		Assert.Single(Player.objects.FindAll(o => o.tag == "ScreenFade"));
		Run("wait 0.45");
		Assert.Equal("StartScreen", Player.scene);
		Run("wait 0.1");
		Assert.Equal("Intro_Animation", Player.scene);
		foreach (string button in new[] { "HowPlay", "HighScores", "Credits" }) {
			Run("load StartScreen", "click " + button);
			Assert.Equal("StartScreen_" + button.Replace("HowPlay", "HowToPlay"), Player.scene);
		}
	}

	[Fact]
	public void MusicAndSfxTogglesAreSavedAndObeyed()
	{
		Run("load StartScreen");
		Assert.True(Playing("Music"));
		Assert.Contains("[MusicOff]  [SFXOff]", Run("click MusicOn", "click SFXOn", "wait 0.1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		// Restarting on the same prefs file checks that the toggles were saved and are obeyed in
		// every scene.
		Host.Start(prefs);
		Assert.Contains("[MusicOff]  [SFXOff]", Run("load StartScreen"));
		Assert.False(Playing("Music"));
		Run("load Intro_Animation");
		Assert.False(Playing("IntroSound"));
		Run("load Level_RandomMap");
		Assert.False(Playing("LevelMusic"));
		Assert.Contains("[MusicOn]", Run("load StartScreen", "click MusicOff", "wait 0.1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
	}

	[Fact]
	public void BackReturnsToTitleAndHighScoresShowTheTable()
	{
		foreach (string scene in new[] { "StartScreen_HowToPlay", "StartScreen_Credits", "StartScreen_HighScores" }) {
			Run("load " + scene);
			if (scene.EndsWith("HighScores")) {
				Assert.StartsWith("1.\t\tBronto\n2.\t\tStego", Find("TextNames").guiText.text);
				Assert.EndsWith("9.\t\tAllo\n10.\tSpino\n", Find("TextNames").guiText.text);
				Assert.StartsWith("000000\n000000", Find("TextScores").guiText.text);
			}
			Run("click BACK");
			Assert.Equal("StartScreen", Player.scene);
		}
	}

	[Fact]
	public void IntroPlaysThenLoadsTheLevelOrSkips()
	{
		Run("load Intro_Animation");
		Assert.True(Find("CaveMan").animation.IsPlaying("Intro") && Find("Trex").animation.IsPlaying("Intro"));
		Assert.True(Playing("IntroSound"));
		Run("wait 0.9");
		Assert.Equal("Intro_Animation", Player.scene);
		Run("wait 0.1");
		Assert.Equal("Level_RandomMap", Player.scene);
		Run("load Intro_Animation", "click SKIP INTRO");
		Assert.Equal("Level_RandomMap", Player.scene);
	}
}

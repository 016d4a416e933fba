/*
 * Tests the end of a run: losing the last life, the game-over menu and its buttons, typing a name,
 * the level-complete bonus, game speed per level and where a score lands in the leaderboard kept
 * in PlayerPrefs. Each test drives the host with console commands through the Game base class.
 * Table fills the ten-row leaderboard before a run and Entries reads it back. Deaths and level
 * ends are staged by moving the CaveMan just ahead of a trigger with Before and letting frames
 * run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EndOfRunTests : Game
{
	/// <summary>
	/// Names in rank order, so Names[0] is the first row of the table that Table writes.
	/// </summary>
	static readonly string[] Names = { "Bronto", "Stego", "Tricera", "Ptero", "Raptor", "Ankylo", "Diplo", "Iguano", "Allo", "Spino" };

	/// <summary>
	/// Table(1000) writes rows 1 to 10 as Bronto 1000, Stego 900 and so on down to Spino 100, under
	/// the keys leaderboardN and leaderboardScoreN.
	/// </summary>
	static void Table(int top)
	{
		for (int i = 1; i <= 10; i++) {
			PlayerPrefs.SetString("leaderboard" + i, Names[i - 1]);
			PlayerPrefs.SetInt("leaderboardScore" + i, top - (i - 1) * 100);
		}
	}

	/// <summary>
	/// Reads rows 1 to 10 as "name score", in the same form that the expected rows take.
	/// </summary>
	static string[] Entries()
	{
		return Enumerable.Range(1, 10).Select(i => PlayerPrefs.GetString("leaderboard" + i) + " " + PlayerPrefs.GetInt("leaderboardScore" + i)).ToArray();
	}

	// plays a level and loses its last life with this score
	static void GameOver(int score)
	{
		// Seed 3 fixes the random layout, and 0.2 s (6 frames) lets the level's opening hold pass
		// before the state is changed.
		Run("seed 3", "load Level_RandomMap", "wait 0.2");
		// With no lives left, the next death is the last one.
		MasterControlScript.Lives = 0;
		Find("CaveMan").GetComponent<PlayerCharacter>().Score = score;
		// The CaveMan is put 3 units past the first Die_Trip box, and 2 s (60 frames) lets him
		// trip and the game-over menu come up.
		Before("Die_Trip");
		Run("wait 2");
	}

	[Fact]
	public void LastLifeLostShowsTheGameOverMenu()
	{
		Table(1000);
		GameOver(345);
		Assert.Equal(PlayerMode.GAME_OVER, PlayerCharacter.charMode);
		Assert.Equal(100, X("Trex"));
		Assert.False(Find("EggMesh").renderer.enabled);
		Assert.NotNull(Find("FadeIn(Clone)"));
		Assert.Equal("High Score : 1000", Find("Text_HighScore").guiText.text);
		Assert.Equal("Unknown", Find("Text_YourName").guiText.text);
		Assert.Equal("Unknown", PlayerPrefs.GetString("JO_PlayerName"));
		// The "0." prefix means the fade-in is drawn at an alpha below 1.
		Assert.Contains("FadeIn(Clone) draws at alpha 0.", Run("wait 1"));
		Assert.Contains("Lives : 0", Run("wait 1"));
		Assert.Null(Find("FadeIn(Clone)"));
	}

	[Fact]
	public void QuitEntersTheScoreAndShowsItInTheTable()
	{
		GameOver(1234);
		Run("click QUIT");
		Assert.Equal("StartScreen", Player.scene);
		Assert.Null(GameObject.FindWithTag("MasterControl"));
		Run("click HighScores");
		Assert.StartsWith("1.\t\tUnknown\n2.\t\tBronto", Find("TextNames").guiText.text);
		// A score of 1234 is shown as 001230: the entered score drops below the nearest ten and is
		// padded to six digits, and the untyped name stays Unknown.
		Assert.StartsWith("001230\n000000", Find("TextScores").guiText.text);
	}

	[Fact]
	public void ContinueEntersTheScoreAndRestartsWithFiveLives()
	{
		GameOver(500);
		Run("click CONTINUE", "wait 0.1");
		Assert.Equal("Unknown 500", Entries()[0]);
		Assert.Null(Find("GameOverMenu(Clone)"));
		Assert.Contains("Lives : 5", Run("wait 0.4"));
		Assert.Contains("Score :  000010", Run("wait 0.1"));
		Assert.InRange(X("CaveMan"), -20, 0);
		Assert.Equal(dinoMode.Chase, Trex_Script.DinoMode);
		Assert.True(X("Trex") < 23);
	}

	[Fact]
	public void NameIsTypedCutAndKeptWhenEmpty()
	{
		GameOver(0);
		// NAME : opens a text field that holds the current name.
		Assert.Contains("field \"Unknown\"", Run("click NAME :", "wait 0.1"));
		Run("type Tyrannosaurus Rex the Great", "click OK", "wait 0.1");
		// The typed text is cut to its first 16 characters.
		Assert.Equal("Tyrannosaurus Re", Find("Text_YourName").guiText.text);
		// An empty entry leaves the saved name as it was.
		Run("click NAME :", "type ", "click OK", "wait 0.1");
		Assert.Equal("Tyrannosaurus Re", PlayerPrefs.GetString("JO_PlayerName"));
		Run("click NAME :", "type Ann", "click Cancel", "wait 0.1");
		Assert.Equal("Tyrannosaurus Re", Find("Text_YourName").guiText.text);
	}

	[Fact]
	public void GameOverButtonReturnsToTheLogo()
	{
		GameOver(0);
		Run("hover GameOverButton");
		// Hovering raises red from the stub's default 0.5 to 0.6, and a bare hover puts it back.
		Assert.Equal(.6f, Find("GameOverButton").guiTexture.color.r);
		Run("hover");
		Assert.Equal(.5f, Find("GameOverButton").guiTexture.color.r);
		Run("click GameOverButton");
		Assert.Equal("Logo", Player.scene);
		Assert.Null(GameObject.FindWithTag("MasterControl") ?? GameObject.FindWithTag("ScoreObject") ?? GameObject.FindWithTag("LivesObject"));
	}

	[Fact]
	public void LevelCompleteCountsTheBonusAndStartsTheNextLevel()
	{
		Run("seed 3", "load Level_RandomMap", "wait 0.2");
		MasterControlScript.Level = 2;
		MasterControlScript.Score = 40;
		Before("StopCam_EndLevel");
		Run("wait 0.2");
		Assert.Equal(CamMode.MoveBack, Camera_Script.CMode);
		Assert.Equal(0, Find("CaveMan").GetComponent<PlayerCharacter>().AddScore);
		Assert.NotNull(Find("LevelComplete(Clone)").transform.parent);
		// With Level 2 (shown as level 3, since Level 3 is shown as "Level : 4" below) the bonus
		// counts up to 3 X 100, and 40 + 300 gives the 340 asserted after it.
		Assert.Contains("1 X 100", Run("wait 3.7"));
		Assert.True(Playing("LevBonus_Bang"));
		Assert.Contains("3 X 100", Run("wait 0.6"));
		Assert.Contains("Score :  000340", Run("wait 0.3"));
		Assert.Equal(340, MasterControlScript.Score);
		Assert.True(Find("LevelMusic").audio.volume < 1);
		Run("wait 0.7");
		Assert.Equal(3, MasterControlScript.Level);
		Assert.Equal(1.05f, MasterControlScript.GameSpeed);
		Assert.Contains("Level : 4", Run("wait 0.5"));
		Assert.Equal(1.05f, PlayerCharacter.moveSpeed);
		Assert.Equal(340, MasterControlScript.Score);
	}

	[Fact]
	public void GameSpeedStepsByLevel()
	{
		Run("load Level_RandomMap", "wait 0.2");
		// Each pair is a level and the speed added by NextLevel from it: 0.05 from level 8, 0.025
		// from level 9 and nothing from level 14. GameSpeed is reset to 1 each time, so each
		// assertion checks a single step.
		foreach (var step in new[] { new[] { 8, .05f }, new[] { 9, .025f }, new[] { 14, 0f } }) {
			MasterControlScript.Level = (int)step[0];
			MasterControlScript.GameSpeed = 1;
			GameObject.FindWithTag("MasterControl").SendMessage("NextLevel");
			Assert.Equal(1 + step[1], MasterControlScript.GameSpeed);
		}
	}

	[Fact]
	public void ScoreLandsInTheTableAtItsPlace()
	{
		// 2000 tops the table, 555 goes below Raptor's 600 at index 5, 105 still beats Spino's 100
		// for the last row though it is written as 100, and 100 itself does not enter (-1).
		var cases = new[] { new { score = 2000, at = 0 }, new { score = 555, at = 5 }, new { score = 105, at = 9 }, new { score = 100, at = -1 } };
		foreach (var c in cases) {
			// Each case restarts the host on the same prefs file, and Table rewrites the rows. In
			// TestFaceBook the error window closes to the game-over menu after about 2 s, and its
			// QUIT button then enters the score.
			Host.Start(prefs);
			Table(1000);
			MasterControlScript.Score = c.score;
			Run("load TestFaceBook", "wait 2.1", "click QUIT");
			string[] entries = Entries();
			for (int i = 0; i < 10; i++)
				Assert.Equal(i == c.at ? "Unknown " + c.score / 10 * 10 : Names[c.at >= 0 && i > c.at ? i - 1 : i] + " " + (1000 - (c.at >= 0 && i > c.at ? i - 1 : i) * 100), entries[i]);
		}
	}

	[Fact]
	public void SubmitHighScorePutsThePlayerScoreAtTheFirstPlaceNotAboveIt()
	{
		Table(1000);
		PlayerPrefs.SetInt("PlayerScore", 700);
		HighScores h = new GameObject("HighScores").AddComponent<HighScores>();
		Run("wait 0.1");
		h.playerName = "Rex";
		h.submitHighScore();
		// A score equal to an existing one goes above it (Rex 700 before Ptero 700), and the last
		// row drops off, leaving Allo 200 tenth.
		Assert.Equal(new[] { "Bronto 1000", "Stego 900", "Tricera 800", "Rex 700", "Ptero 700", "Raptor 600" }, Entries().Take(6));
		Assert.Equal("Allo 200", Entries()[9]);
		string[] table = Entries();
		PlayerPrefs.SetInt("PlayerScore", 50);
		h.submitHighScore();
		// A score below every row leaves the table unchanged.
		Assert.Equal(table, Entries());
	}
}

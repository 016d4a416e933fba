/*
 * Tests the random level: how its pieces are built per level, the opening hold, scoring and extra
 * lives, jumping and rolling, the camera, deaths and restarts, checkpoints, pausing from inside
 * the game and by the application, and the periodic garbage collection. Pieces are found as cloned
 * objects with a BoxCollider, in the order they were made. PlayLevel starts a given level number,
 * and Before stages collisions by placing the CaveMan ahead of a trigger box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Game
{
	static List<GameObject> Pieces() { return Player.objects.FindAll(o => o.name.EndsWith("(Clone)") && o.GetComponent<BoxCollider>() != null); }

	static void PlayLevel(int level)
	{
		// Player.Load removes every object that is not kept, so this MasterControl-tagged object
		// outlives the load. Level is set one lower than the level wanted: PlayLevel(3) sets 2.
		var keep = new GameObject("Kept");
		keep.tag = "MasterControl";
		UnityEngine.Object.DontDestroyOnLoad(keep);
		MasterControlScript.Level = level - 1;
		Run("load Level_RandomMap");
	}

	[Fact]
	public void RandomLevelHasCheckPointHalfwayAndEndsInTheCave()
	{
		Run("seed 3", "load Level_RandomMap");
		List<GameObject> pieces = Pieces();
		// Level 1 has 28 pieces plus the end cave, and the checkpoint sits at index 14, halfway
		// along.
		Assert.Equal(28 + 1, pieces.Count);
		Assert.Equal("CheckPoint(Clone)", pieces[14].name);
		Assert.Equal("EndCave(Clone)", pieces.Last().name);
		// The progress length is the end cave's x less 33.
		Assert.Equal(pieces.Last().transform.position.x - 33, PlayerCharacter.ProgressMapLength);
		Assert.DoesNotContain(pieces, p => p.name.StartsWith("Special"));
	}

	[Fact]
	public void PiecesGrowWithTheLevelAndSpecialsComeFromLevelThree()
	{
		PlayLevel(2);
		Assert.Equal(30 + 1, Pieces().Count);
		PlayLevel(3);
		Assert.Equal(32 + 2, Pieces().Count);
		Assert.NotNull(Find("SpecialGap(Clone)"));
		PlayLevel(12);
		Assert.Equal(48 + 2, Pieces().Count);
	}

	[Fact]
	public void LevelStartHoldsFiveFramesAndShowsTheLevel()
	{
		Run("load Level_RandomMap");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Level 1", Find("LevelNumText").guiText.text);
		Assert.Equal("Level : 1", Find("LevelNumber").guiText.text);
		Assert.Equal("Lives : 5", GameObject.FindWithTag("LivesObject").guiText.text);
		float x = X("Trex");
		// The load runs one frame, and 0.13 s adds 4 (3.9 rounded), so time is still stopped after
		// five frames. The 0.07 s below adds 2 more frames, and by then time runs and the Trex has
		// moved.
		Run("wait 0.13");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(x, X("Trex"));
		Run("wait 0.07");
		Assert.Equal(1, Time.timeScale);
		Assert.True(X("Trex") < x);
		Run("wait 1.5");
		Assert.True(Find("LevelNumText").transform.position.y < .4f);
		Run("wait 0.6");
		Assert.Null(Find("LevelNumText"));
		Run("load Level_RandomMap");
		// Reloading leaves a single MasterControl object.
		Assert.Single(Player.objects.FindAll(o => o.tag == "MasterControl"));
	}

	[Fact]
	public void RunningScoresTenEveryThirdOfASecond()
	{
		// 0.2 s shows no score yet; at 0.5 s it shows 10 and at 0.9 s 20, while the CaveMan has
		// moved more than 15 units toward lower x.
		Assert.Contains("Score :  000000", Run("load Level_RandomMap", "wait 0.2"));
		float x = X("CaveMan");
		Assert.Contains("Score :  000010", Run("wait 0.3"));
		Assert.Contains("Score :  000020", Run("wait 0.4"));
		Assert.Equal(20, MasterControlScript.Score);
		Assert.True(X("CaveMan") < x - 15);
	}

	[Fact]
	public void ExtraLifeOncePerThreshold()
	{
		Run("load Level_RandomMap", "wait 0.2");
		// A threshold of 5 is crossed by the first 10 points. It then moves up 2000 to 2005, so
		// the life is given once.
		MasterControlScript.ExtraLifeScore = 5;
		Run("wait 0.4");
		Assert.Equal("Lives : 6", GameObject.FindWithTag("LivesObject").guiText.text);
		Assert.Equal(2005, MasterControlScript.ExtraLifeScore);
		Assert.True(Playing("ExtraLifeSound") && Find("Trex").animation.IsPlaying("Roar") && Find("Camera_Shake").animation.IsPlaying("Shake"));
		Run("wait 1");
		Assert.Equal(6, MasterControlScript.Lives);
	}

	[Fact]
	public void JumpRisesAndLandsRollEndsAndTheMarkerMoves()
	{
		// Each of hold and release runs a frame, so the jump button is down for exactly one frame.
		Run("load Level_RandomMap", "wait 0.2", "hold Jump", "release Jump");
		GameObject man = Find("CaveMan");
		Assert.True(man.animation.IsPlaying("Jump") && Playing("JumpSound"));
		Run("wait 0.3");
		Assert.True(man.transform.position.y > 5);
		Run("wait 0.35");
		Assert.True(man.animation.IsPlaying("Land") && Playing("LandSound"));
		Assert.Equal(0, man.transform.position.y);
		Run("wait 1");
		Assert.True(man.animation.IsPlaying("idle"));
		Run("hold Duck", "release Duck");
		Assert.True(man.animation.IsPlaying("Rolling") && Playing("RollSound"));
		Run("wait 1");
		Assert.True(man.animation.IsPlaying("idle"));
		float marker = X("ProgressCaveman");
		// After about 2.8 s the progress marker sits between 0.191 and 0.3.
		Assert.InRange(marker, .191f, .3f);
		Run("wait 1");
		Assert.True(X("ProgressCaveman") > marker);
	}

	[Fact]
	public void CameraFollowsStopsOnDeathAndPullsBackAtTheEnd()
	{
		Run("seed 3", "load Level_RandomMap", "wait 2");
		Assert.InRange(X("Main Camera") - X("CaveMan"), 5, 12);
		// The fixed 1/30 s step makes the frame counter read exactly 30.00.
		Assert.Equal("30.00", Find("FramesPerSecond").guiText.text);
		Before("Die_Trip");
		Run("wait 1");
		float x = X("Main Camera");
		Run("wait 0.5");
		// After the death the camera stays where it stopped.
		Assert.Equal(x, X("Main Camera"));
		Run("wait 3");
		Before("StopCam_EndLevel");
		Run("wait 0.2");
		float z = Find("Main Camera").transform.position.z;
		Run("wait 0.5");
		// A rising z means the camera pulls back at the end of the level.
		Assert.True(Find("Main Camera").transform.position.z > z);
	}

	[Fact]
	public void TripFellAndFallEachCostALifeAndRestart()
	{
		Run("seed 3", "load Level_RandomMap", "wait 0.2");
		Before("Die_Trip");
		Run("wait 0.1");
		Assert.True(Find("CaveMan").animation.IsPlaying("Die_Trip") && Playing("RockHitSound"));
		Run("wait 0.4");
		Assert.True(Find("Trex").animation.IsPlaying("StopTurn"));
		Run("wait 1");
		Assert.True(Find("TeethWipe").animation.IsPlaying("Close"));
		Run("wait 0.3");
		Assert.Equal("Lives : 4", GameObject.FindWithTag("LivesObject").guiText.text);
		Assert.InRange(X("CaveMan"), -10, 0);
		// After the restart the Trex stands 23 units from the CaveMan on the higher-x side, to 0
		// decimal places.
		Assert.Equal(23, X("Trex") - X("CaveMan"), 0);
		Assert.Equal(dinoMode.Chase, Trex_Script.DinoMode);
		Before("Die_Head");
		Run("wait 0.1");
		Assert.True(Find("CaveMan").animation.IsPlaying("Die_Head") && Playing("TreeHitSound"));
		Run("wait 3");
		Assert.Equal(3, MasterControlScript.Lives);
		PlayLevel(3);
		Run("wait 0.2");
		// At 12 units the CaveMan reaches the fall start on the third level's layout.
		Before("Death_Fall_Start", 12);
		Run("wait 0.5");
		Assert.Equal(PlayerMode.DeathFall, PlayerCharacter.charMode);
		Run("wait 3");
		Assert.Equal(2, MasterControlScript.Lives);
	}

	[Fact]
	public void RollingPassesUnderABranch()
	{
		Run("seed 3", "load Level_RandomMap", "wait 0.2");
		// Rolling from 8 units ahead carries him past the branch without a death.
		float branch = Before("Die_Head", 8).transform.position.x;
		Run("hold Duck", "release Duck", "wait 0.5");
		Assert.True(X("CaveMan") < branch);
		Assert.Equal(PlayerMode.Roll, PlayerCharacter.charMode);
	}
}

public class CheckPointAndPauseTests : Game
{
	[Fact]
	public void CheckPointOpensShowsTextAndBecomesTheRestart()
	{
		Run("seed 3", "load Level_RandomMap", "wait 0.2");
		GameObject checkPoint = Before("CheckPoint");
		Run("wait 0.1");
		Assert.True(checkPoint.animation.IsPlaying("open") && Playing("Roar"));
		Assert.NotNull(Find("CheckPointText(Clone)"));
		// The restart point is 5 units past the checkpoint, and LoseLife below puts the CaveMan
		// there at once.
		Assert.Equal(checkPoint.transform.position.x + 5, PlayerCharacter.CheckPointRestart.x);
		Run("wait 1.5");
		Assert.NotNull(Find("CheckPointText(Clone)"));
		Run("wait 0.8");
		Assert.Null(Find("CheckPointText(Clone)"));
		Find("CaveMan").SendMessage("LoseLife");
		Assert.Equal(checkPoint.transform.position.x + 5, X("CaveMan"));
	}

	[Fact]
	public void PauseStopsEverythingAndResumes()
	{
		Run("load Level_RandomMap", "wait 0.3", "press p");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Find("PausedMenu(Clone)"));
		Assert.False(Playing("LevelMusic"));
		Assert.Equal(1, Find("Trex").GetComponent<Trex_Script>().Paused);
		// Each way of resuming is tried in turn, and the loop pauses again with p before the next
		// one.
		foreach (string resume in new[] { "click CONTINUE", "click ReturnButton", "press p" }) {
			Run("wait 0.5", resume, "wait 0.1");
			Assert.Equal(1, Time.timeScale);
			Assert.True(Playing("LevelMusic"));
			Assert.Equal(0, Find("Trex").GetComponent<Trex_Script>().Paused);
			Assert.Null(Find("PausedMenu(Clone)"));
			Run("press p");
		}
	}

	[Fact]
	public void PauseQuitButtonsLeaveTheGameAndLightUnderTheMouse()
	{
		Run("load Level_RandomMap", "wait 0.3", "press p", "click QUIT");
		Assert.Equal("StartScreen", Player.scene);
		Assert.Null(GameObject.FindWithTag("MasterControl"));
		Run("load Level_RandomMap", "wait 0.3", "press p", "hover QuitButton");
		Assert.Equal(.6f, Find("QuitButton").guiTexture.color.g);
		Run("hover ReturnButton");
		Assert.Equal(.5f, Find("QuitButton").guiTexture.color.b);
		Assert.Equal(.6f, Find("ReturnButton").guiTexture.color.r);
		Run("click QuitButton");
		Assert.Equal("Logo", Player.scene);
		Assert.Null(GameObject.FindWithTag("MasterControl") ?? GameObject.FindWithTag("ScoreObject") ?? GameObject.FindWithTag("LivesObject"));
	}

	[Fact]
	public void NoPauseWhileTheScreenFades()
	{
		Run("load Level_RandomMap", "wait 0.3");
		// Any ScreenFade-tagged object present blocks the pause key.
		new GameObject("Fade").tag = "ScreenFade";
		Run("press p", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Find("PausedMenu(Clone)"));
	}

	[Fact]
	public void MusicAndSoundsComeBackWithTheApplication()
	{
		// The host's pause stops what was playing and its resume plays it again. After p, the game
		// has already stopped the music, so the host does not list it and resume leaves it silent.
		Run("load Level_RandomMap", "wait 0.3", "hold Jump", "pause");
		Assert.False(Playing("LevelMusic"));
		Assert.False(Playing("JumpSound"));
		Run("resume");
		Assert.True(Playing("LevelMusic"));
		Assert.True(Playing("JumpSound"));
		Run("press p", "pause", "resume");
		Assert.False(Playing("LevelMusic"));
	}

	[Fact]
	public void GarbageIsCollectedEverySixtiethFrame()
	{
		Run("load Level_RandomMap", "wait 0.3");
		int collections = GC.CollectionCount(2);
		Run("wait 4");
		// 4 s is 120 frames, so a collection every sixtieth frame gives 2, with room for 1 more.
		Assert.InRange(GC.CollectionCount(2) - collections, 2, 3);
	}
}

/*
 * Keeps lives, score, level and speed in static fields that survive scene loads. It moves to the
 * next level by raising the speed, fading out and reloading the random map scene.
 */
using UnityEngine;
using System.Collections;

public class MasterControlScript : MonoBehaviour 
{
	public static int		Lives			= 5;
	public static int		Score			= 0;
	public static int		Level			= 0;
	public static float 	GameSpeed		= 1.0f;

	public static int		ExtraLifeScore		= 2000;
	public static int		ExtraLifeScoreInc	= 2000;

	public int				GameLevelStartNum	= 3;

	public GameObject		FadeOutPrefab;

	public float			GameSpeedInc;

	void Start()
	{
		DontDestroyOnLoad(this.gameObject);
		SetUpDefaults();
	}

	public static void SetUpDefaults()
	{
		Lives	= 5;
		Score	= 0;
		Level	= 0;
		GameSpeed = 1.0f;
		ExtraLifeScore = 2000;
		ExtraLifeScoreInc = 2000;
	}

	/// <summary>
	/// NextLevel is a coroutine, so it must be started with StartCoroutine for the wait and the
	/// load to run.
	/// </summary>
	public IEnumerator NextLevel()
	{
		Level++;
		if (Level < 10) {
			GameSpeedInc = 0.05f;
		}
		if (Level > 9 && Level < 15) {
			GameSpeedInc = 0.025f;
		}
		if (Level > 14) {
			GameSpeedInc = 0.0f;
		}
		// The speed gains 0.05 per level below 10, 0.025 for levels 10 to 14, and nothing from 15
		// on. For example, two calls from the default 1.0 give 1.1.
		GameSpeed = GameSpeed + GameSpeedInc;
		PlayerCharacter.charMode = PlayerMode.GAME_OVER;
		Instantiate( FadeOutPrefab);				// Instantiate fade out prefab
		yield return new WaitForSeconds(0.5f);		// Fade time
		System.GC.Collect(); 
		Application.LoadLevel("Level_RandomMap");
	}
 
}

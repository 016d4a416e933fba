/*
 * Draws the title menu: buttons load the how-to-play, high-score and credits scenes or start the
 * game through a fade. Two icon buttons toggle the Music and SFX PlayerPrefs flags, 0 meaning on,
 * and swap their icons to match. GUIOffsetX and GUIOffsetY shift each button but the last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode()]
[Serializable]
public class TitleScreenScript : MonoBehaviour
{
	
	public GameObject FadeOutPrefab;
	
	/// <summary>
	/// Guard flag: StartGame sets it to 1 so repeated Start clicks during the half-second fade
	/// don't spawn more fades or loads.
	/// </summary>
	public int startingGame = 0;
	
	public GUIStyle StartGuiStyle;
	public GUIStyle CreditsGuiStyle;
	public GUIStyle HowPlayGuiStyle;
	public GUIStyle HighScoresGuiStyle;
	public GUIStyle AppStoreGuiStyle;
	
	public Texture2D MusicOnTexture;
	public Texture2D MusicOffTexture;
	public Texture2D SFXOnTexture;
	public Texture2D SFXOffTexture;
	public Texture2D MusicIcon;
	public Texture2D SFXIcon;
	
	public int GUIOffsetX = 0;
	public int GUIOffsetY = 0;
	
	public virtual void Start () {
		// A missing key reads as 0, so music counts as on until first toggled.
		if(PlayerPrefs.GetInt("Music") == 0) MusicIcon = MusicOnTexture;
		else MusicIcon = MusicOffTexture;
		
		if(PlayerPrefs.GetInt("SFX") == 0) SFXIcon = SFXOnTexture;
		else SFXIcon = SFXOffTexture;
	}
	
	public virtual void OnGUI() {
		if (GUI.Button (new Rect (322f + GUIOffsetX, 80f + GUIOffsetY, 256f, 40f), "  ", StartGuiStyle)) {
			StartCoroutine (StartGame ());
		}
		
		if (GUI.Button (new Rect (322f + GUIOffsetX, 125f + GUIOffsetY, 256f, 40f), "  ", HowPlayGuiStyle)) {
			Application.LoadLevel ("StartScreen_HowToPlay");
		}
		
		if (GUI.Button (new Rect (335f + GUIOffsetX, 165f + GUIOffsetY, 232f, 40f), "  ", HighScoresGuiStyle)) {
			Application.LoadLevel ("StartScreen_HighScores");
		}
		
		if (GUI.Button (new Rect (363f + GUIOffsetX, 210f + GUIOffsetY, 174f, 40f), "  ", CreditsGuiStyle)) {
			Application.LoadLevel ("StartScreen_Credits");
		}
		
		//MusicIcon
		if (GUI.Button (new Rect (390f + GUIOffsetX, 255f + GUIOffsetY, 48f, 48f), MusicIcon, "label")) {
			// Flips the stored flag and the icon together so the icon stays in step with
			// PlayerPrefs.
			if(PlayerPrefs.GetInt("Music") == 0) {
				PlayerPrefs.SetInt("Music", 1);
				MusicIcon = MusicOffTexture;
			} else {
				PlayerPrefs.SetInt("Music", 0);
				MusicIcon = MusicOnTexture;
			}
		}
		
		//SFX
		if (GUI.Button (new Rect (460f + GUIOffsetX, 255f + GUIOffsetY, 48f, 48f), SFXIcon, "label")) {
			if(PlayerPrefs.GetInt("SFX") == 0) {
				PlayerPrefs.SetInt("SFX", 1);
				SFXIcon = SFXOffTexture;
			} else {
				PlayerPrefs.SetInt("SFX", 0);
				SFXIcon = SFXOnTexture;
			}
		}
		
		if (GUI.Button (new Rect (410, 355, 200, 68), "  ", AppStoreGuiStyle)) {
		}
	}
	
	public virtual IEnumerator StartGame() {
		if(startingGame == 0) {
			startingGame = 1;
			
			Instantiate(FadeOutPrefab);
			// Waits half a second of game time for the fade prefab to play before loading
			// Intro_Animation.
			yield return new WaitForSeconds(.5f);
			Application.LoadLevel("Intro_Animation");
		}
	}
}

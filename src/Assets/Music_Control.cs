/*
 * Plays the attached audio while the Music preference is 0. This happens at start, and on resume
 * unless the player is paused.
 */
using UnityEngine;

public class Music_Control : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if( PlayerPrefs.GetInt("Music") == 0 )
		{
			audio.Play();
		}
	}

	void OnApplicationPause(bool Pause) {
		if (!Pause && PlayerPrefs.GetInt("Music") == 0 && PlayerCharacter.Paused == 0) {
			audio.Play();
		}
	}
}

/*
 * Plays this object's audio at start only if the SFX preference is 0.
 */
using UnityEngine;

[System.Serializable]
public class Intro_SFX_Control : MonoBehaviour {
	
	
public	void Start () {
		if(PlayerPrefs.GetInt("SFX")==0)
		audio.Play();
	
		}
}

/*
 * Plays the "Intro" animation on the caveman and T-rex objects, then loads Level_RandomMap when
 * the T-rex animation ends or SKIP INTRO is pressed. Both exits first zero the main camera
 * rotation's y component, hide the skip button and move LoadText to x 0.5.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class Intro_Script : MonoBehaviour {
	
	public GameObject CaveManGO;
	public GameObject TrexGO;
	public GUIStyle SkipGuiStyle;
	
	public int SkipButtonDisplay = 1;
	public GameObject IntroSound;
	public GameObject LoadText;
	

public	void Start () {
		CaveManGO.animation.Play("Intro");
		TrexGO.animation.Play("Intro");
	}

public	void Update () {
	
		if(TrexGO.animation.IsPlaying("Intro")==false){
		
		Quaternion CamRotation = Camera.main.transform.rotation;
		// This sets the raw quaternion y component, not a yaw angle, and writes the result back.
		CamRotation.y = 0;
		Camera.main.transform.rotation = CamRotation;
		SkipButtonDisplay = 0;
		Vector3 TextPos = LoadText.transform.position;
		TextPos.x = 0.5f;
		LoadText.transform.position = TextPos;
		Application.LoadLevel("Level_RandomMap");
		}

	}
	
public	void OnGUI () {
		
		if(SkipButtonDisplay == 1 && GUI.Button(new Rect( 420, 380, 216, 40 ), "SKIP INTRO", SkipGuiStyle)){
			Quaternion CamRotation = Camera.main.transform.rotation;
			CamRotation.y = 0;
			Camera.main.transform.rotation = CamRotation;
			IntroSound.audio.Stop();
			SkipButtonDisplay = 0;
			Vector3 TextPos = LoadText.transform.position;
			TextPos.x = 0.5f;
			LoadText.transform.position = TextPos;
			Application.LoadLevel("Level_RandomMap");
			}
		
	}
	
}

/*
 * Draws a BACK button; pressing it destroys this object's MasterControlScript component and the
 * object tagged MasterControl, then loads StartScreen.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class HowToPlayControl_Script : MonoBehaviour {
	
	public GameObject FadeOutPrefab;
	public float TextPosition =130;

	public float TextVelocity;
	public GameObject GUITextGO;
	public GUIStyle BackGuiStyle;
	
	public Rect ViewRect;
	public Rect TextRect;
	public Vector2 scrollPosition = Vector2.zero;
	
	
public	void OnGUI(){
	// The button is placed relative to the right and bottom screen edges, so it keeps its corner
	// at any resolution.
	if(GUI.Button(new Rect( Screen.width - 140, Screen.height - 50, 128, 40 ), "BACK", BackGuiStyle)){
			Destroy(GetComponent(typeof(MasterControlScript)));
			
			GameObject MasterControlGO = GameObject.FindWithTag("MasterControl");
			Destroy(MasterControlGO);
			
			Application.LoadLevel("StartScreen");
		}
		
	
	}
	
	
}

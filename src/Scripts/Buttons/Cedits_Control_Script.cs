/*
 * Draws a BACK button in the lower-right corner. It removes the MasterControlScript component here
 * and the tagged MasterControl object, then loads StartScreen.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Cedits_Control_Script : MonoBehaviour 
{
	public GameObject FadeOutPrefab;
	
	//guistyles
	public GUIStyle DigiGUIStyle;
	public GUIStyle ButtonGUIStyle;
	
	public void OnGUI(){
		if(GUI.Button(new Rect(Screen.width - 140,Screen.height - 50,128,40),"BACK",ButtonGUIStyle))
		{
			Destroy(GetComponent(typeof(MasterControlScript)));
    		GameObject MasterControlGO = GameObject.FindWithTag("MasterControl");
    		Destroy(MasterControlGO);
			Application.LoadLevel("StartScreen");
		}
	}
	
}

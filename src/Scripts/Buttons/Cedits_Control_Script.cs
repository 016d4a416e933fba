using UnityEngine;

[ExecuteInEditMode]
public class Cedits_Control_Script : MonoBehaviour 
{
	public GameObject FadeOutPrefab;
	
	//guistyles
	public GUIStyle DigiGUIStyle;
	public GUIStyle ButtonGUIStyle;
	
	public void OnGUI(){
		if(GUI.Button(new Rect((int)Screen.width - 140,(int)Screen.height - 50,128,40),"BACK",ButtonGUIStyle))
		{
			Destroy(GetComponent(typeof(MasterControlScript)));
    		GameObject GO = null;
    		GO = GameObject.FindWithTag("MasterControl");
    		Destroy(GO);
			Application.LoadLevel("StartScreen");
		}
	}
	
}

/*
 * Draws a Yes/No/Log out prompt for sharing the score. Yes posts the score read at Start and
 * closes the prompt. No and Log out (which logs out first) also destroy the SN_EventManager and
 * SN_EventListener tagged objects and spawn GameOverMenuPrefab.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class Facebook_Window : MonoBehaviour
{
	public GameObject GameOverMenuPrefab;
	
	//logics
	public int Score;
	
	//guistyles
	public GUIStyle ButtonGuiStyle;
	
    public void Start ()
    {		
		Score = MasterControlScript.Score;
    }

    // on gui call for drawing
    public void OnGUI ()
    {
		if (GUI.Button(new Rect(118,156,84,38),"Yes",ButtonGuiStyle))
		{  
			FacebookBinding.postMessage("I just scored " + Score + " on Jurassic Omelet");
							
			
			// Unlike the other two buttons, Yes spawns no game-over menu here.
			Destroy(gameObject);
		}
				
		if (GUI.Button(new Rect(278,156,84,38),"No",ButtonGuiStyle))
		{  
			GameObject GO2 = GameObject.FindWithTag("SN_EventManager");
    		Destroy(GO2);
			
			GameObject GO3 = GameObject.FindWithTag("SN_EventListener");
    		Destroy(GO3);
			
			Destroy(gameObject);
			Instantiate (GameOverMenuPrefab);
		}	
		
		if (GUI.Button(new Rect(145,210,190,38),"Log out",ButtonGuiStyle))
		{  
			FacebookBinding.logout();
			
			GameObject GO2 = GameObject.FindWithTag("SN_EventManager");
    		Destroy(GO2);
			
			GameObject GO3 = GameObject.FindWithTag("SN_EventListener");
    		Destroy(GO3);
			
			Destroy(gameObject);
			Instantiate (GameOverMenuPrefab);
		}	
    }
}

/*
 * A pause menu button that, on click, restores normal time, destroys the master control, score and
 * lives objects, and loads the first scene. Hovering lightens its tint.
 */
using UnityEngine;

public class PauseMenu_QuitButton_Script : MonoBehaviour {
	public GameObject TopMenu;
	public GameObject FadeOutPrefab;

	void OnMouseDown () {
		// timeScale carries over into the loaded scene, so it is put back to 1 first.
		Time.timeScale = 1;
		GameObject MasterControlGO = GameObject.FindWithTag("MasterControl");
		Destroy( MasterControlGO );
		GameObject ScoreGO = GameObject.FindWithTag("ScoreObject");
		Destroy(ScoreGO);
		GameObject LivesGO = GameObject.FindWithTag("LivesObject");
		Destroy(LivesGO);
		Application.LoadLevel(0);
	}
	
	void OnMouseOver () {
		
		// Hover sets each colour channel to 0.6, and OnMouseExit puts them back to 0.5.
		Color tempColor = guiTexture.color; 
		tempColor.r = 0.6f ; 
		guiTexture.color = tempColor ;
		
		tempColor = guiTexture.color; 
		tempColor.g = 0.6f ; 
		guiTexture.color = tempColor ;
		
		tempColor = guiTexture.color; 
		tempColor.b = 0.6f ; 
		guiTexture.color = tempColor ;
	}
	
	void OnMouseExit () {
		
		Color tempColor = guiTexture.color; 
		tempColor.r = 0.5f ; 
		guiTexture.color = tempColor ;
		
		tempColor = guiTexture.color; 
		tempColor.g = 0.5f ; 
		guiTexture.color = tempColor ;
		
		tempColor = guiTexture.color; 
		tempColor.b = 0.5f ; 
		guiTexture.color = tempColor ;
	}
}

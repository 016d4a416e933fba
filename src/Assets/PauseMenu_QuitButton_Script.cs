using UnityEngine;

public class PauseMenu_QuitButton_Script : MonoBehaviour {
	public GameObject TopMenu;
	public GameObject FadeOutPrefab;

	void OnMouseDown () {
		Time.timeScale = 1;
		GameObject MasterControlGO = GameObject.FindWithTag("MasterControl");
		Destroy( MasterControlGO );
		GameObject temp = null;
		temp = GameObject.FindWithTag("ScoreObject");
		Destroy(temp);
		GameObject temp1 = null;
		temp1 = GameObject.FindWithTag("LivesObject");
		Destroy(temp1);
		Application.LoadLevel(0);
	}
	
	void OnMouseOver () {
		
		float a = 0.6f;
		Color tempColor = guiTexture.color; 
		tempColor.r = a ; 
		guiTexture.color = tempColor ;
		
		float b = 0.6f;
		tempColor = guiTexture.color; 
		tempColor.g = b ; 
		guiTexture.color = tempColor ;
		
		float c = 0.6f;
		tempColor = guiTexture.color; 
		tempColor.b = c ; 
		guiTexture.color = tempColor ;
	}
	
	void OnMouseExit () {
		
		float a = 0.5f;
		Color tempColor = guiTexture.color; 
		tempColor.r = a ; 
		guiTexture.color = tempColor ;
		
		float b = 0.5f;
		tempColor = guiTexture.color; 
		tempColor.g = b ; 
		guiTexture.color = tempColor ;
		
		float c = 0.5f;
		tempColor = guiTexture.color; 
		tempColor.b = c ; 
		guiTexture.color = tempColor ;
	}
}

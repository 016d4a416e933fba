/*
 * A clickable GUITexture button that shows 0.6 grey on hover and 0.5 when the pointer leaves. A
 * click destroys the tagged MasterControl, ScoreObject and LivesObject objects and loads scene
 * index 0.
 */
using UnityEngine;

public class GameOverButton : MonoBehaviour {
	
	//prefab cache
	public GameObject TopMenu;
	public GameObject FadeOutPrefab;
	
		
	public void OnMouseDown(){
    		// timeScale is global and survives LoadLevel, so resetting it keeps the next scene
    		// from inheriting a pause or slowdown.
    		Time.timeScale = 1;
    		GameObject MasterControlGO = GameObject.FindWithTag("MasterControl");
    		Destroy(MasterControlGO);
    		
			GameObject ScoreGO = GameObject.FindWithTag("ScoreObject");
    		Destroy(ScoreGO);
    		
			GameObject LivesGO = GameObject.FindWithTag("LivesObject");
    		Destroy(LivesGO);
			
			Application.LoadLevel(0);
    	}
	
	public void OnMouseOver(){
		
		var c = guiTexture.color;
		c.r = 0.6f;
		guiTexture.color = c;
		c.g = 0.6f;
		guiTexture.color = c;
		c.b = 0.6f;
		guiTexture.color = c;
		
		
	}
	
	public void OnMouseExit(){
		
		var c = guiTexture.color;
		c.r = 0.5f;
		guiTexture.color = c;
		c.g = 0.5f;
		guiTexture.color = c;
		c.b = 0.5f;
		guiTexture.color = c;
		
	}

}

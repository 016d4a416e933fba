using UnityEngine;

public class GameOverButton : MonoBehaviour {
	
	//prefab cache
	public GameObject TopMenu;
	public GameObject FadeOutPrefab;
	
		
	public void OnMouseDown(){
    		Time.timeScale = 1;
    		GameObject GOm = GameObject.FindWithTag("MasterControl");
    		Destroy(GOm);
    		
			GameObject GOcomma = null;
    		GOcomma = GameObject.FindWithTag("ScoreObject");
    		Destroy(GOcomma);
    		
			GameObject GOd = null;
    		GOd = GameObject.FindWithTag("LivesObject");
    		Destroy(GOd);
			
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

/*
 * Resumes play from the pause menu on a click or on the P key. It destroys the menu, restores time
 * and sends EndPause to the objects tagged Trex and CaveMan, which are found once at start.
 */
using UnityEngine;

public class PauseMenu_ReturnButton_Script : MonoBehaviour {
    public GameObject TopMenu;

	public GameObject TrexGO;// A reference too the Trex Game Object
	public GameObject CaveManGO;

	// Use this for initialization
	void Start () {
		TrexGO = GameObject.FindWithTag("Trex");
		CaveManGO = GameObject.FindWithTag("CaveMan");
	}
	
	// Update is called once per frame
	void Update () {
		// Update still runs while timeScale is 0, so the key works during the pause.
		if (Input.GetKeyDown("p")) {
			this.UnPause();
		    }	
	}

	void OnMouseDown () {
		this.UnPause();
	}

	void OnMouseOver () {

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

	public void UnPause () {
		Debug.Log ("Unpause");
		Destroy(TopMenu);
		Time.timeScale = 1;
		// SendMessage expects an EndPause receiver on each object, or Unity logs an error.
		TrexGO.SendMessage("EndPause");
		CaveManGO.SendMessage("EndPause");
	}
}

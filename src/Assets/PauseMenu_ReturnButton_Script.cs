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
		if (Input.GetKeyDown("p")) {
			this.UnPause();
		    }	
	}

	void OnMouseDown () {
		this.UnPause();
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

	public void UnPause () {
		Debug.Log ("Unpause");
		Destroy(TopMenu);
		Time.timeScale = 1;
		TrexGO.SendMessage("EndPause");
		CaveManGO.SendMessage("EndPause");
	}
}

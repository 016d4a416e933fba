using UnityEngine;

[ExecuteInEditMode()]

public class NameInputScript : MonoBehaviour {

	public float ScreenWidthCenter;
	public float ScreenHeightCenter;

	public string playerName;
	public GUIStyle ButtonGuiStyle;
	public GUIStyle TextGuiStyle;

	public GameObject GameOverMenuPrefab;

	// Use this for initialization
	void Start () 
	{
		// The centre is fixed at start with integer halving, e.g. a width of 1025 gives 512. A
		// later resize does not move the GUI.
		ScreenWidthCenter = Screen.width/2;
		ScreenHeightCenter = Screen.height/2;
		playerName = PlayerPrefs.GetString ("JO_PlayerName"); // Get the Last saved player name
	}
	
	void OnGUI()
	{
		playerName = GUI.TextField (new Rect( ScreenWidthCenter - 100 , ScreenHeightCenter - 50 , 200 , 30 ) , playerName);
	
		if (GUI.Button (new Rect (ScreenWidthCenter - 170, ScreenHeightCenter + 0, 120, 40), "OK" , ButtonGuiStyle) ) { 	// If the button is pressed
			// An empty entry falls back to the last saved name, which may itself be empty.
			if (playerName == string.Empty) 
			{ 
				playerName = PlayerPrefs.GetString ("JO_PlayerName");						// Use the last players name
			} 
			// Names are capped at 16 characters before they are stored.
			if (playerName.Length > 16) {													// If player name is too long....
				playerName = playerName.Substring (0, 16);									// Crop
			}
			PlayerPrefs.SetString ("JO_PlayerName", playerName);							// Store the new player name
			Destroy (this.gameObject);														// remove the name input GUI
			Instantiate(GameOverMenuPrefab);												// Load the Game over menu
		}
		
	    //Don't accept a name, just load the scores screen
		if (GUI.Button (new Rect (ScreenWidthCenter - 35, ScreenHeightCenter + 0, 175, 40), "Cancel" , ButtonGuiStyle)) { 
			// Cancel leaves the stored name unchanged and still opens the game-over menu.
			Destroy (this.gameObject);
			Instantiate(GameOverMenuPrefab);
		}                   
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}

}

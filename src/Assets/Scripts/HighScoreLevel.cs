/*
 * Loads the ten leaderboard names and scores from PlayerPrefs at start, builds a numbered name
 * column and a score column, and writes them into two GUIText objects. OnGUI adds a BACK button
 * that tears down the master control object and returns to the start screen.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class HighScoreLevel : MonoBehaviour {

	public GUISkin gSkin;
	private bool isLoading = false;
	public Texture bgTexture;

	public string stringToShow1;
	public string stringToShow2;

	public GameObject TextScores;
	public GameObject TextNames;
	public GUIStyle BackGuiStyle;

public	void Start () {
		//--namesSTR-------
		string[] names = new string[10];
		names[0] = PlayerPrefs.GetString("leaderboard1");
		names[1] = PlayerPrefs.GetString("leaderboard2");
		names[2] = PlayerPrefs.GetString("leaderboard3");
		names[3] = PlayerPrefs.GetString("leaderboard4");
		names[4] = PlayerPrefs.GetString("leaderboard5");
		names[5] = PlayerPrefs.GetString("leaderboard6");
		names[6] = PlayerPrefs.GetString("leaderboard7");
		names[7] = PlayerPrefs.GetString("leaderboard8");
		names[8] = PlayerPrefs.GetString("leaderboard9");
		names[9] = PlayerPrefs.GetString("leaderboard10");
		string[] scre = new string[10];
		// The "00000#" format pads to six digits, so 42 becomes 000042; an unset key reads as 0.
		scre[0] = PlayerPrefs.GetInt("leaderboardScore1").ToString("00000#");
		scre[1] = PlayerPrefs.GetInt("leaderboardScore2").ToString("00000#");
		scre[2] = PlayerPrefs.GetInt("leaderboardScore3").ToString("00000#");
		scre[3] = PlayerPrefs.GetInt("leaderboardScore4").ToString("00000#");
		scre[4] = PlayerPrefs.GetInt("leaderboardScore5").ToString("00000#");
		scre[5] = PlayerPrefs.GetInt("leaderboardScore6").ToString("00000#");
		scre[6] = PlayerPrefs.GetInt("leaderboardScore7").ToString("00000#");
		scre[7] = PlayerPrefs.GetInt("leaderboardScore8").ToString("00000#");
		scre[8] = PlayerPrefs.GetInt("leaderboardScore9").ToString("00000#");
		scre[9] = PlayerPrefs.GetInt("leaderboardScore10").ToString("00000#");
		
		stringToShow1 = "";
		stringToShow2 = "";
		
		for(int i = 0; i<10; i++)
		{
			// Rank 10 gets one tab fewer than ranks 1 to 9, which keeps the names lined up.
			if(i<9)stringToShow1 = stringToShow1 +  (i+1).ToString()  + ".\t\t" + names[i]+"\n"; 
			else stringToShow1 = stringToShow1 +  (i+1).ToString()  + ".\t" + names[i]+"\n"; 
			stringToShow2 = stringToShow2 + scre[i]+"\n"; 
		}
		// Both columns are pushed to the GUIText components once, at start.
		TextNames.guiText.text = stringToShow1;
		TextScores.guiText.text = stringToShow2;
	}
	
public	void OnGUI(){		
		
		if(GUI.Button(new Rect( Screen.width - 140, Screen.height - 50, 128, 40 ), "BACK", BackGuiStyle)){
			// Removes this object's MasterControlScript component and the object tagged
			// MasterControl before loading StartScreen.
			Destroy(GetComponent(typeof(MasterControlScript)));
			
			GameObject MasterControlGO = GameObject.FindWithTag("MasterControl");
			Destroy(MasterControlGO);
			
			Application.LoadLevel("StartScreen");
		}
		
	}	
	

	
}

/*
 * Runs the game-over menu and keeps a ten-entry local leaderboard in PlayerPrefs, with slot 1 the
 * highest, stored under leaderboardN name keys and leaderboardScoreN score keys. Start flags a
 * qualifying score, loads or defaults the player name and fills two scene texts. QUIT and CONTINUE
 * both call submitHighScore before leaving, and NAME swaps this menu for the name input prefab.
 */
using System;
using UnityEngine;

[ExecuteInEditMode()]
public class GameOverMenuScript : MonoBehaviour
{
	public GameObject ContinueButton;
	public GameObject QuitButton;
	
		
	//prefab cache
	public GameObject TopMenu;
	public GameObject TrexGO;
	public GameObject CaveManGO;
	public GameObject InputNameGO;
	public GameObject TextYourNameGO;
	public GameObject HighScoreGO;
	
	//logics
	public int HighScore;
	public String stringToShow1;
	public String stringToShow2;
	
	public string playerName = "";
	
	//guistyles
	public GUIStyle ButtonGuiStyle;	
	
	public float ScreenWidthCenter;
	public float ScreenHeightCenter;	
	
    public void Start ()
    {
		// Integer division happens before the float store, so a 1025-pixel width gives 512; the
		// buttons are laid out around this point.
		ScreenWidthCenter = Screen.width/2;
		ScreenHeightCenter = Screen.height/2;
		TrexGO = GameObject.FindWithTag("Trex"); 
		CaveManGO = GameObject.FindWithTag("CaveMan"); 
		// Slot 10 holds the lowest stored score, so beating it is what qualifies for the board;
		// unset keys read as 0.
		var lowestScore = PlayerPrefs.GetInt("leaderboardScore10");
		int myScore = MasterControlScript.Score;
		if (myScore > lowestScore){
			HighScore = 1;
		}
		TextYourNameGO = GameObject.Find("Text_YourName");
		playerName = PlayerPrefs.GetString ("JO_PlayerName");
		
		// A missing name is stored as Unknown, so later runs and leaderboard entries have one.
		if(playerName == string.Empty){
		playerName = "Unknown";
		PlayerPrefs.SetString ("JO_PlayerName","Unknown");
		}
		
		// Text_YourName must exist in the scene with a GUIText, or this line throws.
		TextYourNameGO.guiText.text = playerName;
		
		HighScoreGO = GameObject.Find("Text_HighScore");
		HighScoreGO.guiText.text = "High Score : "+PlayerPrefs.GetInt("leaderboardScore1");
    }

    // on gui call for drawing
    public void OnGUI ()
    {
		
        // is clicked?

		if (GUI.Button(new Rect(ScreenWidthCenter-54,ScreenHeightCenter-60,108,40),"QUIT",ButtonGuiStyle))
		{  		
			submitHighScore ();   
			// Removes any MasterControlScript on this object as well as the tagged MasterControl
			// object before the scene change.
			Destroy(GetComponent(typeof(MasterControlScript)));
    		GameObject MasterControlGO = GameObject.FindWithTag("MasterControl");
    		Destroy(MasterControlGO);
			
			Application.LoadLevel("StartScreen");
		}
		
		if (GUI.Button(new Rect(ScreenWidthCenter-109,ScreenHeightCenter-20,218,40),"CONTINUE",ButtonGuiStyle))
		{
			submitHighScore ();
		    Destroy(TopMenu);
			// Relies on Start having found the CaveMan and Trex tagged objects.
			CaveManGO.SendMessage("GameOver_Continue");
			TrexGO.SendMessage("ResetTrex");
		}
		
		// NAME does not submit the score; it only replaces TopMenu with the name input.
		if (GUI.Button(new Rect(ScreenWidthCenter-160,ScreenHeightCenter+20,146,40),"NAME :",ButtonGuiStyle))
		{					
			
			Destroy(TopMenu);
			
			Instantiate (InputNameGO);
			
		}
    }
	
		public void submitHighScore ()
		{

			// Nothing is written unless Start set HighScore.
			if(HighScore == 1){
				var arrayNames = new String[10];
				arrayNames[0] = PlayerPrefs.GetString("leaderboard1");
				arrayNames[1] = PlayerPrefs.GetString("leaderboard2");
				arrayNames[2] = PlayerPrefs.GetString("leaderboard3");
				arrayNames[3] = PlayerPrefs.GetString("leaderboard4");
				arrayNames[4] = PlayerPrefs.GetString("leaderboard5");
				arrayNames[5] = PlayerPrefs.GetString("leaderboard6");
				arrayNames[6] = PlayerPrefs.GetString("leaderboard7");
				arrayNames[7] = PlayerPrefs.GetString("leaderboard8");
				arrayNames[8] = PlayerPrefs.GetString("leaderboard9");
				arrayNames[9] = PlayerPrefs.GetString("leaderboard10");
				
				var arrayScores = new int[10];
				arrayScores[0] = PlayerPrefs.GetInt("leaderboardScore1");
				arrayScores[1] = PlayerPrefs.GetInt("leaderboardScore2");
				arrayScores[2] = PlayerPrefs.GetInt("leaderboardScore3");
				arrayScores[3] = PlayerPrefs.GetInt("leaderboardScore4");
				arrayScores[4] = PlayerPrefs.GetInt("leaderboardScore5");
				arrayScores[5] = PlayerPrefs.GetInt("leaderboardScore6");
				arrayScores[6] = PlayerPrefs.GetInt("leaderboardScore7");
				arrayScores[7] = PlayerPrefs.GetInt("leaderboardScore8");
				arrayScores[8] = PlayerPrefs.GetInt("leaderboardScore9");
				arrayScores[9] = PlayerPrefs.GetInt("leaderboardScore10");
				
				// Rounds down to tens, e.g. 1237 becomes 1230.
				var myScore = MasterControlScript.Score/10;
				myScore = myScore*10;
				
				var indexScore = 0;
				// Scanning from slot 9 down keeps the lowest index whose score the new one ties or
				// beats. With 500, 400, 300 at the top and 350 to insert, indexScore ends at 2.
				for (var i=9;i>-1;i--){
					if (arrayScores[i]<=myScore){
					indexScore = i;
					}
				}
				var UpdatedArrayScores = new int[10];
				var UpdatedArrayNames = new String[10];
				
				// Entries below the insert point move down one slot, which drops the old tenth
				// entry; entries above it stay put.
				for (var j=9;j>-1;j--){
					if(j>indexScore){
					
					UpdatedArrayScores[j] = arrayScores[j-1];
					UpdatedArrayNames[j] = arrayNames[j-1];
					
					} else if(j == indexScore){
					
					UpdatedArrayScores[j] = myScore;
					UpdatedArrayNames[j] = playerName;
					
					} else {
					
					UpdatedArrayScores[j] = arrayScores[j];
					UpdatedArrayNames[j] = arrayNames[j];
					
					}
				}
				
				for (var k=0;k < 10;k++){
					arrayNames[k] = UpdatedArrayNames[k];
					arrayScores[k] = UpdatedArrayScores[k];
					}
								
				// Writes all ten slots back, including the unchanged ones.
				PlayerPrefs.SetString ("leaderboard1",arrayNames[0]);
				PlayerPrefs.SetString ("leaderboard2",arrayNames[1]);
				PlayerPrefs.SetString ("leaderboard3",arrayNames[2]);
				PlayerPrefs.SetString ("leaderboard4",arrayNames[3]);
				PlayerPrefs.SetString ("leaderboard5",arrayNames[4]);
				PlayerPrefs.SetString ("leaderboard6",arrayNames[5]);
				PlayerPrefs.SetString ("leaderboard7",arrayNames[6]);
				PlayerPrefs.SetString ("leaderboard8",arrayNames[7]);
				PlayerPrefs.SetString ("leaderboard9",arrayNames[8]);
				PlayerPrefs.SetString ("leaderboard10",arrayNames[9]);
			
				PlayerPrefs.SetInt ("leaderboardScore1",arrayScores[0]);
				PlayerPrefs.SetInt ("leaderboardScore2",arrayScores[1]);
				PlayerPrefs.SetInt ("leaderboardScore3",arrayScores[2]);
				PlayerPrefs.SetInt ("leaderboardScore4",arrayScores[3]);
				PlayerPrefs.SetInt ("leaderboardScore5",arrayScores[4]);
				PlayerPrefs.SetInt ("leaderboardScore6",arrayScores[5]);
				PlayerPrefs.SetInt ("leaderboardScore7",arrayScores[6]);
				PlayerPrefs.SetInt ("leaderboardScore8",arrayScores[7]);
				PlayerPrefs.SetInt ("leaderboardScore9",arrayScores[8]);
				PlayerPrefs.SetInt ("leaderboardScore10",arrayScores[9]);
				
								
			}
		}
	
}

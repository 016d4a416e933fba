/*
 * Keeps a top-ten leaderboard in PlayerPrefs under numbered name and score keys. Start reads the
 * board into two display strings and clears playerName. submitHighScore reads the board again,
 * inserts the score saved under "PlayerScore" together with playerName at its rank, and writes all
 * twenty keys back. Whatever playerName holds when submitHighScore runs is the name stored.
 */
using UnityEngine;

[System.Serializable]
public class HighScores : MonoBehaviour {

	public GUISkin gSkin;
	private bool isLoading = false;
	public Texture bgTexture;

	public string stringToShow1;
	public string stringToShow2;
	public string playerName;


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
		int[] scre = new int[10];
		scre[0] = PlayerPrefs.GetInt("leaderboardScore1");
		scre[1] = PlayerPrefs.GetInt("leaderboardScore2");
		scre[2] = PlayerPrefs.GetInt("leaderboardScore3");
		scre[3] = PlayerPrefs.GetInt("leaderboardScore4");
		scre[4] = PlayerPrefs.GetInt("leaderboardScore5");
		scre[5] = PlayerPrefs.GetInt("leaderboardScore6");
		scre[6] = PlayerPrefs.GetInt("leaderboardScore7");
		scre[7] = PlayerPrefs.GetInt("leaderboardScore8");
		scre[8] = PlayerPrefs.GetInt("leaderboardScore9");
		scre[9] = PlayerPrefs.GetInt("leaderboardScore10");
		
		stringToShow1 = "";
		stringToShow2 = "";
		
		for(int i = 0; i<10; i++)
		{
			// Rank 10 gets one tab fewer so the names stay lined up.
			if(i<9)stringToShow1 = stringToShow1 +  (i+1).ToString()  + ".\t\t" + names[i]+"\n"; 
			else stringToShow1 = stringToShow1 +  (i+1).ToString()  + ".\t" + names[i]+"\n"; 
			stringToShow2 = stringToShow2 + scre[i].ToString()+"\n"; 
		}
		playerName = "";
	}
	
public	void Update () {
	}	
	

	public void submitHighScore(){
		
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
		int[] scre = new int[10];
		scre[0] = PlayerPrefs.GetInt("leaderboardScore1");
		scre[1] = PlayerPrefs.GetInt("leaderboardScore2");
		scre[2] = PlayerPrefs.GetInt("leaderboardScore3");
		scre[3] = PlayerPrefs.GetInt("leaderboardScore4");
		scre[4] = PlayerPrefs.GetInt("leaderboardScore5");
		scre[5] = PlayerPrefs.GetInt("leaderboardScore6");
		scre[6] = PlayerPrefs.GetInt("leaderboardScore7");
		scre[7] = PlayerPrefs.GetInt("leaderboardScore8");
		scre[8] = PlayerPrefs.GetInt("leaderboardScore9");
		scre[9] = PlayerPrefs.GetInt("leaderboardScore10");
		// The score to insert is read from the "PlayerScore" key rather than passed in.
		int MyScore = PlayerPrefs.GetInt("PlayerScore");
		int LocI = 10;
		// Scanning from 9 down leaves LocI at the smallest index whose score is at most MyScore.
		// With [500, 400, 300, ...] and 400, the new entry goes to index 1, ahead of the equal
		// score. If every score is higher, LocI stays 10 and the board is rewritten unchanged.
		for(int i = 9; i>-1; i--)
		{
			if(scre[i]<=MyScore){LocI = i;}
		}
		 int[] NewScre = new int[10];
		 string[] NewNames = new string[10];
		// Entries below the insertion point shift down one place by taking from i-1, so the old
		// tenth entry is dropped; entries above it are kept as they are.
		for(int i = 9; i>-1; i--)
		{
			if(i>LocI)
			{NewScre[i]= scre[i-1];NewNames[i]=names[i-1];}
			else if(i==LocI)
			{NewScre[i]=MyScore;NewNames[i]=playerName;}
			else{NewScre[i]=scre[i];NewNames[i]=names[i];}
		}
		// Copies the rebuilt board back over the arrays that the writes below save.
		for(int i = 0; i<10; i++)
		{
			names[i] =  NewNames[i];
			scre[i] =  NewScre[i];
		}
		
		// Writes all ten names and scores back, rank 1 under key suffix 1.
		PlayerPrefs.SetString("leaderboard1",names[0]);
		PlayerPrefs.SetString("leaderboard2",names[1]);
		PlayerPrefs.SetString("leaderboard3",names[2]);
		PlayerPrefs.SetString("leaderboard4",names[3]);
		PlayerPrefs.SetString("leaderboard5",names[4]);
		PlayerPrefs.SetString("leaderboard6",names[5]);
		PlayerPrefs.SetString("leaderboard7",names[6]);
		PlayerPrefs.SetString("leaderboard8",names[7]);
		PlayerPrefs.SetString("leaderboard9",names[8]);
		PlayerPrefs.SetString("leaderboard10",names[9]);
		PlayerPrefs.SetInt("leaderboardScore1",scre[0]);
		PlayerPrefs.SetInt("leaderboardScore2",scre[1]);
		PlayerPrefs.SetInt("leaderboardScore3",scre[2]);
		PlayerPrefs.SetInt("leaderboardScore4",scre[3]);
		PlayerPrefs.SetInt("leaderboardScore5",scre[4]);
		PlayerPrefs.SetInt("leaderboardScore6",scre[5]);
		PlayerPrefs.SetInt("leaderboardScore7",scre[6]);
		PlayerPrefs.SetInt("leaderboardScore8",scre[7]);
		PlayerPrefs.SetInt("leaderboardScore9",scre[8]);
		PlayerPrefs.SetInt("leaderboardScore10",scre[9]);
	}
	
}

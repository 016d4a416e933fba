/*
 * Runs the level-complete sequence as a timer-driven state machine in BonusMode. It waits 2.5 s
 * (3), plays "Complete" (0), counts bonus pops of 100 each (1), then fades the music and sends
 * NextLevel to the MasterControl object (2); -1 ends it.
 */
using UnityEngine;

[System.Serializable]
public class LevelCompleteScript : MonoBehaviour {

	public float BonusTimer = 0.2f;
	public int BonusAmmount;
	public int BonusInc = 1;
	public GameObject BonusAmmountPrefab;
	public GameObject BonusAmmountGO;
	public int BonusMode;
	
	public GameObject LevBonusSound;
	public GameObject LevMusic;
	
	public int Score;
	
	public float MusicVol = 1.0f;

	
public	void Start () {
		
		
		BonusAmmount = MasterControlScript.Level+1;
		
		Score = MasterControlScript.Score;
		
		BonusMode = 3;
		BonusTimer = 2.5f;
		
		LevBonusSound = GameObject.Find("LevBonus_Bang");
		
		LevMusic = GameObject.Find("LevelMusic");
		
		MusicVol = 1.0f;
	}
	
public	void Update () {
		
		if(BonusMode==3)
		{
			BonusTimer-=Time.deltaTime;
			if(BonusTimer<=0)
			{
				BonusTimer = 0.2f;
				BonusMode = 0;
				animation.Play("Complete");
			}
		}
	
		if(BonusMode==0)
		{
			if(animation.IsPlaying("Complete")==false)
			{
				// The 0.2 s wait only starts once "Complete" has finished playing.
				BonusTimer-=Time.deltaTime;
				if(BonusTimer<=0)
				{
				BonusAmmountGO= (GameObject)Instantiate(BonusAmmountPrefab);
	
				LevBonusSound.audio.Play();
				BonusAmmountGO.animation.Play("BonusNum_Scale");
				BonusMode = 1;
				BonusTimer = 0.3f;
				}
			}
		}
	
		if(BonusMode==1)
		{
			BonusTimer-=Time.deltaTime;
			if(BonusTimer<=0)
			{
				BonusInc +=1;
				BonusTimer = 0.3f;
				if(BonusInc > BonusAmmount)
				{
					BonusMode = 2;
					BonusTimer = 0.65f;
					// With Level 2, BonusAmmount is 3 and BonusInc stops at 4, so (4-1)*100 = 300
					// is added and written back to MasterControlScript.Score.
					Score = Score + ((BonusInc-1)*100);
					GameObject ScoreObject = GameObject.FindWithTag("ScoreObject");
					ScoreObject.guiText.text = "Score : " + string.Format(" {0:00000#}", Score);
					
					MasterControlScript.Score = Score;
				}
				else
				{
					BonusAmmountGO.guiText.text = BonusInc + " X 100";
					LevBonusSound.audio.Play();
					BonusAmmountGO.animation.Play("BonusNum_Scale");
				}
			}
		}
		if(BonusMode==2)
		{
			if(MusicVol>0)
			{
			// Volume falls by 0.6 per second for the 0.65 s this state lasts, so it ends near 0.61
			// rather than silent.
			MusicVol-=Time.deltaTime*0.6f;
			LevMusic.audio.volume = MusicVol;
			}
			BonusTimer-=Time.deltaTime;
			
			if(BonusTimer<=0)
			{
				// -1 matches no state, so NextLevel is sent only once.
				BonusMode = -1;
				GameObject MasterControlGO = GameObject.FindWithTag("MasterControl");
				MasterControlGO.SendMessage("NextLevel");
			}
		}
	}
}

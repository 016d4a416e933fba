/*
 * Lays out a level once at start by instantiating prefab pieces one after another toward negative
 * x. Each piece sits at (PlfCount, LastPlf, 0); PlfCount then drops by the piece's width, and
 * ramps shift LastPlf by 8. The piece count grows with MasterControlScript.Level. A checkpoint
 * goes halfway, a special prefab goes after it from level 3 on, and an end cave goes last. RLast
 * and RPrevLast carry the kinds of the last two pieces between iterations to steer repetition.
 */
using UnityEngine;

[System.Serializable]
public class GenerateMap : MonoBehaviour {
	
	public GameObject[] FlatPlatform;
	public GameObject[] UpPlatform40;
	public GameObject[] DownPlatform40;
	public GameObject[] UpPlatformJump50;
	public GameObject[] DownPlatformJump50;
	public GameObject[] UpPlatformDuck50;
	public GameObject[] DownPlatformDuck50;
	public GameObject[] SingleJump;
	public GameObject[] SingleDuck;
	public GameObject[] JumpDuck;
	public GameObject[] DuckJump;
	public GameObject[] JumpJump;
	public GameObject[] DuckDuck;
	public GameObject EndCave;
	public GameObject CheckPoint;
	public GameObject[] SpecialPrebs;


	public void Start () {
		GameObject Platform = null;
		int InitNumber = 26;
		int LevelNumber = MasterControlScript.Level + 1;
		// LevelNumber 3 gives 26 + 6 = 32 pieces and level 9 gives 44; from 10 on the count grows
		// by one per level, so level 10 gives 46.
		if(LevelNumber<10){InitNumber = 26 + LevelNumber*2;}
		if(LevelNumber>9){InitNumber = 46+(LevelNumber-10);}
		
		int PlfNumb = InitNumber;
		int CheckPosInc = InitNumber/2;
		int PlfCount = -100;
		int LastPlf = 0;
		int SpecRand = 0;
		int SpecPosInc;
		if(LevelNumber>2)
		{
			SpecRand=Random.Range(0,SpecialPrebs.Length);
			if(LevelNumber==3){SpecRand=0;}
			// Int Range excludes the max, so for 32 pieces the special lands on an iteration from
			// 18 to 29. The -99 used below level 3 never matches an iteration.
			SpecPosInc = Random.Range(CheckPosInc+2,PlfNumb-2);
		}else{SpecPosInc = -99;}

		int LCasePrev = -88;
		// RLast and RPrevLast hold the last two kinds: 0 jump, 1 duck, 2 to 5 the double
		// obstacles, -1 flat, -2 checkpoint. The start values match none of them.
		int RLast = -66;int RPrevLast = -67;
		for(int i = 0; i<PlfNumb;i++)
		{
			//---CASE--
				int caseNum=Random.Range(0,6);
				// A repeated ramp, or a down ramp right after an up ramp, becomes a random piece
				// instead.
				if(LCasePrev==caseNum && caseNum<2){caseNum=3;}
					if(caseNum==1 & LCasePrev==0){caseNum=3;}
			LCasePrev=caseNum;
				// Forcing case 2 on the two iterations after a checkpoint routes them to the
				// random branch, where PlfRand is forced to -1, so two flat pieces follow every
				// checkpoint.
				if(RLast==-2 || RPrevLast==-2){caseNum=2;}
			
			//---CHECKPOINT--
				if(i==CheckPosInc)			
				{
					caseNum=-1;RPrevLast=RLast;RLast=-2;
				
					Platform = (GameObject)GameObject.Instantiate(CheckPoint);
							Platform.transform.position = new Vector3(PlfCount, LastPlf, 0);
					PlfCount = PlfCount-50;
				}

			//---SPECIAL--
				if(i==SpecPosInc)
				{
					Platform = (GameObject)GameObject.Instantiate(SpecialPrebs[SpecRand]);
							Platform.transform.position = new Vector3(PlfCount, LastPlf, 0);
					if(SpecRand==0){PlfCount = PlfCount-80;}else{PlfCount = PlfCount-120;}
				}
							
			//-------------------INSTANTIATE--
			//0
			if (caseNum==0){
	
				RPrevLast=RLast;
				// The ramp takes its duck variant after a jump, double-jump or duck-jump piece and
				// its jump variant otherwise, and RLast records which one was used.
				switch(RLast){
					case 0: Platform = (GameObject)GameObject.Instantiate(UpPlatformDuck50[0]); RLast = 1; break;
					case 3: Platform = (GameObject)GameObject.Instantiate(UpPlatformDuck50[0]); RLast = 1; break;
					case 4: Platform = (GameObject)GameObject.Instantiate(UpPlatformDuck50[0]); RLast = 1; break;
					default: Platform = (GameObject)GameObject.Instantiate(UpPlatformJump50[0]); RLast = 0;break;
				}
				
							Platform.transform.position = new Vector3(PlfCount, LastPlf, 0);
						LastPlf = LastPlf + 8;
					PlfCount = PlfCount-50;
			}
			//1
			else if (caseNum==1){
				RPrevLast=RLast;
				switch(RLast){
					case 0: Platform = (GameObject)GameObject.Instantiate(DownPlatformDuck50[0]); RLast = 1; break;
					case 3: Platform = (GameObject)GameObject.Instantiate(DownPlatformDuck50[0]); RLast = 1; break;
					case 4: Platform = (GameObject)GameObject.Instantiate(DownPlatformDuck50[0]); RLast = 1; break;
					default: Platform = (GameObject)GameObject.Instantiate(DownPlatformJump50[0]); RLast = 0;break;
				}
						Platform.transform.position = new Vector3(PlfCount, LastPlf, 0);
					LastPlf = LastPlf - 8;
					PlfCount = PlfCount-50;
			}
			// RAND
			else if (caseNum>1){
				//---PREOBRANDOM 0,1,2,3,4,5---
					int PlfRand=Random.Range(0,5);
					// Three equal singles in a row become a double (0 plus 2..4 or 1 plus 1..3
					// both give 2 to 4). A double equal to the last piece moves to the next kind.
					if(PlfRand<2){if(RLast==0 && RPrevLast==0){PlfRand=PlfRand+Random.Range(2,5);}if(RLast==1 && RPrevLast==1){PlfRand=PlfRand+Random.Range(1,4);}}else if(PlfRand==RLast){PlfRand=PlfRand+1; if(PlfRand>5){PlfRand=2;}}
					// Doubles fall back to a single with chance 1/(LevelNumber-1): kinds 2 and 3
					// become 0, and 4 and 5 become 1. At level 4, Range(1,4) makes this one in
					// three.
					if(PlfRand>1){int RandRand = Random.Range(1,LevelNumber);
						if(RandRand==1){
							if(PlfRand==2 || PlfRand==3){PlfRand=0;}else{PlfRand=1;}
							if(RLast==0 && RPrevLast==0){PlfRand=1;}
							if(RLast==1 && RPrevLast==1){PlfRand=0;}
						}
					}
					
					if(LevelNumber<5 && RLast!=-1)
					{
						// Below level 5, unless the previous piece was flat, the piece becomes
						// flat with chance 1 in 2*LevelNumber+1, e.g. 1 in 3 at level 1.
						int RandRandRand = Random.Range(1,2 + LevelNumber*2);
						if(RandRandRand==1)PlfRand=-1;
					}
					if(RLast==-2 || RPrevLast==-2){PlfRand=-1;}
				int SwitchTmp = PlfRand;
				int PlfNum;
				int PlfStep = 0;
				switch(PlfRand)
					{
						case(-1): PlfNum = Random.Range(0 , FlatPlatform.Length);
							Platform = (GameObject)GameObject.Instantiate(FlatPlatform[PlfNum]);
							
							PlfStep = 40;
							break;
						
						case(0):
							int MaxJumpPlf;
							if(LevelNumber+1>SingleJump.Length){MaxJumpPlf=SingleJump.Length;}else{MaxJumpPlf = LevelNumber+1;}
							PlfNum = Random.Range(0 , MaxJumpPlf);
							
							Platform = (GameObject)GameObject.Instantiate(SingleJump[PlfNum]);
							PlfStep = 40;
							break;
						
						case(1):
							PlfNum = Random.Range(0 , SingleDuck.Length);
							Platform = (GameObject)GameObject.Instantiate(SingleDuck[PlfNum]);
							PlfStep = 40;
							break;
						
						case(2):
							PlfNum = Random.Range(0 , JumpDuck.Length);
							Platform = (GameObject)GameObject.Instantiate(JumpDuck[PlfNum]);
							PlfStep = 50;
							break;
						
						case(3):
							PlfNum = Random.Range(0 , JumpJump.Length);
							Platform = (GameObject)GameObject.Instantiate(JumpJump[PlfNum]);
							PlfStep = 50;
							break;
						
						case(4):
							PlfNum = Random.Range(0 , DuckJump.Length);
							Platform = (GameObject)GameObject.Instantiate(DuckJump[PlfNum]);
							PlfStep = 50;
							break;

						case(5):
							PlfNum = Random.Range(0 , DuckDuck.Length);
							Platform = (GameObject)GameObject.Instantiate(DuckDuck[PlfNum]);
							PlfStep = 50;
							break;
						}
				
					Platform.transform.position = new Vector3(PlfCount, LastPlf, 0);
				PlfCount = PlfCount-PlfStep;
				RPrevLast = RLast;
				RLast = SwitchTmp;
			}
		}
		Platform = (GameObject)GameObject.Instantiate(EndCave);
						Platform.transform.position = new Vector3(PlfCount, LastPlf, 0);
		// The map length handed to PlayerCharacter is the final x position minus 33.
		PlayerCharacter.ProgressMapLength = PlfCount-33;
		System.GC.Collect();
	}

}

using UnityEngine;

//Control Trex animation and speed
[System.Serializable]
public class Trex_Script : MonoBehaviour {

	private float    moveSpeed = 1;
	public static float    runSpeed;
	public static float    SkidSpeed;
	private float    Brakes;
	private Vector3 moveDirection = Vector3.zero;

	/// <summary>
	/// Static, so every Trex_Script shares one controller and mode, and the last Start to run sets
	/// them.
	/// </summary>
	public static CharacterController charController;
	public static dinoMode DinoMode;


	//Teeth wipe animation
	public GameObject CaveManGO;
	public GameObject TeethWipeGO;
	public float     WipePause;
	
	//If PAUSED, stop moving
	public int Paused = 0;
	
	//Roar Mixing
	public Transform NeckBase;
	public int      Test;
	
	//Level Complete Animation Setup
	public GameObject LevelCompleteMesh;
	public GameObject LevelCompleteGO;
	public GameObject LevelCompletePrefab;
	
	//New Level..
	public string EndLevel = "EndLevel";
	
	public virtual void Start () {
		charController = (CharacterController)GetComponent(typeof(CharacterController));
		
		// Roar on layer 2 is limited to the neck and its children, so it plays over the run while
		// moving only head and neck.
		NeckBase =  transform.Find("rootJoint/J_Root/J_Spine_1/J_Spine_2/J_Spine_3/J_Neck_1/J_Neck_2");
		animation["Roar"].AddMixingTransform (NeckBase, true);
		animation["Roar"].layer = 2;
		
		//Set up default variables...
		DinoMode = dinoMode.Chase;
		// This replaces whatever was assigned in the Inspector, and is null when no object has the
		// tag.
		CaveManGO = GameObject.FindGameObjectWithTag("CaveMan");
		TeethWipeGO = GameObject.FindGameObjectWithTag("TeethWipe");

		SkidSpeed = 26 * PlayerCharacter.moveSpeed;

		//Set SPEED here
		runSpeed = -30 * MasterControlScript.GameSpeed;
		
		//Character animations set to loop...
        animation["EndLevel"].wrapMode = WrapMode.Loop;
        animation["Intro"].wrapMode = WrapMode.Loop;
        animation["Roar"].wrapMode = WrapMode.Loop;
        // StopTurn plays once, so IsPlaying turns false at its end, which StopTrexEnd waits for.
        animation["StopTurn"].wrapMode = WrapMode.Once;
        animation["TitleWalk"].wrapMode = WrapMode.Loop;

		//Start up position
		animation.Rewind ("Intro");

		//Start up position
		animation.Rewind ("Land");
		//Start up position
		animation.Rewind ("Roar");	
		//Start up position
		animation.Rewind ("StopTurn");
		//Start up position
		animation.Rewind ("TitleWalk");
	}
	
	public virtual void Update()
	{
		// Any nonzero value freezes movement and mode changes, but animations keep playing.
		if ( Paused == 0 ){

		// GAMEOVER has no case, so the Trex stops moving once it reaches it.
		switch( DinoMode ){
			
			//CHASE - STRAIGHT RUN
		case dinoMode.Chase:
			//Enter Running Mode...
			moveDirection.x = runSpeed;
			moveDirection.y = runSpeed;											
			charController.Move(moveDirection * Time.deltaTime );
		break;
	
			//END LEVEL - SET UP for Slow Down
		case dinoMode.EndLevTrexSetUp:
			
			//Speed to slow down...
			Brakes = runSpeed * 3.5f;
		
			//Start Moving...
			moveDirection.y = runSpeed;
		
			//Slow Down..
			runSpeed -= Brakes * -1 * Time.deltaTime;
		
			//Settle on top speed...
			if(runSpeed > 0){runSpeed = 0;}
			
			//movement...
			moveDirection.x = runSpeed;											
			charController.Move(moveDirection * Time.deltaTime);
			
			//Stop Roaring...
			animation.Rewind("Roar");
			
			//Start Last Animation.....
			animation.Rewind(EndLevel);
			
			//Cross Fade to stop roar into 
			animation.Blend("Roar", 0, 0.5f);
			animation.CrossFade(EndLevel, 0.5f);
			
			//Go to next mode..
			DinoMode = dinoMode.EndLevel;
		
			break;
		

			//END LEVEL - Slow Down
		case dinoMode.EndLevel:

			//Start Moving...
			moveDirection.y = runSpeed;
		
			//Slow Down..
			runSpeed -= Brakes * Time.deltaTime;
		
			//Settle on top speed...
			if(runSpeed > 0){runSpeed = 0;}
			
			//movement...
			moveDirection.x = runSpeed;											
			charController.Move(moveDirection * Time.deltaTime);
			
			//Set up Level Complete prefab to the camera...
			if( LevelCompleteGO == null )
			{
			// The null check creates the prefab once. It is placed 13 units along the camera's z
			// axis and turned 180 degrees about y.
			LevelCompleteGO = (GameObject)Instantiate(LevelCompletePrefab);
			LevelCompleteGO.transform.parent = Camera.main.transform;
			LevelCompleteGO.transform.localPosition = new Vector3(0,0,13);
			LevelCompleteGO.transform.localRotation = Quaternion.Euler( new Vector3(0,180,0));
			}				
			
			//When Animation isn't playing...
			if(!animation.IsPlaying(EndLevel))
			{
				//Gameover!
				DinoMode = dinoMode.GAMEOVER;
			}

		break;
		

		//STOP - SET UP for Slow down and teeth wipe.....
		case dinoMode.StopTrexSetUp:
			
			//Start Moving...
			moveDirection.y = runSpeed;
		
			//Slow Down..
			runSpeed -= SkidSpeed * Time.deltaTime * PlayerCharacter.moveSpeed;
		
			//Settle on top speed...
			if(runSpeed > 0){runSpeed = 0;}
			
			//movement...
			moveDirection.x = runSpeed;											
			charController.Move(moveDirection * Time.deltaTime);
			
			//Cross Fade to stop roar into  tuen round animation
			animation.Blend("Roar", 0, 0.5f);
			animation.CrossFade("StopTurn", 0.5f);
			
			//Go to next mode..
			DinoMode = dinoMode.StopTrex;
		
			break;
			
			//STOP - Slow Down
		case dinoMode.StopTrex:
			
			//Start Moving...
			moveDirection.y = runSpeed;
		
			//Slow Down..
			runSpeed += SkidSpeed * Time.deltaTime * PlayerCharacter.moveSpeed;
		
			//Settle on top speed...
			if(runSpeed > 0){runSpeed = 0;}
			
			//movement...
			moveDirection.x = runSpeed;											
			charController.Move(moveDirection * Time.deltaTime);
			
			//When Animation has done 75% of turning around...
			if( animation["StopTurn"].normalizedTime > 0.74f  ){
				
					//move to new mode..
					DinoMode = dinoMode.StopTrexEnd;
				
					//Close Teeth				
					TeethWipeGO.animation.Play("Close");
				
					//Pause before next action...
					WipePause = 0.65f;
				}
		
		break;
			
			//STOP - Stop and Wait for the animation to finish
		case dinoMode.StopTrexEnd:			
		
			//Start Moving...
			moveDirection.y = runSpeed;
		
			//Slow Down..
			runSpeed += SkidSpeed * Time.deltaTime * PlayerCharacter.moveSpeed;
		
			//Settle on top speed...
			if(runSpeed > 0){runSpeed = 0;}
			
			//movement...
			moveDirection.x = runSpeed;											
			charController.Move(moveDirection * Time.deltaTime);

			//When Animation has completed...
			if( !animation.IsPlaying("StopTurn")){
					
				// The 0.65 second countdown begins only after StopTurn has finished.
				WipePause -= Time.deltaTime;
					
					//CaveMan Death...
					if( WipePause < 0 ){				
						//WIPEOUT - INFORM CAVEMAN!
						CaveManGO.SendMessage("LoseLife");
						//Reset for next time..
						ResetTrex();
						}				
				}			
 		break;			
	

		}		
		}
	}
	
	public virtual void ResetTrex(  ) {
		// runSpeed is left as it is here, so Chase resumes at whatever speed the slowdown reached.
		DinoMode = dinoMode.Chase;
		animation.Play("idle");
		TeethWipeGO.animation.Stop("Close");
		TeethWipeGO.animation.Play("idle");
	}
	
	public virtual void StartPause(  ) {
		Paused = 1;
	}
	
	public virtual void EndPause(  ) {
		Paused = 0;
	}
	
}

[System.Serializable]
public enum dinoMode
{
	Chase,
	EndLevTrexSetUp,
	EndLevel,
	StopTrexSetUp,
	StopTrex,
	StopTrexEnd,
	GAMEOVER
}

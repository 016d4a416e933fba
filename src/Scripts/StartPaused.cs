/*
 * Pauses the scene on load and resumes it a few frames later, messaging the tagged Trex and
 * CaveMan objects.
 */
using System;
using UnityEngine;

[Serializable]
public class StartPaused : MonoBehaviour
{
	public GameObject TrexGO;
	public GameObject CaveManGO;
	public float Timer;
	
	public virtual void Start () {
		TrexGO = GameObject.FindWithTag("Trex");
		CaveManGO = GameObject.FindWithTag("CaveMan");
		
		Time.timeScale = 0;
		PlayerCharacter.Paused = 1;
		
		TrexGO.SendMessage("StartPause");
		
		Timer = 0;
	}
	
	
	public virtual void Update () {
		// Counts Update calls, which still run at timeScale 0; the sixth call ends the pause.
		Timer += 1;
		if(Timer > 5 ) {
			Time.timeScale = 1;
			Destroy(gameObject);
			
			TrexGO.SendMessage("EndPause");
			CaveManGO.SendMessage("EndPause");
		}
	}
}

/*
 * On first launch, seeds ten default leaderboard names. It then waits 1.8 seconds, spawns the
 * fade-out overlay and loads StartScreen half a second later.
 */
using UnityEngine;
using System.Collections;

public class LanreTiaLogoScreen : MonoBehaviour {
	
	public GameObject FadeOutPrefab;
	
	public void Start () 
	{
		// Only the first name key is checked, and scores are left unset, so they read as 0.
		if(PlayerPrefs.GetString ("leaderboard1") == string.Empty){
			PlayerPrefs.SetString ("leaderboard1","Bronto");
			PlayerPrefs.SetString ("leaderboard2","Stego");
			PlayerPrefs.SetString ("leaderboard3","Tricera");
			PlayerPrefs.SetString ("leaderboard4","Ptero");
			PlayerPrefs.SetString ("leaderboard5","Raptor");
			PlayerPrefs.SetString ("leaderboard6","Ankylo");
			PlayerPrefs.SetString ("leaderboard7","Diplo");
			PlayerPrefs.SetString ("leaderboard8","Iguano");
			PlayerPrefs.SetString ("leaderboard9","Allo");
			PlayerPrefs.SetString ("leaderboard10","Spino");
		}
		
		StartCoroutine (MoveOn());
	}
	
	public System.Collections.IEnumerator MoveOn()
	{
		yield return new WaitForSeconds(1.8f);
		
		Instantiate(FadeOutPrefab);
		yield return new WaitForSeconds(.5f);
		Application.LoadLevel("StartScreen");
	}
}

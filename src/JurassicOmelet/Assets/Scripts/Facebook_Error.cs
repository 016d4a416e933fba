/*
 * Stays for two seconds after Start, then a coroutine destroys this object and spawns
 * GameOverPrefab in its place.
 */
using UnityEngine;
using System.Collections;

public class Facebook_Error : MonoBehaviour {
	
	public GameObject GameOverPrefab;
	
	public void Start () {
		
		StartCoroutine(WaitAndClose());
		
	}
	
	public System.Collections.IEnumerator WaitAndClose (){	
		yield return new WaitForSeconds(2);
		Destroy(gameObject);
		
		Instantiate (GameOverPrefab);
	}

	
}

/*
 * Draws one test button that, when clicked, initialises the Facebook binding, logs in and posts a
 * fixed message.
 */
using System;
using System.Linq;
using UnityEngine;

[Serializable]
public class TestFaceBook_Script : MonoBehaviour
{
	public virtual void Start()
	{
		
	}
	
	public virtual void Update() {
		
	}
	
	public virtual void OnGUI() {
		
		if (GUI.Button (new Rect (10, 70, 50, 30), "Click")) 
		{
			FacebookBinding.init("YOUR_FACEBOOK_APP_ID");
			
			FacebookBinding.login();
			FacebookBinding.postMessage("Hello facebook. Testing message posting from iphone add");
		}
	}
}

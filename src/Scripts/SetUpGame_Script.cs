using System;
using UnityEngine;

[Serializable]
public class SetUpGame_Script : MonoBehaviour
{
	public SetUpGame_Script ()
	{
	}
	
	public virtual void Start () {
		MasterControlScript.SetUpDefaults();
	}
}

/*
 * Calls MasterControlScript.SetUpDefaults once when this object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class SetUpGame_Script : MonoBehaviour
{
	public virtual void Start () {
		MasterControlScript.SetUpDefaults();
	}
}

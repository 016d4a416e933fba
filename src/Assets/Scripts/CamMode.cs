/*
 * Names the camera states; being serializable lets Unity save fields of this type.
 */
using UnityEngine;

[System.Serializable]
public enum CamMode
{
	PlayGame,
	MoveBack,
	Death,
	Stopped
}

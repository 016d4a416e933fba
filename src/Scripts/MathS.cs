using UnityEngine;

public class MathS
{
	// maps value from the range from2..to2 onto from..to, held within the ends
	public static float SuperLerp(float from, float to, float from2, float to2, float value)
	{
		return from + (to - from) * Mathf.Clamp01((value - from2) / (to2 - from2));
	}
}

/*
 * Shows the current level, counted from 1, on this label and on the object tagged LevelNumber.
 * After a short pause, this label falls under gravity, bounces once and then removes itself.
 */
using UnityEngine;

public class LevelNumText_Script : MonoBehaviour 
{
	public GameObject	LevelNum;
	public float		Grav			= -4.0f;
	public float		FallingSpeed	= -1.0f;
	public int			Bounced;
	public float		LevPause		= 0.4f;

	// Use this for initialization
	void Start () 
	{
		guiText.text = "Level " + (MasterControlScript.Level + 1);
		LevelNum = GameObject.FindWithTag("LevelNumber");
		LevelNum.guiText.text = "Level : " + (MasterControlScript.Level + 1);
	}

	// Update is called once per frame
	void Update () 
	{
		LevPause = LevPause - Time.deltaTime;

		if (LevPause < 0.0f) {
			FallingSpeed = FallingSpeed + (Grav * Time.deltaTime);
			Vector3 tempPos = transform.position;
			tempPos.y = transform.position.y + (FallingSpeed * Time.deltaTime);
			transform.position = tempPos;
			// The first drop below 0.4 turns the speed into an upward 1.0, and only once. The
			// later fall past -0.2 destroys the object.
			if (Bounced == 0) {
				if (transform.position.y < 0.4f) {
					Bounced = 1;
					FallingSpeed = 1.0f;
				}
			}
			if (transform.position.y < -0.2f) {
				Destroy (this.gameObject);	
			}
		}
	}
}

/*
 * Moves the camera each frame according to the static CMode, which any code can change. PlayGame
 * eases x and y toward the target. MoveBack drifts the camera back and up along a speed ramp.
 * Death slides it sideways with decaying speed while y still follows the target. Start snaps the
 * camera onto the target and derives the death-slide speeds from the game speed.
 */
using UnityEngine;
public class Camera_Script : MonoBehaviour{
	public static CamMode CMode = CamMode.PlayGame;
	public static float CSpeed = 0.1f;
	public static int CSpeedDir = 1;

	public static float moveSpeed;
	public static float runSpeed;
	public static float DeathSlide;

	public Transform target;
	public float smoothTime = 0.3f;
	Transform thisTransform;
	Vector2 velocity;

	public void Start()
	{
		transform.position = target.position;
		thisTransform = transform;
		moveSpeed = MasterControlScript.GameSpeed;
		// With GameSpeed 1, runSpeed starts at -30 and DeathSlide adds 34 per second, so the slide
		// stops after about 0.9 s.
		runSpeed = -30 * moveSpeed;
		DeathSlide = 34 * moveSpeed;
	}
	
	public void Update()
	{
		switch(CMode)
		{
			case CamMode.MoveBack:
			Vector3 x1V = transform.position;
			x1V.x = transform.position.x + 8 * CSpeed * Time.deltaTime;
			transform.position = x1V;
			
			Vector3 z1V = transform.position;
			z1V.z = transform.position.z + 6 * CSpeed * Time.deltaTime;
			transform.position = z1V;
			
			Vector3 y1V = transform.position;
			y1V.y = transform.position.y + 2 * CSpeed * Time.deltaTime;
			transform.position = y1V;
			
			if(CSpeedDir == 1)
				CSpeed += 0.5f * Time.deltaTime;
			else
				CSpeed -= 0.5f * Time.deltaTime;
				
			// CSpeed climbs past 1, then falls back and is held at 0, which leaves the camera
			// stopped.
			if(CSpeed > 1 && CSpeedDir == 1)
				CSpeedDir = 2;
				
			if(CSpeed < 0 && CSpeedDir == 2)
				CSpeed = 0;
			
			break;
			case CamMode.PlayGame:
			Vector3 xV = transform.position;
			xV.x = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
			thisTransform.position = xV;

			Vector3 yV = transform.position;
			yV.y = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
			thisTransform.position = yV;
			
			break;
			case CamMode.Death:
				runSpeed += DeathSlide * Time.deltaTime * moveSpeed;
				if(runSpeed > 0)
					runSpeed = 0;
				Vector3 xV2 = transform.position;
				xV2.x = thisTransform.position.x + runSpeed * Time.deltaTime;
				thisTransform.position = xV2;

				Vector3 yV2 = transform.position;
				yV2.y = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
				thisTransform.position = yV2;
			
			break;
		}
	}
}

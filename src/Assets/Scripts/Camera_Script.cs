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
		transform.position = target.transform.position;
		thisTransform = transform;
		moveSpeed = MasterControlScript.GameSpeed;
		runSpeed = -30 * moveSpeed;
		DeathSlide = 34 * moveSpeed;
	}
	
	public void Update()
	{
		switch(CMode)
		{
			case CamMode.MoveBack:
			float x1 = transform.position.x + 8 * CSpeed * Time.deltaTime; 
			Vector3 x1V = transform.position;
			x1V.x = x1;
			transform.position = x1V;
			
			float y1 = transform.position.z + 6 * CSpeed * Time.deltaTime; 
			Vector3 y1V = transform.position;
			y1V.z = y1;
			transform.position = y1V;
			
			float z1 = transform.position.y + 2 * CSpeed * Time.deltaTime; 
			Vector3 z1V = transform.position;
			z1V.y = z1;
			transform.position = z1V;
			
			if(CSpeedDir == 1)
				CSpeed += 0.5f * Time.deltaTime;
			else
				CSpeed -= 0.5f * Time.deltaTime;
				
			if(CSpeed > 1 && CSpeedDir == 1)
				CSpeedDir = 2;
				
			if(CSpeed < 0 && CSpeedDir == 2)
				CSpeed = 0;
			
			break;
			case CamMode.PlayGame:
			float x = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
			Vector3 xV = transform.position;
			xV.x = x;
			thisTransform.position = xV;

			float y = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
			Vector3 yV = transform.position;
			yV.y = y;
			thisTransform.position = yV;
			
			break;
			case CamMode.Death:
				runSpeed += DeathSlide * Time.deltaTime * moveSpeed;
				if(runSpeed > 0)
					runSpeed = 0;
				float x2 = thisTransform.position.x + runSpeed * Time.deltaTime;
				Vector3 xV2 = transform.position;
				xV2.x = x2;
				thisTransform.position = xV2;

				float y2 = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
				Vector3 yV2 = transform.position;
				yV2.y = y2;
				thisTransform.position = yV2;
			
			break;
		}
	}
}

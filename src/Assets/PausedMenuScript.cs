/*
 * Draws an immediate-mode pause menu centred on screen. QUIT destroys the master control and
 * returns to the start screen. CONTINUE removes the menu and sends EndPause to the Trex and
 * CaveMan objects.
 */
using UnityEngine;

[ExecuteInEditMode()]

public class PausedMenuScript : MonoBehaviour 
{
	public GUIStyle ButtonGuiStyle;
	public GameObject FadeOutPrefab;
	public GameObject PausedMenuPrefab;
	public GameObject TrexGO;// A reference too the Trex Game Object
	public GameObject CaveManGO;

	public float ScreenWidthCenter;
	public float ScreenHeightCenter;

	void Start()
	{
		TrexGO = GameObject.FindWithTag("Trex");
		CaveManGO = GameObject.FindWithTag("CaveMan");
		// Integer division sets the centre, so a width of 1025 gives 512. It is cached once, so
		// the buttons stay put after a resize.
		ScreenWidthCenter = Screen.width/2;
		ScreenHeightCenter = Screen.height/2;
	}

	void OnGUI()
	{
		if( GUI.Button( new Rect( ScreenWidthCenter-54, ScreenHeightCenter-50, 108, 40), "QUIT", ButtonGuiStyle ) )
		{
			// timeScale is reset before either exit, because its value persists beyond this menu.
			Time.timeScale = 1;
			Destroy( this.GetComponent( typeof(MasterControlScript) ) );
			GameObject MasterControlGO = GameObject.FindWithTag("MasterControl");
			Destroy( MasterControlGO );
			Application.LoadLevel("StartScreen");

		}

		if( GUI.Button( new Rect( ScreenWidthCenter-109, ScreenHeightCenter+0, 218, 40), "CONTINUE", ButtonGuiStyle ) )
		{
			Time.timeScale = 1;
			Destroy(this.gameObject);
			TrexGO.SendMessage("EndPause");
			CaveManGO.SendMessage("EndPause");

		}

	}
}

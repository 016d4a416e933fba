/*
 * Shows a checkpoint texture that grows, rises and fades, changing only on repaint events.
 * TextAlpha starts at 2.2 and loses 1 per second. Drawing starts below 1.8 (about 0.4 s in) and
 * stays opaque until alpha reaches 1. The object destroys itself once alpha drops below 0.
 */
using UnityEngine;

public class ChekPointText_Script : MonoBehaviour {
	
	public Texture2D TextTexture;
	
	public float TextWidth = 2.5f;
	public float TextHeight = 0.25f;
	public float TextY;
	public float TextAlpha = 2.2f;
	
	public void Start () 
	{
	   	TextAlpha = 2.2f;
		TextWidth = 20;
		TextHeight = 8;
		TextY = Screen.height / 12 * -1;
	}
	
	public void OnGUI()
	{
		if(Event.current.type != EventType.Repaint) return;
	    GUI.color = new Color(1,1,1,Mathf.Clamp(TextAlpha,0,1f));
		if(TextAlpha < 1.8f){
			GUI.DrawTexture(new Rect(Screen.width / 2 - TextWidth,Screen.height / 2 + TextY - TextHeight,TextWidth * 2,TextHeight * 2), TextTexture);	
			TextWidth += TextWidth * 2 * Time.deltaTime;
			TextHeight += TextHeight * 2 * Time.deltaTime;
			TextY -= Screen.height / 8 * Time.deltaTime;
		}
		TextAlpha -= 1 * Time.deltaTime;

		if(TextAlpha < 0)
			Destroy(gameObject);
	}
	
}

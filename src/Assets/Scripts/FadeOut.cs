using UnityEngine;

public class FadeOut : MonoBehaviour 
{
	public Texture2D fadeOutTexture; // The texture that will overlay the screen. This can be a black image or a loading graphic.
	public int fadeSpeed = 1;   // The fading speed.
	public int drawDepth = -1000;

	float alpha = 1.0f; // The texture's alpha value between 0 and 1.

	public void OnGUI()
	    {
        // OnGUI runs several times per frame (layout, input, repaint). Advancing only on Repaint
        // keeps the fade rate tied to frames.
        if(Event.current.type == EventType.Repaint) alpha += fadeSpeed * Time.deltaTime; 	// Apply the value to the texture's alpha value.
		// Alpha stays at 1 once reached. This object never destroys itself, so the screen stays
		// black.
		alpha = Mathf.Clamp01(alpha);
		
		// Set colour.a = this.alpha;
		Color newColor = GUI.color;
		newColor.a = alpha;
		
		// Store the alpha value in the GUI.color.
		GUI.color = newColor;

		GUI.depth = drawDepth; // Make the GUI depth always draw on top.

		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeOutTexture); //Calculate the Rect the texture will be drawn in.

		}
	
    public void Start () 
			
	
	{
		// Overrides the field's 1, so the overlay starts clear and darkens. At fadeSpeed 1 it is
		// fully black after about one second. fadeSpeed is an int, so slower fades are not
		// possible.
		alpha = 0;

		// Create a texture. 
		fadeOutTexture = new Texture2D(1,1,TextureFormat.Alpha8,false);

		// Set the pixel values
		fadeOutTexture.SetPixel (0,0,Color.black);

		// Apply the pixel values
		fadeOutTexture.Apply (false);
		}
		
	}

using UnityEngine;

public class FramesPerSecond : MonoBehaviour
{
	// The update interval - how often is the text updated.
	public float updateInterval = 0.5f;
	// The frame rates accumulated over the interval.
	float accum = 0.0f;
	// Frames since the last interval.
	int   frames= 0;
	// The time left in this interval.
	float timeleft= 0.0f;
	// Initialize "timeleft" to the updateInterval.
    public void Start ()
    {
        // We are not set up, and cannot work.
        if (null == this.guiText)
        {
            print("FramesPerSecond needs a GUIText component!");
            // Disabled so Update never runs and never touches a missing GUIText.
            this.enabled = false;
        }
        else
            timeleft = this.updateInterval;
    }
	// Update is called once per frame.
    public void Update ()
    {
        //Decrement the Time Left counter
        this.timeleft -= Time.deltaTime;
        //Increment to count of frames since last checked
        this.accum += Time.timeScale/Time.deltaTime;
        ++this.frames;

        // Interval ended - display the accumulated frame rate and set the counters
        // for the next interval.
        if (0 < this.timeleft)return;
        // This is the mean of the per-frame rates, scaled by timeScale, not frames divided by
        // elapsed time. For example, 25 frames of 0.02 s add 1250, so it shows 50.00.
        this.guiText.text = "" + (this.accum / this.frames).ToString("f2");
        // The overshoot past zero is dropped, not carried into the next interval.
        this.timeleft = this.updateInterval;
        this.accum = 0.0f;
        this.frames = 0;
    }
}

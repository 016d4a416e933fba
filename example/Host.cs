// The host: Unity's player loop at a fixed step of 1/30 s from scene 0, and a text console for a person's input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// The GUITexture object under the pretend mouse. The next hover first sends it OnMouseExit,
	/// then sends OnMouseOver to the newly matched object.
	/// </summary>
	static GameObject hovered;
	/// <summary>
	/// Sources that were playing when the host sent pause. Resume plays these again and empties the
	/// list, so sounds the game had already stopped stay silent.
	/// </summary>
	static List<AudioSource> paused = new List<AudioSource>();

	/// <summary>
	/// Prints the screen at start and after each command, until input ends or quit is given.
	/// </summary>
	public static void Main()
	{
		Start();
		Console.WriteLine(Screen());
		string line;
		while ((line = Console.ReadLine()) != null && Do(line))
			Console.WriteLine(Screen());
	}

	/// <summary>
	/// Reset comes first because it clears the scene list, the objects and the input; a null prefs
	/// keeps the current PlayerPrefs path. Scene 0's scripts get Start only inside Frame, so one
	/// frame runs before the first screen.
	/// </summary>
	public static void Start(string prefs = null)
	{
		// The invariant culture keeps "0.2" parsing and "0.00" formatting with a dot on any
		// machine.
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		Player.Reset();
		if (prefs != null) PlayerPrefs.path = prefs;
		Scenes.Register();
		Player.Load(0);
		Player.Frame();
	}

	// one console command; false on quit
	public static bool Do(string line)
	{
		// Splits at the first space only, so "type Tyrannosaurus Rex" keeps the whole text as its
		// argument.
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		// The scene name before the command. If the command changes the scene, one more frame runs
		// at the end.
		string arg = words.Length > 1 ? words[1] : "", scene = Player.scene;
		switch (words[0]) {
		case "wait":
			float seconds;
			if (!float.TryParse(arg, out seconds)) goto default;
			// Seconds become whole frames of 1/30 s: 0.2 gives 6 frames, and 0.13 gives 3.9,
			// rounded to 4. Zero or a negative time runs no frames.
			for (int i = (int)Math.Round(seconds / Player.step); i > 0; i--) Player.Frame();
			break;
		case "click":
			// Click runs a frame itself and reports false when neither a GUITexture object nor a
			// drawn button matched the name.
			if (!Player.Click(arg)) Console.WriteLine("no button " + arg);
			break;
		case "hover":
			if (hovered != null) Player.Send(hovered, "OnMouseExit");
			// A bare hover matches no name, so it only ends the previous hover.
			hovered = Player.objects.Find(o => o.name == arg && o.guiTexture != null);
			if (hovered != null) Player.Send(hovered, "OnMouseOver");
			Player.Frame();
			break;
		case "hold":
		case "release":
			Player.Hold(arg, words[0] == "hold");
			Player.Frame();
			break;
		case "press":
			Player.Press(arg);
			Player.Frame();
			break;
		case "type":
			Player.Type(arg);
			Player.Frame();
			break;
		case "load":
			int index;
			// A number is taken as a build index and anything else as a scene name.
			Player.Load(int.TryParse(arg, out index) ? (object)index : arg);
			// Clearing scene forces the closing frame even when the load leaves the same scene
			// name in place.
			scene = null;
			break;
		case "pause":
		case "resume":
			// the sounds that the application's pause stops play again when it resumes
			if (words[0] == "pause") {
				paused.AddRange(Player.Components<AudioSource>().Where(a => a.isPlaying));
				paused.ForEach(a => a.Pause());
			} else {
				paused.ForEach(a => a.Play());
				paused.Clear();
			}
			// Every object gets the message, with true on pause and false on resume; the loop
			// walks a copy of the object list.
			Player.objects.ToList().ForEach(o => Player.Send(o, "OnApplicationPause", words[0] == "pause"));
			break;
		case "seed":
			int seed;
			if (!int.TryParse(arg, out seed)) goto default;
			// A fixed seed makes the random level layout repeat.
			UnityEngine.Random.seed = seed;
			break;
		case "quit":
			return false;
		default:
			Console.WriteLine("commands: wait SECONDS, click NAME, hover NAME, hold BUTTON, release BUTTON, press KEY, type TEXT, load SCENE, pause, resume, seed N, quit");
			break;
		}
		// the screen shows a newly loaded scene once it has run a frame
		if (Player.scene != scene) Player.Frame();
		return true;
	}

	static string At(GameObject go)
	{
		Vector3 p = go.transform.position;
		return string.Format("{0} ({1:0.00}, {2:0.00}, {3:0.00})", go.name, p.x, p.y, p.z);
	}

	public static string Screen()
	{
		var s = new StringBuilder();
		// Time is frames times the step, so 60 frames read 2.00s.
		s.AppendLine("== " + Player.scene + "  t=" + (Time.frameCount * Player.step).ToString("0.00") + "s  timeScale " + Time.timeScale);
		if (GUI.drawn.Count > 0) s.AppendLine("gui: " + string.Join("  ", GUI.drawn));
		foreach (GUIText t in Player.Components<GUIText>())
			s.AppendLine("text " + At(t.gameObject) + ": " + t.text.Replace("\n", "\n    "));
		foreach (GUITexture t in Player.Components<GUITexture>())
			s.AppendLine("texture " + At(t.gameObject) + " color " + t.color.r.ToString("0.00"));
		// Only playing sources are listed, and a volume is shown only when it is below 1.
		string sounds = string.Join(", ", Player.Components<AudioSource>().Where(a => a.isPlaying).Select(a => a.name + (a.volume < 1 ? " vol " + a.volume.ToString("0.00") : "")));
		if (sounds != "") s.AppendLine("sounds: " + sounds);
		foreach (GameObject go in Player.objects.Where(o => o.name == "CaveMan" || o.name == "Trex" || o.name == "Main Camera"))
			s.AppendLine(At(go) + (go.animation != null ? " playing " + go.animation.playing : ""));
		GameObject man = GameObject.FindWithTag("CaveMan");
		// The CaveMan moves toward lower x, so the trigger ahead is the one with the largest x
		// still below his. With him at -10 and triggers at -15 and -30, the one at -15 is shown.
		BoxCollider next = man == null ? null : Player.Components<BoxCollider>().Where(b => b.isTrigger && b.transform.position.x < man.transform.position.x).OrderBy(b => -b.transform.position.x).FirstOrDefault();
		if (next != null) s.AppendLine("ahead: " + At(next.gameObject) + " " + next.gameObject.tag);
		return s.ToString();
	}
}

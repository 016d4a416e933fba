using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the host at scene 0 with a PlayerPrefs file of its own, and drives it with console commands.
public abstract class Game : IDisposable
{
	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets its own prefs file.
	/// </summary>
	protected string prefs = Path.GetTempFileName();

	protected Game() { Host.Start(prefs); }
	public void Dispose() { File.Delete(prefs); }

	protected static string Run(params string[] commands)
	{
		foreach (string c in commands) Host.Do(c);
		return Host.Screen();
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static bool Playing(string name) { return Find(name).audio.isPlaying; }
	protected static float X(string name) { return Find(name).transform.position.x; }

	// puts the CaveMan just before the first trigger box of that tag
	protected static GameObject Before(string tag, float distance = 3)
	{
		// "First" means the highest x: the CaveMan runs towards negative x, so he meets the
		// highest box first.
		GameObject box = Player.objects.Where(o => o.tag == tag).OrderBy(o => -o.transform.position.x).First();
		// The offset is along +x, the side he comes from, so he reaches the box after about
		// distance units.
		Find("CaveMan").transform.position = box.transform.position + new Vector3(distance, 0, 0);
		return box;
	}

	protected static string Log(params string[] commands)
	{
		var log = new StringWriter();
		TextWriter was = Console.Out;
		Console.SetOut(log);
		Run(commands);
		Console.SetOut(was);
		return log.ToString();
	}
}

// Stand-in for Unity's player (Unity can't be had here): the scenes, the frame loop, messages and coroutines, plainly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		class Routine { public MonoBehaviour owner; public IEnumerator body; public float wait; public int frame; }

		public static float step = 1 / 30f;
		public static string scene;
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroys = new List<Object>();
		internal static object level;
		static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static List<Routine> routines = new List<Routine>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static MonoBehaviour current;

		public static void Reset()
		{
			objects.Clear(); destroys.Clear(); routines.Clear(); scenes.Clear();
			level = null; scene = null; current = null;
			Time.timeScale = 1; Time.frameCount = 0;
			Input.buttons.Clear(); Input.down.Clear();
		}

		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		// a prefab is a template outside the scene: it never runs and is never found
		public static void Prefab(GameObject go)
		{
			objects.Remove(go);
			go.transform.children.ForEach(t => Prefab(t.gameObject));
		}

		// removes every scene object but those kept, then builds the scene by name or build index
		public static void Load(object name)
		{
			level = null;
			int i = name is int ? (int)name : scenes.FindIndex(s => s.Key == (string)name);
			if (i < 0 || i >= scenes.Count) { Debug.Log("Level '" + name + "' couldn't be loaded"); return; }
			foreach (GameObject go in objects.ToList())
				if (!Kept(go)) Remove(go);
			GUI.drawn.Clear();
			scene = scenes[i].Key;
			scenes[i].Value();
			objects.ToList().ForEach(Awake);
		}

		static bool Kept(GameObject go)
		{
			return go.keep || (go.transform.parent != null && Kept(go.transform.parent.gameObject));
		}

		internal static void Enter(GameObject go)
		{
			objects.Add(go);
			go.transform.children.ForEach(t => Enter(t.gameObject));
			Awake(go);
		}

		static void Awake(GameObject go)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().Where(b => !b.awake).ToList()) {
				b.awake = true;
				Call(b, "Awake");
			}
		}

		static void Remove(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			go.transform.children.ToList().ForEach(t => Remove(t.gameObject));
		}

		public static List<T> Components<T>()
		{
			return objects.SelectMany(o => o.components).OfType<T>().ToList();
		}

		static List<MonoBehaviour> Scripts()
		{
			return Components<MonoBehaviour>().Where(b => b.started && b.enabled).ToList();
		}

		// Start, Update, coroutines, animation, LateUpdate, OnGUI for a Layout event (scripts that use GUI layout) and a Repaint event; then destroys and a pending level load
		public static void Frame()
		{
			Time.frameCount++;
			// deltaTime is always the fixed step times timeScale here, not the measured frame time
			// as in Unity.
			Time.deltaTime = step * Time.timeScale;
			List<MonoBehaviour> fresh;
			while ((fresh = Components<MonoBehaviour>().Where(b => !b.started).ToList()).Count > 0)
				foreach (MonoBehaviour b in fresh) {
					b.started = true;
					Call(b, "Start");
				}
			// This stub calls no FixedUpdate and runs no physics step, unlike Unity, which calls
			// FixedUpdate on its own fixed timestep.
			Scripts().ForEach(b => Call(b, "Update"));
			foreach (Routine r in routines.ToList()) {
				if (r.owner.gameObject.destroyed) routines.Remove(r);
				else if (r.frame < Time.frameCount && (r.wait -= Time.deltaTime) <= 1e-5f) Step(r);
			}
			Components<Animation>().ForEach(a => a.Advance(Time.deltaTime));
			Components<AudioSource>().ForEach(a => a.Advance(step));
			Scripts().ForEach(b => Call(b, "LateUpdate"));
			foreach (EventType e in new[] { EventType.Layout, EventType.Repaint }) {
				Event.current.type = e;
				GUI.drawn.Clear();
				Scripts().Where(b => b.useGUILayout || e == EventType.Repaint).ToList().ForEach(b => Call(b, "OnGUI"));
			}
			foreach (Object o in destroys) {
				var go = o as GameObject;
				if (go != null) {
					Remove(go);
					if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				} else ((Component)o).gameObject.components.Remove((Component)o);
			}
			destroys.Clear();
			Input.down.Clear();
			if (level != null) Load(level);
		}

		// calls the method on every script of the object
		public static void Send(GameObject go, string method, params object[] args)
		{
			// A method that no script defines is skipped silently here, where Unity's SendMessage
			// logs an error by default.
			go.components.OfType<MonoBehaviour>().ToList().ForEach(b => Call(b, method, args));
		}

		// an exception thrown by a script is printed and the frame goes on
		static void Call(MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m;
			string key = b.GetType() + "." + name;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
			if (m == null) return;
			MonoBehaviour was = current;
			current = b;
			try {
				var routine = m.Invoke(b, args) as IEnumerator;
				if (routine != null) Run(b, routine);
			} catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException);
			} finally {
				current = was;
			}
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body, frame = Time.frameCount };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			MonoBehaviour was = current;
			current = r.owner;
			try {
				if (!r.body.MoveNext()) routines.Remove(r);
				else {
					var wait = r.body.Current as WaitForSeconds;
					r.wait = wait == null ? 0 : wait.seconds;
				}
			} catch (Exception e) {
				routines.Remove(r);
				Console.WriteLine(e);
			} finally {
				current = was;
			}
		}

		internal static string Drawer { get { return current == null ? "" : current.name; } }

		// the host's input: a GUI button by its text, style or texture name, or OnMouseDown on a GUITexture object
		public static bool Click(string name)
		{
			GameObject go = objects.Find(o => o.name == name && o.guiTexture != null);
			if (go != null) Send(go, "OnMouseDown");
			GUI.click = go == null ? name : null;
			Frame();
			bool found = GUI.click == null;
			GUI.click = null;
			return found;
		}

		public static void Type(string text) { GUI.typed = text; }
		public static void Hold(string button, bool down) { if (down) Input.buttons.Add(button); else Input.buttons.Remove(button); }
		public static void Press(string key) { Input.down.Add(key); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Player.level = name; }
		public static void LoadLevel(int index) { Player.level = index; }
	}
}

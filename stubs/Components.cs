// Stand-in for Unity's UnityEngine (Unity can't be had here): GUI, animation, sound, camera and plain box physics; nothing is rendered or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name = "";
		public static implicit operator GUIStyle(string name) { return new GUIStyle { name = name }; }
	}

	public class GUISkin { }

	public class Texture
	{
		public string name = "";
	}

	public enum TextureFormat { Alpha8 = 1 }

	public class Texture2D : Texture
	{
		Color[] pixels;
		int width;
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; pixels = new Color[width * height]; }
		public void SetPixel(int x, int y, Color color) { pixels[x + y * width] = color; }
		/// <summary>
		/// Apply does nothing in this stub, unlike Unity, which uploads the set pixels to the
		/// graphics card.
		/// </summary>
		public void Apply(bool updateMipmaps) { }
	}

	public enum EventType { Layout, Repaint }

	// the event that OnGUI is called for
	public class Event
	{
		public static Event current = new Event();
		public EventType type;
	}

	// draws nothing: it records what is drawn for the host, and a Button returns true in the frame the host clicks it
	public static class GUI
	{
		public static Color color = new Color(1, 1, 1, 1);
		public static int depth;
		public static List<string> drawn = new List<string>();
		internal static string click, typed;

		public static bool Button(Rect position, string text) { return Button(position, text, null); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Pressed(text.Trim(), style, null); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Pressed("", style, image); }

		static bool Pressed(string text, GUIStyle style, Texture image)
		{
			string label = text != "" ? text : image != null ? image.name : style == null ? "" : style.name;
			drawn.Add("[" + label + "]");
			if (click == null || (click != label && (style == null || click != style.name))) return false;
			click = null;
			return true;
		}

		public static string TextField(Rect position, string text)
		{
			if (typed != null) text = typed;
			typed = null;
			drawn.Add("field \"" + text + "\"");
			return text;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			drawn.Add(Player.Drawer + " draws at alpha " + color.a.ToString("0.00"));
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return Player.Components<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera"); } }
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, ClampForever = 8 }

	// a blank placeholder clip one second long
	public class AnimationState
	{
		public string name;
		public float speed = 1, normalizedTime;
		public WrapMode wrapMode;
		public int layer;
		internal bool playing;

		public void AddMixingTransform(Transform mix, bool recursive) { }

		internal void Stop() { playing = false; normalizedTime = 0; }

		internal void Advance(float dt)
		{
			if (!playing || (normalizedTime += dt * speed) < 1 || wrapMode == WrapMode.Loop) return;
			if (wrapMode == WrapMode.ClampForever) normalizedTime = 1;
			else Stop();
		}

		internal AnimationState Copy() { return (AnimationState)MemberwiseClone(); }
	}

	// named states, each made on first use
	public class Animation : Behaviour, IEnumerable
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] {
			get {
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}

		public void Play(string animation)
		{
			AnimationState s = this[animation];
			foreach (AnimationState o in states.Values.Where(o => o.layer == s.layer)) o.Stop();
			s.playing = true;
		}

		/// <summary>
		/// Both CrossFade overloads switch at once and ignore any fade length, where Unity fades
		/// the weights over time.
		/// </summary>
		public void CrossFade(string animation) { Play(animation); }
		public void CrossFade(string animation, float fadeLength) { Play(animation); }

		/// <summary>
		/// Only turns the state on or off here and ignores the weight and fade length, unlike
		/// Unity, which moves the weight toward targetWeight over fadeLength.
		/// </summary>
		public void Blend(string animation, float targetWeight, float fadeLength)
		{
			if (targetWeight > 0) this[animation].playing = true;
			else this[animation].Stop();
		}

		public void Rewind(string animation) { this[animation].normalizedTime = 0; }
		public void Stop(string animation) { this[animation].Stop(); }
		public bool IsPlaying(string animation) { return states.ContainsKey(animation) && states[animation].playing; }
		public IEnumerator GetEnumerator() { return states.Values.ToList().GetEnumerator(); }

		public string playing { get { return string.Join(",", states.Values.Where(s => s.playing).Select(s => s.name)); } }

		internal void Advance(float dt) { foreach (AnimationState s in states.Values) s.Advance(dt); }

		internal override Component Copy(GameObject owner)
		{
			var a = (Animation)base.Copy(owner);
			a.states = states.ToDictionary(p => p.Key, p => p.Value.Copy());
			return a;
		}
	}

	// no sound: a clip is one second long unless it loops
	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool loop;
		public bool isPlaying { get; private set; }
		float time;

		public void Play() { time = 0; isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; time = 0; }

		internal void Advance(float dt)
		{
			if (isPlaying && !loop && (time += dt) >= 1) Stop();
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size;

		internal float top { get { return transform.position.y + center.y + size.y / 2; } }

		internal bool Holds(Vector3 p)
		{
			Vector3 c = transform.position + center;
			return Math.Abs(p.x - c.x) <= size.x / 2 && Math.Abs(p.z - c.z) <= size.z / 2 && p.y >= c.y - size.y / 2 && p.y < top;
		}
	}

	// a point at the object's position: lifted to the top of a solid box it ends inside or falls through, told of each trigger box it enters
	public class CharacterController : Collider
	{
		public bool isGrounded;
		HashSet<Collider> inside = new HashSet<Collider>();

		/// <summary>
		/// Returns nothing here, where Unity's Move returns CollisionFlags; it also checks only
		/// boxes, ignoring slopes and the controller's own size.
		/// </summary>
		public void Move(Vector3 motion)
		{
			float from = transform.position.y;
			Vector3 p = transform.position + motion;
			List<BoxCollider> boxes = Player.Components<BoxCollider>();
			isGrounded = false;
			foreach (BoxCollider box in boxes.Where(b => !b.isTrigger && (b.Holds(p) || (from >= b.top && p.y < b.top && b.Holds(new Vector3(p.x, b.top - 0.01f, p.z)))))) {
				p.y = box.top;
				isGrounded = true;
			}
			transform.position = p;
			inside.RemoveWhere(b => !boxes.Contains(b) || !((BoxCollider)b).Holds(p));
			foreach (BoxCollider box in boxes.Where(b => b.isTrigger && b.Holds(p) && inside.Add(b)).ToList())
				Player.Send(gameObject, "OnTriggerEnter", box);
		}
	}
}

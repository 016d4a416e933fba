// Stand-in for Unity's UnityEngine (Unity can't be had here): time, input, screen, saved preferences and the math types, plainly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;	// the host's fixed step x timeScale
		public static float timeScale = 1;
		public static int frameCount;
	}

	public static class Input
	{
		internal static HashSet<string> buttons = new HashSet<string>(), down = new HashSet<string>();
		public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }
		public static bool GetKey(string name) { return down.Contains(name); }
		/// <summary>
		/// GetKeyDown is true for as long as the key is held in this stub, the same as GetKey,
		/// unlike Unity, where it is true only in the frame the key goes down.
		/// </summary>
		public static bool GetKeyDown(string name) { return down.Contains(name); }
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 960 by 640 in this stub, unlike Unity, where Screen.width and
		/// height report the real window or display.
		/// </summary>
		public static int width = 960, height = 640;
	}

	// kept in one plain file, a "type:key<TAB>value" line each
	public static class PlayerPrefs
	{
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		public static string path { get { return file; } set { file = value; prefs = null; } }

		static Dictionary<string, string> Prefs {
			get {
				if (prefs == null)
					prefs = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
				return prefs;
			}
		}

		static string Get(string key) { string v; return Prefs.TryGetValue(key, out v) ? v : null; }

		static void Set(string key, string value)
		{
			Prefs[key] = value;
			// Every set rewrites the whole file immediately, unlike Unity, which keeps changes
			// until PlayerPrefs.Save or quitting.
			File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
		}

		public static int GetInt(string key) { int v; int.TryParse(Get("i:" + key), out v); return v; }
		public static void SetInt(string key, int value) { Set("i:" + key, value.ToString()); }
		public static string GetString(string key) { return Get("s:" + key) ?? ""; }
		public static void SetString(string key, string value) { Set("s:" + key, value); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int seed { set { random = new System.Random(value); } }
		// upper bound excluded
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Clamp01(float value) { return Clamp(value, 0, 1); }

		// a critically damped spring towards target that never overshoots it
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			float dt = Time.deltaTime;
			float omega = 2 / Math.Max(0.0001f, smoothTime);
			float x = omega * dt;
			float decay = 1 / (1 + x + 0.48f * x * x + 0.235f * x * x * x);
			float offset = current - target;
			float temp = (currentVelocity + omega * offset) * dt;
			currentVelocity = (currentVelocity - omega * temp) * decay;
			float result = target + (offset + temp) * decay;
			if (target - current > 0 == result > target) {
				result = target;
				currentVelocity = 0;
			}
			return result;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class ExecuteInEditMode : Attribute { }

	public struct Vector2
	{
		public float x, y;
		public static Vector2 zero { get { return new Vector2(); } }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		// rotates about z, then x, then y, as Unity does
		public static Quaternion Euler(Vector3 euler)
		{
			double r = Math.PI / 360;
			float cx = (float)Math.Cos(euler.x * r), sx = (float)Math.Sin(euler.x * r);
			float cy = (float)Math.Cos(euler.y * r), sy = (float)Math.Sin(euler.y * r);
			float cz = (float)Math.Cos(euler.z * r), sz = (float)Math.Sin(euler.z * r);
			return new Quaternion {
				x = cy * sx * cz + sy * cx * sz, y = sy * cx * cz - cy * sx * sz,
				z = cy * cx * sz - sy * sx * cz, w = cy * cx * cz + sy * sx * sz
			};
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}
}

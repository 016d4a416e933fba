// Stand-in for Unity's UnityEngine (Unity can't be had here): the object model, plainly.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// takes effect at the end of the frame
		public static void Destroy(Object obj)
		{
			if (obj != null) Player.destroys.Add(obj);
		}

		// clones an object with its children and components; references inside the copied tree point at the copies
		public static Object Instantiate(Object original)
		{
			var map = new Dictionary<Object, Object>();
			// Only a GameObject can be cloned here, because any other Object fails this cast.
			// Unity also clones a component along with its object and returns the copied
			// component.
			GameObject clone = ((GameObject)original).Copy(map);
			clone.name = original.name + "(Clone)";
			foreach (Component c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						Object copy, value = f.GetValue(c) as Object;
						if (value != null && map.TryGetValue(value, out copy)) f.SetValue(c, copy);
					}
			Player.Enter(clone);
			return clone;
		}

		/// <summary>
		/// Only a GameObject is accepted here, because a component fails the cast. In Unity,
		/// passing a component keeps its whole object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool keep, destroyed;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		// calls the method on every script of the object; a coroutine is started
		public void SendMessage(string methodName) { Player.Send(this, methodName); }

		public static GameObject Find(string name) { return Player.objects.Find(o => o.name == name); }
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Player.objects.Find(o => o.tag == tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

		internal GameObject Copy(Dictionary<Object, Object> map)
		{
			var go = (GameObject)MemberwiseClone();
			go.keep = false;
			go.components = components.Select(c => c.Copy(go)).ToList();
			for (int i = 0; i < components.Count; i++) map[components[i]] = go.components[i];
			map[this] = go;
			go.transform = (Transform)map[transform];
			go.transform.children = transform.children.Select(t => t.gameObject.Copy(map).transform).ToList();
			go.transform.children.ForEach(t => t.parentTransform = go.transform);
			return go;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		internal virtual Component Copy(GameObject owner)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public bool useGUILayout = true;
		internal bool awake, started;

		public void StartCoroutine(System.Collections.IEnumerator routine) { Player.Run(this, routine); }
		public static void print(object message) { Debug.Log(message); }

		internal override Component Copy(GameObject owner)
		{
			var b = (MonoBehaviour)base.Copy(owner);
			b.awake = b.started = false;
			return b;
		}
	}

	// position follows parent plus localPosition; no rotation or scale is applied
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
			}
		}

		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
				if ((t = t.children.Find(c => c.name == part)) == null) return null;
			return t;
		}
	}
}

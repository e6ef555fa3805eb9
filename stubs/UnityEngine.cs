// Stand-in for the Unity engine: only the members the game's scripts call, so they run outside Unity.
// StandIn is not Unity's API: it plays the engine loop (Step) and clears the world (Reset).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) { return a is null || a.destroyed ? b is null || b.destroyed : (object)a == b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Destroys at once, unlike Unity, which destroys at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				StandIn.all.Remove(go);
				go.transform.children.ToList().ForEach(c => Destroy(c.gameObject));
				go.transform.parent = null;
				go.components.ForEach(c => c.destroyed = true);
			}
			else ((Component)obj).gameObject.components.Remove((Component)obj);
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target) { }

		// Deep copy of a hierarchy and its components.
		public static Object Instantiate(Object original) { return ((GameObject)original).Copy(null); }

		internal static void Call(object target, string method)
		{
			for (var t = target.GetType(); t != null; t = t.BaseType)
			{
				var m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m != null) { m.Invoke(target, null); return; }
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool active = true;
		public Transform transform { get { return (Transform)components[0]; } }

		public GameObject(string name) { this.name = name; AddComponent<Transform>(); StandIn.all.Add(this); }

		public void SetActive(bool value) { active = value; }
		public void SetActiveRecursively(bool value) { active = value; transform.children.ForEach(c => c.gameObject.SetActiveRecursively(value)); }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Call(c, "Awake");
			return c;
		}

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }
		/// <summary>
		/// Includes inactive children, unlike Unity's default, which skips them.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : class
		{
			return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		public void SendMessage(string methodName) { components.ToList().ForEach(c => Call(c, methodName)); }

		internal GameObject Copy(Transform parent)
		{
			// Unlike Unity's Instantiate, Awake is not called on the copied components.
			var go = new GameObject(name) { active = active };
			go.transform.parent = parent;
			foreach (var c in components.Skip(1))
			{
				var copy = c.Clone();
				copy.gameObject = go;
				go.components.Add(copy);
			}
			transform.children.ForEach(c => c.gameObject.Copy(go.transform));
			return go;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : class { return gameObject.GetComponentsInChildren<T>(); }
		internal Component Clone() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform _parent;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return _parent; }
			set { _parent?.children.Remove(this); _parent = value; value?.children.Add(this); }
		}

		public Transform Find(string path)
		{
			Transform t = this;
			foreach (var part in path.Split('/'))
				if ((t = t?.children.FirstOrDefault(c => c.gameObject.name == part)) == null) return null;
			return t;
		}
	}

	public record struct Color(float r, float g, float b, float a = 1f);
	public record struct Vector3(float x, float y, float z);

	public class BoxCollider : Component { public Vector3 size; }

	public class Animator : Behaviour
	{
		public string playing;
		public void Play(string stateName) { playing = stateName; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip lastOneShot;
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
	}

	public class WaitForSeconds { public WaitForSeconds(float seconds) { } }

	/// <summary>
	/// deltaTime is whatever Step passes and is not scaled by timeScale, unlike Unity.
	/// </summary>
	public static class Time { public static float deltaTime, timeScale = 1f; }

	public static class Random { static readonly System.Random random = new System.Random(); public static int Range(int min, int max) { return random.Next(min, max); } }

	/// <summary>
	/// Kept in memory only, unlike Unity, which keeps them between runs.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Application
	{
		public static string loadedLevelName;
		/// <summary>
		/// Only records the name; unlike Unity, no scene is loaded and no object is destroyed.
		/// </summary>
		public static void LoadLevel(string name) { loadedLevelName = name; }
	}

	public static class Resources
	{
		// A view is Resources/<path>.txt: a node a line, its path under the root ("." for the root), then its component types.
		public static Object Load(string path)
		{
			// Unlike Unity, which returns an asset outside the scene, the view is built as live
			// scene objects, with Awake already run on each component.
			var root = new GameObject(Path.GetFileName(path));
			foreach (var line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt")))
			{
				var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0) continue;
				var node = root.transform;
				if (words[0] != ".")
					foreach (var part in words[0].Split('/'))
						node = node.Find(part) ?? new GameObject(part).transform.With(node);
				foreach (var type in words.Skip(1))
					node.gameObject.AddComponent(typeof(Object).Assembly.GetTypes().First(t => t.Name == type));
			}
			return root;
		}

		// Art and sound are missing: a blank placeholder named after its path.
		public static T Load<T>(string path) where T : Object, new() { return new T { name = path }; }

		static Transform With(this Transform child, Transform parent) { child.parent = parent; return child; }
	}

	public static class StandIn
	{
		internal static readonly List<GameObject> all = new List<GameObject>();

		// One frame: Start once, then Update, on each enabled behaviour of each active object.
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (var go in all.ToList().Where(g => !g.destroyed && g.activeInHierarchy))
				foreach (var b in go.components.OfType<Behaviour>().ToList().Where(b => b.enabled && !b.destroyed))
				{
					if (!b.started) { b.started = true; Object.Call(b, "Start"); }
					Object.Call(b, "Update");
				}
		}

		public static void Reset()
		{
			all.ToList().ForEach(Object.Destroy);
			Time.timeScale = 1f;
		}
	}
}

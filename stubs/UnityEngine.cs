// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only the members
// that the game's scripts call, kept in memory and printed, so that the scripts run outside Unity.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspectorAttribute : Attribute { }

	public class Object {
		// Every component added in the scene, for FindObjectOfType.
		internal static readonly List<Component> all = new List<Component>();
		public string name;

		public static T FindObjectOfType<T>() where T : Object {
			foreach (Component c in all) {
				if (c is T found) return found;
			}
			return null;
		}
	}

	public class GameObject : Object {
		readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) { this.name = name; }

		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>
		/// Unlike Unity, adding a component here never calls its Awake; the scene's host sends
		/// Awake and Start itself.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			all.Add(c);
			return c;
		}

		// As Unity's: calls the method, public or not, on each component that has it.
		public void SendMessage(string methodName, object value = null) {
			// A name that no component has is skipped silently here, whereas Unity's default
			// option logs an error.
			foreach (Component c in components.ToArray()) {
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component {
		public static void print(object message) { Debug.Log(message); }
	}

	public static class Debug {
		public static void Log(object message) { StandIn.Say(message.ToString()); }
		public static void LogError(object message) { StandIn.Say("Error: " + message); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live in memory only, while Unity's PlayerPrefs persist between runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static bool HasKey(string key) { return ints.ContainsKey(key); }
		public static void DeleteAll() { ints.Clear(); }
	}

	public enum KeyCode { Escape }

	public static class Input {
		static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
		public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }
		// The host releases a key before a frame's Update and ends the frame after it.
		public static void ReleaseKey(KeyCode key) { released.Add(key); }
		public static void EndFrame() { released.Clear(); }
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		// Leaves out max, as Unity's int overload does.
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Application {
		public static bool quitRequested;
		public static string version {
			// Read from this assembly's informational version, where Unity gives the version set
			// in the Player settings.
			get { return typeof(Application).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion; }
		}
		public static void OpenURL(string url) { StandIn.Say("OpenURL " + url); }
		public static void Quit() { quitRequested = true; StandIn.Say("Quit"); }
		public static void LoadLevel(int index) { StandIn.Say("LoadLevel " + index); }
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) { StandIn.Say("Sound " + clip.name); }
	}

	public class Animator : Component {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
	}

	public class Sprite : Object { }
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Image : Component { }
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		/// <summary>
		/// Only prints; Unity would unload this scene and load the other.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex) { StandIn.Say("LoadScene " + sceneBuildIndex); }
	}
}

// Stand-in for the Unity engine and its UI classes, which can't run here: only the members the game's scripts and example/ call.
// Components stay in the order added; PlayerPrefs are kept in memory; audio and animation keep their state; the phone's Java side is printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class HideInInspector : Attribute { }

	public class GameObject
	{
		public static readonly List<GameObject> all = new List<GameObject>(); // the loaded scene
		public readonly string name;
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		/// <summary>
		/// Finds inactive objects too, unlike Unity, whose GameObject.Find returns only active
		/// ones.
		/// </summary>
		public static GameObject Find(string name) => all.FirstOrDefault(o => o.name == name);
		/// <summary>
		/// Only sets the flag, whereas Unity also sends OnEnable or OnDisable to the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();
		/// <summary>
		/// Searches inactive children as well, unlike Unity's default, which skips inactive
		/// objects.
		/// </summary>
		public T GetComponentInChildren<T>() where T : Component => GetComponent<T>() ??
			all.Where(o => o.transform.parent == transform).Select(o => o.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

		// calls the method of that name on each of the object's components that has one, as Unity does
		public void SendMessage(string methodName, object value = null)
		{
			// A component without the method is skipped silently, whereas Unity by default logs an
			// error when a message finds no receiver.
			foreach (var component in components.ToList())
			{
				var method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public T[] GetComponents<T>() where T : Component => gameObject.GetComponents<T>();
		public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
	}

	public class Transform : Component { public Transform parent; }

	public class MonoBehaviour : Component
	{
		public static void print(object message) => Console.WriteLine(message);
	}

	public class AudioSource : Component
	{
		public float volume;
		public bool mute;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Animator : Component
	{
		public string trigger;
		public void SetTrigger(string name) => trigger = name;
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, float> prefs = new Dictionary<string, float>();
		public static int GetInt(string key) => (int)GetFloat(key);
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static float GetFloat(string key) => prefs.GetValueOrDefault(key);
		public static void SetFloat(string key, float value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
	}

	public static class Time { public static float deltaTime; }

	public static class Screen
	{
		public static int width, height;
		public static float dpi;
	}

	public static class Mathf { public static float Sqrt(float f) => (float)Math.Sqrt(f); }

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public class TextAsset { public string text; }

	public static class Resources
	{
		// reads the file of that name, any extension, from the game's Resources folder copied beside the program
		public static T Load<T>(string path) where T : TextAsset, new()
		{
			var files = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*");
			return files.Length == 0 ? null : new T { text = File.ReadAllText(files[0]) };
		}
	}

	public enum RuntimePlatform { Android }

	/// <summary>
	/// Always Android here; in Unity this reports the device the game runs on.
	/// </summary>
	public static class Application { public static RuntimePlatform platform => RuntimePlatform.Android; }

	// the phone's Java side is not here: a static call is printed with its arguments
	public class AndroidJavaClass
	{
		readonly string className;
		public AndroidJavaClass(string className) { this.className = className; }
		public void CallStatic(string methodName, params object[] args) => Console.WriteLine($"{className}.{methodName}({string.Join(", ", args)})");
	}

	public struct Color { public float r, g, b, a; }

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) => new Color { r = c.r / 255f, g = c.g / 255f, b = c.b / 255f, a = c.a / 255f };
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
		public Color color;
	}

	public class Image : Component { public Color color; }

	public class Button : Component { public bool interactable = true; }

	public class Toggle : Component { public bool isOn; }

	public class Slider : Component { public float value; }
}

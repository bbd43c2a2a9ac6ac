// Stand-in for the Unity engine: only the members that the scripts call, and a frame loop that the
// host drives. Nothing is rendered or heard; what a player would see or hear is written to the console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using StbImageWriteSharp;

namespace UnityEngine {

	/// <summary>The frame loop, driven by the host. Unity's messages are found by name.</summary>
	public static class Engine {

		public const float Step = 0.02f;
		public static float time;
		internal static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static List<IEnumerator> coroutines = new List<IEnumerator>();

		public static void Log (object line) {
			Console.WriteLine(line);
		}

		internal static bool Call (object target, string method, params object[] args) {
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null || m.GetParameters().Length != args.Length) {
				return false;
			}
			m.Invoke(target, args);
			return true;
		}

		public static void Frame () {
			foreach (MonoBehaviour s in scripts.ToArray()) {
				if (!s.started) {
					s.started = true;
					Call(s, "Start");
				}
			}
			time += Step;
			foreach (var i in invokes.ToArray()) {
				if (i.due <= time) {
					invokes.Remove(i);
					Call(i.target, i.method);
				}
			}
			foreach (IEnumerator c in coroutines.ToArray()) {
				if (!c.MoveNext()) {
					coroutines.Remove(c);
				}
			}
		}

		public static void Run (float seconds) {
			for (int n = (int)Math.Round(seconds / Step); n > 0; n--) {
				Frame();
			}
		}
	}

	public class Object {

		public string name;

		/// <summary>A GameObject's scripts leave the frame loop and get OnDestroy; other objects are only dropped.</summary>
		public static void Destroy (Object obj) {
			if (obj is GameObject go) {
				foreach (Component c in go.components) {
					Engine.scripts.Remove(c as MonoBehaviour);
					Engine.Call(c, "OnDestroy");
				}
				Engine.Log(go.name + " destroyed");
			}
		}

		public static GameObject Instantiate (GameObject original) {
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			foreach (Component c in original.components) {
				copy.Attach((Component)c.MemberwiseClone());
			}
			Engine.Log(copy.name + " instantiated");
			return copy;
		}
	}

	public class GameObject : Object {

		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
		}

		internal void Attach (Component c) {
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour script) {
				script.started = false;
				Engine.scripts.Add(script);
				Engine.Call(script, "Awake");
			}
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			Attach(c);
			return c;
		}

		public void SetActive (bool value) {
			Engine.Log(name + (value ? " turned on" : " turned off"));
		}

		/// <summary>Calls the method on each script of this object that has it; false when none has.</summary>
		public bool SendMessage (string method, params object[] args) {
			bool found = false;
			foreach (Component c in components.ToArray()) {
				found |= c is MonoBehaviour && Engine.Call(c, method, args);
			}
			return found;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class Collider2D : Component {
	}

	public class MonoBehaviour : Component {

		internal bool started;

		public static void print (object message) {
			Engine.Log(message);
		}

		public void Invoke (string methodName, float time) {
			Engine.invokes.Add((this, methodName, Engine.time + time));
		}

		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext()) {
				Engine.coroutines.Add(routine);
			}
		}
	}

	public class WaitForEndOfFrame {
	}

	public static class Debug {
		public static void Log (object message) {
			Engine.Log(message);
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static int Range (int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key) {
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static void DeleteKey (string key) {
			ints.Remove(key);
		}

		public static void Save () {
		}
	}

	public class AudioSource : Component {
		public void Play () {
			Engine.Log(gameObject.name + " plays");
		}

		public void Stop () {
			Engine.Log(gameObject.name + " stopped");
		}
	}

	public struct Color32 {
		public Color32 (byte r, byte g, byte b, byte a) {
		}
	}

	public enum TextAnchor { UpperCenter, LowerCenter }

	public enum TextureFormat { RGB24 }

	/// <summary>Only made for ReadPixels, which has no screen to read.</summary>
	public struct Rect {
		public Rect (float x, float y, float width, float height) {
		}
	}

	public static class Screen {
		public static int width = 720;
		public static int height = 1280;
	}

	public static class Application {
		public static bool isEditor = false;

		public static string persistentDataPath {
			get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistentData")).FullName; }
		}
	}

	/// <summary>An RGB texture. The screen is not rendered here, so what ReadPixels reads is black.</summary>
	public class Texture2D : Object {
		int width, height;
		byte[] pixels;

		public Texture2D (int width, int height, TextureFormat format, bool mipChain) {
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		public void ReadPixels (Rect source, int destX, int destY) {
		}

		public void Apply () {
		}

		public byte[] EncodeToPNG () {
			MemoryStream png = new MemoryStream();
			new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, png);
			return png.ToArray();
		}
	}

	/// <summary>The phone's Java side: an object records the calls made on it.</summary>
	public class AndroidJavaObject {
		string name;
		List<string> calls = new List<string>();

		public AndroidJavaObject (string className) {
			name = className;
		}

		public T Call<T> (string method, params object[] args) {
			calls.Add(method + "(" + string.Join(", ", args) + ")");
			return (T)(object)this;
		}

		public void Call (string method, params object[] args) {
			Engine.Log(name + " " + method + ": " + args[0]);
		}

		public override string ToString () {
			return calls.Count == 0 ? name : name + " " + string.Join(" ", calls);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {

		public AndroidJavaClass (string className) : base(className) {
		}

		/// <summary>A string constant gives its own name; an object gives the object of that name.</summary>
		public T GetStatic<T> (string field) {
			return typeof(T) == typeof(string) ? (T)(object)field : (T)(object)new AndroidJavaObject(field);
		}

		/// <summary>Only Uri.parse is called: the Uri holds the string it was parsed from.</summary>
		public T CallStatic<T> (string method, params object[] args) {
			return (T)(object)new AndroidJavaObject((string)args[0]);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		string value;

		public string text {
			get { return value; }
			set {
				this.value = value;
				Engine.Log(gameObject.name + " text: " + value);
			}
		}
	}
}

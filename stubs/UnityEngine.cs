// A plain stand-in for the Unity engine and for the Unity player's Android activity, the hosts that run
// these scripts on the phone. It is neither: it holds only the members that the scripts call, under
// Unity's names, prints what changes on screen and each call to the activity, and leaves the frames
// and the activity's answers to the host's part (example/).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

#pragma warning disable 660, 661

namespace UnityEngine {

	public class Object {
		internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public string name;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool nemaA = !Alive(a), nemaB = !Alive(b);
			return nemaA || nemaB ? nemaA && nemaB : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		static bool Alive(Object o) {
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			return go is not null && !go.destroyed;
		}

		public static void Destroy(Object o) {
			GameObject go = (GameObject)o;
			go.destroyed = true;
			go.Deliver("OnDestroy", null);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component {}

	public class GameObject : Object {
		static List<GameObject> scene = new List<GameObject>();

		List<Component> components = new List<Component>();
		internal bool destroyed;
		bool awake;

		public Transform transform;

		public bool activeSelf { get; private set; }

		// A new object starts inactive, as a scene's objects do while it loads: the host wires them,
		// then SetActive(true) runs Awake the first time, and OnEnable.
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		// The host's part: the scene's objects go, without their OnDestroy, before another loads.
		public static void UnloadScene() {
			foreach (GameObject go in scene) go.destroyed = true;
			scene.Clear();
		}

		public static GameObject Find(string name) {
			return scene.Find(go => go.activeSelf && !go.destroyed && go.name == name);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			return (T)components.Find(c => c is T);
		}

		public void SetActive(bool value) {
			if (value == activeSelf) return;
			activeSelf = value;
			Console.WriteLine("[screen] " + name + (value ? " shown" : " hidden"));
			if (!value) return;
			if (!awake) {
				awake = true;
				Deliver("Awake", null);
			}
			Deliver("OnEnable", null);
		}

		public void SendMessage(string methodName, object value) {
			if (!Deliver(methodName, value)) Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		// Calls the method of that name on every component, with no parameter or with the value
		// converted to its one parameter's type.
		internal bool Deliver(string methodName, object value) {
			bool found = false;
			foreach (Component c in components.ToArray()) {
				MethodInfo m = c.GetType().GetMethod(methodName, Any);
				if (m == null) continue;
				found = true;
				ParameterInfo[] p = m.GetParameters();
				m.Invoke(c, p.Length == 0 ? null : new[] { Convert.ChangeType(value, p[0].ParameterType) });
			}
			return found;
		}
	}

	public class MonoBehaviour : Component {
		class Coroutine {
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public DateTime due;
		}

		static List<Coroutine> running = new List<Coroutine>();

		public void StartCoroutine(string methodName) {
			Coroutine c = new Coroutine { owner = this, name = methodName, body = (IEnumerator)GetType().GetMethod(methodName, Any).Invoke(this, null) };
			running.Add(c);
			Step(c);
		}

		public void StopCoroutine(string methodName) {
			running.RemoveAll(c => ReferenceEquals(c.owner, this) && c.name == methodName);
		}

		// The host's frame: runs each coroutine whose wait is over, in real time, and tells whether
		// any is left.
		public static bool Frame() {
			running.RemoveAll(c => c.owner == null);
			foreach (Coroutine c in running.ToArray()) {
				if (running.Contains(c) && DateTime.Now >= c.due) Step(c);
			}
			return running.Count > 0;
		}

		static void Step(Coroutine c) {
			if (!c.body.MoveNext()) {
				running.Remove(c);
				return;
			}
			WaitForSeconds w = c.body.Current as WaitForSeconds;
			c.due = DateTime.Now.AddSeconds(w == null ? 0 : w.seconds);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// Kept in a file in the persistent data folder, so that values last from one run to the next.
	public static class PlayerPrefs {
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, string> Load() {
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			if (File.Exists(FilePath)) {
				foreach (string line in File.ReadAllLines(FilePath)) {
					int i = line.IndexOf('=');
					prefs[line.Substring(0, i)] = line.Substring(i + 1);
				}
			}
			return prefs;
		}

		// Written at once, so Save has nothing left to do.
		public static void SetString(string key, string value) {
			Dictionary<string, string> prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(FilePath, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static string GetString(string key, string defaultValue) {
			string value;
			return Load().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void Save() {}
	}

	public static class Application {
		// Set by the host.
		public static string persistentDataPath;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// Unity's "currentActivity": each call is printed and kept for tests to read. It answers nothing
	// by itself; its answers come back as messages through the host.
	public class AndroidJavaObject : IDisposable {
		public static List<string> Calls = new List<string>();

		public void Call(string methodName, params object[] args) {
			string call = "currentActivity." + methodName + "(" + string.Join(", ", args) + ")";
			Calls.Add(call);
			Console.WriteLine(call);
		}

		public void Dispose() {}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) {}

		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() { return new T(); }
	}

	// Keeps the bytes it is given; nothing is decoded or drawn.
	public class Texture2D {
		public byte[] bytes;

		public Texture2D(int width, int height) {}

		public bool LoadImage(byte[] data) {
			bytes = data;
			return true;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : MonoBehaviour {
		public string text { get; set { field = value; System.Console.WriteLine("[screen] " + gameObject.name + " text: " + value); } }
	}

	public class RawImage : MonoBehaviour {
		public Texture2D texture { get; set { field = value; System.Console.WriteLine("[screen] " + gameObject.name + " picture: " + value.bytes.Length + " bytes"); } }
	}
}

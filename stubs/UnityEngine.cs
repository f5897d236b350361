// Stand-in for the Unity engine, which can't be had here: only what the scripts, AutoFade and the host call.
// It runs the host's frames and prints a line for each thing a player would see or hear change.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public enum KeyCode { None, Escape }

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
		public static Vector3 right = new Vector3 (1, 0, 0);
		public static Vector3 operator -(Vector3 a, Vector3 b){ return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f){ return new Vector3 (a.x * f, a.y * f, a.z * f); }
		public override string ToString(){ return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y){ this.x = x; this.y = y; }
	}

	public struct Quaternion { public static Quaternion identity; }

	public struct Color {
		public float r, g, b, a;
		public static Color black = new Color { a = 1 };
	}

	public static class Random {
		static System.Random random = new System.Random ();
		public static int Range(int min, int max){ return random.Next (min, max); }
		/// <summary>
		/// Never returns max, unlike Unity, whose float Range includes max.
		/// </summary>
		public static float Range(float min, float max){ return min + (float)random.NextDouble () * (max - min); }
	}

	public static class Input {
		public static bool mouse;
		public static KeyCode key;
		/// <summary>
		/// The button number is ignored here, unlike Unity, which reports only the given button.
		/// </summary>
		public static bool GetMouseButtonDown(int button){ return mouse; }
		public static bool GetKeyDown(KeyCode code){ return key == code; }
	}

	/// <summary>
	/// Fixed at one sixtieth of a second per frame, unlike Unity, which measures each frame.
	/// </summary>
	public static class Time { public const float deltaTime = 1f / 60; }

	/// <summary>
	/// Only logs, unlike Unity, which pauses the editor.
	/// </summary>
	public static class Debug { public static void Break(){ Engine.Log ("paused"); } }

	public class Object {
		public string name;
		/// <summary>
		/// Takes only a GameObject, unlike Unity, which also destroys components and other objects.
		/// </summary>
		public static void Destroy(GameObject o){ Engine.destroyed.Add (o); }
		public static void DontDestroyOnLoad(GameObject o){ o.kept = true; }
		/// <summary>
		/// Copies the components except the Transform field by field and makes no children, unlike
		/// Unity, which clones the whole hierarchy.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation){
			GameObject o = new GameObject (original.name + "(Clone)") { tag = original.tag };
			o.transform.position = position;
			foreach (Component c in original.components.Skip (1)) {
				Component copy = (Component)c.MemberwiseClone ();
				copy.gameObject = o;
				o.components.Add (copy);
			}
			return o;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true, kept;
		internal List<Component> components = new ();
		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public static GameObject Find(string name){ return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy); }
		public T GetComponent<T>() where T : Component { return components.OfType<T> ().FirstOrDefault (); }
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		public void SetActive(bool value){
			if (value != active) Engine.Log (name + (value ? " shown" : " hidden"));
			active = value;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T> (); }
		protected void Say(string change){ Engine.Log (gameObject.name + change); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public void Invoke(string method, float delay){ Engine.invokes.Add ((this, method, Engine.time + delay)); }
	}

	public class Rigidbody2D : Component {
		public void AddForce(Vector2 force){ Say (" force: (" + force.x + ", " + force.y + ")"); }
	}

	public class Animator : Component {
		public void SetBool(string flag, bool value){ Say (" animator " + flag + ": " + value); }
	}

	public class AudioSource : Component {
		public void Play(){ Say (" plays"); }
		public void Pause(){ Say (" pauses"); }
	}

	public class Canvas : Component { }

	public class Collider2D : Component { }

	public class Collision2D { public GameObject gameObject; }

	public class Sprite : Object { }

	public static class PlayerPrefs {
		static Dictionary<string, int> prefs = new ();
		/// <summary>
		/// Values live only in memory, unlike Unity, which keeps them between runs.
		/// </summary>
		public static int GetInt(string key, int fallback){ return prefs.GetValueOrDefault (key, fallback); }
		public static void SetInt(string key, int value){ prefs [key] = value; }
	}

	public static class Application {
		public static string loadedLevelName;
		public static bool quit;
		public static Dictionary<string, Action> scenes = new ();
		public static void LoadLevel(string name){
			Engine.objects.RemoveAll (o => !o.kept);
			loadedLevelName = name;
			Engine.Log ("scene " + name);
			scenes [name] ();
		}
		public static void Quit(){
			// Only sets a flag, unlike Unity, which closes the built player.
			quit = true;
			Engine.Log ("quit");
		}
	}

	public class LocalUser {
		public bool authenticated;
		public void Authenticate(Action<bool> done){
			if (!authenticated) Engine.Log ("signed in");
			authenticated = true;
			done (true);
		}
	}

	public static class Social {
		public static LocalUser localUser = new LocalUser ();
		public static void ReportScore(long score, string board, Action<bool> done){ Report ("score " + score + " to " + board, done); }
		public static void ReportProgress(string id, double progress, Action<bool> done){ Report ("progress " + progress + " of " + id, done); }
		public static void ShowAchievementsUI(){ Engine.Log ("achievements shown"); }
		static void Report(string what, Action<bool> done){
			Engine.Log (what + (localUser.authenticated ? " reported" : " not reported: signed out"));
			done (localUser.authenticated);
		}
	}

	public static class Engine {
		public static List<GameObject> objects = new ();
		internal static List<GameObject> destroyed = new ();
		internal static List<(MonoBehaviour behaviour, string method, float due)> invokes = new ();
		static int frame;
		internal static float time { get { return frame * Time.deltaTime; } }

		public static void Log(string line){ Console.WriteLine (line); }

		public static MonoBehaviour[] Behaviours(){
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToArray ();
		}

		public static void Call(MonoBehaviour b, string method, params object[] args){
			MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && objects.Contains (b.gameObject)) m.Invoke (b, args);
		}

		public static void Frame(){
			// Awake runs on the first frame after a behaviour appears, unlike Unity, which calls
			// it when an active object is created.
			MonoBehaviour[] fresh = Behaviours ().Where (b => !b.started).ToArray ();
			foreach (MonoBehaviour b in fresh) {
				b.started = true;
				Call (b, "Awake");
			}
			foreach (MonoBehaviour b in fresh) Call (b, "Start");
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.started)) Call (b, "Update");
			frame++;
			var due = invokes.Where (i => i.due <= time).ToArray ();
			invokes.RemoveAll (i => i.due <= time);
			foreach (var i in due) Call (i.behaviour, i.method);
			objects.RemoveAll (destroyed.Contains);
			destroyed.Clear ();
			invokes.RemoveAll (i => !objects.Contains (i.behaviour.gameObject));
			Input.mouse = false;
			Input.key = KeyCode.None;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		string content;
		public string text { get { return content; } set { content = value; Say (" text: " + value); } }
	}

	public class Image : Component {
		Sprite shown;
		public Sprite sprite { get { return shown; } set { if (value != shown) Say (" sprite: " + value.name); shown = value; } }
	}

	public class Button : Component {
		bool pressable = true;
		public Image image { get { return GetComponent<Image> (); } }
		public bool interactable { get { return pressable; } set { if (value != pressable) Say (" interactable: " + value); pressable = value; } }
	}
}

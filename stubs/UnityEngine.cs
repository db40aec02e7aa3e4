// A plain stand-in for the Unity engine: it draws nothing and runs no physics. It holds the
// objects, sends the scripts their messages and plays frames of game time when Time.Frame is called.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public Transform transform = new Transform ();
		List<MonoBehaviour> scripts = new List<MonoBehaviour> ();

		public GameObject (string name) {
			this.name = name;
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value) {
			activeSelf = value;
		}

		/// <summary>
		/// Unity runs Awake as soon as a component is added to an active object; this stub calls
		/// nothing, so callers send it themselves.
		/// </summary>
		public T AddComponent<T> () where T : MonoBehaviour, new() {
			T script = new T ();
			scripts.Add (script);
			return script;
		}

		public void SendMessage (string methodName) {
			foreach (MonoBehaviour script in scripts)
				script.Call (methodName);
		}
	}

	public class MonoBehaviour
	{
		static List<(float due, MonoBehaviour script, string method)> invokes = new List<(float, MonoBehaviour, string)> ();

		public void Invoke (string methodName, float time) {
			invokes.Add ((Time.now + time, this, methodName));
		}

		internal void Call (string methodName) {
			// A method that is not found is skipped silently, whereas Unity's SendMessage logs an
			// error when no script receives it.
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke (this, null);
		}

		internal static void RunDueInvokes () {
			foreach (var invoke in invokes.FindAll (i => i.due <= Time.now)) {
				invokes.Remove (invoke);
				invoke.script.Call (invoke.method);
			}
		}
	}

	public class Transform
	{
		public Vector3 eulerAngles;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		internal static float now;

		public static void Frame (float seconds, IEnumerable<GameObject> objects) {
			deltaTime = seconds * timeScale;
			now += deltaTime;
			foreach (GameObject gameObject in objects)
				if (gameObject.activeSelf)
					gameObject.SendMessage ("Update");
			MonoBehaviour.RunDueInvokes ();
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Console.WriteLine ("LoadLevel " + name);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string> ();

		public static string GetString (string key) {
			return values.GetValueOrDefault (key, "");
		}

		public static void SetString (string key, string value) {
			values[key] = value;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}

// Stand-in for the Unity engine's player loop, which is not on this machine. Engine is the host's
// handle on it: a table of scene builders, one frame at a time, a key press, a trigger or collision
// delivered to an object, and the saved values. Time and Input are what the scripts see of it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;
		public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action> ();
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		public static bool HasQuit;
		internal static int? levelToLoad;

		// A level asked for during the last frame, or between frames by the host, replaces the
		// scene first. Then every active component gets Awake, then Start, once, and Update.
		public static void Frame ()
		{
			if (levelToLoad != null) {
				Objects.Clear ();
				Application.loadedLevel = levelToLoad.Value;
				levelToLoad = null;
				Scenes[Application.loadedLevel] ();
			}
			Time.deltaTime = Step * Time.timeScale;
			foreach (var behaviour in Behaviours ().Where (b => !b.awoken)) {
				behaviour.awoken = true;
				behaviour.Send ("Awake");
			}
			foreach (var behaviour in Behaviours ().Where (b => !b.started)) {
				behaviour.started = true;
				behaviour.Send ("Start");
			}
			foreach (var behaviour in Behaviours ())
				behaviour.Send ("Update");
			Time.now += Time.deltaTime;
			foreach (var behaviour in Behaviours ())
				behaviour.Tick ();
			Input.up = Input.down;
			Input.down = null;
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		// Seen by GetKeyDown in the next frame and by GetKeyUp in the one after.
		public static void Press (KeyCode key)
		{
			Input.down = key;
		}

		public static void Trigger (GameObject target, string tag)
		{
			Deliver (target, "OnTriggerEnter", Other (tag).AddComponent<Collider> ());
		}

		public static void Collide (GameObject target, string tag)
		{
			Deliver (target, "OnCollisionEnter", new Collision { gameObject = Other (tag) });
		}

		// The object that enters or hits, tagged, and kept out of the scene.
		static GameObject Other (string tag)
		{
			var other = new GameObject (tag) { tag = tag };
			Objects.Remove (other);
			return other;
		}

		static void Deliver (GameObject target, string message, object argument)
		{
			foreach (var behaviour in target.components.OfType<MonoBehaviour> ().ToList ())
				behaviour.Send (message, argument);
		}

		public static GameObject Find (string name)
		{
			return Objects.FirstOrDefault (o => o.name == name);
		}

		public static IReadOnlyDictionary<string, int> Saved {
			get { return PlayerPrefs.values; }
		}

		public static void ClearPrefs ()
		{
			PlayerPrefs.values.Clear ();
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
		// Scaled time since the run began; WaitForSeconds, Invoke and InvokeRepeating count it.
		internal static double now;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static KeyCode? down, up;

		public static bool GetKeyDown (KeyCode key)
		{
			return down == key;
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return up == key;
		}
	}
}

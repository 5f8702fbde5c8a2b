// Stand-in for the Unity engine (UnityEngine), which is not on this machine: the scene objects and
// components that the game's scripts use, with only the members they and the host call. Engine.cs
// runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// A missing object tests false, as in "if (track.CurrentTrack)".
		public static implicit operator bool (Object o)
		{
			return o is not null;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		// A new object belongs to the scene that is being built.
		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Objects.Add (this);
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public bool CompareTag (string tag)
		{
			return this.tag == tag;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof (T));
		}

		public Component GetComponent (Type type)
		{
			return components.FirstOrDefault (type.IsInstanceOfType);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		// Awake and Start wait for the next frame, so a scene's fields are bound before they run.
		public Component AddComponent (Type type)
		{
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public bool CompareTag (string tag)
		{
			return gameObject.CompareTag (tag);
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform> ();

		public Transform parent { get; private set; }

		public void SetParent (Transform parent)
		{
			this.parent = parent;
			parent.children.Add (this);
		}

		public Transform GetChild (int index)
		{
			return children[index];
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Component
	{
		// What waits on scaled time: a coroutine, or a method that Invoke or InvokeRepeating calls.
		class Timer
		{
			public double due;
			public float repeatRate;
			public string methodName;
			public IEnumerator routine;
		}

		readonly List<Timer> timers = new List<Timer> ();
		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine)
		{
			Resume (routine);
		}

		public void Invoke (string methodName, float time)
		{
			InvokeRepeating (methodName, time, 0f);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			timers.Add (new Timer { due = Time.now + time, repeatRate = repeatRate, methodName = methodName });
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		// Messages find private methods by name and are sent with their argument only where the
		// method takes one. As in the engine, an exception is logged and the frame goes on.
		internal void Send (string methodName, object argument = null)
		{
			var method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try {
				method.Invoke (this, method.GetParameters ().Length == 0 ? null : new[] { argument });
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}

		// Runs what is due by now; what is added meanwhile waits for the next frame.
		internal void Tick ()
		{
			foreach (var timer in timers.ToArray ()) {
				if (timer.due > Time.now + 1e-6)
					continue;
				if (timer.repeatRate > 0f)
					timer.due += timer.repeatRate;
				else
					timers.Remove (timer);
				if (timer.routine != null)
					Resume (timer.routine);
				else
					Send (timer.methodName);
			}
		}

		void Resume (IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				var wait = routine.Current as WaitForSeconds;
				timers.Add (new Timer { due = Time.now + (wait != null ? wait.seconds : 0f), routine = routine });
			}
		}
	}
}

// Stand-in for the Unity engine's services (UnityEngine), which are not on this machine: saved
// values, scene loading, the log, audio and colours, with only the members the scripts call.
// Saved values live in PlayerPrefs.txt in the working folder; sounds and addresses are printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		internal static readonly Dictionary<string, int> values = Load ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			int value;
			return values.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}

		public static void Save ()
		{
			File.WriteAllLines (FileName, values.Select (v => v.Key + "\t" + v.Value));
		}

		// One "key<tab>value" a line, as Save writes them.
		static Dictionary<string, int> Load ()
		{
			var saved = new Dictionary<string, int> ();
			if (File.Exists (FileName)) {
				foreach (var line in File.ReadAllLines (FileName)) {
					var parts = line.Split ('\t');
					saved[parts[0]] = int.Parse (parts[1]);
				}
			}
			return saved;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// The scene is replaced at the end of the frame.
		public static void LoadLevel (int index)
		{
			Engine.levelToLoad = index;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL " + url);
		}

		public static void Quit ()
		{
			PlayerPrefs.Save ();
			Debug.Log ("Application.Quit: the game quits");
			Engine.HasQuit = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1f;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			Debug.Log ("PlayOneShot " + clip.name);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red {
			get { return new Color (1f, 0f, 0f, 1f); }
		}

		public override string ToString ()
		{
			return string.Format ("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}
}

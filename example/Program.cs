// The engine's host part: it fills the scene table, starts the game at scene 0 and turns each line
// of standard input into a player's action, then lets the frames run. See the README for the input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using ZenFulcrum.Track;

public static class Program
{
	/// <summary>
	/// Scene 0 is built by the first Frame, because LoadLevel only marks the level as pending;
	/// after that each input line is one command, read until the game quits or input ends.
	/// </summary>
	public static void Main ()
	{
		Scenes.Register ();
		Application.LoadLevel (0);
		Engine.Frame ();
		string line;
		while (!Engine.HasQuit && (line = Console.ReadLine ()) != null) {
			try {
				Run (line);
			} catch (Exception e) {
				// A bad line, such as a missing word, a number that does not parse or an unknown
				// command, is reported here and the loop goes on to the next line.
				Console.WriteLine ("cannot do \"" + line + "\": " + e.Message);
			}
		}
	}

	// One command; every action takes one frame, a key two (pressed, then released).
	public static void Run (string line)
	{
		// Repeated spaces give no empty words, and a blank line runs no frame.
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		switch (words[0]) {
		case "load":
			Application.LoadLevel (int.Parse (words[1]));
			break;
		case "click":
			Click (words[1], words.Skip (2).Select (int.Parse).Cast<object> ().ToArray ());
			break;
		case "key":
			// Press sets the key for GetKeyDown in this frame; the shared frame at the end then
			// shows it to GetKeyUp.
			Engine.Press (Enum.Parse<KeyCode> (words[1]));
			Engine.Frame ();
			break;
		case "slider":
			Engine.Find (words[1]).GetComponent<Slider> ().value = float.Parse (words[2], CultureInfo.InvariantCulture);
			break;
		case "enter":
			Engine.Trigger (Engine.Find (words[1]), words[2]);
			break;
		case "hit":
			Engine.Collide (Engine.Find (words[1]), words[2]);
			break;
		case "wait":
			// Seconds become whole frames of Engine.Step: "wait 0.5" runs 25 frames, "wait 0.18"
			// runs 9, and zero or less runs none.
			for (int frames = (int)Math.Round (double.Parse (words[1], CultureInfo.InvariantCulture) / Engine.Step); frames > 0; frames--)
				Engine.Frame ();
			return;
		case "pref":
			// The key is every word between the command and the last one, so "pref Selected Car 3"
			// saves 3 under "Selected Car"; like show, it runs no frame.
			PlayerPrefs.SetInt (string.Join (" ", words.Skip (1).SkipLast (1)), int.Parse (words.Last ()));
			return;
		case "show":
			Show ();
			return;
		default:
			throw new ArgumentException ("no such command");
		}
		Engine.Frame ();
	}

	// A button press on a shown object: Type.Method of the component of that type.
	static void Click (string target, object[] arguments)
	{
		var names = target.Split ('.');
		var type = typeof (GamePlayManager).Assembly.GetType (names[0]);
		// Takes the first active object with a component of that type; a null component tests
		// false through Object's bool operator, and if there is none at all, First throws.
		var component = Engine.Objects.Where (o => o.activeInHierarchy).Select (o => o.GetComponent (type)).First (c => c);
		type.GetMethod (names[1]).Invoke (component, arguments);
	}

	static void Show ()
	{
		Console.WriteLine ("active: " + string.Join (", ", Engine.Objects.Where (o => o.activeInHierarchy).Select (o => o.name)));
		foreach (var obj in Engine.Objects) {
			var text = obj.GetComponent<Text> ();
			var slider = obj.GetComponent<Slider> ();
			var button = obj.GetComponent<Button> ();
			var track = obj.GetComponent<Track> ();
			var camera = obj.GetComponent<VehicleCameraController> ();
			if (text)
				Console.WriteLine ("text {0}: \"{1}\" {2}", obj.name, text.text, text.color);
			if (slider)
				Console.WriteLine ("slider {0}: {1}", obj.name, slider.value);
			if (button)
				Console.WriteLine ("button {0}: interactable {1}", obj.name, button.interactable);
			if (track)
				Console.WriteLine ("track {0}: target speed {1}, brake force {2}", obj.name, track.acceleration.targetSpeed, track.brakes.maxForce);
			if (camera && camera.targetFixedPosition)
				Console.WriteLine ("camera {0}: target {1}", obj.name, camera.targetFixedPosition.gameObject.name);
		}
		Console.WriteLine ("timeScale {0}, audio pause {1}, volume {2}", Time.timeScale, AudioListener.pause, AudioListener.volume);
		Console.WriteLine ("saved: " + string.Join (", ", Engine.Saved.Select (p => p.Key + " " + p.Value)));
	}
}

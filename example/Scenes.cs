// The engine's scenes, which are not written as scene files: each builder creates the objects with
// the game's real components, then binds every inspector field the way the scene would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using ZenFulcrum.Track;

public static class Scenes
{
	// As many as UnlockedLevels can reach.
	const int Levels = 20;

	// Fields that name one thing share one object.
	static readonly Dictionary<string, string> Shared = new Dictionary<string, string> {
		{ "canvas", "gamePlayCanvas" }, { "gamePlay", "gamePlayCanvas" }, { "leftright", "CR" },
		{ "over", "GameOverDialogue" }, { "counter", "count1" }
	};

	static readonly List<Component> built = new List<Component> ();

	public static void Register ()
	{
		Engine.Scenes[0] = MainMenu;
		Engine.Scenes[1] = Level;
		Engine.Scenes[2] = SecondMenu;
	}

	static void MainMenu ()
	{
		Build ("MainMenuManager", typeof (MainMenuManager), typeof (AudioSource));
		var selection = Build ("LevelsPanel", typeof (LevelselectionNew)).GetComponent<LevelselectionNew> ();
		Bind ("^(LevelsPanel|QuitPanel)$");
		foreach (var button in selection.ButtonsAll)
			button.interactable = false;
	}

	static void Level ()
	{
		foreach (var type in new[] { typeof (GamePlayManager), typeof (LevelsController), typeof (canvascontro),
			typeof (ChangeCameraView), typeof (ChangeCameraView1), typeof (ChangeCameraView2), typeof (ChangeCameraView3),
			typeof (CollDetection), typeof (FinishPoint), typeof (CounterOnOff), typeof (GameOverCollision), typeof (GameOverCollision1) })
			Build (type.Name, type);
		Engine.Find ("CollDetection").tag = "ColOver";
		var cars = Build ("SelectedCar", typeof (SelectedCar)).transform;
		for (int i = 0; i < 4; i++)
			new GameObject ("Car" + i).transform.SetParent (cars);
		Build ("Cart", typeof (TrackCart), typeof (TrackCarController));
		for (int i = 1; i <= 5; i++)
			Build ("count" + i, typeof (CountDownText));
		Bind (@"^(\w+Dialogue|count\d|endCam\d?|audience\d?|Explosion|viewCam|Car\d)$");
	}

	static void SecondMenu ()
	{
		Build ("CanvasController", typeof (CanvasController));
		Bind ("^$");
	}

	static GameObject Build (string name, params Type[] types)
	{
		var obj = new GameObject (name);
		foreach (var type in types)
			built.Add (obj.AddComponent (type));
		return obj;
	}

	// Binds the empty inspector fields of every object built, then hides what the code only shows.
	static void Bind (string hidden)
	{
		foreach (var component in built)
			foreach (var field in component.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				if (field.GetValue (component) == null)
					field.SetValue (component, Placeholder (field.FieldType, field.Name, component.transform));
		built.Clear ();
		foreach (var obj in Engine.Objects.Where (o => Regex.IsMatch (o.name, hidden)))
			obj.SetActive (false);
	}

	// A blank object named after the field, or the scene's object of that name. An array's objects
	// are children of the object that holds it.
	static object Placeholder (Type type, string name, Transform holder)
	{
		if (type.IsArray) {
			var array = Array.CreateInstance (type.GetElementType (), Levels);
			for (int i = 0; i < Levels; i++) {
				var element = new GameObject (name + (i + 1));
				element.transform.SetParent (holder);
				array.SetValue (As (type.GetElementType (), element), i);
			}
			return array;
		}
		if (type == typeof (AudioClip))
			return new AudioClip { name = name };
		string shared;
		return As (type, Engine.Find (Shared.TryGetValue (name, out shared) ? shared : name) ?? new GameObject (name));
	}

	static object As (Type type, GameObject obj)
	{
		if (type == typeof (GameObject))
			return obj;
		return obj.GetComponent (type) ?? obj.AddComponent (type);
	}
}

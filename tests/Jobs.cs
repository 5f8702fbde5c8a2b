// One short test for each job in ../shared/JOBS.md, then the rules the jobs rest on. The scenes are
// the example's, driven by a player's commands. The scripts keep static state, so the tests run one
// after another, each from clean saved values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ZenFulcrum.Track;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new instance for each test, so the constructor below resets the shared static
/// state before every test.
/// </summary>
public class Jobs
{
	readonly StringWriter log = new StringWriter ();

	/// <summary>
	/// Prefs are cleared in memory only. HasQuit and GamePlayManager.brake are statics that an
	/// earlier test may have left set.
	/// </summary>
	public Jobs ()
	{
		Engine.ClearPrefs ();
		Engine.HasQuit = false;
		GamePlayManager.brake = false;
		Console.SetOut (log);
		Scenes.Register ();
	}

	static void Play (params string[] commands)
	{
		// Commands go straight to Program.Run, so a failing command throws and fails the test
		// instead of being printed as Main does.
		foreach (var command in commands)
			Program.Run (command);
	}

	static bool Shown (string name)
	{
		return Engine.Find (name).activeInHierarchy;
	}

	static int Saved (string key)
	{
		return PlayerPrefs.GetInt (key);
	}

	// How often the game printed this line.
	int Said (string line)
	{
		return log.ToString ().Split (Environment.NewLine).Count (l => l == line);
	}

	[Fact]
	public void MainMenuOpens ()
	{
		// With this static cleared, the first load shows no ad and the next load shows one, as the
		// checks at the end expect.
		MainMenuManager.showAdDelayBool = false;
		Play ("load 0");
		Assert.False (Shown ("MainMenuBtn"));
		Play ("wait 0.5");
		Assert.True (Shown ("MainMenuBtn"));
		Assert.Equal (1f, Time.timeScale);
		var camera = Engine.Find ("CameraScript").GetComponent<VehicleCameraController> ();
		// After 4.9 seconds of waiting the camera still has no target; within the next 0.1 it
		// takes camPos1, then moves to the next one every 7 seconds, back to camPos1 after
		// camPos3.
		Play ("wait 4.4");
		string before = null;
		foreach (var target in new[] { "camPos1", "camPos2", "camPos3", "camPos1" }) {
			Assert.Equal (before, camera.targetFixedPosition?.gameObject.name);
			Play ("wait 0.1");
			Assert.Equal (target, camera.targetFixedPosition.gameObject.name);
			before = target;
			Play ("wait 6.9");
		}
		Assert.Equal (0, Said ("AdsManager.showUnityAdmobHeyzapp"));
		Play ("load 0");
		Assert.Equal (1, Said ("AdsManager.showUnityAdmobHeyzapp"));
	}

	[Fact]
	public void MainMenuSound ()
	{
		// Sound off sets the volume to 0 and saves 0 under "sound", and the next load reads it
		// back.
		Play ("load 0", "click MainMenuManager.soundOnM");
		Assert.Equal (0f, AudioListener.volume);
		Assert.True (Shown ("soundOff"));
		Assert.False (Shown ("soundOn"));
		Assert.Equal (0, Saved ("sound"));
		Play ("load 0");
		Assert.Equal (0f, AudioListener.volume);
		Assert.False (Shown ("soundOn"));
		Play ("click MainMenuManager.soundOffM");
		Assert.Equal (1f, AudioListener.volume);
		Assert.False (Shown ("soundOff"));
		Assert.True (Shown ("soundOn"));
		Assert.Equal (1, Saved ("sound"));
		// Two tick lines in all, over the two loads and two clicks.
		Assert.Equal (2, Said ("PlayOneShot tick"));
	}

	[Fact]
	public void MainMenuPanels ()
	{
		Play ("load 0", "click MainMenuManager.Play");
		Assert.True (Shown ("LevelsPanel"));
		Assert.False (Shown ("MainMenuBtn"));
		// Escape closes whichever panel is open and, from the bare menu, opens QuitPanel.
		Play ("key Escape");
		Assert.False (Shown ("LevelsPanel"));
		Assert.True (Shown ("MainMenuBtn"));
		Play ("click MainMenuManager.Play", "click MainMenuManager.LevelsBack");
		Assert.False (Shown ("LevelsPanel"));
		Play ("key Escape");
		Assert.True (Shown ("QuitPanel"));
		Assert.False (Shown ("MainMenuBtn"));
		Play ("key Escape");
		Assert.False (Shown ("QuitPanel"));
		Assert.True (Shown ("MainMenuBtn"));
		Play ("key Escape", "click MainMenuManager.No");
		Assert.False (Shown ("QuitPanel"));
		Assert.True (Shown ("MainMenuBtn"));
		Play ("click MainMenuManager.MoreBtnFun");
		Assert.Equal (1, Said ("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio"));
		Play ("click MainMenuManager.Yes");
		// Yes quits through Application.Quit, which also writes the saved values to
		// PlayerPrefs.txt in the working folder.
		Assert.True (Engine.HasQuit);
		Assert.Equal (12, Said ("PlayOneShot tick"));
	}

	[Fact]
	public void LevelSelection ()
	{
		Play ("load 0", "click MainMenuManager.Play");
		// Array fields left empty are filled with 20 children named after the field plus a 1-based
		// index, so Locks1 and ButtonsAll[0] stand for level 1; with nothing saved, only level 1
		// is open.
		Assert.False (Shown ("Locks1"));
		Assert.True (Shown ("Locks2"));
		var buttons = Engine.Find ("LevelsPanel").GetComponent<LevelselectionNew> ().ButtonsAll;
		// The scene builder makes every button non-interactable before the first frame, so this
		// true comes from the game's own code.
		Assert.True (buttons[0].interactable);
		Assert.False (buttons[1].interactable);
		// The click's argument is parsed to an int; a locked level loads nothing, so loadedLevel
		// stays 0 after the frame that would have applied a load.
		Play ("click LevelselectionNew.Goto_Level_X 2");
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (0, Saved ("levels"));
		Play ("click LevelselectionNew.Goto_Level_X 1");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (1, Saved ("levels"));
	}

	[Fact]
	public void SecondMenu ()
	{
		// Whatever "sound" held before, scene 2 starts unpaused and saves 1.
		Play ("pref sound 0", "load 2");
		Assert.Equal (1, Saved ("sound"));
		Assert.True (Shown ("soundOff"));
		Assert.False (Shown ("soundOn"));
		Assert.False (AudioListener.pause);
		Assert.Equal (1, Said ("AdsManager.ShowBanner"));
		Play ("click CanvasController.Sound");
		Assert.True (AudioListener.pause);
		Assert.True (Shown ("soundOn"));
		Assert.Equal (0, Saved ("sound"));
		Play ("click CanvasController.Sound");
		Assert.False (AudioListener.pause);
		Assert.Equal (1, Saved ("sound"));
		Play ("click CanvasController.MoreGames");
		Assert.Equal (1, Said ("OpenURL https://play.google.com/store/apps/developer?id=Example+Games"));
		Play ("key Escape");
		Assert.True (Shown ("Exit_box"));
		Assert.False (Shown ("MainMenuPanel"));
		Assert.Equal (1, Said ("AdsManager.ShowHeyzappUnityAdmob"));
		Play ("key Escape");
		Assert.False (Shown ("Exit_box"));
		Assert.True (Shown ("MainMenuPanel"));
		Play ("key Escape", "click CanvasController.ExitNo");
		Assert.False (Shown ("Exit_box"));
		Assert.True (Shown ("MainMenuPanel"));
		Play ("click CanvasController.Play");
		Assert.Equal (1, Said ("AdsManager.showUnityAdmobHeyzapp"));
		Assert.Equal (1, Application.loadedLevel);
		Play ("load 2", "click CanvasController.ExitYes");
		Assert.True (Engine.HasQuit);
	}

	[Fact]
	public void LevelSetup ()
	{
		// The values are saved before the load frame: level 2 shows the second LevelObjects child,
		// car 3 shows the fourth Car child, and the coins appear as text.
		Play ("pref levels 2", "pref Selected Car 3", "pref EarnedCoins 120", "load 1");
		Assert.True (Shown ("LevelObjects2"));
		Assert.False (Shown ("LevelObjects1"));
		Assert.True (Shown ("Car3"));
		Assert.False (Shown ("Car0"));
		Assert.Equal ("120", Engine.Find ("OnscreenScore").GetComponent<Text> ().text);
		Assert.Equal (1, Said ("AdsManager.HideBanner"));
		Assert.True (Shown ("cam23"));
		Assert.False (Shown ("camlevel23"));
	}

	[Fact]
	public void CameraSwitch ()
	{
		Play ("pref levels 1", "pref Selected Car 2", "load 1", "click GamePlayManager.ChangeCamera");
		Assert.True (Shown ("interiorImage"));
		Assert.True (Shown ("camlevel12"));
		Assert.False (Shown ("cam12"));
		Play ("click GamePlayManager.ChangeCamera");
		Assert.False (Shown ("interiorImage"));
		Assert.False (Shown ("camlevel12"));
		Assert.True (Shown ("cam12"));
	}

	[Fact]
	public void CameraModesOtherThanZeroAndOneAreLeftAlone ()
	{
		Play ("pref levels 1", "load 1");
		var manager = Engine.Find ("GamePlayManager").GetComponent<GamePlayManager> ();
		// The test sets mode to 2 directly; ChangeCamera then leaves mode and the cameras as they
		// were loaded.
		manager.mode = 2;
		Play ("click GamePlayManager.ChangeCamera");
		Assert.Equal (2, manager.mode);
		Assert.False (Shown ("interiorImage"));
		Assert.True (Shown ("cam"));
	}

	[Fact]
	public void SpeedAndBrake ()
	{
		// After the slider command's frame, both drive speeds hold 3 and the brake force is 2.
		Play ("load 1", "slider speedSlider 3");
		var track = Engine.Find ("CurrentTrack").GetComponent<Track> ();
		var slider = Engine.Find ("speedSlider").GetComponent<Slider> ();
		Assert.Equal (3f, track.acceleration.targetSpeed);
		Assert.Equal (3f, track.brakes.targetSpeed);
		Assert.Equal (2f, track.brakes.maxForce);
		// The Brake click's frame plus 9 more take the slider from 3 to 2; float steps need the
		// 3-decimal comparison.
		Play ("click GamePlayManager.Brake", "wait 0.18");
		Assert.Equal (2f, slider.value, 3);
		// 15 more frames bring it to 0, where it stops, with the acceleration speed at 0 and the
		// brake force at 5.
		Play ("wait 0.3");
		Assert.Equal (0f, slider.value);
		Assert.Equal (0f, track.acceleration.targetSpeed);
		Assert.Equal (5f, track.brakes.maxForce);
		Play ("click GamePlayManager.BrakeUp", "slider speedSlider 4", "wait 1");
		Assert.Equal (4f, slider.value);
	}

	[Fact]
	public void SteeringSlider ()
	{
		Play ("load 1", "slider CR 0.8");
		Assert.Equal (0.8f, GamePlayManager.CrValue);
		Play ("click GamePlayManager.ChangeRailDragEnd");
		Assert.Equal (0.5f, Engine.Find ("CR").GetComponent<Slider> ().value);
		Assert.Equal (0.5f, GamePlayManager.CrValue);
	}

	[Fact]
	public void Countdown ()
	{
		// enter creates an object with the given tag and a Collider, outside the scene, and sends
		// OnTriggerEnter to the named object's scripts.
		Play ("load 1", "enter CounterOnOff TrEngine");
		Assert.True (Shown ("count1"));
		var text = Engine.Find ("countGo").GetComponent<Text> ();
		Assert.NotEqual (Color.red, text.color);
		var shown = new List<string> { text.text };
		double ended = 0;
		// 1400 frames of 0.02 seconds, 28 seconds in all, recording each change of the countGo
		// text and when it happened.
		for (int frame = 1; frame <= 1400; frame++) {
			Play ("wait 0.02");
			if (text.text != shown.Last ()) {
				shown.Add (text.text);
				ended = frame * 0.02;
			}
			if (text.text == "1")
				Assert.Equal (Color.red, text.color);
		}
		// 3, 2, 1, a blank, STOP!!!, empty, then 11 pairs of STOP and empty; the last change falls
		// about 25.8 seconds into the waiting.
		var expected = new List<string> { "3", "2", "1", " ", "STOP!!!", "" };
		for (int flash = 0; flash < 11; flash++)
			expected.AddRange (new[] { "STOP", "" });
		Assert.Equal (expected, shown);
		Assert.InRange (ended, 25.75, 25.85);
	}

	[Fact]
	public void ViewTriggers ()
	{
		Play ("pref Selected Car 1", "load 1");
		var slider = Engine.Find ("CR").GetComponent<Slider> ();
		// For each trigger, the seconds viewCam is still up and then the CR slider's value once
		// the view ends: only ChangeCameraView resets CR to 0.5, and ChangeCameraView3 keeps the
		// view about 8 seconds instead of 2.
		foreach (var (trigger, before, after) in new[] { ("ChangeCameraView", "1.9", 0.5f), ("ChangeCameraView1", "1.9", 0.9f), ("ChangeCameraView2", "1.9", 0.9f), ("ChangeCameraView3", "7.9", 0.9f) }) {
			Play ("slider CR 0.9", "enter " + trigger + " TrEngine");
			Assert.True (Shown ("viewCam"));
			Assert.False (Shown ("gamePlayCanvas"));
			Assert.False (Shown ("camsssssssssssssss1"));
			Play ("wait " + before);
			Assert.True (Shown ("viewCam"));
			Play ("wait 0.1");
			Assert.False (Shown ("viewCam"));
			Assert.True (Shown ("gamePlayCanvas"));
			Assert.True (Shown ("camsssssssssssssss1"));
			Assert.Equal (after, slider.value);
		}
	}

	[Fact]
	public void OtherTagsTouchNothing ()
	{
		Play ("load 1");
		// Every trigger gets a Player-tagged object instead of TrEngine, and a second later
		// nothing has changed.
		foreach (var trigger in new[] { "ChangeCameraView", "ChangeCameraView1", "ChangeCameraView2", "ChangeCameraView3", "CollDetection", "CounterOnOff" })
			Play ("enter " + trigger + " Player");
		Play ("wait 1");
		Assert.False (Shown ("viewCam"));
		Assert.True (Shown ("gamePlayCanvas"));
		Assert.True (Shown ("Controls"));
		Assert.False (Shown ("GameOverDialogue"));
		Assert.False (Shown ("count1"));
	}

	[Fact]
	public void CarsOutsideZeroToThreeHideNoCarCamera ()
	{
		// The pref command runs no frame, so car 4 is saved before any trigger reads it; viewCam
		// still shows, but none of the four car cameras hides.
		Play ("load 1", "pref Selected Car 4");
		foreach (var trigger in new[] { "ChangeCameraView", "ChangeCameraView1", "ChangeCameraView2", "ChangeCameraView3" })
			Play ("enter " + trigger + " TrEngine");
		Assert.True (Shown ("viewCam"));
		foreach (var camera in new[] { "camsssssssssssssss", "camsssssssssssssss1", "camsssssssssssssss2", "camsssssssssssssss3" })
			Assert.True (Shown (camera));
	}

	[Fact]
	public void CrashZone ()
	{
		Play ("load 1", "enter CollDetection TrEngine");
		Assert.False (Shown ("Controls"));
		// The game-over dialogue appears between 0.4 and 0.5 seconds after the crash zone is
		// entered.
		Play ("wait 0.4");
		Assert.False (Shown ("GameOverDialogue"));
		Play ("wait 0.1");
		Assert.True (Shown ("GameOverDialogue"));
	}

	[Fact]
	public void CollisionFail ()
	{
		Play ("load 1", "hit GameOverCollision TrEngine");
		Assert.Equal (1, Said ("AdsManager.showUnityAdmobHeyzapp"));
		Assert.True (Shown ("GameOverDialogue"));
		Assert.False (Shown ("gamePlayCanvas"));
		Assert.Equal (0f, Time.timeScale);
		Play ("load 1");
		// This collision is delivered without a frame, so two land before the next frame;
		// Explosion shows at once and the dialogue 0.3 seconds later, with only one more ad for
		// both.
		Engine.Collide (Engine.Find ("GameOverCollision1"), "TrEngine");
		Play ("hit GameOverCollision1 TrEngine");
		Assert.True (Shown ("Explosion"));
		Assert.False (Shown ("GameOverDialogue"));
		Play ("wait 0.3");
		Assert.True (Shown ("GameOverDialogue"));
		Assert.False (Shown ("gamePlayCanvas"));
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (2, Said ("AdsManager.showUnityAdmobHeyzapp"));
	}

	[Fact]
	public void LevelComplete ()
	{
		// 1.4 seconds of waiting after FinishPoint is not yet enough to unlock; by 1.5 the
		// unlocked count is the level plus one.
		Play ("pref levels 1", "pref EarnedCoins 10", "load 1", "enter FinishPoint TrEngine", "wait 1.4");
		Assert.Equal (0, Saved ("UnlockedLevels"));
		Play ("wait 0.1");
		Assert.Equal (2, Saved ("UnlockedLevels"));
		Assert.True (Shown ("endCam"));
		Assert.True (Shown ("audience"));
		Assert.False (Shown ("gamePlayCanvas"));
		Assert.False (Shown ("camssssssssssssssslevel1"));
		// The mission-complete dialogue comes 2 seconds after the unlock, with the coins raised
		// from 10 to 60, an ad and timeScale 0.
		Play ("wait 1.9");
		Assert.False (Shown ("MissionCompDialogue"));
		Play ("wait 0.1");
		Assert.Equal (60, Saved ("EarnedCoins"));
		Assert.Equal (1, Said ("AdsManager.showUnityAdmobHeyzapp"));
		Assert.True (Shown ("MissionCompDialogue"));
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void UnlockedLevelsAreNeverLoweredAndStopAt20 ()
	{
		// The unlocked count never drops (5 stays 5 at level 3) and does not pass 20, whether
		// through FinishPoint or OnLevelComplete.
		foreach (var (level, unlocked) in new[] { (3, 5), (20, 20) }) {
			Play ("pref levels " + level, "pref UnlockedLevels " + unlocked, "load 1", "enter FinishPoint TrEngine", "wait 1.5");
			Assert.Equal (unlocked, Saved ("UnlockedLevels"));
			Play ("click canvascontro.OnLevelComplete");
			Assert.Equal (unlocked, Saved ("UnlockedLevels"));
		}
	}

	[Fact]
	public void PauseHoldsTheCompleteAndFailTimers ()
	{
		// timeScale 0 makes deltaTime 0, so scaled time, and every Invoke or WaitForSeconds
		// counting it, stands still while paused.
		Play ("pref levels 1", "load 1", "enter FinishPoint TrEngine", "click GamePlayManager.PauseFunc", "wait 5");
		Assert.Equal (0, Saved ("UnlockedLevels"));
		Play ("click GamePlayManager.ResumeFunc", "wait 1.5");
		Assert.Equal (2, Saved ("UnlockedLevels"));
		Play ("load 1", "enter CollDetection TrEngine", "click GamePlayManager.PauseFunc", "wait 5");
		Assert.False (Shown ("GameOverDialogue"));
		Play ("click GamePlayManager.ResumeFunc", "wait 0.5");
		Assert.True (Shown ("GameOverDialogue"));
	}

	[Fact]
	public void PauseAndResume ()
	{
		Play ("load 1", "click GamePlayManager.PauseFunc");
		Assert.Equal (1, Said ("AdsManager.showUnityAdmobHeyzapp"));
		Assert.True (Shown ("PauseDialogue"));
		Assert.False (Shown ("gamePlayCanvas"));
		Assert.Equal (0f, Time.timeScale);
		Play ("click GamePlayManager.ResumeFunc");
		Assert.False (Shown ("PauseDialogue"));
		Assert.True (Shown ("gamePlayCanvas"));
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void AfterTheLevel ()
	{
		// Restart reloads scene 1 unpaused. Next and both OnLevelChange buttons raise levels by
		// one and show the matching LevelObjects child; canvascontro.OnLevelComplete unlocks
		// levels plus one, 7 from 6.
		Play ("pref levels 4", "load 1", "click GamePlayManager.PauseFunc", "click GamePlayManager.RestartFunc");
		Assert.Equal (1, Application.loadedLevel);
		Assert.False (Shown ("PauseDialogue"));
		Assert.Equal (1f, Time.timeScale);
		Play ("click GamePlayManager.Next");
		Assert.Equal (5, Saved ("levels"));
		Assert.True (Shown ("LevelObjects5"));
		Play ("click GamePlayManager.OnLevelChange");
		Assert.Equal (6, Saved ("levels"));
		Assert.True (Shown ("LevelObjects6"));
		Play ("click canvascontro.OnLevelComplete");
		Assert.Equal (7, Saved ("UnlockedLevels"));
		Play ("click canvascontro.OnLevelChange");
		Assert.Equal (7, Saved ("levels"));
		Assert.True (Shown ("LevelObjects7"));
		Play ("click GamePlayManager.MainMenuFunc");
		Assert.Equal (1, Said ("AdsManager.ShowAdmobInterstitial"));
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void LevelChangeAtLevel20LoadsSceneOneAndKeepsTheLevel ()
	{
		// At level 20, both change buttons reload scene 1, which clears and rebuilds every object,
		// so Find returns a new GamePlayManager while levels stays 20.
		foreach (var button in new[] { "GamePlayManager.OnLevelChange", "canvascontro.OnLevelChange" }) {
			Play ("pref levels 20", "load 1");
			var before = Engine.Find ("GamePlayManager");
			Play ("click " + button);
			Assert.NotSame (before, Engine.Find ("GamePlayManager"));
			Assert.Equal (1, Application.loadedLevel);
			Assert.Equal (20, Saved ("levels"));
		}
	}
}

/*
 * Runs the main menu. Awake writes 1 to the PlayerPrefs key "sound", unpauses audio and shows
 * soundOff rather than soundOn. Start sets the time scale back to 1 and shows the main panel with
 * the exit box hidden. Sound switches "sound" between 1 and 0, pausing or resuming AudioListener
 * and swapping which of soundOn and soundOff is visible. Escape opens the exit box in place of the
 * menu, and a second Escape goes through ExitNo to bring the menu back.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasController : MonoBehaviour
{
	
	public  GameObject  soundOn;
	public GameObject soundOff;
	public GameObject Exit_box;
	public GameObject MainMenuPanel;
	public Slider sc;
	// Use this for initialization
	void Awake ()
	{
		PlayerPrefs.SetInt ("sound", 1);
		soundOff.SetActive (true);
		soundOn.SetActive (false);
		AudioListener.pause = false;
		
	}
	
	void Start ()
	{
		// Time.timeScale carries over between scene loads, so it is set back to normal speed here.
		Time.timeScale = 1f;
		AdsManager.ShowBanner();
		sc.value=5f;
		MainMenuPanel.SetActive (true);
		Exit_box.SetActive (false);
	}

	public void Play ()
	{
		AdsManager.showUnityAdmobHeyzapp();
		// Loads the scene at build index 1.
		Application.LoadLevel (1);
	}
	public void MoreGames ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Games");
	}
	public void Sound ()
	{
		if (PlayerPrefs.GetInt ("sound") == 1) {
			AudioListener.pause = true;
			soundOff.SetActive (false);
			soundOn.SetActive (true);
			PlayerPrefs.SetInt ("sound", 0);
			PlayerPrefs.Save ();
		} else {
			AudioListener.pause = false;
			soundOff.SetActive (true);
			soundOn.SetActive (false);
			PlayerPrefs.SetInt ("sound", 1);
			PlayerPrefs.Save ();
		}
	}
	public void ExitYes () {
		Exit_box.SetActive (false);
		Application.Quit();
	}

	public void ExitNo () {
		Exit_box.SetActive (false);
		MainMenuPanel.SetActive (true);
	}
	
	void Update ()
	{
		if (Input.GetKeyUp (KeyCode.Escape)) {
			// The exit box being active decides whether Escape opens the box or closes it.
			if (Exit_box.activeSelf == false) {
				AdsManager.ShowHeyzappUnityAdmob();
				Exit_box.SetActive (true);
				MainMenuPanel.SetActive (false);
			} else {
				ExitNo ();
			}
		}
	}
}

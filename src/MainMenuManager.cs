/*
 * Drives the main menu. Awake hides the menu button and Start shows it half a second later, starts
 * moving the camera target every 7 seconds after a 5-second delay, and applies the saved "sound"
 * setting (default 1, on) to the listener volume and the toggle icons. A static flag shows an ad
 * on every entry to this scene after the first in a session. The levels and quit flags record
 * which panel is open, so Escape closes the levels panel first and otherwise toggles the quit
 * panel.
 */
using UnityEngine;

public class MainMenuManager : MonoBehaviour {
	//variables
	public VehicleCameraController CameraScript;
	public Transform camPos1, camPos2, camPos3;

	public GameObject soundOff, soundOn;
	public AudioClip tick;

	public GameObject LevelsPanel;
	public GameObject MainMenuBtn;
	public GameObject QuitPanel;
	private bool levels;
	private bool quit;
	private int camIndex;
	public static bool showAdDelayBool;


	/// <summary>
	/// camIndex cycles 0→1→2→0, targeting camPos1, camPos2, then camPos3.
	/// </summary>
	private void CamChanging()
	{
		if (camIndex == 2)
		{
			CameraScript.targetFixedPosition = camPos3;

			camIndex = 0;
		}
		else
		{
			if (camIndex == 0)
			{
				CameraScript.targetFixedPosition = camPos1;
			}			
			else
			{
				CameraScript.targetFixedPosition = camPos2;
			}
			camIndex++;
		}
	}

	void showMenu()
	{
		MainMenuBtn.SetActive (true);
	}

	void Awake()
	{
		MainMenuBtn.SetActive (false);
	}

	void ShowAdDelay()
	{
		AdsManager.showUnityAdmobHeyzapp();
	}

	void Start ()
	{

		//default variables
		camIndex = 0;
		Time.timeScale = 1;

		// The static flag survives scene loads, so only the first Start of a session skips the ad.
		if (showAdDelayBool == false)
		{
			showAdDelayBool = true;
		}
		else
		{
			ShowAdDelay ();
		}

		this.Invoke ("showMenu",0.5f);


		InvokeRepeating ("CamChanging", 5, 7);

		quit = false;
		levels = false;


		if (PlayerPrefs.GetInt ("sound", 1) == 0)
		{
			soundOff.SetActive (true);
			soundOn.SetActive (false);
			AudioListener.volume = 0;
		} 
		else 
		{
			soundOff.SetActive (false);
			soundOn.SetActive (true);
			AudioListener.volume = 1;
		}


	}

        private void Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			GetComponent<AudioSource> ().PlayOneShot (tick, 1.0f);

			if (levels)
			{
				LevelsBack ();
			} 
			else
			{
				// A second Escape while the quit panel is open calls No, which closes the panel
				// and brings the menu button back.
				if (quit == true)
				{
					quit = false;
					No ();
				} else
				{
					quit = true;
					QuitPanel.SetActive (true);
					MainMenuBtn.SetActive (false);
				}
				print (quit);
			}
		}
	}

	public void Play ()
	{
		GetComponent<AudioSource> ().PlayOneShot (tick, 1.0f);
		levels = true;
		LevelsPanel.SetActive (true);
		MainMenuBtn.SetActive (false);
	}
	public void LevelsBack ()
	{
		GetComponent<AudioSource> ().PlayOneShot (tick, 1.0f);
		levels = false;
		LevelsPanel.SetActive (false);
		MainMenuBtn.SetActive (true);
	}
	public void MoreBtnFun()
	{
		GetComponent<AudioSource> ().PlayOneShot (tick, 1.0f);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void No ()
	{
		quit = false;
		GetComponent<AudioSource> ().PlayOneShot (tick, 1.0f);
		MainMenuBtn.SetActive (true);
		QuitPanel.SetActive (false);
	}
	public void Yes ()
	{
		GetComponent<AudioSource> ().PlayOneShot (tick, 1.0f);
		Application.Quit ();
	}

	/// <summary>
	/// soundOnM mutes: it stores 0 and shows the off icon. soundOffM stores 1 and unmutes.
	/// </summary>
	public void soundOnM ()
	{
		GetComponent<AudioSource> ().PlayOneShot (tick, 1.0f);

		soundOff.SetActive (true);
		soundOn.SetActive (false);

		PlayerPrefs.SetInt ("sound", 0);

		PlayerPrefs.Save ();

		AudioListener.volume = 0;
	}

	public void soundOffM ()
	{
		GetComponent<AudioSource> ().PlayOneShot (tick, 1.0f);

		soundOff.SetActive (false);
		soundOn.SetActive (true);

		PlayerPrefs.SetInt ("sound", 1);

		PlayerPrefs.Save ();

		AudioListener.volume = 1;
	}
}

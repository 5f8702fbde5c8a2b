/*
 * Runs the level select screen. Start hides the banner and raises "UnlockedLevels" to at least 1.
 * It then unlocks the first UnlockedLevels entries by hiding their lock and enabling their button.
 * Goto_Level_X stores the chosen level in "levels" and loads the next scene in build order.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelselectionNew : MonoBehaviour {
	public GameObject[] Locks;
	public Button[] ButtonsAll;


	
	// Use this for initialization
	void Start () {
		AdsManager.HideBanner ();
		if (PlayerPrefs.GetInt("UnlockedLevels") == 0) {
			PlayerPrefs.SetInt ("UnlockedLevels", 1);
		}
		PlayerPrefs.Save ();
		for (int i = 0; i < PlayerPrefs.GetInt("UnlockedLevels"); i++) {
			Locks[i].SetActive (false);
			ButtonsAll[i].interactable=true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	// To Goto Selected Level    
	public void Goto_Level_X(int Target_Level)
	{
		// Levels above UnlockedLevels are ignored; for example, 5 with 4 unlocked does nothing.
		if (Target_Level <= PlayerPrefs.GetInt("UnlockedLevels")) {
			PlayerPrefs.SetInt ("levels", Target_Level);
			PlayerPrefs.Save ();
			print (Target_Level);
			Application.LoadLevel (Application.loadedLevel + 1);
		}
	}
}

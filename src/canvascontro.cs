/*
 * Tracks level progress from the PlayerPrefs key "levels". OnLevelComplete raises "UnlockedLevels"
 * to the next level. OnLevelChange moves "levels" forward and reloads the current scene, or loads
 * scene 1 once level 20 is reached.
 */
using UnityEngine;

public class canvascontro : MonoBehaviour {
	private  int CurrentLevels;
	
	// Use this for initialization
	void Start () {
		CurrentLevels=PlayerPrefs.GetInt("levels");
	}






	// Update is called once per frame
	void Update () {


	}

	public void OnLevelComplete () {

		PlayerPrefs.Save ();
		// Completing level 3 with 3 unlocked stores 4. Nothing changes once 20 or more levels are
		// unlocked, or when a higher level is already unlocked.
		if (PlayerPrefs.GetInt("UnlockedLevels") < CurrentLevels + 1 && PlayerPrefs.GetInt("UnlockedLevels") < 20) {
			PlayerPrefs.SetInt ("UnlockedLevels", CurrentLevels + 1);                               
			PlayerPrefs.Save ();
		}
	}
	

	
	public void OnLevelChange () {
		if (CurrentLevels < 20) {
			CurrentLevels++;
			PlayerPrefs.SetInt ("levels", CurrentLevels);
			PlayerPrefs.Save ();
			Application.LoadLevel(Application.loadedLevel);
		
		} else {
			Application.LoadLevel(1);
		}
	}
}

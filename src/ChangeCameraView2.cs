/*
 * Does the same camera swap on a "TrEngine" trigger entry for two seconds. viewCam is shown and
 * canvas and the car camera chosen by "Selected Car" are hidden. offcam restores them, and a
 * "Selected Car" value other than 0 to 3 leaves the car cameras untouched.
 */
using UnityEngine;
using System.Collections;

public class ChangeCameraView2 : MonoBehaviour {
	public  GameObject camsssssssssssssss;
	public GameObject camsssssssssssssss1;
	public GameObject camsssssssssssssss2;
	public GameObject camsssssssssssssss3;
	public GameObject viewCam;
	public GameObject canvas;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider Col){
		if (Col.gameObject.tag == "TrEngine"){
			viewCam.SetActive (true);
			canvas.SetActive (false);
			Debug.Log ("ChangeView");
			

				if (PlayerPrefs.GetInt ("Selected Car") == 0) {
					camsssssssssssssss.SetActive (false);
				} else if (PlayerPrefs.GetInt ("Selected Car") == 1) {
					camsssssssssssssss1.SetActive (false);
				} else if (PlayerPrefs.GetInt ("Selected Car") == 2) {
					camsssssssssssssss2.SetActive (false);
				} else if (PlayerPrefs.GetInt ("Selected Car") == 3) {
					camsssssssssssssss3.SetActive (false);
				}
			
			// Overlapping entries each start a coroutine, so each one restores the views when its
			// own wait ends.
			StartCoroutine(offcam());
		}
	}
	IEnumerator offcam(){
		yield return new WaitForSeconds(2);
		canvas.SetActive (true);
		viewCam.SetActive (false);
		// The selection is read at restore time, so a change made during the wait decides which
		// camera comes back.
		if (PlayerPrefs.GetInt ("Selected Car") == 0) {
			camsssssssssssssss.SetActive (true);
		} else if (PlayerPrefs.GetInt ("Selected Car") == 1) {
			camsssssssssssssss1.SetActive (true);
		} else if (PlayerPrefs.GetInt ("Selected Car") == 2) {
			camsssssssssssssss2.SetActive (true);
		} else if (PlayerPrefs.GetInt ("Selected Car") == 3) {
			camsssssssssssssss3.SetActive (true);
		}
	}
}

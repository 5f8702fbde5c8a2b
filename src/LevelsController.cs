/*
 * Start turns on only LevelObjects[levels - 1], where levels is the 1-based PlayerPrefs value, and
 * hides the rest.
 */
using UnityEngine;

public class LevelsController : MonoBehaviour {
	public int sample;
	private  int CurrentLevels;
	public GameObject[] LevelObjects;
	
	

	void Start () {
		CurrentLevels=PlayerPrefs.GetInt("levels");
		for (int i =0; i < LevelObjects.Length; i++) {
			// Example: levels 3 keeps index 2 on, and levels 0 matches no index, so all are
			// hidden.
			if (i != CurrentLevels - 1) {
				LevelObjects[i].SetActive(false);
			}else{
				LevelObjects[i].SetActive(true);
			}
		}
		print (CurrentLevels);

	}
	
	// Update is called once per frame
	void Update () {

	}

	}

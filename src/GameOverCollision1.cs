/*
 * When a TrEngine collision happens, it enables Explosion, then after 0.3 seconds shows over,
 * hides gamePlay, shows the ad once and pauses time.
 */
using System.Collections;
using UnityEngine;

public class GameOverCollision1 : MonoBehaviour
{
	public GameObject over;

	public GameObject gamePlay;

	public GameObject Explosion;

	public bool overBool;

	private void Start()
	{
		overBool = true;
	}

    private void Update()
    {
    }

    private void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "TrEngine")
		{
			Explosion.SetActive(true);
			StartCoroutine(overfun());
		}
	}

	private IEnumerator overfun()
	{
		// This delay counts in scaled time, which still runs because timeScale is only zeroed
		// afterwards.
		yield return new WaitForSeconds(0.3f);
		over.SetActive(true);
		gamePlay.SetActive(false);
		// Each collision starts its own coroutine, so this flag keeps the ad to the first one per
		// instance.
		if (overBool)
		{
			AdsManager.showUnityAdmobHeyzapp();

            overBool = false;
			Debug.Log("over2");
		}
		Time.timeScale = 0f;
	}
}

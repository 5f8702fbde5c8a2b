/*
 * When a TrEngine-tagged object physically collides with this one, it shows an ad, swaps gamePlay
 * for over and pauses the game.
 */
using UnityEngine;

public class GameOverCollision : MonoBehaviour
{
	public GameObject over;

	public GameObject gamePlay;

	private void Start()
	{
	}

    private void Update()
    {
    }

    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "TrEngine")
        {
            Debug.Log("OhhhNoooooo");
            AdsManager.showUnityAdmobHeyzapp();

            over.SetActive(true);
            gamePlay.SetActive(false);
            // A timeScale of zero stops scaled time and physics updates.
            Time.timeScale = 0f;
        }
    }
}

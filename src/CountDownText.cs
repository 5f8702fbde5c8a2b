/*
 * Shows a countdown and then a blinking STOP message on countGo. Start launches Countdown, which
 * only changes countdownText over time. Update copies that string to countGo every frame and turns
 * the text red once "1" appears. The colour is never set back, so the STOP messages show in red
 * too.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class CountDownText : MonoBehaviour
{
	/// <summary>
	/// The UI label the countdown is drawn on.
	/// </summary>
	public Text countGo;
	//preview text on UI
	private string countdownText = string.Empty;
	//this string will be contain our countdown value continously
	void Start ()
	{
		//Call our Countdown IEnumerator
		StartCoroutine (Countdown());

	}

	void Update()
	{
		if(countdownText == "1")
		{
			countGo.GetComponent<Text>().color = Color.red;
		}
		if(countdownText == "Go!!!")
		{
			countGo.GetComponent<Text>().color = Color.red;
		}


		// Copied every frame, so the label picks up each change from the coroutine within one
		// frame.
		countGo.text = countdownText;
	}

	//IEnumerator to hold a 3 2 1 timer followed by a blinking STOP message

	IEnumerator Countdown()
	{
		
		// Each digit shows for 0.6 seconds, so 3, 2, 1 together take 1.8 seconds before a
		// one-second blank.
		countdownText = "3";
		yield return new WaitForSeconds (0.6f);
		countdownText = "2";
		yield return new WaitForSeconds (0.6f);
		countdownText = "1";
		yield return new WaitForSeconds (0.6f);
		countdownText = " ";
		yield return new WaitForSeconds (1f);
		// "STOP!!!" and an empty second are followed by ten cycles of one second of "STOP" and one
		// second empty. A last "STOP" then gives way to an empty string with no wait. The whole
		// run lasts 25.8 seconds (1.8 + 3 + 20 + 1) and leaves the label empty.
		countdownText = "STOP!!!";
		yield return new WaitForSeconds (1f);
		countdownText = string.Empty;
		yield return new WaitForSeconds (1f);

		countdownText = "STOP";
		yield return new WaitForSeconds (1f);
		countdownText = string.Empty;
		yield return new WaitForSeconds (1f);

		countdownText = "STOP";
		yield return new WaitForSeconds (1f);
		countdownText = string.Empty;
		yield return new WaitForSeconds (1f);

		countdownText = "STOP";
		yield return new WaitForSeconds (1f);
		countdownText = string.Empty;
		yield return new WaitForSeconds (1f);

		countdownText = "STOP";
		yield return new WaitForSeconds (1f);
		countdownText = string.Empty;
		yield return new WaitForSeconds (1f);


		countdownText = "STOP";
		yield return new WaitForSeconds (1f);
		countdownText = string.Empty;
		yield return new WaitForSeconds (1f);

		countdownText = "STOP";
		yield return new WaitForSeconds (1f);
		countdownText = string.Empty;
		yield return new WaitForSeconds (1f);

		countdownText = "STOP";
		yield return new WaitForSeconds (1f);
		countdownText = string.Empty;
		yield return new WaitForSeconds (1f);

		countdownText = "STOP";
		yield return new WaitForSeconds (1f);
		countdownText = string.Empty;
		yield return new WaitForSeconds (1f);


		countdownText = "STOP";
		yield return new WaitForSeconds (1f);
		countdownText = string.Empty;
		yield return new WaitForSeconds (1f);

		countdownText = "STOP";
		yield return new WaitForSeconds (1f);
		countdownText = string.Empty;
		yield return new WaitForSeconds (1f);

		countdownText = "STOP";
		yield return new WaitForSeconds (1f);
		countdownText = string.Empty;



	}
	}

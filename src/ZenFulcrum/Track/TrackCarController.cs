/*
 * Drives a TrackCart from a speed slider. Each frame it publishes the slider value to
 * GamePlayManager.SpeedValue, lowers it while GamePlayManager.brake is set, and writes it as the
 * target speed of the current track's acceleration and brakes.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ZenFulcrum.Track 
{

    public class TrackCarController : MonoBehaviour
{
	public Slider speedSlider;
	float velocity = 0;
	TrackCart track;
	float brake;
	float  acc;
	float a,t;


		void Start()
		{
			GamePlayManager.SpeedValue = speedSlider.value;

			track = GetComponent<TrackCart>();


			brake = track.CurrentTrack.brakes.maxForce;
			acc = track.CurrentTrack.brakes.targetSpeed;
		}
		void Update()
		{
			GamePlayManager.SpeedValue = speedSlider.value;
			if (GamePlayManager.brake)
			{
				// Drops 5 per second: from 4 it reaches 1 in 0.6 s and then snaps to 0.
				if (speedSlider.value > 1)
				{
					speedSlider.value -= Time.deltaTime * 5;
				}
				else
				{
					speedSlider.value = 0;
				}
			}
			SpeedUpDownSlider ();
		}
	public void Brake()
	{
		track.CurrentTrack.brakes.maxForce = 5;
	}
	public void SpeedUpDownSlider()
		{

			if (track.CurrentTrack)
			{
			// A stopped slider sets brake force 5 to hold the cart; any other value uses 2.
			if (speedSlider.value == 0)
			{
				track.CurrentTrack.brakes.maxForce = 5;
			}
			else
			{	
				track.CurrentTrack.brakes.maxForce = 2;
			}

				track.CurrentTrack.acceleration.targetSpeed = speedSlider.value;
				track.CurrentTrack.brakes.targetSpeed = speedSlider.value;
				track.CurrentTrack.acceleration.maxForce = 5;

			}
		}

	}
}

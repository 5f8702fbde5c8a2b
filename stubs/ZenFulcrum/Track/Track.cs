// Stand-in for the third-party track asset (ZenFulcrum.Track), which no registry serves: a track's
// drive settings and the cart that runs on it. Moving the cart is the asset's and is not rebuilt.
using UnityEngine;

namespace ZenFulcrum.Track
{
	public class TrackCart : MonoBehaviour
	{
		// The track the cart runs on, set when the scene is built.
		public Track CurrentTrack;
	}

	public class Track : MonoBehaviour
	{
		public Drive acceleration = new Drive ();
		public Drive brakes = new Drive ();

		public class Drive
		{
			public float targetSpeed;
			public float maxForce;
		}
	}
}

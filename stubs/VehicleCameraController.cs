// Stand-in for the third-party camera rig that the main menu's showcase camera uses: only the point
// it is set to follow. Moving the camera is the rig's and is not rebuilt.
using UnityEngine;

public class VehicleCameraController : MonoBehaviour
{
	public Transform targetFixedPosition;
}

/*
 * Sets the static colOver flag when a TrEngine-tagged collider enters this trigger, but only on
 * objects tagged ColOver.
 */
using UnityEngine;

public class CollDetection : MonoBehaviour
{
	public static bool colOver;

	private void Start()
	{
		colOver = false;
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.transform.CompareTag("TrEngine") && gameObject.CompareTag("ColOver"))
		{
			colOver = true;
			print("gameOVer");
		}
	}
}

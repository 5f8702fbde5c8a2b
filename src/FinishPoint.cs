/*
 * Sets the static colPass flag when any collider enters this trigger, without checking tags.
 */
using UnityEngine;

public class FinishPoint : MonoBehaviour
{
	public static bool colPass;

	private void Start()
	{
		colPass = false;
	}

	private void Update()
	{
	}

	private void OnTriggerEnter()
	{
		colPass = true;
	}
}

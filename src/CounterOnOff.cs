/*
 * Turns on the assigned counter object when a TrEngine-tagged collider enters this trigger;
 * nothing here turns it off.
 */
using UnityEngine;

public class CounterOnOff : MonoBehaviour
{
    public GameObject counter;

    private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "TrEngine")
		{
			print("counter");
			counter.SetActive(true);
		}
	}
}

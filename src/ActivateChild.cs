/*
 * Enables each listed object and its collider at start; InActive reactivates them, sends each an
 * InitialPosition message, then deactivates this object three seconds later.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActivateChild : MonoBehaviour
{
	public List<GameObject> AllTrue;

	private void Start()
	{
		foreach (GameObject current in AllTrue)
		{
			current.gameObject.SetActive(true);
			// An exception is thrown here if a listed object has no Collider.
			current.gameObject.GetComponent<Collider>().enabled = true;
		}
	}

	private void Update()
	{
	}

	private void InActive()
	{
		foreach (GameObject current in AllTrue)
		{
			current.gameObject.SetActive(true);
			current.gameObject.SendMessage("InitialPosition");
		}
		Invoke("Delay", 3f);
	}

	private void Delay()
	{
		gameObject.SetActive(false);
	}
}

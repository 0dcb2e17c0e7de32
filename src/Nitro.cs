/*
 * Acts as a pickup: when the player enters its trigger, it hides its visuals, logs the pickup to
 * two analytics services and messages the object tagged "PowerUp". One second later it restores
 * its visuals and deactivates itself. The static NitroOn flag is shared by every instance and
 * picks which message is sent.
 */
using System.Collections.Generic;
using UnityEngine;

public class Nitro : MonoBehaviour {
	public static bool NitroOn;

	public GameObject PowerObj;

	private void Start () {
		PowerObj = GameObject.FindWithTag ("PowerUp");
	}
	
	private void Update () {
		
	}

	private void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player"){
			GetComponent<Renderer>().enabled = false;
			transform.GetChild(0).gameObject.SetActive (false);
			Analytics.Flurry.Instance.LogEvent ("Game Play", new Dictionary<string, string> { { "Power-up", "Nitro" } });
			GoogleAnalyticsV3.instance.LogEvent("Game Play", "Power-Up", "Nitro", 1);

			// A pickup taken while NitroOn is already set sends a separate message; this method
			// never clears the flag.
			if(NitroOn){
				PowerObj.SendMessage("LogicAlreadyOnNitro");
				Invoke("Stop", 1f);
				Debug.Log("Nitro picked already on");
				
			} else {
				NitroOn = true;
				PowerObj.SendMessage("LogicNitro");
				Debug.Log("Nitro picked");
				Invoke("Stop", 1f);
			}
		}
		
	}

	/// <summary>
	/// Leaving the camera's view recycles an untaken pickup, but only while nitro is inactive.
	/// </summary>
	private void OnBecameInvisible(){
		if(!NitroOn){
			NitroOn = false;
			GetComponent<Renderer>().enabled = true;
			transform.GetChild(0).gameObject.SetActive (true);
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Visuals are restored before deactivation so the pickup appears whole when it is reactivated.
	/// </summary>
	private void Stop(){
		GetComponent<Renderer>().enabled = true;
		transform.GetChild(0).gameObject.SetActive (true);
		gameObject.SetActive(false);
	}

	
}

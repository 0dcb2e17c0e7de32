/*
 * Road pickup for the magnet. When a Player-tagged collider enters its trigger, it hides its
 * renderer and first child and logs the pickup to both analytics plug-ins. It then sends
 * LogicMagnet to the PowerUp-tagged object, or LogicAlreadyOnMagnet when the static MagnetOn flag,
 * shared by every Magnet, is already set. A second later Stop restores the look and deactivates
 * the piece; nothing in this class clears MagnetOn.
 */
using System.Collections.Generic;
using UnityEngine;

public class Magnet : MonoBehaviour {
	public static bool MagnetOn;

	public GameObject PowerObj;

	private void Start () {
		PowerObj = GameObject.FindWithTag ("PowerUp");
	}

	private void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player"){
			GetComponent<Renderer>().enabled = false;
			transform.GetChild(0).gameObject.SetActive (false);
			Analytics.Flurry.Instance.LogEvent ("Game Play", new Dictionary<string, string> { { "Power-up", "Magnet" } });
			GoogleAnalyticsV3.instance.LogEvent("Game Play", "Power-Up", "Magnet", 1);

			if(MagnetOn){
				PowerObj.SendMessage("LogicAlreadyOnMagnet");
				Debug.Log("Magnet picked already on");
			} else {
				MagnetOn = true;
				PowerObj.SendMessage("LogicMagnet");
				Debug.Log("Magnet picked");
			}
			Invoke("Stop", 1f);
		}
	}

	private void OnBecameInvisible(){
		if(!MagnetOn){
			GetComponent<Renderer>().enabled = true;
			transform.GetChild(0).gameObject.SetActive (true);
			gameObject.SetActive(false);
		}
	}

	private void Stop(){
		GetComponent<Renderer>().enabled = true;
		transform.GetChild(0).gameObject.SetActive (true);
		gameObject.SetActive(false);
	}
}

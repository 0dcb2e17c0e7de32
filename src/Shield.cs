/*
 * A shield pickup that reacts when a Player-tagged collider enters it: it hides its renderer and
 * first child, logs the pickup, and messages the PowerUp-tagged object. That message is
 * LogicShield if the static ShieldOn was clear, or LogicAlreadyOnShield if it was set. One second
 * later Stop restores the visuals and deactivates the object.
 */
using UnityEngine;
using Analytics;
public class Shield : MonoBehaviour {
	public static bool ShieldOn;
	public float ShieldTimer=10f;
	public GameObject PowerObj;

	// Use this for initialization
	void Start () {
		// Replaces any inspector value, so the timer always starts at 5.
		ShieldTimer=5f;
		PowerObj=GameObject.FindWithTag("PowerUp");
	}
	
	// Update is called once per frame
	void Update () {

	
	}
	
	
	void OnTriggerEnter(Collider collision) 
	{
		if (collision.gameObject.tag == "Player") 
		{

			GetComponent<Renderer>().enabled=false;

			transform.GetChild(0).gameObject.SetActive(false);

			Flurry.Instance.LogEvent("Game Play", new System.Collections.Generic.Dictionary <string, string>(){{
					"Power-up", "Shield"
				}});
			GoogleAnalyticsV3.instance.LogEvent("Game Play","Power-Up","Shield",1);
			if(ShieldOn)
			{
				PowerObj.SendMessage("LogicAlreadyOnShield");
				Invoke("Stop",1f);
				Debug.Log("Shield picked already on");
			}
			else
			{
				ShieldOn=true;
				Debug.Log("Shield picked");
				PowerObj.SendMessage("LogicShield");
				Invoke("Stop",1f);
			}

		}
		
	}

	void OnBecameInvisible()
	{
		// Resets an unpicked shield only while no shield is active.
		if(!ShieldOn)
		{
			ShieldOn=false;
			GetComponent<Renderer>().enabled=true;
			
			transform.GetChild(0).gameObject.SetActive(true);
			this.gameObject.SetActive(false);
		}
	}

	void Stop()
	{

		GetComponent<Renderer>().enabled=true;
		
		transform.GetChild(0).gameObject.SetActive(true);
		gameObject.SetActive(false);

	}
}

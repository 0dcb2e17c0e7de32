/*
 * A ticket pickup that adds one to the PlayerPrefs TicketCount when a Player-tagged collider
 * enters it, logs the pickup, and deactivates itself.
 */
using UnityEngine;
using Analytics;
public class Ticket : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log("Ticket Started");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider collision) 
	{
		Debug.Log("Ticket Collided");
		if (collision.gameObject.tag == "Player") 
		{
			Debug.Log("Ticket Picked");
			PlayerPrefs.SetInt("TicketCount",PlayerPrefs.GetInt("TicketCount")+1);

			Flurry.Instance.LogEvent("GamePlay", new System.Collections.Generic.Dictionary <string, string>(){{
					"PowerUp", "Ticket"
				}});
			GoogleAnalyticsV3.instance.LogEvent("GamePlay","PowerUp","Ticket",1);

			gameObject.SetActive(false);
		}
		
	}
	/// <summary>
	/// Also deactivated once no camera renders it, whether picked or not.
	/// </summary>
	void OnBecameInvisible()
	{
		gameObject.SetActive(false);
	}

}

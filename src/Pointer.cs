    /*
     * Pays out a spin-wheel prize once the wheel has stopped. While the wheel's SpinWheel reports
     * spinningover, each physics step in which a collider stays inside this trigger passes that
     * collider's name to RewardCoins as the prize key. RewardCoins logs the prize to both
     * analytics services, adds a ticket or coins to the PlayerPrefs counts TicketCount and
     * TotalCoin, and shows coin objects. The static SpinWheel.TicketReward flag is set again by
     * SpinWheel.TouchTap and cleared here, so each spin pays at most once. One second after a
     * payout, Call refreshes the ticket and score displays and hides CoinOne.
     */
    using UnityEngine;
    using Analytics;
public class Pointer : MonoBehaviour {
        
	/// <summary>
	/// Read in OnTriggerStay; its spinningover flag gates every payout.
	/// </summary>
	private SpinWheel spin;

	public GameObject wheel;
	/// <summary>
	/// Switched on for every coin prize above 1; nothing in this class switches them off again.
	/// </summary>
	public GameObject[] Coin;
	/// <summary>
	/// Shown only for the 1-coin prize and hidden again by Call.
	/// </summary>
	public GameObject CoinOne;
	GameObject Coin1;

	public MenuEventHandler MEnu;

	public player playervar;
	void Start () 
	{
		// The wheel object must carry a SpinWheel, or spin stays null and OnTriggerStay throws on
		// its first call.
		spin=wheel.GetComponent<SpinWheel>();
	}
/// <summary>
/// RewardCase is the name of the wheel segment collider under the pointer, and a case pays only on
/// an exact name match; e.g. a segment named "25" with TotalCoin at 40 leaves TotalCoin at 65.
/// </summary>
public void RewardCoins(string RewardCase)
{
		// OnTriggerStay repeats every physics step while the pointer overlaps a segment, so this
		// flag is what keeps one stopped spin from paying again and again.
		if(SpinWheel.TicketReward)
		{
			Debug.Log("No. of tickets"+PlayerPrefs.GetInt("TicketCount"));

			switch(RewardCase)
			{
				// Awards one extra spin ticket instead of coins.
				case "free":				
				Flurry.Instance.LogEvent("SpinWheel", new System.Collections.Generic.Dictionary <string, string>(){{
															"Reward", "free"}});
				GoogleAnalyticsV3.instance.LogEvent("SpinWheel","Reward","free",1);
				PlayerPrefs.SetInt("TicketCount",PlayerPrefs.GetInt("TicketCount")+1);
				break;

				// The only coin prize that shows CoinOne rather than the Coin array.
				case "1":
				
				PlayerPrefs.SetInt("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+1);
				Flurry.Instance.LogEvent("SpinWheel", new System.Collections.Generic.Dictionary <string, string>(){{
															"Reward", "1"}});
				GoogleAnalyticsV3.instance.LogEvent("SpinWheel","Reward","1",1);
				CoinOne.SetActive(true);
				break;

				case "5":
				Flurry.Instance.LogEvent("SpinWheel", new System.Collections.Generic.Dictionary <string, string>(){{
															"Reward", "5"}});
				GoogleAnalyticsV3.instance.LogEvent("SpinWheel","Reward","5",1);
				PlayerPrefs.SetInt("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+5);
				foreach(GameObject go in Coin)
				{
					go.gameObject.SetActive(true);
				}
				break;

				case "10":
				Flurry.Instance.LogEvent("SpinWheel", new System.Collections.Generic.Dictionary <string, string>(){{
															"Reward", "10"}});
				GoogleAnalyticsV3.instance.LogEvent("SpinWheel","Reward","10",1);
				PlayerPrefs.SetInt("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+10);
				foreach(GameObject go in Coin)
				{
					go.gameObject.SetActive(true);
				}
				break;

				case "15":
				Flurry.Instance.LogEvent("SpinWheel", new System.Collections.Generic.Dictionary <string, string>(){{
															"Reward", "15"}});
				GoogleAnalyticsV3.instance.LogEvent("SpinWheel","Reward","15",1);
				PlayerPrefs.SetInt("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+15);
				foreach(GameObject go in Coin)
				{
					go.gameObject.SetActive(true);
				}
				break;

				
				case "20":
				Flurry.Instance.LogEvent("SpinWheel", new System.Collections.Generic.Dictionary <string, string>(){{
															"Reward", "20"}});
				GoogleAnalyticsV3.instance.LogEvent("SpinWheel","Reward","20",1);
				PlayerPrefs.SetInt("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+20);
				foreach(GameObject go in Coin)
				{
					go.gameObject.SetActive(true);
				}
				break;

				case "25":
				Flurry.Instance.LogEvent("SpinWheel", new System.Collections.Generic.Dictionary <string, string>(){{
															"Reward", "25"}});
				GoogleAnalyticsV3.instance.LogEvent("SpinWheel","Reward","25",1);
				PlayerPrefs.SetInt("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+25);
				foreach(GameObject go in Coin)
				{
					go.gameObject.SetActive(true);
				}
				break;

				case "50":
				Flurry.Instance.LogEvent("SpinWheel", new System.Collections.Generic.Dictionary <string, string>(){{
															"Reward", "50"}});
				GoogleAnalyticsV3.instance.LogEvent("SpinWheel","Reward","50",1);
				PlayerPrefs.SetInt("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+50);
				foreach(GameObject go in Coin)
				{
					go.gameObject.SetActive(true);
				}
				break;

				case "75":
				Flurry.Instance.LogEvent("SpinWheel", new System.Collections.Generic.Dictionary <string, string>(){{
															"Reward", "75"}});
				GoogleAnalyticsV3.instance.LogEvent("SpinWheel","Reward","75",1);
				PlayerPrefs.SetInt("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+75);
				foreach(GameObject go in Coin)
				{
					go.gameObject.SetActive(true);
				}
				break;

				case "100":
				Flurry.Instance.LogEvent("SpinWheel", new System.Collections.Generic.Dictionary <string, string>(){{
															"Reward", "100"}});
				GoogleAnalyticsV3.instance.LogEvent("SpinWheel","Reward","100",1);
				PlayerPrefs.SetInt("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+100);
				foreach(GameObject go in Coin)
				{
					go.gameObject.SetActive(true);
				}
				break;

				case "150":
				Flurry.Instance.LogEvent("SpinWheel", new System.Collections.Generic.Dictionary <string, string>(){{
															"Reward", "150"}});
				GoogleAnalyticsV3.instance.LogEvent("SpinWheel","Reward","150",1);
				PlayerPrefs.SetInt("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+150);
				foreach(GameObject go in Coin)
				{
					go.gameObject.SetActive(true);
				}
				break;

				case "250":
				Flurry.Instance.LogEvent("SpinWheel", new System.Collections.Generic.Dictionary <string, string>(){{
															"Reward", "250"}});
				GoogleAnalyticsV3.instance.LogEvent("SpinWheel","Reward","250",1);
				PlayerPrefs.SetInt("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+250);
				foreach(GameObject go in Coin)
				{
					go.gameObject.SetActive(true);
				}
				break;

				case "500":
				Flurry.Instance.LogEvent("SpinWheel", new System.Collections.Generic.Dictionary <string, string>(){{
															"Reward", "500"}});
				GoogleAnalyticsV3.instance.LogEvent("SpinWheel","Reward","500",1);
				PlayerPrefs.SetInt("TotalCoin",PlayerPrefs.GetInt("TotalCoin")+500);
				foreach(GameObject go in Coin)
				{
					go.gameObject.SetActive(true);
				}
				break;
			}
		
			// Cleared even when no case matched, so a segment with an unlisted name ends the spin
			// with no prize.
			SpinWheel.TicketReward=false;
			// Call runs one second later, so CoinOne stays visible for that second before it is
			// hidden.
			Invoke("Call",1f);
		}

		
	}
	/// <summary>
	/// Refreshes the ticket text and the score display after a payout, then hides the single-coin
	/// object.
	/// </summary>
	void Call()
	{
		Debug.Log("Call");
		MEnu.SetTicketText();
		playervar.DisplayScore();

		CoinOne.SetActive(false);
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
	/// <summary>
	/// Runs once per physics step for each collider inside the trigger; a collider's name becomes a
	/// reward only after Show has set spinningover.
	/// </summary>
	void OnTriggerStay(Collider coll)
	{
		//spin stop
		if(spin.spinningover)
		{
			Debug.Log(coll.name+">>>>>>>>>");
			RewardCoins(coll.name);
		}
	}
}

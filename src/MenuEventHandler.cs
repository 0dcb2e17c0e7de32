/*
 * Drives the game's menus and in-game economy from UI button events: each public handler takes a
 * string from a button and switches on it to show or hide panels, spend or add coins kept under
 * the PlayerPrefs key TotalCoin, start store purchases and rewarded videos, and log analytics
 * events. Coin and ticket balances live only in PlayerPrefs and are read again on each use, while
 * the player component holds the run's score, its collected coins and the respawn logic.
 * Purchases, restores and video ads finish later through callbacks that credit coins, unlock
 * vehicles or respawn the player and then refresh the display. Store, restore, video, leaderboard
 * and share actions first check internet reachability and otherwise show the shared pop-up through
 * setPopUp.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Prime31;
using UnityEngine.Advertisements;
public class MenuEventHandler : MonoBehaviour
{
    /// <summary>
    /// Static, so these flags are shared by every instance of the class and keep their values
    /// across scene loads.
    /// </summary>
    public static bool TutorialRight = true;
    public static bool TutorialLeft = true;
    public static bool TutorialUp = true;
    public static bool TutorialDown = true;

    /// <summary>
    /// Panels and objects are wired in the inspector; the handlers below only toggle them with
    /// SetActive, so an unassigned one throws when its button is pressed.
    /// </summary>
    public GameObject InsufficientCoins;
	public GameObject InsufficientCoinsTicket;
	public GameObject NewMenu;
	public GameObject BackCamera ;
	public GameObject Curved ;

    public GameObject GameOver;
    public GameObject GameMenu;
    public GameObject Settings;
    public GameObject Respawn;
    public GameObject GameplayMenu;
    public GameObject PauseMenu;
    public GameObject IncreaseDuration;
    public GameObject Purchase;
    public GameObject TicketMenu;
    public GameObject CreditMenu;
    public GameObject ExitMenu;
    public Toggle SoundToggle;
    public Toggle MusicToggle;
    public player playervar;
	public GameObject playerObj;
	/// <summary>
	/// Copies of the PlayerPrefs values read in Awake; each is filled only when its key already
	/// exists, otherwise it keeps its inspector value.
	/// </summary>
	public int Tutorial;
	public int IsPurchase;
	public GameObject PopUpScreen;
	public Text PopUp;
    public PowerUp power;
    bool PauseMagnet = false;
    bool PauseShield = false;
    bool PauseNitro = false;
    /// <summary>
    /// Counts presses of the ticket menu's home button for this instance, starting at 0, so an
    /// interstitial is requested on every second press.
    /// </summary>
    private int TicketAd;
    public Text CoinsText;
    public Text TicketCountText;
    /// <summary>
    /// Static flag: while set, Start or OnApplicationQuit adds the player's CoinsCollected to
    /// TotalCoin and clears the flag, so the coins from one run are added only once.
    /// </summary>
    public static bool CoinAdd;
	public GameObject Restoring;
	public GameObject Restored;
	public SelectionMenu Selection;



    /// <summary>
    /// Starts the background music, shows the stored coin and ticket counts, then banks the run's
    /// coins if CoinAdd is set; the text is drawn before banking, so it shows the balance without
    /// those coins.
    /// </summary>
    void Start()
    {

        SoundManager.PlayBGSound(0,0.25f);
		SetTicketText ();

        if (CoinAdd)
        {
            // Example: TotalCoin 300 with 45 coins collected stores 345.
            PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") + playervar.CoinsCollected);

            CoinAdd = false;
        }
    }

    /// <summary>
    /// Awake runs before Start, so the Tutorial and IsPurchase keys exist before any handler reads
    /// them.
    /// </summary>
    void Awake()
    {
        if (PlayerPrefs.HasKey("Tutorial"))
        {
            Tutorial = PlayerPrefs.GetInt("Tutorial");
            // Writes back the value that was just read, leaving the stored key unchanged.
            PlayerPrefs.SetInt("Tutorial", PlayerPrefs.GetInt("Tutorial"));
            Debug.Log("Tuts 2");
        }
        else
        {
            Debug.Log("Tuts 1");
            // On the first launch only the stored key is set to 1; the Tutorial field keeps its
            // inspector value for this session.
            PlayerPrefs.SetInt("Tutorial", 1);
        }


        if (PlayerPrefs.HasKey("IsPurchase"))
        {
            IsPurchase = PlayerPrefs.GetInt("IsPurchase");
            PlayerPrefs.SetInt("IsPurchase", PlayerPrefs.GetInt("IsPurchase"));
        }
        else
        {
            // 0 means no restore has run yet; the Restore case checks this value before asking the
            // store.
            PlayerPrefs.SetInt("IsPurchase", 0);
        }
    }

    void Update()
    {
		// GetKey is true on every frame while the key is held, and on Android the back button
		// reports as escape; the exit dialog opens only while the game menu is active.
		if (Input.GetKey("escape")) {
			if (GameMenu.active) {
				ExitMenu.SetActive (true);
			}
		}
		
    }

    /// <summary>
    /// Only "Respawn" is handled. A respawn costs 200 coins, taken first from the saved TotalCoin
    /// and, when that falls short, topped up from the coins counted in the current run.
    /// </summary>
    public void DeductCoins(string DeductReason)
    {
        switch (DeductReason)
        {
            case "Respawn":
                // With at least 200 saved coins the whole price comes from TotalCoin, and the
                // run's count is left alone.
                if (PlayerPrefs.GetInt("TotalCoin") >= 200)
                {
                    PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") - 200);
                    Debug.Log("TotalCoin" + PlayerPrefs.GetInt("TotalCoin"));
                    playervar.Respawn();
                }
                else
                {
					// Example: TotalCoin 150 and count 80 give 230, which is enough; DeductCoin is
					// 50, TotalCoin becomes 0 and count drops to 30. With TotalCoin 150 and count
					// 30 the sum is 180, so the insufficient-coins panel opens instead.
					if(PlayerPrefs.GetInt("TotalCoin") + playervar.count  >= 200){
						int DeductCoin = 200 - PlayerPrefs.GetInt("TotalCoin");
						PlayerPrefs.SetInt("TotalCoin", 0);
						playervar.count -= DeductCoin;
						// Refreshes the on-screen score after the run's count has been reduced.
						playervar.DisplayScore();
						Debug.Log("TotalCoin" + PlayerPrefs.GetInt("TotalCoin"));

						playervar.Respawn();

						Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Save Me",new Dictionary<string ,string>{{"Buttons","Spend 200 coins" }});
						GoogleAnalyticsV3.instance.LogEvent ("Save Me", "Buttons", "Spend 200 coins", 1); 
					}else{
						InsufficientCoins.SetActive(true);

					}
                }
                break;

            default: break;
        }
    }

    /// <summary>
    /// Banks the run's coins if the app closes while CoinAdd is still set, for example before Start
    /// of the next scene has done it.
    /// </summary>
    void OnApplicationQuit()
    {
        if(CoinAdd)
        {
        PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") + playervar.CoinsCollected);
        CoinAdd = false;
        }
    }

    /// <summary>
    /// For each network, an online device only logs a share event to both analytics services;
    /// offline shows the pop-up. The built score string is not passed to any call here.
    /// </summary>
    public void SocialClickEvent(string EventName)
    {
        switch (EventName)
        {
            case "FaceBook":
                string FBTempScore;
                FBTempScore = "I just scored " + playervar.Score.ToString() + " in Duck Rider. My Top Score is " + playervar.BestScore.ToString() + ". Can you beat me?";
               // Only Wi-Fi/LAN or carrier data counts as online; NetworkReachability.NotReachable
               // takes the else branch.
               if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
				    {
						Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Game Complete UI(Crash) ",new Dictionary<string ,string>{{"Social share","Facebook" }});
						GoogleAnalyticsV3.instance.LogEvent ("Game Complete UI(Crash)", "Social share", "FaceBook", 1);
					} else {
						setPopUp ("Internet Not Available!");
					}
                break;
            case "Twitter":
                FBTempScore = "I just scored " + playervar.Score.ToString() + " in Duck Rider. My Top Score is " + playervar.BestScore.ToString() + ". Can you beat me?";
               if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
				    {
						Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Game Complete UI(Crash) ",new Dictionary<string ,string>{{"Social share","Twitter" }});
						GoogleAnalyticsV3.instance.LogEvent ("Game Complete UI(Crash)", "Social share", "Twitter", 1);
					} else {
						setPopUp ("Internet Not Available!");
					}
                break;
            case "Google":
                FBTempScore = "I just scored " + playervar.Score.ToString() + " in Duck Rider. My Top Score is " + playervar.BestScore.ToString() + ". Can you beat me?";
               if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
				    {
						Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Game Complete UI(Crash) ",new Dictionary<string ,string>{{"Social share","Google +" }});
						GoogleAnalyticsV3.instance.LogEvent ("Game Complete UI(Crash)", "Social share", "Google +", 1);
					} else {
						setPopUp ("Internet Not Available!");
					}
                break;
            default: break;
        }
    }

	/// <summary>
	/// Buys a coin pack through the store plugin. Each case maps a button name to a product id and
	/// a coin amount: bunch 500, bundle 2000, stack 4000, bag 8000, chest 10000.
	/// </summary>
	public void InAppClickEvent(string ClickEvent){
        switch (ClickEvent)
        {
			case "bunch":
                if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
				{
               		string productIdBunch = "dr_bunch";
               		// The lambda runs later, when the store reports the result, so the coins are
               		// credited only after a successful purchase and not when the button is
               		// pressed.
               		IAP.purchaseConsumableProduct( productIdBunch, ( didSucceed, error ) =>
       			{
           			Debug.Log( "purchasing product " + productIdBunch + " result: " + didSucceed );
           			if( didSucceed )
           			{
	           				// Adds to the stored balance read at callback time, so coins spent
	           				// meanwhile are not overwritten.
	           				PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") + 500);
							setPopUp("Buy Successful. 500 coins added");
							Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Shop",new Dictionary<string ,string>{{"Buy coins","500" }});
							GoogleAnalyticsV3.instance.LogEvent ("Shop", "Buy coins", "500", 1); 
							// Refreshes the displayed score after the coins are added.
							playervar.DisplayScore();
 
           			}
           			else
           			{
	           				
               			// On failure no coins are added; only the error is logged and a failure
               			// event is sent.
               			Debug.Log( "purchase error: " + error );
	           				Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Shop",new Dictionary<string ,string>{{"Buy coins Error","500" }});
							GoogleAnalyticsV3.instance.LogEvent ("Shop", "Buy coins Error", "500", 1); 
           			}
       			} );
					} else {
						setPopUp ("Internet Not Available!");
					}
       			break;

		case "bundle":
			if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
				{
               		string productIdbundle = "dr_bundle";
               		IAP.purchaseConsumableProduct( productIdbundle, ( didSucceed, error ) =>
       			{
           			Debug.Log( "purchasing product " + productIdbundle + " result: " + didSucceed );
           			if( didSucceed )
           			{
						PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") + 2000);
						setPopUp("Buy Successful. 2000 coins added");
						Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Shop",new Dictionary<string ,string>{{"Buy coins", "2000"}});
						GoogleAnalyticsV3.instance.LogEvent ("Shop", "Buy coins", "2000", 1); 
						playervar.DisplayScore();
           			}
           			else
           			{
               			Debug.Log( "purchase error: " + error );
						Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Shop",new Dictionary<string ,string>{{"Buy coins Error", "2000"}});
						GoogleAnalyticsV3.instance.LogEvent ("Shop", "Buy coins Error", "2000", 1); 
           			}
       			} );
					} else {
						setPopUp ("Internet Not Available!");
					}
       			break;

		case "stack":
			if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
				{
               		string productIdstack = "dr_stack";
               		IAP.purchaseConsumableProduct( productIdstack, ( didSucceed, error ) =>
       			{
           			Debug.Log( "purchasing product " + productIdstack + " result: " + didSucceed );
           			if( didSucceed )
           			{
						PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") + 4000);
						setPopUp("Buy Successful. 4000 coins added");
						Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Shop",new Dictionary<string ,string>{{"Buy coins", "4000" }});
						GoogleAnalyticsV3.instance.LogEvent ("Shop", "Buy coins", "4000", 1); 
						playervar.DisplayScore();
           			}
           			else
           			{
               			Debug.Log( "purchase error: " + error );
						Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Shop",new Dictionary<string ,string>{{"Buy coins Error", "4000" }});
						GoogleAnalyticsV3.instance.LogEvent ("Shop", "Buy coins Error", "4000", 1); 
           			}
       			} );
					} else {
						setPopUp ("Internet Not Available!");
					}
       			break;

		case "bag":
			if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
				{
               		string productIdbag = "dr_bag";
               		IAP.purchaseConsumableProduct( productIdbag, ( didSucceed, error ) =>
       			{
           			Debug.Log( "purchasing product " + productIdbag +" result: " + didSucceed );
           			if( didSucceed )
           			{
						PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") + 8000);
						setPopUp("Buy Successful. 8000 coins added");
						Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Shop",new Dictionary<string ,string>{{"Buy coins", "8000" }});
						GoogleAnalyticsV3.instance.LogEvent ("Shop", "Buy coins", "8000", 1); 
						playervar.DisplayScore();
           			}
           			else
           			{
               			Debug.Log( "purchase error: " + error );
						Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Shop",new Dictionary<string ,string>{{"Buy coins Error", "8000" }});
						GoogleAnalyticsV3.instance.LogEvent ("Shop", "Buy coins Error", "8000", 1); 
           			}
       			} );
					} else {
						setPopUp ("Internet Not Available!");
					}
       			break;

		case "chest":
				if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
				{
               		string productIdchest = "dr_chest";
               		IAP.purchaseConsumableProduct( productIdchest, ( didSucceed, error ) =>
       			{
           			Debug.Log( "purchasing product " +  productIdchest + " result: " + didSucceed );
           			if( didSucceed )
           			{
						PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") + 10000);
						setPopUp("Buy Successful. 10000 coins added");
						Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Shop",new Dictionary<string ,string>{{"Buy coins", "10000" }});
						GoogleAnalyticsV3.instance.LogEvent ("Shop", "Buy coins", "10000", 1); 
						playervar.DisplayScore();
           			}
           			else
           			{
               			Debug.Log( "purchase error: " + error );
						Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Shop",new Dictionary<string ,string>{{"Buy coins Error", "10000" }});
						GoogleAnalyticsV3.instance.LogEvent ("Shop", "Buy coins Error", "10000", 1); 
           			}
       			} );
					} else {
						setPopUp ("Internet Not Available!");
					}
       			break;
       			

            
            default: break;
        }
    }

    /// <summary>
    /// Ticket menu buttons: buying a ticket trades 50 coins for one ticket, and the home button
    /// goes back to the game over screen.
    /// </summary>
    public void TicketClickEvent(string ClickEvent)
    {
        switch (ClickEvent)
        {
            case "BuyTicket":
                // Example: 120 coins and 2 tickets become 70 coins and 3 tickets; with 40 coins
                // the insufficient-coins panel opens and nothing changes.
                if (PlayerPrefs.GetInt("TotalCoin") >= 50)
                {
                    Debug.Log("COins");
                    PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") - 50);
                    // A missing TicketCount key reads as 0, so the first purchase stores 1.
                    PlayerPrefs.SetInt("TicketCount", PlayerPrefs.GetInt("TicketCount")+1);
                    // Redraws both the coin and ticket counts from PlayerPrefs after the change.
                    SetTicketText();
                }
                else
                {
                    InsufficientCoinsTicket.SetActive(true);
                }
                break;
            case "TicketHome":
				TicketAd++;
				playervar.DisplayScore();
                TicketMenu.SetActive(false);
                GameOver.SetActive(true);
				// TicketAd counts 1, 2, 3, 4…, so the interstitial is requested on the 2nd, 4th
				// and later even presses.
				if (TicketAd % 2 == 0) {Prime31.AdMob.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID_1", "YOUR_ADMOB_INTERSTITIAL_ID_2");}
                break;

			default: break;
        }
    }

    /// <summary>
    /// Main handler for menu, pause, shop, settings, exit, restore, video and leaderboard buttons;
    /// the string sent by the button picks the case, and unknown strings do nothing.
    /// </summary>
    public void mainMenuClickEvents(string EventName)
    {
        switch (EventName)
        {
            case "Settings":
                
                Debug.Log("setting");
				// Before the settings panel opens, each toggle is turned on when its sound flag is
				// false, which matches the Sound and Music cases where a checked toggle sets the
				// flag to false. A toggle whose flag is true is left as it is.
				if(!SoundManager.isBGSound)
				{
					MusicToggle.isOn = true;
				}
				if(!SoundManager.isSFXSound)
				{
					SoundToggle.isOn = true;
				}
                Settings.gameObject.SetActive(true);
				Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Main Menu",new Dictionary<string ,string>{{"Buttons","Settings" }});
				GoogleAnalyticsV3.instance.LogEvent ("Main Menu", "Buttons", "Settings", 1); 
                break;
            case "SettingsClose":
                Settings.gameObject.SetActive(false);
                GameMenu.gameObject.SetActive(true);
                break;
            
            case "Sound":
                // An unchecked toggle writes 0 and sets isSFXSound true; a checked one writes 1
                // and sets it false.
                if (!SoundToggle.isOn)
                {

                    PlayerPrefs.SetInt("Sound", 0);
                    SoundManager.isSFXSound = true;
                    Debug.Log("SoundToggle>>>SoundOn");
					Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Sound",new Dictionary<string ,string>{{"SoundMenu","SoundOn" }});
					GoogleAnalyticsV3.instance.LogEvent ("Sound", "SoundMenu", "SoundOn", 1); 
				}
				else
				{
					PlayerPrefs.SetInt("Sound", 1);
					SoundManager.isSFXSound = false;
                    Debug.Log("SoundToggle>>>SoundOff");
					Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Sound",new Dictionary<string ,string>{{"SoundMenu","SoundOff" }});
					GoogleAnalyticsV3.instance.LogEvent ("Sound", "SoundMenu", "SoundOff", 1); 
				}
				print(SoundManager.isSFXSound + "SoundToggle.isOn:" +SoundToggle.isOn);
                break;
            case "Music":
                // Same mapping as Sound: unchecked stores 0 and sets isBGSound true; checked
                // stores 1 and sets it false.
                if (!MusicToggle.isOn)

				{
					PlayerPrefs.SetInt("Music", 0);
					SoundManager.isBGSound = true;
                    Debug.Log("MusicToggle>>>1");
					Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Music",new Dictionary<string ,string>{{"MusicMenu","MusicOn" }});
					GoogleAnalyticsV3.instance.LogEvent ("Music", "MusicMenu", "MusicOn", 1); 

				}
				else
				{
					PlayerPrefs.SetInt("Music", 1);
					SoundManager.isBGSound = false;
                    Debug.Log("MusicToggle>>>2");
					Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Music",new Dictionary<string ,string>{{"MusicMenu","MusicOff" }});
					GoogleAnalyticsV3.instance.LogEvent ("Music", "MusicMenu", "MusicOff", 1); 
				}
				print(SoundManager.isBGSound + "MusicToggle.isOn:" +MusicToggle.isOn);
                // Called after the flag changes so that SoundManager applies the new background
                // music state.
                SoundManager.SetBGSound();
                break;
            case "Privacy":
                Application.OpenURL("http://www.studio.example/privacypolicy.html");
				Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("PrivacyPolicy",new Dictionary<string ,string>{{"Policy","PrivacyPolicy" }});
                break;
            
            case "Pause":
                PauseMenu.gameObject.SetActive(true);
                GameplayMenu.gameObject.SetActive(false);
                // timeScale 0 stops time-scaled updates and physics while the pause menu is open;
                // every path out of the pause menu sets it back to 1.
                Time.timeScale = 0;
				Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Game Play",new Dictionary<string ,string>{{"Pause","Pause" }});
				GoogleAnalyticsV3.instance.LogEvent ("Game Play", "Pause", "Pause", 1); 
                break;
            case "Resume":
                Time.timeScale = 1;
                GameplayMenu.gameObject.SetActive(true);
                PauseMenu.gameObject.SetActive(false);
				Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Game Play",new Dictionary<string ,string>{{"Pause","Resume" }});
				GoogleAnalyticsV3.instance.LogEvent ("Game Play", "Pause", "Resume", 1); 
                break;
            case "Restart":
                // timeScale is global and is not reset by a scene load, so it must be restored
                // before loading scene 2, or the new scene would start frozen.
                Time.timeScale = 1;
                Application.LoadLevel(2);
				Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Game Play",new Dictionary<string ,string>{{"Pause","Restart" }});
				GoogleAnalyticsV3.instance.LogEvent ("Game Play", "Pause", "Restart", 1); 
                break;
            case "Home":
                Time.timeScale = 1;
                Application.LoadLevel(2);
                break;
            case "Play":
                // Swaps from the start menu to gameplay: shows the gameplay UI and the curved
                // object, hides the menu and its backdrop camera, then shows a bottom banner ad.
                GameplayMenu.gameObject.SetActive(true);
                NewMenu.SetActive(false);
				BackCamera.SetActive (false);
				Curved.SetActive (true);
				Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Main Menu",new Dictionary<string ,string>{{"Buttons","Play" }});
				GoogleAnalyticsV3.instance.LogEvent ("Main Menu", "Buttons", "Play", 1); 
				Prime31.AdMob.createBanner("YOUR_ADMOB_BANNER_ID_1","YOUR_ADMOB_BANNER_ID_2",AdMobBanner.Banner,AdMobLocation.BottomCenter);
                break;
            case "BuyCoins":
                // The shop panel and the duration panel share one screen, so opening one hides the
                // other, and the back button reverses this.
                Purchase.SetActive(true);
                IncreaseDuration.SetActive(false);
				Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Game Complete",new Dictionary<string ,string>{{"Shop","Buy Coins" }});
				GoogleAnalyticsV3.instance.LogEvent ("Game Complete", "Shop", "Buy Coins", 1); 
                break;
            case "BuyCoinsBack":
                IncreaseDuration.SetActive(true);
                Purchase.SetActive(false);
                Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Shop",new Dictionary<string ,string>{{"Buttons","Back" }});
				GoogleAnalyticsV3.instance.LogEvent ("Shop", "Buttons", "Back", 1); 
                break;
            case "HomeBuyCoins":
                IncreaseDuration.SetActive(false);
                Purchase.SetActive(false);
                GameMenu.SetActive(true);
				Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Shop",new Dictionary<string ,string>{{"Buttons","Home" }});
				GoogleAnalyticsV3.instance.LogEvent ("Shop", "Buttons", "Home", 1); 
                break;
            case "InGameShop":
				playervar.DisplayScore();
                IncreaseDuration.SetActive(true);
				// Requests an interstitial each time the in-game shop opens, with no reachability
				// check.
				Prime31.AdMob.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID_1", "YOUR_ADMOB_INTERSTITIAL_ID_2");
				Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Main Menu",new Dictionary<string ,string>{{"Buttons","Shop" }});
				GoogleAnalyticsV3.instance.LogEvent("Main Menu", "Buttons", "Shop", 1); 
                break;
            case "InGameBack":
                IncreaseDuration.SetActive(false);
                break;
            case "InGameShopCrash":
				// From the crash screen the shop replaces the game menu; InGameBackCrash restores
				// it.
				Prime31.AdMob.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID_1", "YOUR_ADMOB_INTERSTITIAL_ID_2");
                IncreaseDuration.SetActive(true);
                GameMenu.SetActive(false);
				Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Game Complete UI(Crash)",new Dictionary<string ,string>{{"Buttons","Shop" }});
				GoogleAnalyticsV3.instance.LogEvent("Game Complete UI(Crash)", "Buttons", "Shop", 1); 
                break;
            case "Credits":
                CreditMenu.SetActive(true);
				Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Main Menu",new Dictionary<string ,string>{{"Settings","Credits" }});
				GoogleAnalyticsV3.instance.LogEvent ("Main Menu", "Settings", "Credits", 1); 
                break;
            case "CreditClose":
                CreditMenu.SetActive(false);
                break;
            case "InGameBackCrash":
                IncreaseDuration.SetActive(false);
                GameMenu.SetActive(true);
                break;
			case "PopUpOk":
				// Closes the shared pop-up that setPopUp opened.
				PopUpScreen.SetActive(false);
			break;
            case "Yes":
                // Application.Quit has no effect in the editor; the events below are still logged
                // there.
                Application.Quit();
				Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Exit",new Dictionary<string ,string>{{"Buttons","Yes" }});
				GoogleAnalyticsV3.instance.LogEvent ("Exit", "Buttons", "Yes", 1); 
                break;
            case "No":
                ExitMenu.SetActive(false);
				Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Exit",new Dictionary<string ,string>{{"Buttons","No" }});
				GoogleAnalyticsV3.instance.LogEvent ("Exit", "Buttons", "No", 1); 
                break;
			case "Restore":
				if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
				{
					// Store restore runs only while IsPurchase is 0; once it is 1 only the
					// already-restored panel is shown.
					if (PlayerPrefs.GetInt ("IsPurchase") == 0) {
						// The callback runs once for each product id the store returns; unlocks
						// are matched by id, and any other id only sets the flag.
						IAP.restoreCompletedTransactions( productid =>
						{
							if( productid == "dr_yellocar" )
							{
								Debug.Log("restored purchased product1: " + productid );
								// The key is set to 0 and the selection menu unlocks the vehicle;
								// the restoring panel is then shown.
								PlayerPrefs.SetInt ("YellowKey", 0);
								Selection.UnLockYellow ();
								Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Restore Shop Purchase",new Dictionary<string ,string>{{"Yellow Car", "0.99$" }});
								GoogleAnalyticsV3.instance.LogEvent ("Restore Shop Purchase", "Yellow Car", "0.99$", 1); 
								Restoring.SetActive (true);
							}

							if( productid == "dr_quadbike" )
							{
								Debug.Log("restored purchased product2: " + productid );
								PlayerPrefs.SetInt ("QuadKey", 0);
								Selection.UnLockQuad ();
								Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("Restore Shop Purchase",new Dictionary<string ,string>{{"Quad Car", "0.99$" }});
								GoogleAnalyticsV3.instance.LogEvent ("Restore Shop Purchase", "Quad Car", "0.99$", 1); 
								Restoring.SetActive (true);
							}
							// Set on every callback, whatever the product, so later Restore
							// presses skip the store and show the restored panel.
							PlayerPrefs.SetInt ("IsPurchase", 1);
						} );

					} else {
						Restored.SetActive (true);
					}
					Debug.Log ("restore ");
				} else {
					setPopUp ("Internet Not Available!");
				}
				break;

			case "WatchVideo":
				if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
				    {
				// Plays the "rewardedVideo" placement only when it is ready; the outcome arrives
				// later in HandleShowResult, which grants coins only when the video finished.
				if (Advertisement.IsReady("rewardedVideo")) {
					var options = new ShowOptions { resultCallback = HandleShowResult };
					Advertisement.Show("rewardedVideo", options);
				} else {
					Debug.Log ("Unity ads not available");
					Dictionary < string, string>
					adReward = new Dictionary<string, string> { { "Video", "Fail" } };
					setPopUp ("Video Not Available. Try Again Later !");
					Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("V4VC", adReward);
					adReward = null;
					GoogleAnalyticsV3.instance.LogEvent ("V4VC", "VideoCoins", "Fail", 1);
				}
					} else {
						setPopUp ("Internet Not Available!");
					}
				break;

			case "WatchVideoRespawn":
				if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
				{
					// Cancels any pending scheduled NoRespawn call on the player before the ad, so
					// that call cannot fire while the video plays; each path that does not end in
					// a respawn schedules it again one second later.
					playervar.CancelInvoke("NoRespawn");
				if (Advertisement.IsReady("rewardedVideo")) {
					var options = new ShowOptions { resultCallback = HandleShowResultRespawn };
					Advertisement.Show("rewardedVideo", options);
					
				} else {
					Debug.Log ("Unity ads not available");
					Dictionary < string, string>
					adReward = new Dictionary<string, string> { { "Video", "Fail" } };
					setPopUp ("Video Not Available. Try Again Later !");
					Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("V4VC", adReward);
					adReward = null;
					// The video was not ready, so the cancelled NoRespawn is scheduled again after
					// 1 second.
					playervar.Invoke("NoRespawn",1);
					GoogleAnalyticsV3.instance.LogEvent ("V4VC", "VideoRespawn", "Fail", 1);
				}
					} else {
						setPopUp ("Internet Not Available!");
					}
				break;
           

            case "Leader":
				if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
					{
					// When not signed in, LeaderBoardAction is set to 1 before authentication
					// starts, and the leaderboard is not shown now; when signed in it opens
					// directly.
					if(!PlayGameServices.isSignedIn())
					{
						PluginHandler.LeaderBoardAction = 1;
						PlayGameServices.authenticate ();
					}
				else
					{
						PlayGameServices.showLeaderboard("YOUR_LEADERBOARD_ID");
                
					}
				Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("MainMenu",new Dictionary<string ,string>{{"Buttons","LeaderBoard" }});
				GoogleAnalyticsV3.instance.LogEvent ("MainMenu", "Buttons", "LeaderBoard", 1); 
					} else {
						setPopUp ("Internet Not Available!");
					}
				print (EventName);
                break;
            default: break;
        }
    }

    /// <summary>
    /// Result of the respawn video: Finished respawns the player, while Skipped and Failed show a
    /// pop-up and schedule the player's NoRespawn one second later, since it was cancelled when the
    /// video started.
    /// </summary>
    private void HandleShowResultRespawn(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Unity The ad was successfully shown.");
            playervar.Respawn();
			Dictionary < string, string>
				adReward = new Dictionary<string, string> { { "Video Respawn", "Success" } };
			Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Save me", adReward);
                GoogleAnalyticsV3.instance.LogEvent("Save me", "Video Respawn", "Success", 1); 
				adReward = null;
                break;
            case ShowResult.Skipped:
                Debug.Log("Unity The ad was skipped before reaching the end.");
			Dictionary < string, string>
				adReward1 = new Dictionary<string, string> { { "Video Respawn", "Watch video Skipped" } };
			setPopUp ("Video skipped before completing.");
			Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Save Me", adReward1);
                GoogleAnalyticsV3.instance.LogEvent("Save Me", "Video Respawn", "Watch video Skipped", 1); 
				adReward1 = null;
			playervar.Invoke("NoRespawn",1);
                break;
            case ShowResult.Failed:
                Debug.Log("Unity The ad failed to be shown.");
            // Two pop-ups are set in a row; the second replaces the text of the first, so "Ad
            // failed to be shown." is what remains.
            setPopUp ("Video failed to be shown.");
			Dictionary < string, string>
				adReward2 = new Dictionary<string, string> { { "Video Respawn", "Watch video failed" } };
			setPopUp ("Ad failed to be shown.");
			Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Save Me", adReward2);
                GoogleAnalyticsV3.instance.LogEvent("Save Me", "Video Respawn", "Watch video failed", 1); 
				adReward2 = null;
			playervar.Invoke("NoRespawn",1);
                break;
        }
    }


    /// <summary>
    /// Result of the coin video: only Finished grants the reward through getRewardOnVideo; Skipped
    /// and Failed only show a message and log an event.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log ("Unity The ad was successfully shown.");
			Dictionary < string, string>
				adReward = new Dictionary<string, string> { { "Buttons", "Watch Video" } };
			// Coins are credited before the analytics events are sent.
			getRewardOnVideo ();
			Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Shop", adReward);
                GoogleAnalyticsV3.instance.LogEvent("Shop", "Buttons", "Watch Video", 1); 
				adReward = null;
                break;
		case ShowResult.Skipped:
			Debug.Log ("Unity The ad was skipped before reaching the end.");
			Dictionary < string, string>
				adReward1 = new Dictionary<string, string> { { "Video Coins", "Watch video Skipped" } };
			setPopUp ("Video skipped before completing.");
			Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Save Me", adReward1);
                GoogleAnalyticsV3.instance.LogEvent("Save Me", "Video Coins", "Watch video Skipped", 1); 
				adReward1 = null;
                break;
		case ShowResult.Failed:
			Debug.Log ("Unity The ad failed to be shown.");
			setPopUp ("Video failed to be shown.");
			Dictionary < string, string>
				adReward2 = new Dictionary<string, string> { { "Video Coins", "Watch video failed" } };
			setPopUp ("Ad failed to be shown.");
			Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("Save Me", adReward2);
                GoogleAnalyticsV3.instance.LogEvent("Save Me", "Video Coins", "Watch video failed", 1); 
				adReward2 = null;
			break;
                default: break;
            }
    }
    /// <summary>
    /// Adds a flat 200 coins, e.g. 350 becomes 550, then refreshes the player's display and tells
    /// the player.
    /// </summary>
    void getRewardOnVideo()
    {
        PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") + 200);
        playervar.DisplayScore();
        setPopUp("You received 200 coins.");
    }

    /// <summary>
    /// Draws the stored coin and ticket counts; concatenating with string.Empty turns each int into
    /// text, and a missing key shows 0.
    /// </summary>
    public void SetTicketText()
    {
        CoinsText.text = string.Empty + PlayerPrefs.GetInt("TotalCoin");
        Debug.Log("TotalCoins" + PlayerPrefs.GetInt("TotalCoin"));
        TicketCountText.text = string.Empty + PlayerPrefs.GetInt("TicketCount");
    }


	/// <summary>
	/// Opens the shared pop-up and sets its message; it stays open until the PopUpOk button hides
	/// it, and a later call replaces the text.
	/// </summary>
	public void setPopUp(string msg)
	{
		PopUpScreen.SetActive (true);
		PopUp.text = string.Empty + msg;
	}
   
}

/*
 * Start sets up the services the game uses: Play Games sign-in, Unity Ads, AdMob test devices,
 * in-app billing with a product lookup, and an analytics session. OnEnable and OnDisable add and
 * remove the same six handlers on static events, so a disabled instance is not left subscribed.
 * Most handlers only log. A loaded interstitial is shown at once, and a successful sign-in resets
 * LeaderBoardAction. On quit, queued analytics hits are sent before the session is stopped.
 */
using System.Collections.Generic;
using UnityEngine;

public class PluginHandler : MonoBehaviour
{
	public static string AppStoreURL = "https://play.google.com/store/apps/details?id=com.ixvevia.duckrider";

	public static string ShareText;

	public static bool IsV4VC;

	/// <summary>
	/// Set to 0 at start and after sign-in succeeds; no other value is assigned in this file.
	/// </summary>
	public static int LeaderBoardAction;

	private void Start()
	{
		Prime31.PlayGameServices.enableDebugLog(true);
		Prime31.PlayGameServices.authenticate();
		LeaderBoardAction = 0;
		// Ads are initialised only where the platform supports them; false turns test mode off.
		if (UnityEngine.Advertisements.Advertisement.isSupported)
		{
			UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		}
		else
		{
			Debug.Log("Unity Platform not supported");
		}
		// The declared size must equal the number of listed IDs, or the initializer does not
		// compile.
		Prime31.AdMob.setTestDevices(new string[13]
		{
			"CE156BE8A8C00F6B5B1E45E504324039", 
			"FD961AF511C15748D272200CB394A6EA", 
			"7C5D5475BCE29899128041818D0FEDDF", 
			"60E7D07A50239FB37430FF12B675271E", 
			"D6947D94FF385DCD97D0155ED46E99DC", 
			"937DCA8503ECE551C2002D0E0B06F3AF", 
			"D0B980F61F38F9CCA4EAE60CDC620AF9", 
			"E5F7537E972DBB2627EEA25C2DE42B8A", 
			"BF44085CBB23BD7AA0D5ADA363D5F994", 
			"D0972DB57DDA2CAE835FCCD93F35D85D", 
			"0D40C1846C2DFE223EE70000971F111D", 
			"4FB93B9F279127EEBF688B542EFD1BD7", 
			"E40CA98EA9D684D12E24F2D28E73D090"
		});
		IsV4VC = false;
		string text = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		// Billing is initialised before the product request below.
		Prime31.IAP.init(text);
		string[] identifiers = new string[7] { "dr_bunch", "dr_bundle", "dr_stack", "dr_bag", "dr_chest", "dr_yellocar", "dr_quadbike" };
		string[] identifiers2 = new string[7] { "dr_bunch", "dr_bundle", "dr_stack", "dr_bag", "dr_chest", "dr_yellocar", "dr_quadbike" };
		// Both lists name the same seven products; the callback only logs what comes back.
		Prime31.IAP.requestProductData(identifiers2, identifiers, delegate(List<Prime31.IAPProduct> productList)
		{
			Debug.Log("Product list received");
			Prime31.Utils.logObject(productList);
		});

		GoogleAnalyticsV3.getInstance().StartSession();
	}

	private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
	{
	}

	private void OnEnable()
	{
		// Each subscription here has a matching removal in OnDisable; keep the two lists in step.
		Prime31.AdMob.receivedAdEvent += receivedAdEvent;
		Prime31.AdMob.failedToReceiveAdEvent += failedToReceiveAdEvent;
		Prime31.AdMob.interstitialReceivedAdEvent += interstitialReceivedAdEvent;
		Prime31.AdMob.interstitialFailedToReceiveAdEvent += interstitialFailedToReceiveAdEvent;
		Prime31.PlayGameServices.authenticationSucceededEvent += authenticationSucceededEvent;
		Prime31.PlayGameServices.authenticationFailedEvent += authenticationFailedEvent;
	}

	private void OnDisable()
	{
		Prime31.AdMob.receivedAdEvent -= receivedAdEvent;
		Prime31.AdMob.failedToReceiveAdEvent -= failedToReceiveAdEvent;
		Prime31.AdMob.interstitialReceivedAdEvent -= interstitialReceivedAdEvent;
		Prime31.AdMob.interstitialFailedToReceiveAdEvent -= interstitialFailedToReceiveAdEvent;
		Prime31.PlayGameServices.authenticationSucceededEvent -= authenticationSucceededEvent;
		Prime31.PlayGameServices.authenticationFailedEvent -= authenticationFailedEvent;
	}

	private void OnApplicationQuit()
	{
		// Hits still queued are sent before the session ends.
		GoogleAnalyticsV3.getInstance().DispatchHits();
		GoogleAnalyticsV3.getInstance().StopSession();
	}

	private void authenticationSucceededEvent(string param)
	{
		LeaderBoardAction = 0;
	}

	private void authenticationFailedEvent(string error)
	{
		Debug.Log("Unity authenticationFailedEvent: " + error);
	}

	private void receivedAdEvent()
	{
		Debug.Log("Unity receivedAdEvent");
	}

	private void failedToReceiveAdEvent(string error)
	{
		Debug.Log("Unity failedToReceiveAdEvent: " + error);
	}

	private void interstitialReceivedAdEvent()
	{
		Debug.Log("Unity interstitialReceivedAdEvent");
		// The interstitial is displayed as soon as it loads, with no separate show call needed.
		Prime31.AdMob.displayInterstital();
	}

	private void interstitialFailedToReceiveAdEvent(string error)
	{
		Debug.Log("Unity interstitialFailedToReceiveAdEvent: " + error);
	}
}

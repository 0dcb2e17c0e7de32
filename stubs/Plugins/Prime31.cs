// Stand-ins for the Prime31 ad (AdMob), billing (IAP) and sign-in (PlayGameServices) plug-ins.
// No service is reached: each call is logged in one line. Billing always answers unpaid.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
    public enum AdMobBanner { Banner }

    public enum AdMobLocation { BottomCenter }

    public static class AdMob
    {
        public static event Action receivedAdEvent;
        public static event Action<string> failedToReceiveAdEvent;
        public static event Action interstitialReceivedAdEvent;
        public static event Action<string> interstitialFailedToReceiveAdEvent;

        public static void setTestDevices(string[] testDevices) => Debug.Log("AdMob setTestDevices: " + testDevices.Length + " devices");

        public static void createBanner(string iosAdUnitId, string androidAdUnitId, AdMobBanner type, AdMobLocation placement)
        {
            Debug.Log("AdMob createBanner: " + androidAdUnitId + " " + type + " " + placement);
            // Raises receivedAdEvent inside this call; the AdMob plug-in raises it, or
            // failedToReceiveAdEvent, only once the banner request completes.
            receivedAdEvent?.Invoke();
        }

        public static void destroyBanner() => Debug.Log("AdMob destroyBanner");

        public static void requestInterstital(string iosAdUnitId, string androidAdUnitId)
        {
            Debug.Log("AdMob requestInterstital: " + androidAdUnitId);
            // Reports the interstitial as received at once; the plug-in answers only after loading
            // and may raise the failure event instead.
            interstitialReceivedAdEvent?.Invoke();
        }

        public static void displayInterstital() => Debug.Log("AdMob displayInterstital");
    }

    public class IAPProduct
    {
        public string productId;

        public override string ToString() => "IAPProduct " + productId;
    }

    public static class IAP
    {
        public static void init(string androidPublicKey) => Debug.Log("IAP init");

        public static void requestProductData(string[] iosProductIdentifiers, string[] androidSkus, Action<List<IAPProduct>> completionHandler)
        {
            Debug.Log("IAP requestProductData: " + string.Join(", ", androidSkus));
            var products = new List<IAPProduct>();
            // Every requested SKU comes back as a product carrying only its id, where the billing
            // plug-in returns only products the store knows.
            foreach (var sku in androidSkus) products.Add(new IAPProduct { productId = sku });
            completionHandler(products);
        }

        public static void purchaseConsumableProduct(string productId, Action<bool, string> completionHandler) => Unpaid(productId, completionHandler);

        public static void purchaseNonconsumableProduct(string productId, Action<bool, string> completionHandler) => Unpaid(productId, completionHandler);

        // Nothing can be bought here, so nothing is restored.
        public static void restoreCompletedTransactions(Action<string> completionHandler) => Debug.Log("IAP restoreCompletedTransactions: nothing to restore");

        static void Unpaid(string productId, Action<bool, string> completionHandler)
        {
            Debug.Log("IAP purchase " + productId + ": unpaid");
            completionHandler(false, "billing is not available");
        }
    }

    public static class PlayGameServices
    {
        static bool signedIn;
        static readonly Dictionary<string, long> best = new Dictionary<string, long>();

        public static event Action<string> authenticationSucceededEvent;
        public static event Action<string> authenticationFailedEvent;

        public static void enableDebugLog(bool shouldEnable) => Debug.Log("PlayGameServices enableDebugLog: " + shouldEnable);

        // Signs in at once; there is no failure here.
        public static void authenticate()
        {
            signedIn = true;
            Debug.Log("PlayGameServices authenticate: signed in");
            authenticationSucceededEvent?.Invoke("player");
        }

        public static bool isSignedIn() => signedIn;

        public static void submitScore(string leaderboardId, long score)
        {
            best[leaderboardId] = Math.Max(score, best.TryGetValue(leaderboardId, out var b) ? b : long.MinValue);
            Debug.Log("PlayGameServices submitScore: " + leaderboardId + " " + score);
        }

        public static void showLeaderboard(string leaderboardId)
        {
            var scores = new List<string>();
            foreach (var kv in best) scores.Add(kv.Key + "=" + kv.Value);
            Debug.Log("PlayGameServices showLeaderboard: " + leaderboardId + " [" + string.Join(", ", scores) + "]");
        }
    }

    public static class Utils
    {
        public static void logObject(object obj) =>
            Debug.Log(obj is IEnumerable items && !(obj is string) ? string.Join(", ", Items(items)) : obj);

        static IEnumerable<object> Items(IEnumerable items)
        {
            foreach (var i in items) yield return i;
        }
    }
}

// Stand-in for the Unity Ads plug-in: no ad is fetched; a shown video reports Finished.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static bool initialized;

        public static bool isSupported => true;

        public static void Initialize(string appId, bool testMode)
        {
            initialized = true;
            Debug.Log("Advertisement Initialize: " + appId);
        }

        public static bool IsReady(string zoneId) => initialized;

        public static void Show(string zoneId, ShowOptions options)
        {
            Debug.Log("Advertisement Show: " + zoneId);
            // Calls back Finished at once, whereas Unity Ads reports only after the video ends.
            options.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}

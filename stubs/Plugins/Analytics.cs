// Stand-ins for the analytics plug-ins (Google Analytics and Flurry): events are logged in one
// line each, nothing is sent.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Writes one console line per call; Flurry.LogEvent returns Recorded every time, whatever the
/// event name or parameters.
/// </summary>
public class GoogleAnalyticsV3
{
    public static readonly GoogleAnalyticsV3 instance = new GoogleAnalyticsV3();

    public static GoogleAnalyticsV3 getInstance() => instance;

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value) =>
        Debug.Log("GoogleAnalytics event: " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + value);

    public void StartSession() => Debug.Log("GoogleAnalytics StartSession");

    public void DispatchHits() => Debug.Log("GoogleAnalytics DispatchHits");

    public void StopSession() => Debug.Log("GoogleAnalytics StopSession");
}

namespace Analytics
{
    public class Flurry : MonoSingleton<Flurry>
    {
        public EventRecordStatus LogEvent(string eventName, Dictionary<string, string> parameters)
        {
            Debug.Log("Flurry event: " + eventName + " {" + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)) + "}");
            return EventRecordStatus.Recorded;
        }
    }
}

// Stand-in for the engine's services: Time, Input, PlayerPrefs (in memory), Debug (standard
// output) and Application (scene loading, reachability the host switches, Android platform).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        internal static float realtime;

        public static float deltaTime { get; internal set; }

        public static float time { get; internal set; }

        // At 0 the game is paused: deltaTime is 0 and scaled waits stop.
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode { Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>Input as the host set it for this frame; cleared after the frame.</summary>
    public static class Input
    {
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static bool mouse, mouseDown;
        internal static float axisX, axisY;
        internal static Touch[] touchList = new Touch[0];

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

        /// <summary>
        /// An unknown name gives false here, where Unity throws.
        /// </summary>
        public static bool GetKey(string name) => keys.Any(k => k.ToString().ToLowerInvariant() == name);

        public static bool GetMouseButton(int button) => button == 0 && mouse;

        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

        /// <summary>
        /// Other axis names give 0 here, while Unity reads axes such as Horizontal from its Input
        /// Manager and throws for undefined ones.
        /// </summary>
        public static float GetAxis(string axisName) => axisName == "Mouse X" ? axisX : axisName == "Mouse Y" ? axisY : 0;

        public static Touch[] touches => touchList;

        public static int touchCount => touchList.Length;

        /// <summary>
        /// Fixed true here, while Unity reports whether the device supports touch.
        /// </summary>
        public static bool touchSupported => true;

        internal static void Clear()
        {
            keys.Clear();
            mouse = mouseDown = false;
            axisX = axisY = 0;
            touchList = new Touch[0];
        }
    }

    /// <summary>Saved settings, kept in memory for the life of the process.</summary>
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);

        public static int GetInt(string key) => values.TryGetValue(key, out var v) ? v : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static void DeleteAll() => values.Clear();

        public static IEnumerable<KeyValuePair<string, int>> All => values;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public enum RuntimePlatform { IPhonePlayer, Android }

    public static class Application
    {
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>
        /// Always Android here, while Unity reports the platform actually running.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;

        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(int index) => Host.RequestLoad(index);

        public static void LoadLevel(string name) => Host.RequestLoad(Host.IndexOf(name));

        public static AsyncOperation LoadLevelAsync(string name) => Host.LoadAsync(Host.IndexOf(name));

        /// <summary>
        /// Only logs here, while Unity opens the URL.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);

        public static void Quit() => Host.Quit();
    }
}

// The host's commands: each advances the engine stand-in, gives it input or contacts, or prints
// what the scene shows.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Commands that give input set it in Host and then run one frame, so scripts read it during that
/// frame's Update. Host.Frame clears input at its end, so it does not carry into the next command.
/// </summary>
public static class Shell
{
    const float FrameTime = 1 / 60f;

    public static void Run(string line)
    {
        // Blank lines are ignored and repeated spaces collapse, so the echoed command is
        // normalized.
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        Console.WriteLine("> " + string.Join(" ", w));
        switch (w[0])
        {
            case "wait":
                // Seconds become whole 1/60 s frames, rounded: wait 0.5 runs 30 frames, wait 0.01
                // runs one, and wait 0.005 runs none. A quit during the wait ends it early.
                for (int i = (int)Math.Round(Number(w[1]) / FrameTime); i > 0 && !Host.Quitting; i--) Host.Frame(FrameTime);
                break;
            // Key names are parsed as KeyCode member names, case-sensitive.
            case "key": Host.PressKey(Enum.Parse<KeyCode>(w[1])); Host.Frame(FrameTime); break;
            // tap holds the button and marks it just pressed; drag holds it without the press and
            // sets the two axes.
            case "tap": Host.SetMouse(true, true, 0, 0); Host.Frame(FrameTime); break;
            case "drag": Host.SetMouse(true, false, Number(w[1]), Number(w[2])); Host.Frame(FrameTime); break;
            case "swipe":
                // A swipe spans three frames from (200, 200): Began there, then Moved and Ended at
                // the offset end, so swipe 0 100 ends at (200, 300).
                var start = new Vector2(200, 200);
                var end = start + new Vector2(Number(w[1]), Number(w[2]));
                foreach (var (at, phase) in new[] { (start, TouchPhase.Began), (end, TouchPhase.Moved), (end, TouchPhase.Ended) })
                {
                    Host.SetTouches(new Touch { fingerId = 0, position = at, phase = phase });
                    Host.Frame(FrameTime);
                }
                break;
            case "click": Click(w[1], w[2], w.Skip(3).ToArray()); break;
            case "toggle":
                // The Toggle flips without running any listeners of its own. The call the UI
                // wiring would make follows by hand with Toggle removed from the name, so
                // SoundToggle sends Sound.
                var toggle = Host.Find(w[1]).GetComponent<Toggle>();
                toggle.isOn = !toggle.isOn;
                Host.Find<MenuEventHandler>().mainMenuClickEvents(w[1].Replace("Toggle", ""));
                break;
            // touch defaults its second object to Player; stay needs both names.
            case "touch": Contact(w[1], w.Length > 2 ? w[2] : "Player", "Enter"); break;
            case "stay": Contact(w[1], w[2], "Stay"); break;
            // A missing object makes unseen do nothing.
            case "unseen": Host.Find(w[1])?.SendMessage("OnBecameInvisible"); break;
            case "offline": Application.internetReachability = NetworkReachability.NotReachable; break;
            case "online": Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; break;
            // The extra frame gives a requested load its turn, since Host.Frame swaps scenes at
            // its end.
            case "load": Application.LoadLevel(w[1]); Host.Frame(FrameTime); break;
            case "show": foreach (var name in w.Skip(1)) Console.WriteLine(Show(name)); break;
            case "prefs": foreach (var kv in PlayerPrefs.All) Console.WriteLine(kv.Key + "=" + kv.Value); break;
            case "quit": Application.Quit(); break;
            default: Console.WriteLine("unknown command: " + w[0]); break;
        }
    }

    /// <summary>
    /// Invariant culture keeps 0.5 meaning one half whatever the machine's locale.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    // What a UI button or an animation event wired in the scene would call.
    static void Click(string type, string method, string[] args)
    {
        // Searches live objects, active or not, for the first script with that short type name. It
        // then takes a public method with no parameter when no words follow, or with one when any
        // do, and joins all those words into one string: click Shop Buy gold pack calls Buy("gold
        // pack"). A non-void result is printed, and an exception thrown inside is printed as type
        // and message while the host goes on.
        var target = Host.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(c => c.GetType().Name == type);
        var m = target?.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == Math.Min(args.Length, 1));
        if (m == null) { Console.WriteLine("no " + type + "." + method); return; }
        try
        {
            var result = m.Invoke(target, args.Length > 0 ? new object[] { string.Join(" ", args) } : null);
            if (m.ReturnType != typeof(void)) Console.WriteLine(result);
        }
        catch (TargetInvocationException e) { Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
    }

    // Physics contact: trigger messages where either collider is a trigger, else collision ones.
    static void Contact(string first, string second, string kind)
    {
        // Both objects must exist and be active. When both have Collider2D, the 2D trigger
        // messages go both ways without checking enabled or isTrigger. Otherwise both need an
        // enabled Collider, and each side gets the other's: touch Magnet sends OnTriggerEnter to
        // Magnet with Player's collider and to Player with Magnet's, since the Magnet piece is a
        // trigger.
        GameObject a = Host.Find(first), b = Host.Find(second);
        if (a == null || b == null || !a.activeInHierarchy || !b.activeInHierarchy) { Console.WriteLine("no contact"); return; }
        Collider2D a2 = a.GetComponent<Collider2D>(), b2 = b.GetComponent<Collider2D>();
        if (a2 && b2)
        {
            a.SendMessage("OnTrigger" + kind + "2D", b2);
            b.SendMessage("OnTrigger" + kind + "2D", a2);
            return;
        }
        Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
        if (!ca || !cb || !ca.enabled || !cb.enabled) { Console.WriteLine("no contact"); return; }
        if (ca.isTrigger || cb.isTrigger)
        {
            a.SendMessage("OnTrigger" + kind, cb);
            b.SendMessage("OnTrigger" + kind, ca);
        }
        else
        {
            a.SendMessage("OnCollision" + kind, new Collision(b));
            b.SendMessage("OnCollision" + kind, new Collision(a));
        }
    }

    /// <summary>
    /// Each line gives active state and position, then one value per component kind it knows.
    /// Numbers use two decimals and booleans are lower case, so the output reads the same on every
    /// locale.
    /// </summary>
    static string Show(string name)
    {
        var go = Host.Find(name);
        if (go == null) return name + ": missing";
        var line = name + ": " + (go.activeInHierarchy ? "active" : "inactive") + " pos=" + go.transform.position;
        foreach (var c in go.GetComponents<Component>())
            switch (c)
            {
                case Text t: line += " text=\"" + t.text + "\""; break;
                case GUIText t: line += " text=\"" + t.text + "\""; break;
                case Image i: line += " fill=" + i.fillAmount.ToString("F2", CultureInfo.InvariantCulture); break;
                case Toggle t: line += " isOn=" + t.isOn.ToString().ToLowerInvariant(); break;
                case Slider s: line += " value=" + s.value.ToString("F2", CultureInfo.InvariantCulture); break;
                case AudioSource s: line += " clip=" + (s.clip ? s.clip.name : "none") + " mute=" + s.mute.ToString().ToLowerInvariant() + " playing=" + s.isPlaying.ToString().ToLowerInvariant(); break;
                case Animator a: line += " trigger=" + (a.lastTrigger ?? "none"); break;
            }
        return line;
    }
}

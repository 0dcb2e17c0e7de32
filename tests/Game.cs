// Drives the game through the host as the example does: scenes from Scenes, commands from Shell.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    /// <summary>A fresh start: cleared saves (then the given ones), the game's statics as on
    /// launch, and scene 0 loaded.</summary>
    public static string Start(params (string key, int value)[] saved)
    {
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
        Host.Reset();
        MenuEventHandler.TutorialRight = MenuEventHandler.TutorialLeft = MenuEventHandler.TutorialUp = MenuEventHandler.TutorialDown = true;
        MenuEventHandler.CoinAdd = false;
        player.Respawnbool = false;
        Scenes.Register();
        return Run("load Splash");
    }

    /// <summary>Started and waited into the Main scene's menu.</summary>
    public static string Menu(params (string key, int value)[] saved) => Start(saved) + Run("wait 3");

    /// <summary>From the menu, the green car's run, as the Play button starts it: the player is
    /// moving once this returns.</summary>
    public static string Drive(params (string key, int value)[] saved) => Menu(saved) +
        Run("click player GreenPlayMethod", "click CamAnim Play", "click MenuEventHandler mainMenuClickEvents Play", "wait 7");

    /// <summary>Runs the commands and returns what was printed.</summary>
    public static string Run(params string[] commands)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try { foreach (var c in commands) Shell.Run(c); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    public static T Get<T>(string name) => Host.Find(name).GetComponent<T>();

    public static bool Active(string name) => Host.Find(name).activeInHierarchy;

    public static string Text(string name) => Get<UnityEngine.UI.Text>(name).text;

    public static player Player => Get<player>("Player");
}

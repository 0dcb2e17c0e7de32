/*
 * Starts the game into the main menu with chosen saved prefs and drives its buttons as shell
 * clicks. The tests check vehicle selection, unlocking, the shop, settings, social and exit
 * buttons, and the plugin calls. Each test reads the results from PlayerPrefs, from active objects
 * and UI text, and from the printed lines that Game.Run returns. Every test begins with Game.Menu,
 * so no state carries over from another test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void Right_Left_and_swipes_choose_the_vehicle_unless_a_panel_is_open()
    {
        Game.Menu();
        Game.Run("click SelectionMenu Right");
        // Right moves from Green to Yellow, which is still locked, so its specs and lock show and
        // its play button does not.
        Assert.True(Game.Active("YellowSpecs") && Game.Active("YellowLock"));
        Assert.False(Game.Active("YellowPlay"));
        Game.Run("wait 0.1", "click SelectionMenu Left", "wait 0.1");
        Assert.True(Game.Active("GreenPlay"));
        // A +40 swipe goes the other way from Right, past Green to Quad.
        Game.Run("swipe 40 0", "wait 0.1");
        Assert.True(Game.Active("QuadSpecs") && Game.Active("QuadLock"));
        Assert.Equal(-32.26f, Host.Find("SelectionMenu").transform.position.x);

        Game.Run("swipe -40 0", "wait 0.1", "click MenuEventHandler mainMenuClickEvents Settings", "swipe 40 0", "wait 0.1");
        // -27.52 is where the -40 swipe left the menu; with Settings open, the +40 swipe after it
        // moved nothing.
        Assert.Equal(-27.52f, Host.Find("SelectionMenu").transform.position.x);
    }

    [Fact]
    public void Yellow_unlocks_for_3000_coins_and_not_with_fewer()
    {
        Game.Menu(("TotalCoin", 3000));
        Game.Run("click SelectionMenu SelectionClick YellowPay3000");
        // The price is taken from exactly 3000 coins, leaving 0, and YellowKey becomes 0 once
        // Yellow is unlocked.
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoin"));
        Assert.Equal(0, PlayerPrefs.GetInt("YellowKey"));
        Assert.True(Game.Active("YellowPlay"));

        // The second payment fails on the 0 coins left from the first one.
        Game.Run("click SelectionMenu SelectionClick YellowPay3000");
        Assert.Equal("Not Enough Coins", Game.Text("PopUp"));
    }

    [Fact]
    public void Quad_purchase_is_unpaid_the_video_unlocks_it_and_restore_finds_nothing()
    {
        Game.Menu();
        Assert.Contains("purchase error", Game.Run("click SelectionMenu SelectionClick Quad0.99$"));
        // The failed purchase leaves QuadKey at 1, unlike the 0 of an unlocked Yellow.
        Assert.Equal(1, PlayerPrefs.GetInt("QuadKey"));
        Assert.False(Game.Active("QuadPlay"));
        Game.Run("click SelectionMenu SelectionClick QuadVideo");
        Assert.True(Game.Active("QuadPlay"));
        Assert.Contains("nothing to restore", Game.Run("click MenuEventHandler mainMenuClickEvents Restore"));
        Assert.False(Game.Active("Restoring"));
    }

    [Fact]
    public void Offline_every_online_action_says_internet_not_available()
    {
        Game.Menu(("TotalCoin", 500));
        Game.Run("offline");
        foreach (var click in new[] { "SelectionMenu SelectionClick YellowVideo", "SelectionMenu SelectionClick Quad0.99$",
            "MenuEventHandler mainMenuClickEvents Restore", "MenuEventHandler mainMenuClickEvents WatchVideo",
            "MenuEventHandler mainMenuClickEvents WatchVideoRespawn", "MenuEventHandler mainMenuClickEvents Leader",
            "MenuEventHandler InAppClickEvent bunch", "MenuEventHandler SocialClickEvent Twitter" })
        {
            // The popup is dismissed first, so the text and screen checked next come from this
            // click alone.
            Game.Run("click MenuEventHandler mainMenuClickEvents PopUpOk");
            var said = Game.Run("click " + click);
            Assert.Equal("Internet Not Available!", Game.Text("PopUp"));
            Assert.True(Game.Active("PopUpScreen"));
            // No "IAP" line means the offline click never reached the store.
            Assert.DoesNotContain("IAP", said);
        }
        // The balance is still 500, so neither the coin video nor the bunch pack paid out offline.
        Assert.Equal(500, PlayerPrefs.GetInt("TotalCoin"));
    }

    [Fact]
    public void Sound_and_music_toggles_save_and_mute()
    {
        Game.Menu();
        Game.Run("click MenuEventHandler mainMenuClickEvents Settings", "toggle SoundToggle");
        Assert.True(Game.Active("Settings"));
        // A Sound pref of 1 marks sound as off, so none of sources 1 to 3 starts playing.
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        SoundManager.PlaySound(2, 1);
        Assert.DoesNotContain(Enumerable.Range(1, 3), i => Game.Get<AudioSource>("Source" + i).isPlaying);

        Game.Run("toggle MusicToggle");
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        // Music is on Source0, and MusicToggle mutes it.
        Assert.True(Game.Get<AudioSource>("Source0").mute);

        Game.Run("toggle SoundToggle", "toggle MusicToggle");
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
        Assert.False(Game.Get<AudioSource>("Source0").mute);
        SoundManager.PlaySound(2, 1);
        // With sound back on, the same PlaySound call starts Source1.
        Assert.True(Game.Get<AudioSource>("Source1").isPlaying);
    }

    [Fact]
    public void Shop_packs_are_unpaid_a_video_gives_200_coins_and_buttons_switch_panels()
    {
        Game.Menu();
        foreach (var pack in new[] { "bunch", "bundle", "stack", "bag", "chest" })
            Assert.Contains("purchase error", Game.Run("click MenuEventHandler InAppClickEvent " + pack));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoin"));

        Game.Run("click MenuEventHandler mainMenuClickEvents WatchVideo");
        Assert.Equal(200, PlayerPrefs.GetInt("TotalCoin"));
        Assert.Equal("You received 200 coins.", Game.Text("PopUp"));

        // Clicks a main-menu button, then checks one panel shown and one hidden; a null name skips
        // that check.
        void Click(string button, string shown, string hidden)
        {
            Game.Run("click MenuEventHandler mainMenuClickEvents " + button);
            if (shown != null) Assert.True(Game.Active(shown), button + " shows " + shown);
            if (hidden != null) Assert.False(Game.Active(hidden), button + " hides " + hidden);
        }
        Click("PopUpOk", null, "PopUpScreen");
        Click("InGameShop", "IncreaseDuration", null);
        Click("BuyCoins", "Purchase", "IncreaseDuration");
        Click("BuyCoinsBack", "IncreaseDuration", "Purchase");
        Click("HomeBuyCoins", "GameMenu", "IncreaseDuration");
        Click("InGameShopCrash", "IncreaseDuration", "GameMenu");
        Click("InGameBackCrash", "GameMenu", "IncreaseDuration");
        Click("InGameShop", "IncreaseDuration", null);
        Click("InGameBack", null, "IncreaseDuration");
        Click("Credits", "CreditMenu", null);
        Click("CreditClose", null, "CreditMenu");
    }

    [Fact]
    public void Share_leaderboard_privacy_and_the_exit_menu()
    {
        Game.Menu();
        // Each social, leaderboard and privacy button is checked only through the line it prints.
        Assert.Contains("Social share / Google +", Game.Run("click MenuEventHandler SocialClickEvent Google"));
        Assert.Contains("Social share=Facebook", Game.Run("click MenuEventHandler SocialClickEvent FaceBook"));
        Assert.Contains("PlayGameServices showLeaderboard", Game.Run("click MenuEventHandler mainMenuClickEvents Leader"));
        Assert.Contains("OpenURL: http://www.studio.example/privacypolicy.html", Game.Run("click MenuEventHandler mainMenuClickEvents Privacy"));

        Game.Run("key Escape");
        Assert.True(Game.Active("ExitMenu"));
        Game.Run("click MenuEventHandler mainMenuClickEvents No");
        Assert.False(Game.Active("ExitMenu"));
        var said = Game.Run("key Escape", "click MenuEventHandler mainMenuClickEvents Yes");
        Assert.True(Host.Quitting);
        // Yes on the exit menu quits the game and also ends the analytics session.
        Assert.Contains("GoogleAnalytics StopSession", said);
    }

    [Fact]
    public void Plugins_start_with_the_menu_and_answer_ad_requests()
    {
        // Menu returns everything printed from the splash to the menu, so the plugin start-up
        // lines are in it.
        var said = Game.Menu();
        foreach (var line in new[] { "PlayGameServices authenticate: signed in", "Advertisement Initialize", "IAP init",
            "IAPProduct dr_quadbike", "GoogleAnalytics StartSession" })
            Assert.Contains(line, said);
        Assert.True(Prime31.PlayGameServices.isSignedIn());
        // Play receives an ad event, and opening the in-game shop receives an interstitial and
        // asks the ad library to show it.
        Assert.Contains("Unity receivedAdEvent", Game.Run("click MenuEventHandler mainMenuClickEvents Play"));
        said = Game.Run("click MenuEventHandler mainMenuClickEvents InGameShop");
        Assert.Contains("Unity interstitialReceivedAdEvent", said);
        Assert.Contains("AdMob displayInterstital", said);
    }

    [Fact]
    public void Analytics_events_reach_both_logs_through_one_Flurry_that_survives_a_load()
    {
        Game.Menu();
        var said = Game.Run("click MenuEventHandler mainMenuClickEvents Settings");
        // One button click is logged by both analytics paths, and Google's event carries the value
        // 1.
        Assert.Contains("Flurry event: Main Menu {Buttons=Settings}", said);
        Assert.Contains("GoogleAnalytics event: Main Menu / Buttons / Settings / 1", said);
        var flurry = Analytics.Flurry.Instance;
        Game.Run("click MenuEventHandler mainMenuClickEvents Home", "wait 0.1");
        Assert.Same(flurry, Analytics.Flurry.Instance);
        // After the Home reload the same Flurry instance is kept, and there is only one object
        // named Flurry.
        Assert.Single(Host.Objects, o => o.name == "Flurry");
    }
}

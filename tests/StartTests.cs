/*
 * Starts with saved prefs and follows the splash, loading and main scenes, checking that the saved
 * sound setting turns effects off while music stays on, that loading shows progress and that the
 * main menu shows the saved coins.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void Splash_applies_saved_sound_then_loading_shows_progress_and_main_shows_coins()
    {
        Game.Start(("Sound", 1), ("TotalCoin", 120));
        Assert.False(SoundManager.isSFXSound);
        Assert.True(SoundManager.isBGSound);

        Game.Run("wait 1.2");
        Assert.Equal("Loading", Application.loadedLevelName);
        // By 1.2 s the splash has given way to Loading, and the progress bar has moved.
        Assert.True(Game.Get<UnityEngine.UI.Slider>("progressBar").value > 0);

        var shown = Game.Run("wait 1", "show CoinsText Source0");
        Assert.Equal("Main", Application.loadedLevelName);
        Assert.Contains("CoinsText: active pos=(0.00, 0.00, 0.00) text=\"120\"", shown);
        Assert.Contains("clip=Clip0 mute=false playing=true", shown);
    }
}

/*
 * Tests of what follows a crash. Each one goes through Crash, which seeds saved values with
 * Game.Drive and then touches a coin and an obstacle. Scripted waits and clicks then step the game
 * while the tests read which menus are active, texts, the player's fields and PlayerPrefs. The
 * sequence checked is this: the best score is saved and submitted, and a respawn offer appears
 * between 0.4 and 1.6 s after the crash. After that comes either the ticket menu or the crash menu
 * with the run's coins banked, unless a paid or video respawn restarts play.
 */
using UnityEngine;
using Xunit;

public class CrashTests
{
    /// <summary>
    /// The result joins what both calls return, so tests can search it for logged service calls
    /// such as the score submission and ad requests.
    /// </summary>
    static string Crash(params (string, int)[] saved) =>
        Game.Drive(saved) + Game.Run("touch Coin", "touch Obstacle");

    [Fact]
    public void A_crash_saves_the_best_offers_respawn_then_banks_the_coins()
    {
        var said = Crash(("TotalCoin", 10));
        Assert.False(Game.Player.PlayPressed);
        Assert.Equal(Game.Player.Score, PlayerPrefs.GetInt("BestScore"));
        Assert.Contains("PlayGameServices submitScore", said);
        Game.Run("wait 0.4");
        Assert.False(Game.Active("RespawnMenu"));
        Game.Run("wait 0.2", "wait 1");
        Assert.True(Game.Active("RespawnMenu"));
        Assert.True(Game.Get<UnityEngine.UI.Image>("SaveMeCircle").fillAmount > 0.2f);
        Assert.Equal(10, PlayerPrefs.GetInt("TotalCoin"));

        said = Game.Run("wait 2.5");
        // This is the 10 saved plus the one coin touched in the run. It is still 10 at 1.6 s after
        // the crash and is banked by 0.4 + 0.2 + 1 + 2.5 = 4.1 s.
        Assert.Equal(11, PlayerPrefs.GetInt("TotalCoin"));
        Assert.True(Game.Active("CrashMenu"));
        Assert.False(Game.Active("TicketMenu") || Game.Active("RespawnMenu"));
        Assert.Contains("AdMob destroyBanner", said);
        Assert.Contains("AdMob requestInterstital", said);
    }

    [Fact]
    public void With_a_ticket_the_ticket_menu_shows_and_a_lower_score_keeps_the_best()
    {
        Crash(("TicketCount", 1), ("BestScore", 9000));
        Game.Run("wait 4.1");
        Assert.True(Game.Active("TicketMenu"));
        Assert.False(Game.Active("CrashMenu"));
        Assert.Equal(9000, PlayerPrefs.GetInt("BestScore"));
    }

    [Fact]
    public void Respawn_for_200_coins_restarts_the_run_3_s_later()
    {
        Crash(("TotalCoin", 250));
        Game.Run("wait 1", "click MenuEventHandler DeductCoins Respawn", "wait 1.5");
        // 250 − 200 = 50. The countdown reads 1 at 2.5 s after the click, and play resumes by 1.5
        // + 1.6 = 3.1 s.
        Assert.Equal(50, PlayerPrefs.GetInt("TotalCoin"));
        Assert.Equal("1", Game.Text("RespawnText"));
        Assert.False(Game.Player.PlayPressed);
        Game.Run("wait 1.6");
        Assert.True(Game.Player.PlayPressed);
        Assert.False(Game.Active("RespawnText") || Game.Active("CrashMenu"));
        Game.Run("wait 3");
        Assert.False(Game.Active("CrashMenu"));
    }

    [Fact]
    public void Respawn_takes_the_runs_coins_for_the_rest_and_else_says_insufficient()
    {
        Crash(("TotalCoin", 199));
        Game.Run("click MenuEventHandler DeductCoins Respawn");
        // 199 saved plus the run's one coin makes exactly 200, so both are emptied. With 198 the
        // sum falls one short and nothing is taken.
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoin"));
        Assert.Equal(0, Game.Player.count);
        Game.Run("wait 3.1");
        Assert.True(Game.Player.PlayPressed);

        Crash(("TotalCoin", 198));
        Game.Run("click MenuEventHandler DeductCoins Respawn");
        Assert.True(Game.Active("InsufficientCoins"));
        Assert.Equal(198, PlayerPrefs.GetInt("TotalCoin"));
        Game.Run("wait 4.1");
        Assert.True(Game.Active("CrashMenu"));
    }

    [Fact]
    public void A_video_respawns_too()
    {
        Crash();
        Game.Run("wait 1", "click MenuEventHandler mainMenuClickEvents WatchVideoRespawn", "wait 3.1");
        Assert.True(Game.Player.PlayPressed);
        Game.Run("wait 1");
        Assert.False(Game.Active("CrashMenu"));
    }
}

/*
 * Plays a run from the menu and follows the player through its Z and X positions. The tests cover
 * the start countdown, lane changes, jumping and dropping, the score, water, tutorial stops,
 * pickups, pause and restart, and road pieces and pickups that leave the view. Most tests start
 * with Game.Drive, so the player is already moving; the first starts from the menu so the
 * countdown can be watched.
 */
using UnityEngine;
using Xunit;

public class RunTests
{
    /// <summary>
    /// Distance the player has moved along the road.
    /// </summary>
    static float Z => Host.Find("Player").transform.position.z;

    /// <summary>
    /// Sideways lane position of the player.
    /// </summary>
    static float X => Host.Find("Player").transform.position.x;

    [Fact]
    public void Play_counts_down_then_follows_at_6_1_s_and_moves_at_6_9_s()
    {
        Game.Menu();
        var said = Game.Run("click player GreenPlayMethod", "click CamAnim Play", "click MenuEventHandler mainMenuClickEvents Play");
        Assert.Contains("AdMob createBanner", said);
        Assert.True(Game.Active("GreenCar") && Game.Active("GameplayMenu"));
        Assert.False(Game.Active("Playmenu") || Game.Active("NewMenu"));
        Game.Run("click CamAnim Fadein");
        Assert.Equal("3", Game.Text("StartTimeText"));
        // Each Fadein event counts the start timer down by one.
        Game.Run("click CamAnim Fadein");
        Assert.Equal("2", Game.Text("StartTimeText"));

        Game.Run("wait 6");
        Assert.False(Game.Get<SmoothFollow>("MainCamera").enabled);
        Game.Run("wait 0.15");
        // The camera starts following between 6 s and 6.15 s.
        Assert.True(Game.Get<SmoothFollow>("MainCamera").enabled);
        Game.Run("wait 0.7");
        Assert.False(Game.Active("PauseButton"));
        Assert.Equal(0, Z);
        Game.Run("wait 0.1");
        // The pause button appears between 6.85 s and 6.95 s, and the player is still at Z = 0
        // just before that.
        Assert.True(Game.Active("PauseButton"));
        Game.Run("wait 0.5");
        Assert.True(Z > 0);
    }

    [Fact]
    public void Lanes_jump_drop_score_and_water()
    {
        Game.Drive();
        Game.Run("key RightArrow", "wait 1");
        Assert.Equal(0, X, 2);
        Game.Run("key RightArrow", "wait 1");
        // From the start lane a right move changes nothing, so x stays 0.
        Assert.Equal(0, X, 2);
        Game.Run("key LeftArrow", "wait 0.5", "key LeftArrow", "wait 1");
        // Two left moves take the player to x = -4.12.
        Assert.Equal(-4.12f, X, 2);

        Game.Run("key UpArrow");
        Assert.False(Game.Player.grounded);
        Assert.Equal(7, Game.Get<Rigidbody>("Player").velocity.y);
        Assert.Equal("Jump", Game.Get<Animator>("GreenCar").lastTrigger);
        Game.Run("key DownArrow");
        // DownArrow in the air pushes the car down at -8, and on the ground it leaves that
        // velocity as it is.
        Assert.Equal(-8, Game.Get<Rigidbody>("Player").velocity.y);
        Game.Run("touch Road", "key DownArrow");
        Assert.True(Game.Player.grounded);
        Assert.Equal(-8, Game.Get<Rigidbody>("Player").velocity.y);
        // The score shows (int)(Z / 2 + 39) * 10 metres; for example, Z = 10 gives 44 * 10, shown
        // as "440 m".
        Assert.Equal((int)(Z / 2 + 39) * 10 + " m", Game.Text("countText"));

        Game.Run("touch RoadToWater", "wait 0.1");
        Assert.True(Game.Active("WaterSkidmark") && Game.Active("RWParticle"));
        Assert.False(Game.Active("Skidmark"));
        Game.Run("wait 2");
        // The water particles stop within 2 s, while the car is still on the water.
        Assert.False(Game.Active("RWParticle"));
        Game.Run("touch Road", "wait 0.1");
        Assert.Equal("Idle", Game.Get<Animator>("GreenCar").lastTrigger);
        Assert.True(Game.Active("Skidmark"));
    }

    [Fact]
    public void Tutorial_markers_pause_the_run_until_the_shown_move()
    {
        Game.Drive();
        Game.Run("touch TutRight", "wait 0.5");
        float z = Z;
        Game.Run("key LeftArrow", "wait 0.5");
        // The marker stops forward motion, yet the wrong key still moves the car one lane, to
        // -2.16.
        Assert.Equal(z, Z);
        Assert.Equal(-2.16f, X, 2);
        Assert.True(Game.Active("RightArrow"));
        Game.Run("key RightArrow", "wait 1");
        Assert.False(Game.Active("RightArrow"));
        Assert.Equal(0, X, 2);
        // The shown move hides the arrow, moves the car back to lane 0 and lets it drive on.
        Assert.True(Z > z);

        Game.Run("touch TutLeft", "key RightArrow", "key UpArrow", "wait 0.5");
        Assert.Equal(0, X, 2);
        // At the left marker, right and jump are both ignored.
        Assert.True(Game.Player.grounded);
        Game.Run("key LeftArrow", "wait 1");
        Assert.Equal(-2.16f, X, 2);

        Game.Run("touch TutJump", "key LeftArrow", "wait 0.5");
        // At the jump marker the left move is ignored, and the car stays in its lane.
        Assert.Equal(-2.16f, X, 2);
        Assert.True(Game.Active("UpArrow"));
        Game.Run("key UpArrow");
        Assert.False(Game.Active("UpArrow"));
        Assert.Equal(0, PlayerPrefs.GetInt("Tutorial"));
        Game.Run("click MenuEventHandler mainMenuClickEvents Restart", "wait 0.1");
        // The finished tutorial sets Tutorial to 0, so the restarted run has no markers.
        Assert.Null(Host.Find("TutRight"));
    }

    [Fact]
    public void Coins_tickets_and_thunder_are_picked_up()
    {
        Game.Drive();
        Game.Run("touch Coin", "touch Coin");
        Assert.Equal("2", Game.Text("CoinCount"));
        Game.Run("touch Ticket", "touch Thunder", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("TicketCount"));
        Assert.False(Game.Active("Ticket"));
        // The ticket is only deactivated, but the thunder is destroyed, so Find returns null.
        Assert.Null(Host.Find("Thunder"));
    }

    [Fact]
    public void Pause_stops_time_resume_goes_on_and_restart_home_replay_reload()
    {
        Game.Drive();
        Game.Run("click MenuEventHandler mainMenuClickEvents Pause");
        float z = Z;
        Game.Run("wait 1");
        Assert.True(Game.Active("PauseMenu"));
        // Pausing freezes the player; it moves again only after Resume.
        Assert.Equal(z, Z);
        Game.Run("click MenuEventHandler mainMenuClickEvents Resume", "wait 1");
        Assert.False(Game.Active("PauseMenu"));
        Assert.True(Z > z);

        Game.Run("click MenuEventHandler mainMenuClickEvents Pause", "click MenuEventHandler mainMenuClickEvents Restart", "wait 0.1");
        // A restart from pause sets time back to normal speed and reloads Main with the play menu
        // showing.
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Main", Application.loadedLevelName);
        Assert.Equal(0, Z);
        Assert.True(Game.Active("Playmenu"));

        Game.Run("click MenuEventHandler mainMenuClickEvents Pause", "click MenuEventHandler mainMenuClickEvents Home", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Main", Application.loadedLevelName);
        Game.Run("click player Replay", "wait 0.1");
        // Replay goes back through Splash, which moves on to Main within 3 s.
        Assert.Equal("Splash", Application.loadedLevelName);
        Game.Run("wait 3");
        Assert.Equal("Main", Application.loadedLevelName);
    }

    [Fact]
    public void A_road_piece_left_behind_resets_its_track_then_deactivates()
    {
        Game.Drive(("TotalCoin", 0));
        Game.Run("unseen RoadEnd", "wait 3.1");
        // This first unseen comes while the player has barely moved, and the piece stays active.
        Assert.True(Game.Active("RoadPiece"));

        var start = Host.Find("Obstacle").transform.localPosition;
        Game.Run("touch Shield", "wait 0.1", "touch Obstacle", "touch Ticket", "wait 12");
        Assert.NotEqual(start, Host.Find("Obstacle").transform.localPosition);
        // This time the player is past Z = 3 when the road end leaves the view.
        Assert.True(Z > 3);
        Game.Run("unseen RoadEnd");
        Assert.True(Game.Active("Ticket") && Game.Active("Shield"));
        // The reset brings back the used ticket and shield and puts the knocked obstacle back at
        // its start, not collided.
        Assert.Equal(start, Host.Find("Obstacle").transform.localPosition);
        Assert.False(Game.Get<Obstacle>("Obstacle").Collided);
        Game.Run("wait 3.1");
        Assert.False(Game.Active("RoadPiece"));
    }

    [Fact]
    public void Pickups_leaving_the_view_unused_deactivate()
    {
        Game.Drive();
        Game.Run("unseen Nitro", "unseen Shield", "unseen Magnet", "unseen Ticket");
        Assert.False(Game.Active("Nitro") || Game.Active("Shield") || Game.Active("Magnet") || Game.Active("Ticket"));
        Game.Run("touch Nitro2", "unseen Nitro2");
        // A pickup already touched is not deactivated when it leaves the view.
        Assert.True(Game.Active("Nitro2"));
    }
}

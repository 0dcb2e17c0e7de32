/*
 * Each test starts a moving run and checks the magnet, shield and nitro pickups: how long each
 * timer lasts, how picking one up again restarts it, and how a shield knocks obstacles away. The
 * last two tests cover spending stored shields and buying shields and upgrades with coins. The
 * results are read from statics, active objects, colliders, PlayerPrefs and UI text.
 */
using UnityEngine;
using Xunit;

public class PowerUpTests
{
    [Fact]
    public void Magnet_pickup_turns_the_magnet_on_for_its_timer()
    {
        Game.Drive();
        Game.Run("touch Magnet", "wait 0.1");
        Assert.True(Game.Active("MagnetObj"));
        Assert.True(Magnet.MagnetOn);
        Game.Run("wait 1");
        // The picked-up magnet object is gone within a second, while the effect stays on.
        Assert.False(Game.Active("Magnet"));
        Game.Run("wait 9");
        Assert.False(Game.Active("MagnetObj"));
        // The magnet is off again by 10.1 s after the pickup.
        Assert.False(Magnet.MagnetOn);
    }

    [Fact]
    public void A_second_magnet_while_one_is_on_restarts_the_timer()
    {
        Game.Drive();
        Game.Run("touch Magnet", "wait 5");
        Assert.Contains("Magnet picked already on", Game.Run("touch Magnet2"));
        Game.Run("wait 6");
        // 11 s after the first magnet it is still on, because the second pickup at 5 s restarted
        // the timer. It ends within 10.2 s of that second pickup.
        Assert.True(Game.Active("MagnetObj"));
        Game.Run("wait 4.2");
        Assert.False(Game.Active("MagnetObj"));
    }

    [Fact]
    public void ObstacleLeft_is_knocked_away_only_under_a_shield()
    {
        Game.Drive();
        var start = Host.Find("ObstacleLeft").transform.position;
        Game.Run("touch ObstacleLeft", "wait 0.5");
        Assert.Equal(start, Host.Find("ObstacleLeft").transform.position);

        // Drive starts everything again, so the shield case meets the obstacle unmoved.
        Game.Drive();
        Game.Run("touch Shield", "touch ObstacleLeft", "wait 0.5");
        Assert.True((Host.Find("ObstacleLeft").transform.position - start).magnitude > 10);
    }

    [Fact]
    public void Nitro_blurs_the_camera_for_its_timer_and_a_second_one_restarts_it()
    {
        Game.Drive();
        Game.Run("touch Nitro", "wait 0.1");
        Assert.True(Game.Active("NitroObj"));
        Assert.True(Game.Get<UnityStandardAssets.ImageEffects.MotionBlur>("MainCamera").enabled);
        Game.Run("wait 1");
        Assert.False(Game.Active("Nitro"));
        // Nitro2 is picked up at 5.1 s. At 11.1 s nitro is still on, and by 15.3 s, 10.2 s after
        // Nitro2, it is off.
        Game.Run("wait 4", "touch Nitro2", "wait 6");
        Assert.True(Game.Active("NitroObj"));
        Game.Run("wait 4.2");
        Assert.False(Game.Active("NitroObj"));
        Assert.False(Game.Get<UnityStandardAssets.ImageEffects.MotionBlur>("MainCamera").enabled);
        Assert.False(Nitro.NitroOn);
    }

    [Fact]
    public void Under_a_shield_an_obstacle_is_knocked_away_without_a_crash()
    {
        Game.Drive();
        Game.Run("touch Shield", "wait 0.1");
        Assert.True(Game.Active("ShieldObj"));
        var start = Host.Find("Obstacle").transform.position;
        Game.Run("touch Obstacle", "wait 1");
        Assert.True((Host.Find("Obstacle").transform.position - start).magnitude > 5);
        Assert.True(Game.Player.PlayPressed);
        Assert.False(Game.Active("RespawnMenu"));
        // While the shield is on, the rock's colliders are triggers, so the car passes through
        // them; when the shield ends they are solid again.
        Assert.All(Host.Find("Rock").GetComponents<Collider>(), c => Assert.True(c.isTrigger));
        Game.Run("wait 9");
        Assert.False(Game.Active("ShieldObj"));
        Assert.False(Shield.ShieldOn);
        Assert.All(Host.Find("Rock").GetComponents<Collider>(), c => Assert.False(c.isTrigger));
    }

    [Fact]
    public void A_double_tap_in_a_run_spends_a_stored_shield()
    {
        Game.Drive(("TotalShieldLeft", 1));
        // Two taps 0.5 s apart are too slow to count as a double tap, and no shield is spent.
        Game.Run("tap", "wait 0.5", "tap");
        Assert.False(Shield.ShieldOn);
        Game.Run("wait 0.5", "tap", "wait 0.1", "tap");
        Assert.True(Shield.ShieldOn && Game.Active("ShieldObj"));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalShieldLeft"));
        Assert.Equal("0", Game.Text("ShieldLeftPlayText"));
        Game.Run("wait 0.5", "tap", "wait 0.1", "tap");
        // With no shields left, another double tap leaves the count at 0 instead of going below
        // it.
        Assert.Equal(0, PlayerPrefs.GetInt("TotalShieldLeft"));
    }

    [Fact]
    public void Shields_cost_500_and_upgrades_1000_2000_4000_coins()
    {
        // 7500 coins pay for one shield at 500 and three nitro upgrades at 1000, 2000 and 4000,
        // down to exactly 0.
        Game.Menu(("TotalCoin", 7500));
        Game.Run("click PowerUp BuyShieldMethod");
        Assert.Equal(1, PlayerPrefs.GetInt("TotalShieldLeft"));
        Assert.Equal("1", Game.Text("ShieldLeftText"));
        Game.Run("click PowerUp Increase Nitro");
        Assert.Equal(1, PlayerPrefs.GetInt("TotalNitro"));
        Assert.Equal(15, Game.Get<PowerUp>("PowerUp").NitroTimer);
        Game.Run("click PowerUp Increase Nitro", "click PowerUp Increase Nitro");
        Assert.Equal(3, PlayerPrefs.GetInt("TotalNitro"));
        // Each upgrade adds 5 s: level 1 gives 15 s and level 3 gives 25 s.
        Assert.Equal(25, Game.Get<PowerUp>("PowerUp").NitroTimer);
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoin"));
        Assert.False(Game.Active("InsufficientCoins"));

        Game.Run("click PowerUp BuyShieldMethod");
        Assert.True(Game.Active("InsufficientCoins"));
        Game.Run("click PowerUp Increase Shield");
        // With 0 coins the shield upgrade is refused and the stored shield is kept.
        Assert.Equal(0, PlayerPrefs.GetInt("TotalShield"));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalShieldLeft"));
    }
}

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
        Assert.False(Game.Active("Magnet"));
        Game.Run("wait 9");
        Assert.False(Game.Active("MagnetObj"));
        Assert.False(Magnet.MagnetOn);
    }

    [Fact]
    public void A_second_magnet_while_one_is_on_restarts_the_timer()
    {
        Game.Drive();
        Game.Run("touch Magnet", "wait 5");
        Assert.Contains("Magnet picked already on", Game.Run("touch Magnet2"));
        Game.Run("wait 6");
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

        Game.Drive();
        Game.Run("touch Shield", "touch ObstacleLeft", "wait 0.5");
        Assert.True((Host.Find("ObstacleLeft").transform.position - start).magnitude > 10);
    }
}

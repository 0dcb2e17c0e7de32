/*
 * Spins the reward wheel from the menu, checking how tickets are spent and bought and when segment
 * payouts are made.
 */
using UnityEngine;
using Xunit;

public class WheelTests
{
    [Fact]
    public void A_spin_spends_a_ticket_and_pays_the_segment_once()
    {
        Game.Menu(("TicketCount", 2), ("TotalCoin", 120));
        Game.Run("click SpinWheel TouchTap");
        Assert.Equal(1, PlayerPrefs.GetInt("TicketCount"));
        Assert.Equal("1", Game.Text("TicketCountText"));
        Game.Run("stay Pointer 50");
        // A pointer stay during the spin pays nothing.
        Assert.Equal(120, PlayerPrefs.GetInt("TotalCoin"));
        Game.Run("wait 5.1", "stay Pointer 50", "stay Pointer 500");
        // After the spin, only the first stay pays: 120 + 50 = 170, and the later 500 is ignored.
        Assert.Equal(170, PlayerPrefs.GetInt("TotalCoin"));
        Assert.Equal("120", Game.Text("CoinsText"));
        Game.Run("wait 1.1");
        // The coins text catches up with the saved total within 1.1 s.
        Assert.Equal("170", Game.Text("CoinsText"));

        Game.Run("click SpinWheel TouchTap", "wait 5.1", "stay Pointer free");
        // The count ends at 1, so the free segment gave back the ticket this spin spent, and no
        // coins were added.
        Assert.Equal(1, PlayerPrefs.GetInt("TicketCount"));
        Assert.Equal(170, PlayerPrefs.GetInt("TotalCoin"));
    }

    [Fact]
    public void Without_a_ticket_the_wheel_asks_to_buy_one_for_50_coins()
    {
        Game.Menu(("TotalCoin", 60));
        Game.Run("click SpinWheel TouchTap");
        Assert.Equal("No tickets remaining. Buy more!", Game.Text("PopUp"));
        Game.Run("click MenuEventHandler TicketClickEvent BuyTicket");
        Assert.Equal(1, PlayerPrefs.GetInt("TicketCount"));
        // A ticket costs 50, so 60 coins leave 10, which is too few for a second ticket.
        Assert.Equal(10, PlayerPrefs.GetInt("TotalCoin"));
        Assert.Equal("1", Game.Text("TicketCountText"));
        Game.Run("click MenuEventHandler TicketClickEvent BuyTicket");
        Assert.True(Game.Active("InsufficientCoinsTicket"));
        Assert.Equal(1, PlayerPrefs.GetInt("TicketCount"));
    }
}

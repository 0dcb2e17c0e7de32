/*
 * Checks that a Play Game Services sign-in resets the leaderboard action.
 */
using Xunit;

public class PluginTests
{
    [Fact]
    public void A_sign_in_runs_the_succeeded_handler()
    {
        Game.Menu();
        // A nonzero start shows that the handler reset it.
        PluginHandler.LeaderBoardAction = 1;
        Prime31.PlayGameServices.authenticate();
        Assert.Equal(0, PluginHandler.LeaderBoardAction);
    }
}

/*
 * With gameStartCount saved as 2, a run checks that Menu1 appears only once 3.1 seconds have
 * passed, not at 2.9, and that the frame rate becomes 30, the screen 960x540 and the stored count
 * 3.
 */
using Xunit;

public class BootTests
{
    [Fact]
    public void SplashCountsTheLaunchAndOpensTheMenuAfterThreeSeconds()
    {
        Game game = new Game().Pref("gameStartCount", 2);
        string output = game.Play("wait 2.9\nwait 0.2");
        Assert.DoesNotContain("Menu1", Game.After(output, "wait 2.9").Split("> wait 0.2")[0]);
        Assert.Contains("Scene loaded: Menu1", Game.After(output, "wait 0.2"));
        Assert.Contains("Application: target frame rate 30", output);
        Assert.Contains("Screen: 960x540", output);
        Assert.Equal("3", game.Stored("gameStartCount"));
        // The next launch starts at the halved size and halves the display's again.
        Assert.Contains("Screen: 960x540", game.Play("wait 0.1"));
    }
}

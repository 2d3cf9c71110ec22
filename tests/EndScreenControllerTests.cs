using Xunit;

public class EndScreenControllerTests
{
    [Fact]
    public void AdAfterTheCrossingThenHomeReplayAndRate()
    {
        Play.Load("EndScreenController");
        // The ad must not appear within 5.4 s, yet must appear within the next 0.2 s.
        Assert.DoesNotContain("Chartboost", Play.Output(() => Play.Wait(5.4f)));
        Assert.Contains("Chartboost interstitial shown", Play.Output(() => Play.Wait(0.2f)));
        Play.Wait(3.2f);
        Assert.Contains("level 0", Play.Output(() => Play.Tap("home")));
        Assert.Contains("level 1", Play.Output(() => Play.Tap("replay")));
        Assert.Contains("open market://details?id=", Play.Output(() => Play.Tap("rate")));
    }
}

using Xunit;

public class AdsTests
{
    [Fact]
    public void CraneLevel2ShowsTheInterstitialOnlyAfterIntroSequenceLoadedOne()
    {
        Play.Load("CraneLevel2");
        Play.Wait(0.02f);
        Play.Load("CraneLevel2");
        Assert.DoesNotContain("interstitial shown", Play.Output(() => Play.Wait(0.02f)));
        Play.Load("IntroSequence");
        Play.Wait(0.02f);
        Play.Load("CraneLevel2");
        Assert.Contains("interstitial shown", Play.Output(() => Play.Wait(0.02f)));
    }
}

/*
 * Loading CraneLevel2 a second time prints no interstitial notice in the frame after the load;
 * once IntroSequence has been loaded, the frame after the next CraneLevel2 load prints one.
 */
using UnityEngine;
using Xunit;

public class AdsTests
{
    [Fact]
    public void CraneLevel2ShowsTheInterstitialOnlyAfterIntroSequenceLoadedOne()
    {
        Play.Load("CraneLevel2");
        Play.Wait(Host.FrameTime);
        Play.Load("CraneLevel2");
        Assert.DoesNotContain("interstitial shown", Play.Output(() => Play.Wait(Host.FrameTime)));
        Play.Load("IntroSequence");
        Play.Wait(Host.FrameTime);
        Play.Load("CraneLevel2");
        Assert.Contains("interstitial shown", Play.Output(() => Play.Wait(Host.FrameTime)));
    }
}

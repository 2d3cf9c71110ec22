using Xunit;

public class AdsTests
{
    [Fact]
    public void AdmobInterstitialShowsOnlyOnceLoaded()
    {
        TsAdsManager.ShowAdmobInterstitial();
        Assert.DoesNotContain("interstitial shown", Play.Output(TsAdsManager.ShowAdmobInterstitial));
        TsAdsManager.InitializeAdmobInterstitial();
        Assert.Contains("interstitial shown", Play.Output(TsAdsManager.ShowAdmobInterstitial));
    }
}

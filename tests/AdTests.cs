using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The ads shown on a scene's start and the AdMob interstitials.</summary>
public class AdTests : GameTest
{
    static string[] Shown() { return Host.Records.Where(r => r.EndsWith(".show") || r.EndsWith(".Show")).ToArray(); }

    [Fact]
    public void SceneStartShowsOneAdUnityAdsFirstAndKeepsTryingUntilOneShows()
    {
        int starts = ShowHeyzabAndUnityAdds.Counter;
        Advertisement.Initialize("game", false);
        HeyzapAds.start("publisher", HeyzapAds.FLAG_NO_OPTIONS);
        HZVideoAd.fetch();
        Host.Build(() => new GameObject("Ads").AddComponent<ShowHeyzabAndUnityAdds>());
        Do("wait 0.2");
        Assert.Equal(new[] { "Advertisement.Show" }, Shown());

        Host.Reset();
        Host.Build(() => new GameObject("Ads").AddComponent<ShowHeyzabAndUnityAdds>());
        Do("wait 0.2");
        Assert.Empty(Shown());
        HeyzapAds.start("publisher", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.fetch();
        Do("wait 0.1");
        Assert.Equal(new[] { "HZInterstitialAd.show" }, Shown());
        HZVideoAd.fetch();
        Do("wait 0.1");
        Assert.Single(Shown());
        Assert.Equal(starts + 2, ShowHeyzabAndUnityAdds.Counter);
    }

    [Fact]
    public void AdmobDisplaysOneInterstitialAndTheMenuOnlyOneAsksForNoneInPlay()
    {
        string[] Plugin<T>(int menu, int later = -1) where T : MonoBehaviour
        {
            Host.Reset();
            PlayerPrefs.SetInt("Menu", menu);
            Host.Build(() => new GameObject("Admob").AddComponent<T>());
            if (later >= 0) PlayerPrefs.SetInt("Menu", later);
            Do("wait 1");
            return Host.Records.Where(r => r.StartsWith("com.example.googleplayplugin.playads") || r.StartsWith("Exception")).ToArray();
        }
        Assert.Empty(Plugin<AdmobInterstitial>(1, 0));
        Assert.Single(Plugin<AdmobInterstital>(1), r => r.EndsWith("displayInterstitial"));
        Assert.Single(Plugin<AdmobInterstitial>(0), r => r.EndsWith("displayInterstitial"));
        Assert.Empty(Plugin<AdmobInterstitial>(1));
    }
}

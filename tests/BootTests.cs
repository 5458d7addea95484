using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class BootTests : GameTest
{
    [Fact]
    public void BootStartsBothAdServicesAndAsksForLevelAfterEightSeconds()
    {
        PlayerPrefs.SetInt("Menu", 1);
        Time.timeScale = 0;
        Host.Build(() => new GameObject("Loading").AddComponent<LoadingScript>());
        Play(7.9f);
        Assert.True(Advertisement.IsReady());
        Assert.True(HZVideoAd.isAvailable() && HZInterstitialAd.isAvailable());
        Assert.Equal(0, PlayerPrefs.GetInt("Menu"));
        Assert.Equal(1, Time.timeScale);
        Assert.DoesNotContain("LoadLevel Level", Host.Records);
        Play(0.2f);
        Assert.Contains("LoadLevel Level", Host.Records);
        Assert.Equal("Level", Application.loadedLevelName);
    }
}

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
        Do("load Loading", "wait 7.8");
        Assert.True(Advertisement.IsReady());
        Assert.True(HZVideoAd.isAvailable() && HZInterstitialAd.isAvailable());
        Assert.Equal(0, PlayerPrefs.GetInt("Menu"));
        Assert.Equal(1, Time.timeScale);
        Assert.DoesNotContain("LoadLevel Level", Host.Records);
        Do("wait 0.3");
        Assert.Contains("LoadLevel Level", Host.Records);
        Assert.Equal("Level", Application.loadedLevelName);
    }
}

using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>J9: the ad service's start, through UnityAdsInitializer on the ad stand-in.</summary>
public class AdsTests : Play
{
    [Fact]
    public void Ads_initialize_once_with_the_id_of_the_platform()
    {
        Attach<UnityAdsInitializer>("UnityAds");
        Host.Frame();
        Assert.True(Advertisement.isInitialized);
        Assert.Equal("YOUR_ANDROID_GAME_ID", Advertisement.gameId);
        Assert.False(Advertisement.testMode);

        // A later scene's initializer, given another id in the inspector, leaves the service as it is.
        Open("Scane1");
        UnityAdsInitializer later = Attach<UnityAdsInitializer>("UnityAds");
        typeof(UnityAdsInitializer).GetField("androidGameId", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(later, "other");
        Host.Frame();
        Assert.Equal("YOUR_ANDROID_GAME_ID", Advertisement.gameId);

        // On an iPhone the service starts with the iOS id.
        Host.Reset();
        Host.Platform = RuntimePlatform.IPhonePlayer;
        Attach<UnityAdsInitializer>("UnityAds");
        Host.Frame();
        Assert.Equal("YOUR_IOS_GAME_ID", Advertisement.gameId);
    }
}

/*
 * Checks ads through what the game prints: the first interstitial appears about one second after
 * Start, and each replacement then takes about a second to load. ShowInterstitial does nothing
 * until the current ad is loaded, the menu asks for a banner at the top, and the ad unit ids match
 * the Android bridge.
 */
using Bridge = com.android.util.UnityBridge;
using UnityBridge;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    public class AdsTests : Game
    {
        [Fact]
        public void TheFirstInterstitialShowsOnceReadyAndTheNextStartsLoading()
        {
            Start();
            // The show falls between 0.96 and 1.0 seconds after Start, so the first ad needs about
            // one second to be ready.
            Assert.DoesNotContain("interstitial", Play("wait 0.96"));
            Assert.Contains("interstitial shown: " + Bridge.getInterstitial() + "\n", Play("wait 0.04"));
            Assert.False(admobAds.interstitial.IsLoaded());
            Play("wait 1");
            Assert.True(admobAds.interstitial.IsLoaded());
            // Loading scene 0 again makes a second ads object, which goes without forcing another ad.
            SceneManager.LoadScene(0);
            Assert.DoesNotContain("interstitial shown", Play("wait 2"));
        }

        [Fact]
        public void ShowInterstitialShowsOnlyAReadyAdThenLoadsTheNext()
        {
            Start();
            Play("wait 1.1");
            var pending = admobAds.interstitial;
            admobAds.ShowInterstitial();
            // At 1.1 seconds the replacement has been loading for only 0.1 seconds, so nothing
            // prints and the same ad object stays.
            Assert.Equal("", Play());
            Assert.Same(pending, admobAds.interstitial);
            Play("wait 1");
            admobAds.ShowInterstitial();
            Assert.Contains("interstitial shown:", Play());
            // Showing a loaded ad swaps in a fresh one that is not yet loaded.
            Assert.NotSame(pending, admobAds.interstitial);
            Assert.False(admobAds.interstitial.IsLoaded());
        }

        [Fact]
        public void TheMenuRequestsABannerAtTheTop()
        {
            Start();
            Assert.Contains("banner shown: " + Bridge.getBanner() + " 320x50 Top\n", Play("wait 0.04"));
        }

        [Fact]
        public void AdUnitIdsComeFromTheAndroidBridge()
        {
            Assert.Equal(Bridge.getInterstitial(), Getter.getString("Interstitial"));
            Assert.Equal(Bridge.getBanner(), Getter.getString("Banner"));
        }
    }
}

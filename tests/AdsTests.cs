/*
 * Checks Ads_Manager with no network and Unity Ads unsupported. The manager added first survives
 * the scene unload and stays Instance, while a later copy loses its object within a frame. The
 * screen is set never to sleep, and interstitial requests fall back to AdMob.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class AdsTests
{
	[Fact]
	public void OneManagerIsKeptSetsUpOnFirstUseOfflineAndFallsBackToTheInterstitial()
	{
		Make.Fresh();
		Application.internetReachability = NetworkReachability.NotReachable;
		Advertisement.isSupported = false;
		Screen.sleepTimeout = 0;
		var ads = Make.Add<Ads_Manager>();
		Engine.Step(0.05f);
		SceneManager.LoadScene("MainMenu");
		var copy = Make.Add<Ads_Manager>();
		Engine.Step(0.05f);

		Assert.Same(ads, Ads_Manager.Instance);
		Assert.True(ads);
		Assert.False(copy.gameObject);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);

		ads.DestroySmallBanner();
		ads.DestroyLargeBanner();
		ads.ShowInterstitial();
		Assert.DoesNotContain("interstitial shown", Make.Log.ToString());
		ads.ShowInterstitial();
		ads.Show_Unity_Admob();
		// Two occurrences split into three pieces: the first ShowInterstitial showed nothing, and
		// the next two calls showed one each.
		Assert.Equal(3, Make.Log.ToString().Split("AdMob interstitial shown").Length);
		Assert.DoesNotContain("Unity ad", Make.Log.ToString());
	}
}

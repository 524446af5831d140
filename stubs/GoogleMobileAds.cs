// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api). There is no ad service here: every
// ad loads at once, and showing, hiding or destroying one writes a line naming it. An interstitial
// closes as soon as it has been shown.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize("Banner"), MediumRectangle = new AdSize("MediumRectangle");
		readonly string name;
		AdSize(string name) { this.name = name; }
		public override string ToString() => name;
	}

	public enum AdPosition { TopLeft, BottomLeft }

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class BannerView
	{
		readonly string label;
		public event EventHandler<EventArgs> OnAdLoaded, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { label = "AdMob banner " + adSize + " at " + position; }

		public void LoadAd(AdRequest request) => OnAdLoaded?.Invoke(this, EventArgs.Empty);
		public void Show() => Debug.Log(label + " shown");
		public void Hide() => Debug.Log(label + " hidden");
		public void Destroy() => Debug.Log(label + " destroyed");
	}

	public class InterstitialAd
	{
		bool loaded;
		public event EventHandler<EventArgs> OnAdLoaded, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() => loaded;

		public void Show()
		{
			loaded = false;
			Debug.Log("AdMob interstitial shown");
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy() => Debug.Log("AdMob interstitial destroyed");
	}
}

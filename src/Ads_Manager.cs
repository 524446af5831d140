/*
 * Keeps one persistent object that loads and shows AdMob banners and interstitials and Unity Ads
 * across scenes. Start initializes ads only when the device reports network reachability.
 * Otherwise the public show and hide methods call CheckInitialization, which initializes on first
 * use and returns false, so that first call does nothing. Initialization creates a small banner
 * and a medium-rectangle banner once each, loaded and then hidden, plus a new interstitial. The
 * banners' loaded callbacks set flags that gate later show and hide calls, and closing or failing
 * to load the interstitial requests a new one.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

public class Ads_Manager : MonoBehaviour 
{
      /// <summary>
      /// Set by the first instance to wake; any later copy destroys itself, so this always points
      /// at the surviving object.
      /// </summary>
      public static Ads_Manager Instance; 

      /// <summary>
      /// When true, InitializeAds replaces both AdMob unit IDs with fixed values, and Unity Ads is
      /// initialized with its test flag.
      /// </summary>
      [SerializeField] private bool enableTestMode = false;

      private BannerView smallbannerView;
      private BannerView largebannerView;
      private InterstitialAd interstitial;

      private string appID = string.Empty;
      private string bannerID = "YOUR_ADMOB_BANNER_ID";
      private AdPosition bannerSmallPosition = AdPosition.TopLeft;
      private AdPosition bannerLargePosition = AdPosition.BottomLeft;
      private string interstitialID = "YOUR_ADMOB_INTERSTITIAL_ID";
      /// <summary>
      /// Set only by the banners' OnAdLoaded handlers and never cleared, so show and hide calls on
      /// a banner are ignored until its first load succeeds.
      /// </summary>
      private bool SmallBannerOnceLoaded;
      private bool LargeBannerOnceLoaded;
      private string unityAdID = "YOUR_UNITY_GAME_ID";

      private bool isInternet = false;
      /// <summary>
      /// Set true at the very start of InitializeAds, so InitializeAds runs at most once per
      /// manager, whether Start or CheckInitialization triggers it.
      /// </summary>
      private bool isAdInitialized = false; 

    
      void Awake() 
      {
           // Runs before the duplicate check, so even a copy that is about to be destroyed applies
           // the no-sleep setting.
           Screen.sleepTimeout = SleepTimeout.NeverSleep;

            if (Instance != null) 
            { 
                    // A later copy removes itself, so Instance and the loaded ads stay with the
                    // first object.
                    Destroy(gameObject);

            } 
            else 
            {
                    Instance = this;

                    DontDestroyOnLoad(gameObject);
            }
      }

      /// <summary>
      /// The first call made before initialization starts setup but returns false, so the request
      /// that triggered it is skipped and only later calls go through.
      /// </summary>
      private bool CheckInitialization()
      {
            if(isAdInitialized)
            {
                return true;
            }
            else
            {
                InitializeAds();
                return false;
            }
      }

      /// <summary>
      /// Reads Unity's reachability on every call and caches it. Any state other than NotReachable
      /// counts as connected, but no real connection is tested.
      /// </summary>
      public bool IsInternetConnection()
      {
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                isInternet = true;
            }
            else 
            {
                isInternet = false; 
            }

            return isInternet;
      }

      void Start()
      {
            SmallBannerOnceLoaded = false;
            LargeBannerOnceLoaded = false;

            if (IsInternetConnection())
            {
                 InitializeAds();
            }
            else
            {
                // When offline, ads stay uninitialized until the first show or hide call reaches
                // CheckInitialization.
                isAdInitialized = false;
            }
      }

      private void InitializeAds()
      {
            isAdInitialized = true;

            // This must run before the Request calls below, because they read bannerID and
            // interstitialID.
            if (this.enableTestMode)
            {
                    bannerID = "ca-app-pub-3940256099942544/6300978111";
                    interstitialID = "ca-app-pub-3940256099942544/1033173712";
            }

             InitUnityAds();
             RequestBanner();
             RequestLargeBanner();
             RequestInterstitial();                  
      }

      private void SetFalse()
      {
      }

      AdRequest CreateAdRequest()
      {
            return new AdRequest.Builder().Build();
      }

      private void RequestBanner()
      {
            // Because of the null check, each banner view is created and loaded once per manager,
            // and later calls reuse it.
            if (smallbannerView == null)
            {
                smallbannerView = new BannerView(bannerID, AdSize.Banner, bannerSmallPosition);
                smallbannerView.OnAdLoaded += HandleAdLoaded;
                smallbannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
                smallbannerView.OnAdLeavingApplication += HandleAdLeftApplication;
                smallbannerView.LoadAd(CreateAdRequest());
                // Hidden right after the load request, so the banner appears only when
                // ShowSmallAdmobBanner is called.
                smallbannerView.Hide();
            }
      }

      private void RequestLargeBanner()
      {
            if (largebannerView == null)
            {
                // Uses the same bannerID as the small banner, with a medium-rectangle size
                // anchored bottom-left.
                largebannerView = new BannerView(bannerID, AdSize.MediumRectangle, bannerLargePosition);
                largebannerView.OnAdLoaded += HandleLargeBannerAdLoaded;
                largebannerView.OnAdFailedToLoad += HandleLargeBannerAdFailedToLoad;
                largebannerView.OnAdLeavingApplication += HandleLargeBannerAdLeftApplication;
                largebannerView.LoadAd(CreateAdRequest());
                largebannerView.Hide();
            }
      }

      public void ShowSmallAdmobBanner()
      {
            // A true loaded flag already implies initialization, because the banner exists only
            // after InitializeAds set isAdInitialized. The && also means CheckInitialization is
            // never reached while the flag is false.
            if (SmallBannerOnceLoaded && CheckInitialization())
                smallbannerView.Show();
      }

      public void HideSmallAdmobBanner()
      {
            if (SmallBannerOnceLoaded && CheckInitialization())
                smallbannerView.Hide();
      }

      public void ShowLargeAdmobBanner()
      {
            if (LargeBannerOnceLoaded && CheckInitialization())
                largebannerView.Show();
      }

      public void HideLargeAdmobBanner()
      {
            if (LargeBannerOnceLoaded && CheckInitialization())
                largebannerView.Hide();
      }

      public void DestroySmallBanner()
      {
            if (smallbannerView != null)
                smallbannerView.Destroy();
      }

      public void DestroyLargeBanner()
      {
            if (largebannerView != null)
                largebannerView.Destroy();
      }

      /// <summary>
      /// A new ad object is made on every call; the old one is destroyed first.
      /// </summary>
      private void RequestInterstitial()
      {
            if (interstitial != null)
                interstitial.Destroy();
            // The closed and failed-to-load handlers both call this method, so after each show or
            // failed load a new ad starts loading.
            interstitial = new InterstitialAd(interstitialID);
            interstitial.OnAdLoaded += HandleInterstitialLoaded;
            interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
            interstitial.OnAdClosed += HandleInterstitialClosed;
            interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
            interstitial.LoadAd(CreateAdRequest());
      }

      public void ShowInterstitial()
      {
            // CheckInitialization comes first, so interstitial is not read before InitializeAds
            // has created it; when called offline, the first call only initializes.
            if (CheckInitialization() && interstitial.IsLoaded())
                interstitial.Show();
      }

      #region Small Banner callback handlers

      public void HandleAdLoaded(object sender, EventArgs args)
      {
            // A failed load leaves the flag false, so that banner cannot be shown or hidden.
            SmallBannerOnceLoaded = true;
      }

      public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
      {
      }

      public void HandleAdLeftApplication(object sender, EventArgs args)
      {
                // Detaches this banner's handlers after the user leaves the app through it, so
                // later load events on this view no longer set the flag.
                smallbannerView.OnAdLoaded -= HandleAdLoaded;
                smallbannerView.OnAdFailedToLoad -= HandleAdFailedToLoad;
                smallbannerView.OnAdLeavingApplication -= HandleAdLeftApplication;
      }
      #endregion

      #region Large Banner callback handlers

      public void HandleLargeBannerAdLoaded(object sender, EventArgs args)
      {
            LargeBannerOnceLoaded = true;
      }

      public void HandleLargeBannerAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
      {
      }

      public void HandleLargeBannerAdLeftApplication(object sender, EventArgs args)
      {
                largebannerView.OnAdLoaded -= HandleLargeBannerAdLoaded;
                largebannerView.OnAdFailedToLoad -= HandleLargeBannerAdFailedToLoad;
                largebannerView.OnAdLeavingApplication -= HandleLargeBannerAdLeftApplication;
      }

      #endregion

      #region interstiatial callback handlers

      public void HandleInterstitialLoaded(object sender, EventArgs args)
      {
      }

      public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
      {
            // Every failure starts a new load with a new ad object.
            RequestInterstitial();
      }


      public void HandleInterstitialClosed(object sender, EventArgs args)
      {
             // A shown ad is not reused: closing it loads a new one for the next ShowInterstitial.
             RequestInterstitial();
      }

      public void HandleInterstitialLeftApplication(object sender, EventArgs args)
      {
                // This also removes the closed handler, which is the one that would request the
                // next interstitial.
                interstitial.OnAdLoaded -= HandleInterstitialLoaded;
                interstitial.OnAdFailedToLoad -= HandleInterstitialFailedToLoad;
                interstitial.OnAdClosed -= HandleInterstitialClosed;
                interstitial.OnAdLeavingApplication -= HandleInterstitialLeftApplication;
      }

      #endregion

      public void InitUnityAds() 
      {
            string gameId = unityAdID;

            // Only a null or empty ID is rejected; any other value is passed to
            // Advertisement.Initialize.
            if (string.IsNullOrEmpty(gameId)) 
            { 
                Debug.LogError("Failed to initialize Unity Ads. Game ID is null or empty.");
                return;
            }

            // On unsupported platforms the method returns without logging.
            if (Advertisement.isSupported)
            {
                if (!Advertisement.isInitialized) 
                {
                    Advertisement.Initialize(gameId , enableTestMode);
                }
                else
                {
                    Debug.Log("Unity Ads is already initialized.");
                }
            }
      }

      public void ShowUnityVideoAd() 
      {
            // Shows only the placement named "video", and only when that placement is ready;
            // otherwise nothing happens.
            if (Advertisement.IsReady("video"))
                Advertisement.Show("video");
      }

      public void Show_Unity()
      {
            if (Advertisement.IsReady())
                Advertisement.Show();
      }

      public void Show_Unity_Admob()
      {
            // Prefers a ready Unity Ads ad and falls back to the AdMob interstitial, which is
            // shown only if it has loaded.
            if (Advertisement.IsReady())
                Advertisement.Show();
            else
                ShowInterstitial();
      }
}

// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements). There is no ad service here: once
// initialised on a supported platform an ad is always ready, and initialising or showing one
// writes a line naming the ad.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported = true;
		public static bool isInitialized { get; private set; }

		public static void Initialize(string gameId, bool testMode)
		{
			isInitialized = true;
			Debug.Log("Unity Ads initialised with game id " + gameId);
		}

		public static bool IsReady(string placementId = null) => isSupported && isInitialized;
		public static void Show(string placementId = null) => Debug.Log("Unity ad " + (placementId ?? "default") + " shown");
	}
}

#if UNITY_ANDROID || UNITY_EDITOR
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	//This interface defines the native code methods that are shared across all
	//supported platforms. Any platform added to this project must implement this
	//interface.
	internal interface IGoogleMobileAdsInterstitialClient {
		// Creates an interstitial ad.
		void CreateInterstitialAd(string adUnitId);
		
		// Creates an ad request with the specified AdRequest parameters.
		void LoadAd(AdRequest request);

		// Returns whether an interstitial ad is loaded.
		bool IsLoaded();

		// Shows an interstitial ad.
		void ShowInterstitial();

		// Destroys an interstitial ad.
		void DestroyInterstitial();
	}
}
#endif

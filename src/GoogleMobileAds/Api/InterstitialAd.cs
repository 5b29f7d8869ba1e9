#if UNITY_ANDROID || UNITY_EDITOR
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd {
		private IGoogleMobileAdsInterstitialClient client = new AdsClient();

		// Creates an interstitial ad.
		public InterstitialAd(string adUnitId) {
			client.CreateInterstitialAd(adUnitId);
		}

		// Requests an interstitial ad.
		public void LoadAd(AdRequest request) {
			client.LoadAd(request);
		}

		// Returns whether the interstitial ad has loaded.
		public bool IsLoaded() {
			return client.IsLoaded();
		}

		// Shows the interstitial ad.
		public void Show() {
			client.ShowInterstitial();
		}
	}
}
#endif

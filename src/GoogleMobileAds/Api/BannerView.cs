#if UNITY_ANDROID || UNITY_EDITOR
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class BannerView {
		private IGoogleMobileAdsBannerClient client = new AdsClient();

		// Creates a banner view.
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			client.CreateBannerView(adUnitId, adSize, position);
		}

		// Requests an ad for the banner view.
		public void LoadAd(AdRequest request) {
			client.LoadAd(request);
		}
	}
}
#endif

#if UNITY_ANDROID || UNITY_EDITOR
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	//This interface defines the native code methods that are shared across all
	//supported platforms. Any platform added to this project must implement this
	//interface.
	internal interface IGoogleMobileAdsBannerClient {
		// Creates a banner view.
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
		
		// Creates an ad request with the specified AdRequest parameters.
		void LoadAd(AdRequest request);

		// Shows the banner view on the screen.
		void ShowBannerView();

		// Hides the banner view from the screen.
		void HideBannerView();

		// Destroys the banner view.
		void DestroyBannerView();
	}
}
#endif

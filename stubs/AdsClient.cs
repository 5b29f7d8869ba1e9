// Stand-in for the ads SDK on the phone: it records which ad it is and prints what it is asked to do.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal class AdsClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient {
		private string ad;
		private bool loaded;

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) {
			ad = adSize.Width + "x" + adSize.Height + " banner " + adUnitId + " at " + position;
		}

		public void CreateInterstitialAd(string adUnitId) {
			ad = "interstitial " + adUnitId;
		}

		public void LoadAd(AdRequest request) {
			loaded = true;
			Console.WriteLine(ad + " loaded");
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void ShowInterstitial() {
			Console.WriteLine(ad + " shown");
		}

		public void ShowBannerView() { }
		public void HideBannerView() { }
		public void DestroyBannerView() { }
		public void DestroyInterstitial() { }
	}
}

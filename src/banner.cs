/*
 * Creates a bottom banner on start and loads it with a default, empty ad request.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class banner : MonoBehaviour {
	
	void Start () 
	{
		var bannerView = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.Banner, AdPosition.Bottom);
		var request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}
}

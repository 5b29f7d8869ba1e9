/*
 * Requests one interstitial ad at start and shows it as soon as it has loaded.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class gecis : MonoBehaviour {

	 private InterstitialAd reklamObjesi;
	void Start () {
	

		reklamObjesi = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY");
		AdRequest istek = new AdRequest.Builder().Build();
		reklamObjesi.LoadAd(istek);
		 StartCoroutine(ReklamiGoster());
	}
	
	  IEnumerator ReklamiGoster()
	 {
    // Checks once per frame, so the coroutine waits here until the ad reports it is loaded.
    while (!reklamObjesi.IsLoaded())
	        yield return null;
    reklamObjesi.Show();
}
}

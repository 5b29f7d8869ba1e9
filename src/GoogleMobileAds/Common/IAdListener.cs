#if UNITY_ANDROID || UNITY_EDITOR
namespace GoogleMobileAds.Common
{
	//This interface is implemented by the AdListener all of the different platforms.
	//The events fired from this interface are:
	//AdLoaded - Google released an ad and it was sucessfully loaded. 
	//AdOpened - the User has initiated some action which made the Ad open up over the game.
	//AdClosed - The ad has been closed out and the user has returned from the ad.
    //AdLeftApplication - User tapped out of the game, into the app store or a browser window.
	internal interface IAdListener {

		//AdLoaded event.
		void FireAdLoaded();

		//AdFailedToLoad event.
		void FireAdFailedToLoad(string message);
		
		//AdOpened event.
		void FireAdOpened();
		
		//AdClosing event;
		void FireAdClosing();

		//AdClosed event.
		void FireAdClosed();
		
		//AdLeftApplication Event
		void FireAdLeftApplication();
	}
}
#endif

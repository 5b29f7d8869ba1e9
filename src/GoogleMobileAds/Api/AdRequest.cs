#if UNITY_ANDROID || UNITY_EDITOR

namespace GoogleMobileAds.Api
{
	public class AdRequest {
		private AdRequest() {
		}

		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}
}
#endif

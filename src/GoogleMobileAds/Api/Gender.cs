#if UNITY_ANDROID || UNITY_EDITOR

namespace GoogleMobileAds.Api
{
	public enum Gender {
		Unknown,
		Male,
		Female
	}
}
#endif

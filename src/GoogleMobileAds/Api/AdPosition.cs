#if UNITY_ANDROID || UNITY_EDITOR

namespace GoogleMobileAds.Api
{
	/// <summary>
	///  Use this enumerator to position the <see cref="GoogleMobileAds.Api.BannerView"/>.
	/// </summary>
	public enum AdPosition {
		/// <summary>
        /// Position the ad at the top of the device screen.
        /// </summary>
		Top,
		/// <summary>
        /// Position the ad at the bottom of the device screen.
        /// </summary>
		Bottom
	}
}
#endif

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	/// <summary>
	/// This interface is defines the methods needed to construct an IGoogleMobileAdsBannerClient
	/// </summary>
	internal interface IGoogleMobileAdsBannerClient
	{
		/// <summary>
		/// Creates the banner view.
		/// </summary>
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

		/// <summary>
		/// Loads the ad.
		/// </summary>
		void LoadAd(AdRequest request);

		/// <summary>
		/// Shows the banner view.
		/// </summary>
		void ShowBannerView();

		/// <summary>
		/// Hides the banner view.
		/// </summary>
		void HideBannerView();

		/// <summary>
		/// Destroys the banner view.
		/// </summary>
		void DestroyBannerView();
	}
}

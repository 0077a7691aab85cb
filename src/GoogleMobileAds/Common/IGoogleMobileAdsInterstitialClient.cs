using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	/// <summary>
	/// This interface defines the methods needed to create an IGoogleMobileAdsInterstitialClient.
	/// </summary>
	internal interface IGoogleMobileAdsInterstitialClient
	{
		/// <summary>
		/// Creates the interstitial ad.
		/// </summary>
		void CreateInterstitialAd(string adUnitId);

		/// <summary>
		/// Loads the ad.
		/// </summary>
		void LoadAd(AdRequest request);

		/// <summary>
		/// Determines whether this instance is loaded.
		/// </summary>
		bool IsLoaded();

		/// <summary>
		/// Shows the interstitial.
		/// </summary>
		void ShowInterstitial();

		/// <summary>
		/// Destroys the interstitial.
		/// </summary>
		void DestroyInterstitial();
	}
}

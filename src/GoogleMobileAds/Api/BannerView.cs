using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// A banner of the given size at the given position, loaded through its client.
	/// </summary>
	public class BannerView
	{
		private IGoogleMobileAdsBannerClient client;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client = new AdNetworkClient();
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request)
		{
			client.LoadAd(request);
		}

		public void Destroy()
		{
			client.DestroyBannerView();
		}
	}
}

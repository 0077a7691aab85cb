/*
 * On Start, requests one standard-size banner anchored to the top of the screen, using the ad unit
 * id that Getter returns for "Banner".
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class ads : MonoBehaviour {

    /// <summary>
    /// The field keeps a reference to the created view for the lifetime of this component.
    /// </summary>
    private BannerView bannerView;

    // Use this for initialization

     public void Start () {



        RequestBanner();
    }
	
    private void RequestBanner()
    {
       // Create a 320x50 banner at the top of the screen.
        string adUnitId = UnityBridge.Getter.getString("Banner");

        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);

        // Create an empty ad request.
            AdRequest request = new AdRequest.Builder().Build();

        // Load the banner with the request.
        bannerView.LoadAd(request);
    }

    void OnDestroy()
    {
        bannerView.Destroy();
    }
}

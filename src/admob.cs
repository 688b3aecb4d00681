using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Requests a bottom banner once the component starts and destroys it with the component. The ad
/// unit ID must be set before real ads can load.
/// </summary>
public class admob: MonoBehaviour
{
    BannerView bannerView;
    public admob()
    {

    }
    public void Start()
    {
        RequestBanner();
    }

    private void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";

        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }
    public void OnDestroy()
    {
        bannerView.Destroy();
    }
}

using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Requests an interstitial once the component starts, and shows it when ShowAds is called and it
/// has loaded. The ad unit ID must be set before real ads can load.
/// </summary>
public class AdmobInterstial : MonoBehaviour
{
    InterstitialAd interstitial;
    public void Start()
    {
        RequestInterstitial();
    }

    private void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }
    public void ShowAds()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}

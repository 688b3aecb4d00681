// Stand-in for the mobile ads SDK, a service that is not rebuilt: only the members that src/ calls.
// It loads no real ad; loading and showing print what was asked.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        readonly string name;
        AdSize(string name) => this.name = name;
        public static readonly AdSize Banner = new AdSize("Banner");
        public override string ToString() => name;
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdSize size;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.size = size;
            this.position = position;
        }

        public void LoadAd(AdRequest request) =>
            Console.WriteLine($"ad: banner {adUnitId} requested, size {size}, position {position}");

        public void Destroy() => Console.WriteLine($"ad: banner {adUnitId} destroyed");
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request)
        {
            Console.WriteLine($"ad: interstitial {adUnitId} requested");
            loaded = true;
        }

        public bool IsLoaded() => loaded;

        /// <summary>As with a real interstitial, one that has been shown is no longer loaded.</summary>
        public void Show()
        {
            Console.WriteLine($"ad: interstitial {adUnitId} shown");
            loaded = false;
        }
    }

    /// <summary>Only named by ICustomInAppPurchase in src/; no value of it is used.</summary>
    public enum PurchaseResolutionType
    {
    }
}

// Stand-in for the Google Mobile Ads service: no ad can be had here, so each load, show, hide and
// destroy is printed, and a shown interstitial is closed at once, as nobody is there to close it.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Bottom }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

        public void LoadAd(AdRequest request) => Console.WriteLine("ad: banner loaded");
        public void Show() => Console.WriteLine("ad: banner shown");
        public void Hide() => Console.WriteLine("ad: banner hidden");
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId) { }

        public event EventHandler<EventArgs> OnAdClosed;

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Console.WriteLine("ad: interstitial loaded");
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            Console.WriteLine("ad: interstitial shown");
            Console.WriteLine("ad: interstitial closed");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy() => Console.WriteLine("ad: interstitial destroyed");
    }
}

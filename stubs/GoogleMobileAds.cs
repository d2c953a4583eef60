// The missing Google Mobile Ads plugin parts over a stand-in for the Android ad SDK: nothing is
// fetched, and a shown ad is printed.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder { public AdRequest Build() => new AdRequest(); }
    }

    public class InterstitialAd : IAdListener
    {
        readonly IGoogleMobileAdsInterstitialClient _client;

        public event EventHandler AdClosing;

        public InterstitialAd(string adUnitId)
        {
            _client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(this);
            _client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request) { _client.LoadAd(request); }
        public bool IsLoaded() => _client.IsLoaded();
        public void Show() { _client.ShowInterstitial(); }
        public void Destroy() { _client.DestroyInterstitial(); }

        void IAdListener.FireAdClosing() { AdClosing?.Invoke(this, EventArgs.Empty); }
    }
}

namespace GoogleMobileAds.Common
{
    public interface IAdListener
    {
        void FireAdClosing();
    }

    public interface IGoogleMobileAdsBannerClient { }

    public interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);
        void LoadAd(AdRequest request);
        bool IsLoaded();
        void ShowInterstitial();
        void DestroyInterstitial();
    }
}

namespace GoogleMobileAds.Android
{
    public class AndroidBannerClient : IGoogleMobileAdsBannerClient
    {
        public AndroidBannerClient(IAdListener listener) { }
    }

    public class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        readonly IAdListener _listener;
        string _adUnitId;
        bool _loaded;

        public AndroidInterstitialClient(IAdListener listener) { _listener = listener; }

        public void CreateInterstitialAd(string adUnitId) { _adUnitId = adUnitId; }
        /// <summary>
        /// The ad counts as loaded at once and the request is ignored, while the real SDK fetches
        /// the ad over the network first.
        /// </summary>
        public void LoadAd(AdRequest request) { _loaded = true; }
        public bool IsLoaded() => _loaded;

        public void ShowInterstitial()
        {
            Console.WriteLine("Interstitial " + _adUnitId);
            _loaded = false;
            // Closing fires before Show returns, while a real ad closes when the user dismisses
            // it.
            _listener.FireAdClosing();
        }

        public void DestroyInterstitial() { _loaded = false; }
    }
}

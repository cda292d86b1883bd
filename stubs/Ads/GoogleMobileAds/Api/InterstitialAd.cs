// Stand-in for GoogleMobileAds.Api.InterstitialAd: a loaded ad, when shown, prints and closes,
// and is then no longer loaded.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            // OnAdLoaded fires before loaded is updated, so IsLoaded in its handler gives the old
            // value, unlike the real SDK.
            loaded = AdNetwork.Load(this, OnAdLoaded, OnAdFailedToLoad);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded)
            {
                Debug.Log("Ads: no interstitial loaded");
                return;
            }
            loaded = false;
            Debug.Log("Ads: showing an interstitial (" + adUnitId + ")");
            if (OnAdClosed != null)
            {
                OnAdClosed(this, EventArgs.Empty);
            }
        }

        public void Destroy()
        {
            loaded = false;
        }
    }
}

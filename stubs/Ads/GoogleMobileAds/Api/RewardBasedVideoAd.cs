// Stand-in for GoogleMobileAds.Api.RewardBasedVideoAd: a loaded video, when shown, opens, starts,
// rewards (Type "Reward", Amount 1) and closes in turn, and is then no longer loaded.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class RewardBasedVideoAd
    {
        static readonly RewardBasedVideoAd instance = new RewardBasedVideoAd();
        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        public static RewardBasedVideoAd Instance
        {
            get { return instance; }
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            // adUnitId is ignored, and OnAdLoaded fires before loaded is updated, so IsLoaded in
            // its handler gives the old value, unlike the real SDK.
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
                Debug.Log("Ads: no rewarded video loaded");
                return;
            }
            loaded = false;
            Debug.Log("Ads: showing a rewarded video");
            Raise(OnAdOpening);
            Raise(OnAdStarted);
            if (OnAdRewarded != null)
            {
                OnAdRewarded(this, new Reward { Type = "Reward", Amount = 1 });
            }
            Raise(OnAdClosed);
        }

        void Raise(EventHandler<EventArgs> handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}

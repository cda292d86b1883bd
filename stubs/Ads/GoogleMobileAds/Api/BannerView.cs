// Stand-in for GoogleMobileAds.Api.BannerView: prints when a loaded banner is shown.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;
        bool loaded;

        /// <summary>
        /// adSize is ignored here, while the real banner takes its dimensions from it.
        /// </summary>
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = AdNetwork.Load(this, null, null);
            if (loaded)
            {
                Show();
            }
        }

        public void Show()
        {
            if (loaded)
            {
                Debug.Log("Ads: showing a banner at the " + position + " (" + adUnitId + ")");
            }
        }

        public void Destroy()
        {
            loaded = false;
        }
    }
}

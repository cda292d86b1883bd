// Stand-in for the Google Mobile Ads package (GoogleMobileAds.Api) without an ad network: a load
// succeeds at once unless AdNetwork.fill is false ("No fill"); showing prints what would show.
using System;

namespace GoogleMobileAds.Api
{
    // Stand-in only: whether the pretend network has an ad to give; the setting ADS_FILL=0 (an
    // environment variable) starts it with none.
    public static class AdNetwork
    {
        public static bool fill = Environment.GetEnvironmentVariable("ADS_FILL") != "0";

        internal static bool Load(object sender, EventHandler<EventArgs> loaded, EventHandler<AdFailedToLoadEventArgs> failed)
        {
            if (!fill)
            {
                if (failed != null)
                {
                    failed(sender, new AdFailedToLoadEventArgs { Message = "No fill" });
                }
                return false;
            }
            if (loaded != null)
            {
                loaded(sender, EventArgs.Empty);
            }
            return true;
        }
    }

    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom
    }
}

// The ads package's own file (GoogleMobileAds.Api), kept here with its stand-in.
using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Event data for a failed ad load, carrying only a message.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs {
        public AdFailedToLoadEventArgs() { }
        public string Message { get; set; }
    }
}

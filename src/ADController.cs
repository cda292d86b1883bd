/*
 * Start hooks the shared rewarded video's events, then loads the video and a first interstitial.
 * Each show call either plays a loaded ad or starts a new load. The three flags are the only state
 * the ad events share with Update: the handlers only set them, and Update clears them, reloads the
 * video and reports. The interstitial reloads itself from its closed handler. A banner exists only
 * once RequestBanner is called.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// The game's ads: a rewarded video (requested at start and again after each show), an interstitial
/// and a banner. The ad network reports on its own thread, so its events are only noted here and
/// the game is told in Update, on the main thread, once the video has closed: OnRewardAdComplete if
/// the reward was earned, otherwise OnRewardAdExit.
/// </summary>
public class ADController : Singleton<ADController>
{
    const string appId = "ca-app-pub-3940256099942544~3347511713";
    const string rewardedUnitId = "ca-app-pub-3940256099942544/5224354917";
    const string interstitialUnitId = "ca-app-pub-3940256099942544/1033173712";
    const string bannerUnitId = "ca-app-pub-3940256099942544/6300978111";

    public event Action OnRewardAdComplete;
    public event Action OnRewardAdExit;

    private RewardBasedVideoAd rewardVideo;
    private InterstitialAd interstitial;
    private BannerView banner;

    /// <summary>
    /// Set by HandleRewarded. It is cleared both before each showing and when the close is handled,
    /// so a reward from one showing is never credited to another.
    /// </summary>
    private bool rewardEarned;
    private bool rewardClosed;
    private bool rewardMissing;

    void Start()
    {
        MobileAds.Initialize(appId);
        rewardVideo = RewardBasedVideoAd.Instance;
        rewardVideo.OnAdFailedToLoad += HandleRewardFailedToLoad;
        rewardVideo.OnAdRewarded += HandleRewarded;
        rewardVideo.OnAdClosed += HandleRewardClosed;
        RequestAds();
    }

    void OnDestroy()
    {
        if (rewardVideo != null)
        {
            rewardVideo.OnAdFailedToLoad -= HandleRewardFailedToLoad;
            rewardVideo.OnAdRewarded -= HandleRewarded;
            rewardVideo.OnAdClosed -= HandleRewardClosed;
        }
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        if (banner != null)
        {
            banner.Destroy();
        }
    }

    /// <summary>
    /// Flags are cleared before Report runs, so a handler that throws cannot repeat the same report
    /// every frame. For example, a close after the reward makes earned true, and OnRewardAdComplete
    /// fires. If a close and a missing video land in the same frame, two reports go out.
    /// </summary>
    void Update()
    {
        if (rewardClosed)
        {
            bool earned = rewardEarned;
            rewardClosed = false;
            rewardEarned = false;
            RequestRewardVideo();
            Report(earned);
        }
        if (rewardMissing)
        {
            rewardMissing = false;
            Report(false);
        }
    }

    void Report(bool earned)
    {
        // Copying the event to a local keeps a handler that unsubscribes between the check and the
        // call from leaving it null.
        Action handler = earned ? OnRewardAdComplete : OnRewardAdExit;
        if (handler != null)
        {
            handler();
        }
    }

    public void RequestAds()
    {
        RequestRewardVideo();
        RequestInterstitial();
    }

    void RequestRewardVideo()
    {
        if (rewardVideo != null)
        {
            // A failed load is only logged, so the next attempt comes from a close in Update or
            // from ShowRewardVideo.
            rewardVideo.LoadAd(new AdRequest.Builder().Build(), rewardedUnitId);
        }
    }

    void RequestInterstitial()
    {
        // Each call drops the old interstitial before building a new one with its own closed
        // handler; the field then holds only the new one, which OnDestroy releases.
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        interstitial = new InterstitialAd(interstitialUnitId);
        interstitial.OnAdClosed += (sender, args) => RequestInterstitial();
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void RequestBanner()
    {
        if (banner != null)
        {
            banner.Destroy();
        }
        // Each call replaces any existing banner with a new one at the bottom of the screen.
        banner = new BannerView(bannerUnitId, AdSize.Banner, AdPosition.Bottom);
        banner.LoadAd(new AdRequest.Builder().Build());
    }

    public bool IsRewardVideoReady()
    {
        return rewardVideo != null && rewardVideo.IsLoaded();
    }

    /// <summary>
    /// Without a loaded video the player gets OnRewardAdExit (next frame) and a new one is requested.
    /// </summary>
    public void ShowRewardVideo()
    {
        if (IsRewardVideoReady())
        {
            // Cleared here so a reward noted from an earlier showing cannot count for this one.
            rewardEarned = false;
            rewardVideo.Show();
        }
        else
        {
            // Reported through Update instead of right away, so the caller hears back the same way
            // as after a real showing, once this method has returned.
            rewardMissing = true;
            RequestRewardVideo();
        }
    }

    public void ShowInterstitial()
    {
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            // Nothing is shown on this call; it only starts a load that a later call can use.
            RequestInterstitial();
        }
    }

    void HandleRewardFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("Reward video failed to load: " + args.Message);
    }

    void HandleRewarded(object sender, Reward reward)
    {
        rewardEarned = true;
    }

    void HandleRewardClosed(object sender, EventArgs args)
    {
        rewardClosed = true;
    }
}

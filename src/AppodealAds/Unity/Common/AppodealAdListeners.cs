/*
 * Defines callback contracts for ad events. An internal interface has Fire-prefixed methods for
 * the ad lifecycle. Three public interfaces cover banner, interstitial and video ads, and only the
 * video interface reports that playback finished.
 */
using UnityEngine;

namespace AppodealAds.Unity.Common
{
    /// <summary>
    /// Only two Fire methods take data, a reward amount and a failure message; every public
    /// callback takes no arguments.
    /// </summary>
    internal interface IAdListener
    {
        void FireRewardUser(int amount);
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }

    public interface IBannerAdListener
    {
        void onBannerLoaded();
        void onBannerFailedToLoad();
        void onBannerShown();
        void onBannerClicked();
    }

    public interface IInterstitialAdListener
    {
        void onInterstitialLoaded();
        void onInterstitialFailedToLoad();
        void onInterstitialShown();
        void onInterstitialClosed();
        void onInterstitialClicked();
    }

    public interface IVideoAdListener
    {
        void onVideoLoaded();
        void onVideoFailedToLoad();
        void onVideoShown();
        void onVideoFinished();
        void onVideoClosed();
        void onVideoClicked();
    }
}

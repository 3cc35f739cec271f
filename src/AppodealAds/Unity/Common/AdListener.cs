/*
 * Declares the callback contracts for ad events. An internal interface has Fire methods for load,
 * load failure, open, closing, closed, left-application and reward events. Public listener
 * interfaces cover each ad format (banner, interstitial, non-skippable, rewarded and skippable
 * video) and permission responses.
 */
using UnityEngine;


namespace AppodealAds.Unity.Common
{
    // IAdListener

    internal interface IAdListener
    {
        // IAdListener functionality.

        void FireRewardUser(int amount);

        // AdListener functionality.

        void FireAdLoaded();

        /// <summary>
        /// Among the Fire methods, only load failure carries a message string, and only the reward
        /// carries a number.
        /// </summary>
        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }

    // IBannerAdListener

    public interface IBannerAdListener
    {
        void onBannerLoaded();

        void onBannerFailedToLoad();

        void onBannerShown();

        void onBannerClicked();
    }


    // IInterstitialAdListener

    public interface IInterstitialAdListener
    {
        void onInterstitialLoaded();

        void onInterstitialFailedToLoad();

        void onInterstitialShown();

        void onInterstitialClosed();

        void onInterstitialClicked();
    }

    // INonSkippableVideoAdListener

    public interface INonSkippableVideoAdListener
    {
        void onNonSkippableVideoLoaded();

        void onNonSkippableVideoFailedToLoad();

        void onNonSkippableVideoShown();

        void onNonSkippableVideoFinished();

        void onNonSkippableVideoClosed();
    }

    // IPermissionGrantedListener

    public interface IPermissionGrantedListener
    {
        /// <summary>
        /// Each permission response reports its outcome as a bare int, and nothing here defines
        /// what its values mean.
        /// </summary>
        void writeExternalStorageResponse(int result);
        void accessCoarseLocationResponse(int result);
    }

    // IRewardedVideoAdListener

    public interface IRewardedVideoAdListener
    {
        void onRewardedVideoLoaded();

        void onRewardedVideoFailedToLoad();

        void onRewardedVideoShown();

        /// <summary>
        /// Rewarded video is the only format whose finish callback passes an amount and a name; the
        /// skippable and non-skippable finish callbacks take no arguments.
        /// </summary>
        void onRewardedVideoFinished(int amount, string name);

        void onRewardedVideoClosed();
    }

    // ISkippableVideoAdListener

    public interface ISkippableVideoAdListener
    {
        void onSkippableVideoLoaded();

        void onSkippableVideoFailedToLoad();

        void onSkippableVideoShown();

        void onSkippableVideoFinished();

        void onSkippableVideoClosed();
    }
}

using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for a banner view object.
    /// </summary>
    internal interface IBannerClient
    {
        /// <summary>
        /// Occurs when an ad is received and loaded into the banner view.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Occurs when an ad request failed.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Occurs when an action such as opening the AdMob in-app browser is about to be executed.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Occurs when an ad is closed.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Occurs when a user click-through an ad causes the user to leave the application.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates the banner view.
        /// </summary>
        /// <param name='adUnitId'>
        /// Ad unit I.
        /// </param>
        /// <param name='adSize'>
        /// Ad size.
        /// </param>
        /// <param name='position'>
        /// Position.
        /// </param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads the ad.
        /// </summary>
        /// <param name='request'>
        /// Request.
        /// </param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view.
        /// </summary>
        void DestroyBannerView();
    }
}

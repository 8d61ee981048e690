using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for a Native Express Ad object.
    /// </summary>
    internal interface INativeExpressAdClient
    {
        /// <summary>
        /// Occurs when a native express ad is received and loaded into the view.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Occurs when a native express ad failed to loaded.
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
        /// Creates the native express ad view.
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
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads the ad.
        /// </summary>
        /// <param name='request'>
        /// Request.
        /// </param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the native express ad view.
        /// </summary>
        void ShowNativeExpressAdView();

        /// <summary>
        /// Hides the native express ad view.
        /// </summary>
        void HideNativeExpressAdView();

        /// <summary>
        /// Destroys the native express ad view.
        /// </summary>
        void DestroyNativeExpressAdView();
    }
}

using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for an AdLoader object.
    /// </summary>
    internal interface IAdLoaderClient
    {
        /// <summary>
        /// Occurs when an ad failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Occurs when a custom native ad loaded.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads an ad of the specified type.
        /// </summary>
        /// <param name="request">Ad Request</param>
        void LoadAd(AdRequest request);
    }
}

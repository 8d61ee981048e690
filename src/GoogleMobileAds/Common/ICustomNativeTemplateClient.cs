using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for using a Custom Native Template Object.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the template id for this native ad.
        /// </summary>
        string GetTemplateId();

        /// <summary>
        /// Gets the image byte array with a specific key.
        /// </summary>
        /// <param name="key">Key</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets the string for the specific key.
        /// </summary>
        /// <param name="key">Key</param>
        string GetText(string key);

        /// <summary>
        /// Performs the click action and sends the click signal to server.
        /// </summary>
        /// <param name="assetName">Asset Name</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records the impression with the server.
        /// </summary>
        void RecordImpression();

        /// <summary>
        /// Gets the available asset names for this native ad.
        /// </summary>
        List<string> GetAvailableAssetNames();
    }
}

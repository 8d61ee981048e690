namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A default in app purchase precessor to implement.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the completed in app purchase.
        /// </summary>
        /// <param name="result">Result</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether this instance is valid purchase for the specified sku.
        /// </summary>
        /// <param name="sku">Sku</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the Android Public Key for this player.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}

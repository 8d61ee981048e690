namespace GoogleMobileAds.Api
{
    /// <summary>
    /// In app purchase result interface.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets product identifier.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Finish the purchase.
        /// </summary>
        void FinishPurchase();
    }
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A custom in app purchase processor interface to implement.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the in app purchase.
        /// </summary>
        /// <param name="purchase">Purchase</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}

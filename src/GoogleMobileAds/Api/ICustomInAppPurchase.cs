namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A custom in-app purchase interface.  For platforms other than Android
    /// you must finish the transaction and completely consume the purchase
    /// (complete the transaction).
    /// 
    /// On Android, subclasses of MonoBehaviour can implement this interface
    /// and designate themselves as IDefaultInAppPurchaseProcessors with the
    /// MobileAds.SetInAppPurchaseProcessor() method.  The default purchase processor
    /// will call the MonoBehaviour's SendMessage("ProcessInAppPurchase", this)
    /// if it detects that the MonoBehaviour implements this interface.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID for this purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution for this purchase.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}

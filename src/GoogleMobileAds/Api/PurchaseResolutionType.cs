namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The purchase can be one of these results.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The purchase failed.  Please reward none of the product (IAP)
        /// </summary>
        Failure,

        /// <summary>
        /// The purchase succeeded.  Please consume the product (IAP) and reward them
        /// </summary>
        Success,

        /// <summary>
        /// The purchase was cancelled.  Just finish the purchase and do not consume it (IAP)
        /// </summary>
        Cancelled,

        /// <summary>
        /// You're purchase listener did not recognize the product.
        /// </summary>
        InvalidProduct
    }
}

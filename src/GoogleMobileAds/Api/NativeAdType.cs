namespace GoogleMobileAds.Api
{

    /// <summary>
    /// Native Ad Type.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// CustomTemplate is the only member and equals the default, 0.
        /// </summary>
        CustomTemplate,
    }
}

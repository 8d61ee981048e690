namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a user gender specification. Use this class to enter the user’s
    /// gender when making an ad request, and ads with targeted content will be served.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unkown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male.
        /// </summary>
        Male,

        /// <summary>
        /// Female.
        /// </summary>
        Female
    }
}

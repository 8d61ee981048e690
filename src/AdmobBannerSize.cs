/// <summary>
/// Defines sizes of Admob banners.
/// </summary>
public enum AdmobBannerSize
{
    /// <summary>
    /// No explicit values: Banner is 0 and each later member is one higher.
    /// </summary>
    Banner, //320x50
    MediumRectangle, //300x250
    IABBanner, //468x60
    Leaderboard, //728x90
    SmartBanner, //width varies by device. between 320x50, 728x90, 468x60
};

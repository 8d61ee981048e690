/// <summary>
/// Defines current analytics service.
/// </summary>
public enum Analytics
{
    NoAnalytics,
    /// <summary>
    /// The numbers are explicit, so reordering keeps them. NoAnalytics is 0, the default.
    /// </summary>
    Google = 16,
    Flurry = 17
};

/// <summary>
/// This enum defines different categories of ads.
/// </summary>
[System.Serializable]
public enum AdCategory
{
	// Ads of type Banner
	Banner,

	// Ads of type Interstitial
	Interstitial,
};

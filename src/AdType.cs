/// <summary>
/// Different types of ads.
/// </summary>
[System.Serializable]
public enum AdType
{
	/// <summary>
	/// Unity serializes this enum as its index, so add new members only at the end.
	/// </summary>
	Menu,
	LevelScreen,
	OnPause,
	LevelFailedComplete,
	ExitGame,
	ShowBanner,
	HideBanner
}

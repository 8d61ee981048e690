/// <summary>
/// These are the different trigger types for ads.
/// </summary>
[System.Serializable]
public enum AdTriggerType
{
	// User clicks the ad.
	Click,
	
	// Ad is automatically displayed once all the needed elements are in the scene.
	OnEnable,
};

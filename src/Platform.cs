/// <summary>
/// To know on which platform the game is running on.
/// This is used for plugins that depend on the platform.
/// </summary>
public enum Platform
{
	/// <summary>
	/// No member is 0, so a default Platform value matches none of these.
	/// </summary>
	Google = 41, // Android
	Apple = 42, // iOS
	Amazon = 43 // Amazon
};

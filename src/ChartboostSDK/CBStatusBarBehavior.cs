/*
 * Three status bar behaviors, valued 0 to 2 in declaration order.
 */
namespace ChartboostSDK
{
	public enum CBStatusBarBehavior
	{
		Ignore,
		RespectButtons,
		Respect
	}
}

/*
 * Two enable choices, valued 0 and 1 in declaration order.
 */
namespace AnimationOrTween
{
	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
	}
}

/*
 * Three play directions whose values are signs: reverse -1, toggle 0, forward 1.
 */
namespace AnimationOrTween
{
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}

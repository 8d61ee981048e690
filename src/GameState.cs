/// <summary>
///  To control game State.
/// </summary>
public enum GameState
{
    Running,
    Dead,
    /// <summary>
    /// None is 2, so an unset GameState defaults to Running.
    /// </summary>
    None
}

/// <summary>
/// To identify what power-up player has taken
/// </summary>
public enum PlayerState
{
    Magnet,
    Shield,
    Nitros,
    /// <summary>
    /// None is 3, so an unset PlayerState defaults to Magnet.
    /// </summary>
    None
}

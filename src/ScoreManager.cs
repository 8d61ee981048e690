using UnityEngine;

/// <summary>
/// Coins collected in the current race; VirtualStore.AddCoins banks them.
/// </summary>
public class ScoreManager : MonoBehaviour
{
	public int CoinsScores;
}

using UnityEngine;

/// <summary>
/// Race state, read by the cars and the store, and whether the magnet pulls coins in.
/// </summary>
public class MainScript : MonoBehaviour
{
	public GameState gamestate;
	public bool attractCoins;
}

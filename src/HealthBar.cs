using UnityEngine;

/// <summary>
/// The player's health, shared by every script that damages the player.
/// </summary>
public class HealthBar : MonoBehaviour
{
	public static float Health;
}

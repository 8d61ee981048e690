using UnityEngine;

/// <summary>
/// The player's power-up timing; a missed power-up sets NextPowerUpTime.
/// </summary>
public class PowerUpBehaviours : MonoBehaviour
{
	public float NextPowerUpTime;
}

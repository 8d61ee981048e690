using UnityEngine;

/// <summary>
/// The bikes the player can ride, indexed by the saved "PlayerId" (0 SuperByke, 1 Harley, 2
/// MotoBike, 3 Scooter).
/// </summary>
public class GameManager : MonoBehaviour
{
	public GameObject[] PlayersGO;
}

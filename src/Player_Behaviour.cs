using UnityEngine;

/// <summary>
/// Marks the player's bike; the other scripts find it by the object named "Player".
/// </summary>
public class Player_Behaviour : MonoBehaviour
{
}

/*
 * On start, finds the player behaviour, the game manager and the rider Animation on the chosen
 * bike.
 */
using UnityEngine;

public class titlScript : MonoBehaviour {
    private Player_Behaviour player;
    private GameManager GameManagerRef;
    private Animation BikerMovement;
    private float tiltangle;
    // Use this for initialization
    void Start () {
        player = GameObject.Find("Player").GetComponent<Player_Behaviour>();
        GameManagerRef = GameObject.Find("GameManager").GetComponent<GameManager>();
        // The stored PlayerId indexes PlayersGO and reads as 0 when unset.
        BikerMovement = GameManagerRef.PlayersGO[PlayerPrefs.GetInt("PlayerId")].transform.FindChild("bike_rider").GetComponent<Animation>();

    }
}

/*
 * Spins a coin about its vertical axis and, while MainScript's attractCoins flag is set, pulls it
 * toward the Player-tagged object once it is within 7 units.
 */
using UnityEngine;

public class CoinsScore : MonoBehaviour {
	public GameObject player;
	private ScoreManager scoreManagerRef;
	private GameObject Target;
	private Player_Behaviour player_behaviour;
	private MainScript mainscript;
	private float RotationSpeed;


	void Awake () {
		mainscript = GameObject.Find ("GameManager").GetComponent<MainScript> ();
		scoreManagerRef = GameObject.Find ("GameManager").GetComponent<ScoreManager> ();
	}
	void Start () {
		Target = GameObject.FindGameObjectWithTag ("Player");
		// Rotate takes degrees per frame, so each coin spins at its own random rate.
		RotationSpeed = Random.Range (1.2f, 1.6f);
	}
	
	// Update is called once per frame
	void Update () {

		transform.Rotate (Vector3.up,RotationSpeed);

		if (mainscript.attractCoins) {
			if (Vector3.Distance (transform.position, Target.transform.position) < 7) {
				// Moves at up to 9 units a second, and MoveTowards never passes the target.
				transform.position = Vector3.MoveTowards (transform.position, Target.transform.position, Time.deltaTime * 9);
			}
		}
	}
}

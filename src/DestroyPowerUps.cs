using UnityEngine;

public class DestroyPowerUps : MonoBehaviour {
	private GameObject Player;
	private PowerUpBehaviours PowerUpBehaviourRef;


	// Use this for initialization
	void Start () {
		Player = GameObject.Find ("Player");
		PowerUpBehaviourRef = Player.GetComponent<PowerUpBehaviours> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position.z < Camera.main.transform.position.z) {
			// A missed power-up sets the next power-up time to 20 before it is removed.
			PowerUpBehaviourRef.NextPowerUpTime=20;
			Destroy (transform.gameObject);
		}
	}
}

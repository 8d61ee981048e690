/*
 * Moves a car forward along its local z axis at a random 4 to 5 units a second while the game is
 * Running. It clamps the car between x -1.2 and 1.2 and destroys it once it is 2 units behind the
 * camera. When its trigger touches another car ahead of it, the car angles off, and a coroutine
 * snaps it to a neighbouring lane one second later.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Behaviour : MonoBehaviour {
	public float Speed;
	private GameObject player;
	private int direction;
	private Vector3 targetRotation;
	private bool check;
	private MainScript mainScript;
	private Player_Behaviour player_Behaviour;
	// Use this for initialization
	void Start () {
		Speed = Random.Range (4f, 5f);
		player = GameObject.Find("Player");

		player_Behaviour = GameObject.Find ("Player").GetComponent<Player_Behaviour> ();
		mainScript=GameObject.Find ("GameManager").GetComponent<MainScript>();
	}

	// Update is called once per frame
	void Update () {
		if (mainScript.gamestate == GameState.Running) {
			transform.Translate (0, 0, Time.deltaTime * Speed);

			if (transform.position.z < Camera.main.transform.position.z - 2) {
				Destroy (gameObject);
			}

			transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -1.2f, 1.2f),
				transform.position.y, transform.position.z);

		}
	}

	void OnTriggerEnter(Collider col)
	{
		switch (col.gameObject.tag) {

		case "OrangeCar":
		case "YellowCar":
		case "EnemyBus":
		case "SuperCar":

			// Only the car behind reacts, so the leading car of a pair keeps its lane.
			if (transform.position.z < col.gameObject.transform.position.z) {
			

				// These are exact float comparisons, so only a car sitting exactly on -1.2, 0 or
				// 1.2 changes lane. The clamp and ResetCar produce those values.
				if (transform.position.x == -1.2f) {
					// The yaw is Time.deltaTime * 680 degrees, about 11.3 at 60 frames a second,
					// so the steer angle depends on frame rate. Because Translate moves along
					// local z, the yaw drifts the car sideways.
					transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680, 0);
					StartCoroutine (ResetCar (1f, "Center"));
				}
				if (transform.position.x == 0) {
					if (Random.value < 0.5) {
						transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680 * -1, 0);
						StartCoroutine (ResetCar (1f, "Left"));
					} else {
						transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680, 0);
						StartCoroutine (ResetCar (1f, "Right"));
					}
				}
				if (transform.position.x == 1.2f) {
					transform.eulerAngles = new Vector3 (0, Time.deltaTime * 680 * -1, 0);
					StartCoroutine (ResetCar (1f, "Center"));
				}
			}

			break;
		}
	}
	/// <summary>
	/// After Delay seconds, straightens the car and places it on the named lane. Any other Dir
	/// value only straightens it.
	/// </summary>
	IEnumerator ResetCar(float Delay,string Dir)
	{
		yield return new WaitForSeconds(Delay);
		transform.eulerAngles=new Vector3(0,0,0);
		if (Dir == "Center") {
			transform.position = new Vector3 (0, transform.position.y, transform.position.z);
 		}
		if (Dir == "Left") {
			transform.position = new Vector3 (-1.2f, transform.position.y, transform.position.z);
		}
		if (Dir == "Right") {
			transform.position = new Vector3 (1.2f, transform.position.y, transform.position.z);
		}
	}
}

using UnityEngine;
using System.Collections;

public class DestructionAI : MonoBehaviour {
	public GameObject Player;
	public AudioClip FireSound;
	private float Distance;
	public static bool isfire;


	// Use this for initialization
	void Start () {
		isfire = true;
		Player = GameObject.FindGameObjectWithTag ("Player");
		if (CountDownScript.FiringStart) {
		}
	}
	// Update is called once per frame
	void Update () {
		Distance = (transform.position - Player.transform.position).magnitude;
		if (Distance <=5)
		{
			if (isfire == true) {
				// Drains 4.8 health a second within 5 units (0.08 a frame at 60 frames a second).
				HealthBar.Health -= 4.8f * Time.deltaTime;
			}
		}
		transform.LookAt (Player.transform);
		// A new 5-second timer starts every frame, and the one from the first frame removes the
		// object.
		StartCoroutine (waitdestroy());
	}


	IEnumerator waitdestroy()
	{
		yield return new WaitForSeconds(5);
		Destroy (gameObject);
	}
}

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
				// Drains 0.08 health per frame within 5 units, so the drain per second grows with
				// frame rate.
				HealthBar.Health -= 0.08f;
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

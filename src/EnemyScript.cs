/*
 * Drives a shooting enemy. Each frame it turns to face the player and runs a repeating one-second
 * timer. Each cycle it plays a fire sound if the player is within 10 units, and spawns a bullet
 * and three muzzle effects if within 12 units. Once isDead reaches 5 it stops firing, crossfades
 * to its Death animation and schedules its own destruction. Start loads the prefabs and the clip
 * from Resources.
 */
using UnityEngine;

public class EnemyScript : MonoBehaviour {
	public float timer;
	public bool timerBool;
	public int timerInt;
	public GameObject bullet, muzzle1, muzzle2, muzzle3, bulletSpawnPoint, muzzleSpawnPoint;
	public GameObject Player;
	public AudioClip fire;
	public int isDead;
	public int ab;


	// Use this for initialization
	void Start () {
		ab = 1;
		timer = 1.0f;
		timerBool = false;
		timerInt = 1;
		isDead = 0;

		bullet=(GameObject) Resources.Load ("Bullet", typeof(GameObject));
		muzzle1=(GameObject) Resources.Load ("Muzzle1", typeof(GameObject));
		muzzle2=(GameObject) Resources.Load ("Muzzle2", typeof(GameObject));
		muzzle3=(GameObject) Resources.Load ("Muzzle3", typeof(GameObject));
		fire=(AudioClip) Resources.Load ("Fire", typeof(AudioClip));

		Player = GameObject.FindGameObjectWithTag ("Player");

	}
	
	// Update is called once per frame
	void Update () {

		// Any isDead value of 5 or more moves the enemy into its death branch.
		if (isDead < 5) {

			transform.LookAt (GameObject.FindGameObjectWithTag ("Player").transform.position);

			float Distance = (transform.position - Player.transform.position).magnitude;

			timer = timer - Time.deltaTime;
			if (timer < 0f) {
				timer = 1f;
				timerInt = 1;
			}
			// timerInt lets the shot fire only once per cycle, and the reset above re-arms it. For
			// example, the timer drops from 1.0 to about 0.98 on the next frame, the shot fires,
			// and timerInt becomes 2 until the timer drops below zero again.
			if (timer > 0f && timer < 1f && timerInt == 1) {
				timerInt = 2;

				// A saved sound setting of "off" silences this enemy. Otherwise the shot is heard
				// only within 10 units.
				if (PlayerPrefs.GetString ("sound").Equals ("off")) {
					GetComponent<AudioSource> ().enabled = false;
			
				} else {
					if (Distance <= 10) {
						GetComponent<AudioSource> ().enabled = true;
						GetComponent<AudioSource> ().PlayOneShot (fire);
					}
				}
				// Spawning uses a longer range than the sound, so between 10 and 12 units the shot
				// appears silently.
				if (Distance <= 12) {
					Instantiate (bullet, bulletSpawnPoint.transform.position, bulletSpawnPoint.transform.rotation);
					Instantiate (muzzle1, muzzleSpawnPoint.transform.position, muzzleSpawnPoint.transform.rotation);
					Instantiate (muzzle2, muzzleSpawnPoint.transform.position, muzzleSpawnPoint.transform.rotation);
					Instantiate (muzzle3, muzzleSpawnPoint.transform.position, muzzleSpawnPoint.transform.rotation);

				}

			}
		} else {
			if(ab==1)
			{
				ab=2;
			}
			GetComponent<Animation>().CrossFade("Death", 0.2f);
			// This runs every frame while dead, so the animation crossfade and the destroy timer
			// are requested repeatedly.
			Destroy (gameObject,10);
		}
	}
}

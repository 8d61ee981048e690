using UnityEngine;

public class DestroyCoins : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// A coin is removed once its z falls behind the main camera.
		if (transform.position.z < Camera.main.transform.position.z) {
			Destroy (transform.gameObject);
		}
	}
}

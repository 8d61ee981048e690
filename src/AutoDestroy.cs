using UnityEngine;

public class AutoDestroy : MonoBehaviour {

	public float time; 

	// Use this for initialization
	void Start () {
		// The object is removed time seconds after it starts.
		Destroy (gameObject, time);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

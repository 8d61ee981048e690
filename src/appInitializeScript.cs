/*
 * Waits half a second after start, then loads the Bikeracing scene by name.
 */
using UnityEngine;
using System.Collections;

public class appInitializeScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine ("initialize");
	}

	IEnumerator initialize(){
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("Bikeracing");
	}
}

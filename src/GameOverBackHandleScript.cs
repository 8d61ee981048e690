/*
 * Escape reloads the BikeRacing scene unless the main menu object is active.
 */
using UnityEngine;

public class GameOverBackHandleScript : MonoBehaviour {
	
	public GameObject MainMenuHUD;
	
	void Start () {
	
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape) && !MainMenuHUD.active) {
			Application.LoadLevel("BikeRacing");
		}
	}
}

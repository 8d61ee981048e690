/*
 * Runs the garage screen. Escape, or the home handler, reloads the BikeRacing scene.
 */
using UnityEngine;

public class Garage_Script : MonoBehaviour {
	
	public GameObject garagePannel;
	public GameObject MainMenuPannel;
	
	public GameObject StoreGridObjectPannelGarage ;
	
	public GameObject MainMenuHUD;
	public GameObject GarageSwipeTutorialHUD;
	
	public Vector3 StoreGridPanelPositiongarage ;
	
	void Start () {
	
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape) && !MainMenuHUD.active) {
			Application.LoadLevel("BikeRacing");	
		}
	}
	
	void OnGarageMenuToHomeMenu()
	{
		Application.LoadLevel("BikeRacing");	
	}
	void OnEnable()
	{
		// A missing key reads as 0, so the swipe tutorial shows on the first enable only and is
		// then marked as seen.
		if(PlayerPrefs.GetInt("GarageSwipeTutorial") == 0) {
		
			GarageSwipeTutorialHUD.SetActiveRecursively(true);
			PlayerPrefs.SetInt("GarageSwipeTutorial",1);
		
		}
	}
}

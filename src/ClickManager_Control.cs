/*
 * Drives the race scene's menus and HUD by toggling panel objects and by setting
 * MainScriptRef.gamestate, Time.timeScale and the static flags DestructionAI.isfire and
 * CountDownScript.FiringStart. Going home, restarting or leaving game over all reload the
 * BikeRacing scene. A restart leaves RestartGame at 1, so the reloaded Start goes straight to the
 * countdown. CountDownScript calls OnButtonPlayOn when the countdown ends, and the magnet and
 * shield bars drain a UISlider in a coroutine.
 */
using UnityEngine;
using System.Collections;

public class ClickManager_Control : MonoBehaviour
{
	public GameObject home;
	public GameObject MainMenuPanel;
	public GameObject PlayPanel;
	public GameObject GameOverPannel;
	public GameObject GamePausePannel;
	public GameObject GaragePanel;
	public GameObject HighScoreFacebookPanel;
	public GameObject SettingPanel;
	public GameObject ShopMenu;
	public GameObject MainBg;
	public GameObject TweenGameObjectOnPauseHUD;
	public GameObject MagnetProgressbar;
	public GameObject ShieldProgressbar;
	
	public MainScript MainScriptRef;
	ShopPanel_Script shopscript_panel;
	
	public UILabel GameOverCoinLabel;
	public UILabel GameOverDistanceLabel;
	
	public VirtualStore VirtualStoreRef;
	
	public GameObject CountDownWindow;
	AudioSource[] audioSources;
	public AudiomanagerScript AudiomanagerScriptRef;
	
	bool isshop = true;
	bool isover,ispause,iscleaer,ismenu,isgar;
	bool shareButtonBool;
	
	public GameObject otherui;
	void Start()
	{

		ConsoliAds.Instance.ShowAd(0);
		home.SetActive(false);
		otherui.SetActive(false);
		
		audioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		
		// RestartGame is 1 only after RestartButtonOnClick reloads the scene, and it is cleared at
		// once so a later reload opens the main menu instead.
		if(PlayerPrefs.GetInt("RestartGame") == 1) {
			CallStartingCountDownWindow();
			PlayerPrefs.SetInt("RestartGame",0);
		}
		
		// PlayerPrefs returns 0 for a missing key, so this runs once per fresh install and seeds
		// 1000 coins.
		if(PlayerPrefs.GetInt("FirstTime") == 0) {
		
			PlayerPrefs.SetInt("Coins",1000);
			PlayerPrefs.SetInt("RateAppDialog",1);
			PlayerPrefs.SetInt("FirstTime",1);
			PlayerPrefs.SetInt("RestartCount" , 1);
		}
		
		shopscript_panel = ShopMenu.GetComponent<ShopPanel_Script>();
		
		
	}
	
	void Update()
	{
		Screen.orientation = ScreenOrientation.Portrait;
	}
	
	void OnApplicationPause(bool pauseStatus)
	{
		// Unity calls this on both pause and resume and pauseStatus is not checked, so coming back
		// mid-race also lands on the pause screen.
		if(PlayPanel.active)
		{
			OnPauseButtonClickInPlay();
		}
	}
	
	void CallStartingCountDownWindow()
	{
		// Enabling CountDownWindow starts the countdown through CountDownScript.OnEnable, with
		// both power-up bars hidden.
		MainMenuPanel.SetActiveRecursively(false);
		PlayPanel.SetActiveRecursively(true);
		MainBg.SetActiveRecursively(false);
		MagnetProgressbar.SetActiveRecursively(false);
		ShieldProgressbar.SetActiveRecursively(false);
		
		CountDownWindow.SetActiveRecursively(true);
		
	}
	
	public void OnButtonPlayOn()
	{
		otherui.SetActive(true);
		ConsoliAds.Instance.hideAdmobBanner();
		AudioListener.volume = 1;
		MainScriptRef.gamestate = GameState.Running;
	}
	
	void OnButtonSettingOn()
	{
		otherui.SetActive(false);
		MainMenuPanel.SetActiveRecursively(false);
		SettingPanel.SetActiveRecursively(true);
	}
	public void OnSettingReturnMainMenuHome()
	{
		ConsoliAds.Instance.ShowAd(0);
		AudioListener.volume = 1;
		Application.LoadLevel("BikeRacing");
	}
	
	public void OnPauseButtonClickInPlay()
	{
		DestructionAI.isfire=false;
		MainScriptRef.gamestate = GameState.None;
		// Scaled-time waits freeze too, so the power-up bars and the game-over delay hold still
		// while paused.
		Time.timeScale = 0f;
		otherui.SetActive(false);
		GamePausePannel.SetActiveRecursively(true);
		// Slides the pause HUD in over 0.5 s; OnPauseReturnToGamePlay slides it back to x -138.1.
		TweenPosition.Begin(TweenGameObjectOnPauseHUD,0.5f,new Vector3(44.78094f,38.44791f,0f));
	}
	 
	void OnPauseReturnToGamePlay()
	{
		DestructionAI.isfire=true;
		otherui.SetActive(true);
		MainScriptRef.gamestate = GameState.Running;
		AudioListener.volume = 1;
		// The time scale is restored before Invoke, whose delay runs on scaled time. The 1 s wait
		// lets the 0.5 s slide-out finish before WaitFor hides the panel.
		Time.timeScale = 1;
		TweenPosition.Begin(TweenGameObjectOnPauseHUD,0.5f,new Vector3(-138.1043f,38.44791f,0f));
		Invoke("WaitFor",1f);
	}
	
	void WaitFor()
	{
		GamePausePannel.SetActiveRecursively(false);
	}
	
	 void OnHomeButtonClickInPause()
	{
		if(ismenu==true){
		
			ConsoliAds.Instance.ShowAd(0);
			ismenu=false;
		}
		otherui.SetActive(false);
		// The time scale is global and would stay 0 in the reloaded scene.
		Time.timeScale = 1f;
		Application.LoadLevel("BikeRacing");
		
	}
	
	
	void RestartButtonOnClick()
	{	
		Time.timeScale = 1;
		AudioListener.volume = 1;
		// Static fields keep their value across scene loads, so this flag is reset by hand.
		CountDownScript.FiringStart=false;
		
		// RestartCount is seeded to 1 on the first run, so the first restart stores 2.
		int restartcount = PlayerPrefs.GetInt("RestartCount") + 1;
		otherui.SetActive(true);
		PlayerPrefs.SetInt("RestartCount" , restartcount);
		
		PlayerPrefs.SetInt("RestartGame",1);
		Application.LoadLevel("BikeRacing");
	}
	
	void OnMainMenuToGarage()
	{
		if(isgar==true){
		
			ConsoliAds.Instance.ShowAd(1);
			isgar=false;
		}
		otherui.SetActive(false);
		MainMenuPanel.SetActiveRecursively(false);
		GaragePanel.SetActiveRecursively(true);
	}
	
	void OnMainMenuToShop()
	{
		
		if(isshop==true){
			isshop=false;
		}
		home.SetActive(true);
		otherui.SetActive(false);
		MainMenuPanel.SetActiveRecursively(false);
		ShopMenu.SetActiveRecursively(true);
		
		shopscript_panel.OnClickShopMenuBoostActive();
		
		MainBg.SetActiveRecursively(false);
	}
	
	void OnMAinMenuToHighFacebookAchivements()
	{
		otherui.SetActive(false);
		MainMenuPanel.SetActiveRecursively(false);
		HighScoreFacebookPanel.SetActiveRecursively(true);
	}
	
	void OnAchivementsfacebookToMainMenu()
	{
		HighScoreFacebookPanel.SetActiveRecursively(false);
		MainMenuPanel.SetActiveRecursively(true);
	}
	
	void OnGameOverReturnToHome()
	{
		if(ismenu==true){
		
			ConsoliAds.Instance.ShowAd(0);
			ismenu=false;
		}
		Application.LoadLevel("BikeRacing");		
	}
	
	void rate()
	{
	}
	void more()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=1000000000000000000");
	}
	
	public void CallGameOverHUD(int coins, int distance)
	{
		otherui.SetActive(false);
		// The panel swap waits 1.5 s of scaled time in DeathAfterSomeTime.
		StartCoroutine(DeathAfterSomeTime(coins,distance));
	}
	
	IEnumerator DeathAfterSomeTime(int coins, int distance) {
		yield return new WaitForSeconds(1.5f);
		GameOverPannel.SetActiveRecursively(true);
		CountDownScript.FiringStart = false;
		GameOverCoinLabel.text = coins.ToString();
		GameOverDistanceLabel.text = distance.ToString();
		PlayPanel.SetActiveRecursively(false);
		
	}
	
	public void CallMagnetProgressbar() {
		MagnetProgressbar.SetActiveRecursively(true);
		// VirtualStoreRef.checkLevel maps the stored level to the bar's duration in seconds.
		float x = VirtualStoreRef.checkLevel(PlayerPrefs.GetInt("MagnetLevel"));
		StartCoroutine(StartTime(x,MagnetProgressbar));
	}
	
	public void CallShieldPrgressbar() {
		ShieldProgressbar.SetActiveRecursively(true);
		float x = VirtualStoreRef.checkLevel(PlayerPrefs.GetInt("ShieldLevel"));
		StartCoroutine(StartTime(x,ShieldProgressbar));
	}

	/// <summary>
	/// Drains the slider from 1 to 0 in steps of 0.1 s. Example: time 5 gives 50 steps of 0.02
	/// each, then the bar is hidden.
	/// </summary>
	IEnumerator StartTime(float time, GameObject ProgressBar) {
		// Each run restarts at full, so magnet and shield share this coroutine, each with its own
		// bar.
		ProgressBar.GetComponent<UISlider>().sliderValue = 1;

		int i = 0;
		float t=  (1f/(10*time));
		// Runs 10*time steps, truncated to an int, one step per 0.1 s of scaled time.
		while(i != (int)(10*time)) {

			ProgressBar.GetComponent<UISlider>().sliderValue -= t;
			yield return new WaitForSeconds(0.1f);
			i++;
		}
		ProgressBar.SetActiveRecursively(false);

	}
	
	
}

/*
 * Drives the shop's boost screen: the coin total, the magnet and shield upgrade levels shown as
 * sliders and price labels, and switching between the Boost, EarnCoins and Store views. Awake
 * caches the slider components, and OnEnable then refreshes the coins and both bars each time the
 * panel is shown. Purchases go through VirtualStoreRef, then the saved level is reread so the bar
 * and coin total match what the store wrote. Each tab handler puts the grid back at the position
 * Start recorded.
 */
using UnityEngine;

public class ShopPanel_Script : MonoBehaviour
{

	public GameObject MainMenuHUD;
	public GameObject BoostPanel,
	                  EarnCoin;
	
	public GameObject shopMenu,
	                  MainMenuPannel,
	                  StoreGridObjectPannel;
	
	public GameObject _progressbarMagnet,
	                  _progressbarShield,
	                  StoreGrid;

	public Vector3 StoreGridPanelPosition;
	//VirtualStore script variables
	public VirtualStore VirtualStoreRef;
	private Vector3 StoreGridPosition;
	public UILabel MagnetTaglineLabel;
	public UILabel ShieldTaglineLabel;
	UISlider sliderMagnet;
	UISlider sliderShield;
	//Labels
	public UILabel TopTextLabel;
	public UILabel ShieldScoreLabel;
	public UILabel MagnetScoreLabel;
	public UILabel TotalUserCoins;

	/// <summary>
	/// Awake runs before OnEnable, so the sliders are cached before OnEnable's first slider update
	/// uses them.
	/// </summary>
	void Awake()
	{
		sliderMagnet = _progressbarMagnet.GetComponent < UISlider > ();
		sliderShield = _progressbarShield.GetComponent < UISlider > ();
	}
	
	
	void Start ()
	{
		// Start runs after the first OnEnable, and these saved positions are what the tab handlers
		// restore.
		StoreGridPosition=StoreGrid.transform.localPosition;
		StoreGridPanelPosition = StoreGridObjectPannel.transform.localPosition;

	}

	void OnEnable()
	{
		TopTextLabel.text = "Boost";
		ShowTotalCoins ();
		//---------Progress Bar Update Funtion called here------------------
		MagnetProgressSliderUpdate(PlayerPrefs.GetInt("MagnetLevel"));
		ShieldProgressSliderUpdate(PlayerPrefs.GetInt("ShieldLevel"));
	}
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape)&&!MainMenuHUD.active)
		{
			Application.LoadLevel("BikeRacing");
		}
	}

	#region ToShowCoins
	
	public void ShowTotalCoins()
	{
		// A player with no saved coins sees 0, the GetInt default.
		int coins = PlayerPrefs.GetInt("Coins");
		TotalUserCoins.text = coins.ToString();
	}

	#endregion


	#region Magnet


	public void ShowRequiredCoinsForMagnet()
	{
		// Asks the store for the price at the current level, overwriting the fixed text set by
		// MagnetProgressSliderUpdate.
		MagnetScoreLabel.text=VirtualStoreRef.GetRequiredCoins(PlayerPrefs.GetInt("MagnetLevel")).ToString();	
	}
	public void DeductCoinsForMagnet()
	{
		// The level is reread only after the purchase, so the bar shows whatever level
		// PurchaseMagnet stored.
		VirtualStoreRef.PurchaseMagnet();
		MagnetProgressSliderUpdate(PlayerPrefs.GetInt("MagnetLevel"));
		ShowTotalCoins();
	}

	#endregion


	#region Shield


	public void ShowRequiredCoinsForShield()
	{
		ShieldScoreLabel.text=VirtualStoreRef.GetRequiredCoins(PlayerPrefs.GetInt("ShieldLevel")).ToString();	
	}
	public void DeductCoinsForShield()
	{
		VirtualStoreRef.PurchaseSheild();
		ShieldProgressSliderUpdate(PlayerPrefs.GetInt("ShieldLevel"));
		ShowTotalCoins();
	}

	#endregion


	#region Boost

	#region OnClickShopMenuButtons
	public void OnClickShopMenuBoostActive()
	{		
		StoreGrid.transform.localPosition=StoreGridPosition;
		// Disabling any SpringPosition stops a running spring from moving the grid away from the
		// position just restored.
		if(StoreGrid.GetComponent<SpringPosition>())
			StoreGrid.GetComponent<SpringPosition>().enabled=false;

		TopTextLabel.text = "Boost";
		BoostPanel.SetActiveRecursively (true);
		EarnCoin.SetActiveRecursively (false);
	}

	void OnClickShopMenuEarnCoinActive()
	{
		StoreGrid.transform.localPosition=StoreGridPosition;
		if(StoreGrid.GetComponent<SpringPosition>())
			StoreGrid.GetComponent<SpringPosition>().enabled=false;

		TopTextLabel.text = "EarnCoins";
		EarnCoin.SetActiveRecursively (true);
		BoostPanel.SetActiveRecursively (false);
	}

	/// <summary>
	/// The Store view hides both sub-panels rather than showing one.
	/// </summary>
	void OnClickShopMenuStoreActive()
	{
		StoreGrid.transform.localPosition=StoreGridPosition;
		if(StoreGrid.GetComponent<SpringPosition>())
			StoreGrid.GetComponent<SpringPosition>().enabled=false;

		TopTextLabel.text = "Store";
		BoostPanel.SetActiveRecursively (false);
		EarnCoin.SetActiveRecursively (false);
	}
	#endregion

	void OnClickHomeButtonFromShpMenu()
	{
		Application.LoadLevel ("BikeRacing");
	}




	/// <summary>
	/// Maps a saved level to a fill amount and a fixed price label. For example, level 3 gives a
	/// fill of 0.577 and "7000". Level 0 sets only the price and leaves the fill unchanged. Level 5
	/// fills the bar and keeps "10000" as the price. Levels outside 0 to 5 change nothing.
	/// </summary>
	public void MagnetProgressSliderUpdate(int barLevel)
	{
		
		switch(barLevel)
		{
		case 0:
			MagnetScoreLabel.text="500";
			break;
		case 1:
			sliderMagnet.sliderValue = 0.195f;
			MagnetScoreLabel.text="1500";
			break;
			
		case 2:
			sliderMagnet.sliderValue = 0.404f;
			MagnetScoreLabel.text="3000";
			break;
			
		case 3:
			sliderMagnet.sliderValue = 0.577f;
			MagnetScoreLabel.text="7000";
			break;
			
		case 4:
			sliderMagnet.sliderValue = 0.768f;
			MagnetScoreLabel.text="10000";
			break;
			
		case 5:
			sliderMagnet.sliderValue = 1f;
			// Only the top level changes the tagline, and no lower level writes it back.
			MagnetTaglineLabel.text="Reached Maximum Limit";
			MagnetScoreLabel.text="10000";
			break;
			
			
		}
	}
	
	/// <summary>
	/// Uses the same level-to-fill and price table as the magnet bar, applied to the shield
	/// widgets.
	/// </summary>
	public void ShieldProgressSliderUpdate(int barLevel)
	{
		
		switch(barLevel)
		{
		case 0:
			ShieldScoreLabel.text="500";
			break;
		case 1:
			sliderShield.sliderValue = 0.195f;
			ShieldScoreLabel.text="1500";
			break;
			
		case 2:
			sliderShield.sliderValue = 0.404f;
			ShieldScoreLabel.text="3000";
			break;
			
		case 3:
			sliderShield.sliderValue = 0.577f;
			ShieldScoreLabel.text="7000";
			break;
			
		case 4:
			sliderShield.sliderValue = 0.768f;
			ShieldScoreLabel.text="10000";
			break;
			
		case 5:
			sliderShield.sliderValue = 1f;
			ShieldScoreLabel.text="10000";
			ShieldTaglineLabel.text="Reached Maximum Limit";
			break;
			
			
		}
	}
	#endregion
}

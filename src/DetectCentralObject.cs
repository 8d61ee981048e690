/*
 * Runs the garage bike list from PlayerPrefs. Coins holds the balance, and PlayerId holds the
 * choice: 0 SuperByke, 1 Harley, 2 MotoBike, 3 Scooter. The keys purchaseMotoBike, purchaseHarley
 * and purchaseScooter read "purchased" once the bike is bought. Start shows the balance, turns
 * owned bikes' buy buttons into select buttons and ticks the current choice. Each Select method
 * buys a locked bike, ignores the tap when coins fall short, or selects an owned bike, and it sets
 * all four tick sprites so only one shows selected.
 */
using UnityEngine;

public class DetectCentralObject : MonoBehaviour {
	
	public UISprite SuperBykeSelectedImage;
	public UISprite HarleySelectedImage;
	public UISprite MotoBikeSelectedImage;
	public UISprite BoggySelectedImage;
	public UISprite ScooterSelectedImage;
	
	public UILabel TotalCoinLabel;
	
	public UILabel MotoBikeCoinLabel;
	public UILabel MotoBikePurchaseLabel;
	
	public UILabel HarleyCoinLabel;
	public UILabel HarleyPurchaseLabel;
	
	public UILabel BoogyCoinLabel;
	public UILabel BoogyPuchaseLabel;
	
	public UILabel ScooterCoinLabel;
	public UILabel ScooterPuchaseLabel;
	
	public GameObject MotoBikeBuyButton;
	public GameObject MotoBikeCoinImg;
	
	public GameObject HarleyCoinImg;
	public GameObject HarleyBuyButton;
	
	public GameObject BoogyBuyButton;
	public GameObject BoogyCoinImg;
	
	public GameObject ScooterBuyButton;
	public GameObject ScooterCoinImg;
	
	public GameObject PurchaseCoinsPanel;
	public GameObject MeCharacterHUD;
	   
	
	void Start () {
		
		// A balance never saved reads as 0.
		TotalCoinLabel.text = PlayerPrefs.GetInt("Coins").ToString();
			
		// A bike never bought reads as an empty string, so only the literal "purchased" switches
		// its button to the select look.
		if(PlayerPrefs.GetString("purchaseMotoBike").Equals("purchased")) {
			MotoBikeCoinImg.SetActiveRecursively(false);
			MotoBikeCoinLabel.text = string.Empty;
			MotoBikeBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";
		}
		
		if(PlayerPrefs.GetString("purchaseHarley").Equals("purchased")) {
			HarleyCoinImg.SetActiveRecursively(false);
			HarleyCoinLabel.text = string.Empty;
			HarleyBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";
		}
		
		
		if(PlayerPrefs.GetString("purchaseScooter").Equals("purchased")) {
			ScooterCoinImg.SetActiveRecursively(false);
			ScooterCoinLabel.text = string.Empty;
			ScooterBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";
		}
		
		// Only the chosen tick is set here, and the others keep their scene sprites. A missing
		// PlayerId reads as 0, so the SuperByke is the default.
		if(PlayerPrefs.GetInt("PlayerId") == 0) {
			SuperBykeSelectedImage.spriteName = "check_selected";
		} else if(PlayerPrefs.GetInt("PlayerId") == 1) {
			HarleySelectedImage.spriteName = "check_selected";
		} else if(PlayerPrefs.GetInt("PlayerId") == 2) {
			MotoBikeSelectedImage.spriteName = "check_selected";
		} else if(PlayerPrefs.GetInt("PlayerId") == 3) {
			ScooterSelectedImage.spriteName = "check_selected";
		}
		
	}
	
	void Update () {
		
	}
	
	public void SelectSuperBykeCharacter()
	{
		// The SuperByke has no price or purchase flag, so it needs no coin check.
		PlayerPrefs.SetInt("PlayerId" , 0);
		SuperBykeSelectedImage.spriteName = "check_selected";
		HarleySelectedImage.spriteName = "check_UnSelected";
		MotoBikeSelectedImage.spriteName = "check_UnSelected";
		ScooterSelectedImage.spriteName = "check_UnSelected";
	}
	
	public void SelectMotoBikeCharacter()
	{
		// Buying needs at least 7000 coins and an empty flag. For example, 8200 coins leaves 1200
		// and stores PlayerId 2.
		if(PlayerPrefs.GetInt("Coins") >= 7000 && PlayerPrefs.GetString("purchaseMotoBike").Equals(string.Empty))
		{
			int totalcoincount = PlayerPrefs.GetInt("Coins") - 7000;
			PlayerPrefs.SetInt("Coins",totalcoincount);
			PlayerPrefs.SetInt("PlayerId" , 2);
			TotalCoinLabel.text = totalcoincount.ToString();
			MotoBikeSelectedImage.spriteName = "check_selected";
			SuperBykeSelectedImage.spriteName = "check_UnSelected";
			HarleySelectedImage.spriteName = "check_UnSelected";
			ScooterSelectedImage.spriteName = "check_UnSelected";
			
			MotoBikeCoinImg.SetActiveRecursively(false);
			MotoBikeCoinLabel.text = " ";
			MotoBikeBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";
			
			// Once this is set, later taps take the owned branch below and charge nothing.
			PlayerPrefs.SetString("purchaseMotoBike","purchased");
			
		}
		else if((PlayerPrefs.GetInt("Coins") < 7000) && (PlayerPrefs.GetString("purchaseMotoBike").Equals(string.Empty)))
		{
			
		} 
		else if(PlayerPrefs.GetString("purchaseMotoBike").Equals("purchased"))
		{
			// An owned bike is only selected, and the balance is untouched.
			PlayerPrefs.SetInt("PlayerId" , 2);
			MotoBikeSelectedImage.spriteName = "check_selected";
			SuperBykeSelectedImage.spriteName = "check_UnSelected";
			HarleySelectedImage.spriteName = "check_UnSelected";
			ScooterSelectedImage.spriteName = "check_UnSelected";
		}
	}
	
	public void SelectHarleyCharacter()
	{
		
		// Follows the MotoBike flow at the same price with PlayerId 1. Exactly 7000 coins buys it
		// and leaves 0.
		if(PlayerPrefs.GetInt("Coins") >= 7000 && PlayerPrefs.GetString("purchaseHarley").Equals(string.Empty))
		{
			int totalcoincount = PlayerPrefs.GetInt("Coins") - 7000;
			PlayerPrefs.SetInt("Coins",totalcoincount);
			PlayerPrefs.SetInt("PlayerId" , 1);
			TotalCoinLabel.text = totalcoincount.ToString();
			HarleySelectedImage.spriteName = "check_selected";
			SuperBykeSelectedImage.spriteName = "check_UnSelected";
			MotoBikeSelectedImage.spriteName = "check_UnSelected";
			ScooterSelectedImage.spriteName = "check_UnSelected";
			
			HarleyCoinImg.SetActiveRecursively(false);
			HarleyCoinLabel.text = " ";
			HarleyBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";
			
			PlayerPrefs.SetString("purchaseHarley","purchased");
			
		}
		else if((PlayerPrefs.GetInt("Coins") < 7000) && (PlayerPrefs.GetString("purchaseHarley").Equals(string.Empty)))
		{
			
		} 
		else if(PlayerPrefs.GetString("purchaseHarley").Equals("purchased"))
		{
			PlayerPrefs.SetInt("PlayerId" , 1);
			MotoBikeSelectedImage.spriteName = "check_UnSelected";
			SuperBykeSelectedImage.spriteName = "check_UnSelected";
			HarleySelectedImage.spriteName = "check_selected";
			ScooterSelectedImage.spriteName = "check_UnSelected";
		}
	}
	
	public void SelectScooterCharacter()
	{
		// The Scooter costs 10000 and stores PlayerId 3. With 9999 coins and no flag, the tap does
		// nothing.
		if(PlayerPrefs.GetInt("Coins") >= 10000 && PlayerPrefs.GetString("purchaseScooter").Equals(string.Empty))
		{
			int totalcoincount = PlayerPrefs.GetInt("Coins") - 10000;
			PlayerPrefs.SetInt("Coins",totalcoincount);
			PlayerPrefs.SetInt("PlayerId" , 3);
			TotalCoinLabel.text = totalcoincount.ToString();
			MotoBikeSelectedImage.spriteName = "check_UnSelected";
			SuperBykeSelectedImage.spriteName = "check_UnSelected";
			HarleySelectedImage.spriteName = "check_UnSelected";
			ScooterSelectedImage.spriteName = "check_selected";
			
			ScooterCoinImg.SetActiveRecursively(false);
			ScooterCoinLabel.text = " ";
			ScooterBuyButton.GetComponentInChildren<UISlicedSprite>().spriteName = "Select_button";
			
			PlayerPrefs.SetString("purchaseScooter","purchased");
			
		}
		else if((PlayerPrefs.GetInt("Coins") < 10000) && (PlayerPrefs.GetString("purchaseScooter").Equals(string.Empty)))
		{
			
		} 
		else if(PlayerPrefs.GetString("purchaseScooter").Equals("purchased"))
		{
			PlayerPrefs.SetInt("PlayerId" , 3);
			MotoBikeSelectedImage.spriteName = "check_UnSelected";
			SuperBykeSelectedImage.spriteName = "check_UnSelected";
			HarleySelectedImage.spriteName = "check_UnSelected";
			ScooterSelectedImage.spriteName = "check_selected";
		}
	}
	
	
	public void HomeButton()
	{
		// Reloading the scene makes Start read the new balance and choice again.
		Application.LoadLevel("BikeRacing");
	}
}

/*
 * Grants a one-time bonus of 1000 coins from a button, guarded by the GetThousandCoins preference,
 * and shows the claimed sprite once it is taken.
 */
using UnityEngine;

public class EarnCoinScript : MonoBehaviour {
	
	public GameObject FaceBookButton;
	UISlicedSprite FaceBookButton_bg;
	public UILabel TotalCoinsLabel;
	
	void Awake()
	{
		// Cached in Awake, which runs before OnEnable, so OnEnable can set the sprite.
		FaceBookButton_bg = FaceBookButton.transform.FindChild("Background").gameObject.GetComponent<UISlicedSprite>();
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	 void OnEnable()
	{
		
		if(PlayerPrefs.GetInt("GetThousandCoins")==1)
		{
			FaceBookButton_bg.spriteName = "EARN-COIN";

		}
	}
	
	void FaceBookLikeButton()
	{
		if(PlayerPrefs.GetInt("GetThousandCoins")==0)
		{
			
			// For example, 250 coins becomes 1250 and the flag goes to 1, so later taps do
			// nothing.
			int TotalCoin=PlayerPrefs.GetInt("Coins")+1000;
			FaceBookButton_bg.spriteName = "EARN-COIN";
			PlayerPrefs.SetInt("Coins",TotalCoin);
			PlayerPrefs.SetInt("GetThousandCoins",1);
			TotalCoinsLabel.text = TotalCoin.ToString();
			
			Application.OpenURL("https://www.facebook.com/pages/Sample-Studio/100000000000000");
		}
	}
}

/*
 * Main menu behaviour that grants a one-time 1000-coin bonus, applies the saved sound setting and
 * quits on Escape. Awake caches the bonus button's background sprite and the AudioSources found
 * then, so OnEnable can use them.
 */
using UnityEngine;

public class MainMenuBackHandle : MonoBehaviour {
	public GameObject GetThousandButton; 
	public  GameObject RateThisAppHUD;
	
	UISlicedSprite ThousandButton_bg;

	private AudioSource[] audioSources;


	void Start () {
			
	}
	
	void Awake () {
		// Awake runs before OnEnable, so this cache is ready there.
		ThousandButton_bg = GetThousandButton.transform.FindChild("Background").gameObject.GetComponent<UISlicedSprite>();

		audioSources = (AudioSource[])FindObjectsOfType(typeof(AudioSource));
	}

	void OnEnable()
	{
		// An unset key reads as 0, leaving the button active until claimed.
		if(PlayerPrefs.GetInt("GetThousandCoins") == 1)
		{
			ThousandButton_bg.spriteName = "thousand_deactive_btn";
		}

		string soundStatus = PlayerPrefs.GetString("sound");
		// Any value but "off", including unset, unmutes.
		if( soundStatus.Equals("off") ){
			StopSound ();
		}else{
			StartSound();
		}
	}

	void GetThousandButtonOnClick()
	{
		// The flag blocks repeat claims: 250 coins becomes 1250 only once.
		if(PlayerPrefs.GetInt("GetThousandCoins") == 0)
		{
			int	Coins = PlayerPrefs.GetInt("Coins") + 1000;
			PlayerPrefs.SetInt("Coins",Coins);
			ThousandButton_bg.spriteName = "thousand_deactive_btn";
			PlayerPrefs.SetInt("GetThousandCoins",1);
			// open rate this app in store
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.mitavio.moto.bike.turbo.race");
		}
	}
	
	void Update()
	{
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{	
			Application.Quit();
		}
	}

	// music and sound
	private void StartSound()
	{

		foreach (AudioSource audio in audioSources) {
			audio.mute = false;

		}
	}

	private void StopSound()
	{
		foreach (AudioSource audio in audioSources) {
			audio.mute = true;
		}
	}
	
}

/*
 * Restores the sound and vibration settings from PlayerPrefs when the scene starts, and flips each
 * one on a button press. Each press saves the new choice and updates the button's sprite and
 * label. For sound it also mutes or unmutes audio. Start must run before either toggle, because
 * the toggles read their current state from the sprite name that Start sets. Escape reloads a
 * scene while the main menu object is inactive.
 */
using UnityEngine;

public class SettingHUD : MonoBehaviour
{
	public GameObject soundBtn;
	public GameObject reminderBtn;
	public GameObject notificationBtn;
	public GameObject privacyBtn;
	public GameObject vibrateBtn;
	public GameObject MainMenuHUD;
	private AudioSource[] audioSources;
	private UISlicedSprite Soundbg;
	private UISlicedSprite vibrateBg;
	private UILabel Soundlabel;
	private UILabel vibrateLabel;
	// Use this for initialization
	void Start ()
	{
		// Collected once, so only audio sources present when Start runs are muted or unmuted
		// later.
		audioSources=FindObjectsOfType(typeof(AudioSource))as AudioSource[];
		Soundbg=soundBtn.transform.FindChild ("Background").gameObject.GetComponent<UISlicedSprite>();
		vibrateBg=vibrateBtn.transform.FindChild ("Background").gameObject.GetComponent<UISlicedSprite>();
		vibrateLabel=vibrateBtn.transform.FindChild("Vibrate_Label").gameObject.GetComponent<UILabel>();
		Soundlabel=soundBtn.transform.FindChild ("Sound_Label").gameObject.GetComponent<UILabel>();
		// Any stored value other than "off", including a key never set, shows vibration as on.
		if(PlayerPrefs.GetString("vibrate").Equals("off"))
		{
			vibrateBg.spriteName="vibration_off";
			vibrateLabel.text="Vibration Off";
		}
		else
		{
			vibrateBg.spriteName="vibration_on";
			vibrateLabel.text="Vibration On";
		}
		// Sound starts on unless "off" was saved, so a fresh install plays audio.
		if(PlayerPrefs.GetString("sound").Equals("off"))
		{
			Soundbg.spriteName="setting_mute";
			Soundlabel.text="Sound Off";
			StopSound();
		}
		else
		{
			Soundbg.spriteName="setting_sound";
			Soundlabel.text="Sound On";
			StartSound();
		}
	}
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape)&&!MainMenuHUD.active)
		{
			Application.LoadLevel("BikeRacing");
		}
	}
	void SoundButton()
	{
		// The toggle state comes from the sprite, not PlayerPrefs, so any sprite name other than
		// "setting_sound" is treated as muted and switches to on.
		if(Soundbg.spriteName.Equals("setting_sound"))
		{
			PlayerPrefs.SetString("sound", "off");
			Soundbg.spriteName="setting_mute";
			Soundlabel.text="Sound Off";
			StopSound();
		}
		else
		{
			PlayerPrefs.SetString("sound", "on");
			Soundbg.spriteName="setting_sound";
			Soundlabel.text="Sound On";
			StartSound();
		}
	}
	public void VibrateButton()
	{
		if(vibrateBg.spriteName.Equals("vibration_on"))
		{
			PlayerPrefs.SetString("vibrate", "off");
			vibrateBg.spriteName="vibration_off";
			vibrateLabel.text="Vibration Off";
		}
		else
		{
			PlayerPrefs.SetString("vibrate", "on");
			vibrateBg.spriteName="vibration_on";
			vibrateLabel.text="Vibration On";
		}
	}
	void StartSound()
	{
		foreach(AudioSource audio in audioSources)
		{
			audio.mute=false;
		}
	}
	void StopSound()
	{
		foreach(AudioSource audio in audioSources)
		{
			audio.mute=true;
		}
	}
	void PrivacyBtn()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
}

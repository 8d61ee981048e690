/*
 * Runs the pause screen's back key and sound toggle. The toggle flips the stored "sound"
 * preference, swaps the button sprite and mutes or unmutes the AudioSources found in Awake.
 */
using UnityEngine;

public class GamepauseBackHanldeScript : MonoBehaviour {
	
	public GameObject MainMenuHUD;
	public GameObject soundBtn;
	
	AudioSource[] audioSources;
	UISlicedSprite Soundbg;
	UISlicedSprite vibrateBg;
	void Start () {
	
	}
	
	void OnEnable()
	{
		// A missing "sound" key reads as empty, so the unmuted sprite is the default.
		if(PlayerPrefs.GetString("sound").Equals("off"))
		{
			Soundbg.spriteName = "Pause_Mute";
		} else {
			Soundbg.spriteName = "Pause_Sound";
		}
	}
	
	void Awake()
	{
		audioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		// Awake runs before OnEnable, so Soundbg is set before OnEnable uses it.
		Soundbg = soundBtn.transform.FindChild("Background").gameObject.GetComponent<UISlicedSprite>();
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape) && !MainMenuHUD.active) {
			
			// Pause sets the time scale to 0, and that global value would carry into the reloaded
			// scene.
			Time.timeScale = 1;
			Application.LoadLevel("BikeRacing");
			
		}
	}
	
	void SoundButton()
	{
			if( PlayerPrefs.GetString("sound").Equals("off"))
			{
				PlayerPrefs.SetString("sound","on");
				Soundbg.spriteName = "Pause_Sound";
				StartSound();
			} else {
				PlayerPrefs.SetString("sound","off");
				Soundbg.spriteName = "Pause_Mute";
				StopSound();
			}
	}

	void StartSound()
	{
		foreach(AudioSource audios in audioSources)
		{
			audios.mute  = false;
		}
	}
	
	void StopSound()
	{
		foreach(AudioSource audios in audioSources)
		{
			audios.mute  = true;
		}
	}
}

/*
 * During play, Escape pauses through ClickManager_Control unless the main menu is active. Each
 * enable applies the stored sound setting to the AudioSources found in Awake, so sources created
 * later are not covered.
 */
using UnityEngine;

public class GamePlayBackHandleScript : MonoBehaviour {
	
	public ClickManager_Control ClickManagerRef;
	public GameObject MainMenuHUD;
	
	AudioSource[] audioSources;
	
	void Awake()
	{
		audioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
	}
	
	void Start () {
		
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape) && !MainMenuHUD.active) {	
			ClickManagerRef.OnPauseButtonClickInPlay();
		}
	}
	
	void OnEnable()
	{
		if(PlayerPrefs.GetString("sound").Equals("off"))
		{
			StopSound();
		} else {
			StartSound();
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

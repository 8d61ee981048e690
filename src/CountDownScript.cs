/*
 * Plays a four-step start countdown. Enabling the object shows the first label with its sound, and
 * ActivateLabelTwo, ActivateLabelThree, ActivateLabelGo and DeactiveObject must then be called in
 * that order, each hiding the label shown before. The static FiringStart turns true at the Go
 * step.
 */
using UnityEngine;

public class CountDownScript : MonoBehaviour 
{
	public UITweener OneLabelTweener;
	public UITweener TwoLabelTweener;
	public UITweener ThreeLabelTweener;
	public UITweener GoLabelTweener;
	
	public ClickManager_Control ClickManagerRef;
	public AudiomanagerScript AudiomanagerScriptRef;
	
	public GameObject pause;
	public GameObject gameplay;
	public static bool FiringStart;
	
	void Start () 
	{
		// The pause button and gameplay objects stay hidden until AfterSomeTime reveals them.
		pause.SetActive(false);
		FiringStart = false;
		gameplay.SetActive(false);
	}
	
	void OnEnable () 
	{
		// All labels are hidden first, so a re-enabled countdown shows no leftovers from a run
		// that was cut short.
		GoLabelTweener.gameObject.SetActiveRecursively(false);
		OneLabelTweener.gameObject.SetActiveRecursively(false);
		TwoLabelTweener.gameObject.SetActiveRecursively(false);
		ThreeLabelTweener.gameObject.SetActiveRecursively(false);
		
		OneLabelTweener.gameObject.SetActiveRecursively(true);
		AudiomanagerScriptRef.Start3();
		OneLabelTweener.Play(true);
		OneLabelTweener.Reset();
	}
	
	public void Yebhi () 
	{
		OneLabelTweener.gameObject.SetActiveRecursively(true);
		OneLabelTweener.Play(true);
		OneLabelTweener.Reset();
		
	}
	
	void Update () 
	{
		
	}
	
	public void ActivateLabelTwo()
	{
		OneLabelTweener.gameObject.SetActiveRecursively(false);
		TwoLabelTweener.gameObject.SetActiveRecursively(true);
		AudiomanagerScriptRef.Start2();
		TwoLabelTweener.Play(true);
		TwoLabelTweener.Reset();
		
		ConsoliAds.Instance.hideAdmobBanner();
	}
	
	public void ActivateLabelThree()
	{
		TwoLabelTweener.gameObject.SetActiveRecursively(false);
		ThreeLabelTweener.gameObject.SetActiveRecursively(true);
		AudiomanagerScriptRef.Start1();
		ThreeLabelTweener.Play(true);
		ThreeLabelTweener.Reset();
	}
	
	public void ActivateLabelGo()
	{
		FiringStart = true;
		ThreeLabelTweener.gameObject.SetActiveRecursively(false);
		GoLabelTweener.gameObject.SetActiveRecursively(true);
		AudiomanagerScriptRef.StartGo();
		GoLabelTweener.Play(true);
		GoLabelTweener.Reset();
	}
	
	public void DeactiveObject()
	{
		// The race starts at once through OnButtonPlayOn, while the Go label stays up for 0.2 s.
		// Switching this object off makes the next enable replay the countdown.
		Invoke("AfterSomeTime",0.2f);
		ClickManagerRef.OnButtonPlayOn();
	}
	
	void AfterSomeTime()
	{
		GoLabelTweener.gameObject.SetActiveRecursively(false);
		pause.SetActive(true);
		gameplay.SetActive(true);
		ConsoliAds.Instance.hideAdmobBanner();		
		gameObject.SetActiveRecursively(false);
	}
}

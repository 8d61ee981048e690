/*
 * Plays sound effects as one-shots through this object's AudioSource, with each public method tied
 * to one fixed slot of MyAudioClip. StopAllSound halts that same source.
 */
using UnityEngine;

public class AudiomanagerScript : MonoBehaviour {
	/// <summary>
	/// The slots are filled in the Inspector, and every method reads a hard-coded index, so
	/// reordering the array changes which sound each method plays.
	/// </summary>
	public AudioClip[] MyAudioClip =new AudioClip[7];

	public void CoinSound(){
		GetComponent<AudioSource>().PlayOneShot(MyAudioClip[3]);
	}
	public void MagnetSound(){
		GetComponent<AudioSource>().PlayOneShot(MyAudioClip[5]);
	}

	public void SheildSound(){
		GetComponent<AudioSource>().PlayOneShot(MyAudioClip[4]);
	}
	public void HitSound(){
		GetComponent<AudioSource>().PlayOneShot(MyAudioClip[2]);
	}
	public void BoostSound(){
		GetComponent<AudioSource>().PlayOneShot(MyAudioClip[1]);
	}

	public void BikeEngineSound(){
		GetComponent<AudioSource>().PlayOneShot(MyAudioClip[0]);
	}

	public void StopAllSound(){
		GetComponent<AudioSource>().Stop();
	}
	public void BackgoundSound(){
		GetComponent<AudioSource>().PlayOneShot(MyAudioClip[7]);

	}

	public void Start1()
	{
		GetComponent<AudioSource>().PlayOneShot(MyAudioClip[6]);
	}


	public void Start2()
	{
		GetComponent<AudioSource>().PlayOneShot(MyAudioClip[7]);
	}

	public void Start3()
	{
		GetComponent<AudioSource>().PlayOneShot(MyAudioClip[8]);
	}
	public void StartGo()
	{
		GetComponent<AudioSource>().PlayOneShot(MyAudioClip[9]);
	}

}

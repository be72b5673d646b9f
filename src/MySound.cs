/*
 * Wraps the AudioSource on the same GameObject. Play and Stop act only while DEF.gSound_ON is 1,
 * while SetVolume and GetClip always act.
 */
using UnityEngine;

public class MySound : MonoBehaviour {

	
	public MySound()
	{
	}
    public void Play(AudioClip nClip)
	{
		if (DEF.gSound_ON == 1)
		{            
			this.GetComponent<AudioSource>().clip = nClip;
			this.GetComponent<AudioSource>().Play();
		}
	}
	
	public AudioClip GetClip()
	{
		return this.GetComponent<AudioSource>().clip;	
	}	
	public void Stop()
	{
		if (DEF.gSound_ON == 1)
		{
			this.GetComponent<AudioSource>().Stop();
		}
	}
	
	public void SoundButton()
	{
	}
	
	public void SetVolume(float nVolume)
	{
		this.GetComponent<AudioSource>().volume = nVolume;
	}
}

/*
 * Plays short effects through a pool of five cloned MySound objects and plays background music
 * through this object's own AudioSource. Init must run before any effect call: it clones the
 * "MySound" template under "UI Root" five times and then hides the template. Effects go to the
 * slots in turn, so a sixth effect reuses the first slot and cuts off whatever that slot is still
 * playing.
 */
using UnityEngine;

public class MySoundPlay : MonoBehaviour {

	int m_SoundOffset = 0;        
	MySound[] m_Sound;
	bool[]	m_SoundCheck = new bool[5];
	
	public MySoundPlay()
	{
		
	}

    public void Sound_TAP()
    {
        SoundEffectPlay( DEF_SOUND.getTAP, 1.0f );
    }

    public void Sound_ATTACK()
    {
        SoundEffectPlay( DEF_SOUND.getAttack, 1.0f );
    }

    public void Sound_MONSTER()
    {
        SoundEffectPlay(DEF_SOUND.getMonster, 0.3f);
    }


    
    public void SoundEffectPlay( AudioClip nClip, float nVolume )
    {
    	if (DEF.gSound_ON == 1)
    	{
    	    
    		m_Sound[m_SoundOffset].Play(nClip);
    		m_Sound[m_SoundOffset].SetVolume(nVolume);
    		
    		// Round-robin step: at offset 4, ++ gives 5, and 5 % 5 gives 0.
    		m_SoundOffset = ++m_SoundOffset%5;
    	}
    
    }
    
    public void SoundEffectStopAll()
	{
		for (int Loop=0; Loop < m_Sound.Length; Loop++)
		{			
	 		m_Sound[Loop].Stop();			
		}
	}
	
	/// <summary>
	/// Stops only the first slot whose assigned clip matches; other slots holding the same clip
	/// keep playing.
	/// </summary>
	public void SoundEffectStop( AudioClip nClip )
	{
		for (int Loop=0; Loop < m_Sound.Length; Loop++)
		{
			if (m_Sound[Loop].GetClip() != null)
	 		{
		 		if (m_Sound[Loop].GetClip() == nClip)
		 		{
			 		m_Sound[Loop].Stop();
			 		break;
		 		}
	 		}
		}
	}

    public void PlayBGM( DEF_SOUND.BG nBG )
    {		
    	if (DEF.gSound_ON == 1)
    	{
            this.GetComponent<AudioSource>().clip = DEF_SOUND.getSound_PlayBG(nBG);
            this.GetComponent<AudioSource>().Play();
            
            // Looping is set after Play. With sound off, any running music is stopped instead.
            this.GetComponent<AudioSource>().loop = true;
		}
		else
		{
			this.GetComponent<AudioSource>().Stop();
		}
    }
    
    public void StopBGM()
    {
        this.GetComponent<AudioSource>().Stop();	
    }
	
	public void VolumeBGM( float nVolume )
	{
		this.GetComponent<AudioSource>().volume = nVolume;	
	}
    
    public void Init()
	{
		m_Sound = new MySound[5];
			
		MySound SampleObject = GameObject.Find("UI Root").transform.Find("MySound").GetComponent<MySound>();
	
		for (int Loop=0; Loop < m_Sound.Length; Loop++)
		{
			m_Sound[Loop] = (MySound)Instantiate(SampleObject, SampleObject.transform.position, Quaternion.identity);
			m_Sound[Loop].transform.parent = SampleObject.transform.parent;
			m_Sound[Loop].gameObject.SetActive(true);
			m_SoundCheck[Loop] = false;
		}		
		SampleObject.gameObject.SetActive(false);
	}
}

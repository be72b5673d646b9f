/*
 * Flashes a child "effect" sprite in and back out after Open; Awake finds the sprite and hides it.
 */
using UnityEngine;

public class pop_emble_leveup_effect : MonoBehaviour {

	private int m_Timer;
	private UISprite m_UIEffect;
	
	public void Open() 
	{
		m_Timer = 1;
		m_UIEffect.gameObject.SetActive( true );
		m_UIEffect.alpha = 0;
	}

	void Awake()
	{
		m_UIEffect = this.transform.Find("effect").GetComponent<UISprite>();
		m_UIEffect.gameObject.SetActive( false );
	}

	/// <summary>
	/// Trace: Open sets the timer to 1. Alpha then rises by 0.02 per step to 0.2 at _timer 10,
	/// falls back to 0 at 20, and at 21 the sprite hides and the timer stops at 0.
	/// </summary>
	void FixedUpdate () 
	{
		if( m_Timer > 0 )
		{
			m_Timer++;
			int _timer = m_Timer - 2;
			if( _timer <= 10 )
			{
				m_UIEffect.alpha = 0.02f * _timer;
			}
			else if( _timer <= 20 )
			{
				m_UIEffect.alpha = 0.2f - 0.02f * (_timer-10);
			}
			else
			{
				m_UIEffect.gameObject.SetActive( false );
				m_Timer = 0;
			}
		}
	}
}

/*
 * Runs a three-stage popup. Open shows only a touch prompt, and touching it reveals two panels.
 * The first panel closes on its own, while closing the second hides everything, calls UseCash(5)
 * and saves. Widgets are bound in Awake, which Unity runs when the object first becomes active, so
 * they are filled by the time Open uses them.
 */
using UnityEngine;

public class pop_first_alert : MonoBehaviour {

	private UISprite	m_UITouch;
	private UISprite	m_UIPOP1;
	private UISprite	m_UIPOP2;

	public void Open()
	{
		gameObject.SetActive( true );
		m_UITouch.gameObject.SetActive( true );
		m_UIPOP1.gameObject.SetActive( false );
		m_UIPOP2.gameObject.SetActive( false );
	}

	public void OnClick_Touch()
	{
		m_UITouch.gameObject.SetActive( false );
		m_UIPOP1.gameObject.SetActive( true );
		m_UIPOP2.gameObject.SetActive( true );
	}

	public void OnClick_CloseFirst()
	{
		m_UIPOP1.gameObject.SetActive( false );
	}

	public void OnClick_CloseSecond()
	{
		gameObject.SetActive( false );
		DEF.UseCash( 5 );
		DEF.SAVE();
	}

	void Awake()
	{
		m_UIPOP1	= transform.Find( "pop1" ).GetComponent< UISprite >();
		m_UIPOP2	= transform.Find( "pop2" ).GetComponent< UISprite >();
		m_UITouch	= transform.Find( "touch" ).GetComponent< UISprite >();
	}
}

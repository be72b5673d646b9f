/*
 * Runs a two-step popup that resets the emblem exchange count by paying either knight soul or
 * soul. The first tap on a currency button swaps the intro title for the reset title and leaves
 * only that button, centered. A second tap calls ResetCount, which checks and spends the cost,
 * increments the reset counter, zeroes the exchange count, saves and shows the result panel. Which
 * button is still visible decides the currency charged. The exchange popup calls Init and receives
 * RefreshInfo after each reset.
 */
using UnityEngine;

public class pop_father_reset_count : MonoBehaviour {
	
	/// <summary>
	/// Cost of one reset in each currency.
	/// </summary>
	const int NEED_KNIGHTSOUL	= 100000;
	const int NEED_SOUL			= 50000;
	
	private pop_father_emblem_exchange	m_POPExchange;
	private motion_pop		m_POPMotion;
	private GameObject		m_POPFirst;
	private GameObject		m_POPResult;
	
	private UILabel			m_TextFirst;
	private UILabel			m_TextReset;
	private UILabel			m_TextCountBefore;
	private UILabel			m_TextCountAfter;
	private UISprite		m_ButtonKnight;
	private UISprite		m_ButtonSoul;

	private Vector3			m_TempVec		= new Vector3();
	
	public void Open()
	{
		gameObject.SetActive( true );
		m_POPMotion.Play();
		
		m_POPFirst.gameObject.SetActive( true );
		m_POPResult.gameObject.SetActive( false );
		
		m_TextFirst.gameObject.SetActive( true );
		m_TextReset.gameObject.SetActive( false );
		
		m_ButtonKnight.gameObject.SetActive( true );
		// The buttons go back to x = -100 and x = 100, undoing the centering left by a previous
		// selection.
		m_TempVec = m_ButtonKnight.transform.localPosition;
		m_TempVec.x	= -100.0f;
		m_ButtonKnight.transform.localPosition	= m_TempVec;
		
		m_ButtonSoul.gameObject.SetActive( true );
		m_TempVec = m_ButtonSoul.transform.localPosition;
		m_TempVec.x	= 100.0f;
		m_ButtonSoul.transform.localPosition	= m_TempVec;

		// The before label shows START_EMBLE and the after label shows START_EMBLE times 100, both
		// formatted by ShowShort.
		m_TextCountBefore.text	= DEF_String.ShowShort( DEF_Balancing_Emble_Father.START_EMBLE.ToString() );
		m_TextCountAfter.text	= DEF_String.ShowShort( (DEF_Balancing_Emble_Father.START_EMBLE*100).ToString() );
	}
	
	public void OnClick_Close()
	{
		if( m_POPFirst.gameObject.activeSelf && m_TextReset.gameObject.activeSelf )	// Reset 선택을 한 상태
		{
			// Closing from the reset step returns to the choice step through Open instead of
			// hiding the popup.
			Open();
			return;
		}
		gameObject.SetActive( false );
	}
	
	public void OnClick_Select_KNIGHT_BALL()
	{
		// A visible intro title marks the first tap. A later tap pays.
		if( m_TextFirst.gameObject.activeSelf )
		{
			m_TextFirst.gameObject.SetActive( false );
			m_TextReset.gameObject.SetActive( true );
			
			m_ButtonKnight.gameObject.SetActive( true );
			m_ButtonSoul.gameObject.SetActive( false );
			
			m_TempVec	= m_ButtonKnight.transform.localPosition;
			m_TempVec.x	= 0.0f;
			m_ButtonKnight.transform.localPosition	= m_TempVec;
		}
		else
		{
			ResetCount();
		}
	}
	
	public void OnClick_Select_SOUL()
	{
		if( m_TextFirst.gameObject.activeSelf )
		{
			m_TextFirst.gameObject.SetActive( false );
			m_TextReset.gameObject.SetActive( true );
			
			m_ButtonKnight.gameObject.SetActive( false );
			m_ButtonSoul.gameObject.SetActive( true );
			
			m_TempVec	= m_ButtonKnight.transform.localPosition;
			m_TempVec.x	= 0.0f;
			m_ButtonSoul.transform.localPosition	= m_TempVec;
		}
		else
		{
			ResetCount();
		}
	}
	
	public void ResetCount()
	{
		// The currency follows whichever button is active. If both are active, as right after
		// Open, knight soul is charged.
		if( m_ButtonKnight.gameObject.activeSelf )
		{
			if( DEF.KnightSoul < NEED_KNIGHTSOUL )
			{
				pop.GetInstance().Open( "alert_less_knightsoul" );
				return;
			}
			// Knight soul is subtracted directly, while soul is spent through UseSoul with a
			// negative amount.
			DEF.KnightSoul -= NEED_KNIGHTSOUL;
		}
		else
		{
			if( DEF.Soul < NEED_SOUL )
			{
				pop.GetInstance().Open( "alert_less_soul" );
				return;
			}
			DEF.UseSoul( -NEED_SOUL );
		}
		// After payment, the reset counter goes up by one and the exchange count restarts from
		// zero. Both are persisted through SAVE and SAVE_DEVICE.
		DEF.gFatherEmblemResettime++;
		DEF.gFatherExchangeCount	= 0;
		
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		
		m_POPFirst.gameObject.SetActive( false );
		m_POPResult.gameObject.SetActive( true );
		
		m_POPExchange.RefreshInfo();
	}

	// pop_father_emblem_exchange 에서 Call
	public void Init( pop_father_emblem_exchange nPOPExchange )
	{
		m_POPExchange	= nPOPExchange;
		
		m_POPMotion	= transform.GetComponent< motion_pop >();
		m_POPFirst	= transform.Find( "pop_first" ).gameObject;
		m_POPResult	= transform.Find( "pop_result" ).gameObject;
		
		m_TextFirst	= m_POPFirst.transform.Find( "title_first" ).GetComponent<UILabel>();
		m_TextReset	= m_POPFirst.transform.Find( "title_reset" ).GetComponent<UILabel>();
		
		m_TextCountBefore	= transform.Find( "pop_first" ).Find( "title_first" ).Find( "before" ).GetComponent<UILabel>();
		m_TextCountAfter	= transform.Find( "pop_first" ).Find( "title_first" ).Find( "after" ).GetComponent<UILabel>();
		
		m_ButtonKnight	= m_POPFirst.transform.Find( "ok_knight_soul" ).GetComponent<UISprite>();
		m_ButtonSoul	= m_POPFirst.transform.Find( "ok_soul" ).GetComponent<UISprite>();
	}
}

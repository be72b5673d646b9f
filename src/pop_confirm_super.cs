/*
 * Lists the nonzero costs of an awaken action and passes confirmation on to the owning
 * pop_guard_awaken. Init must run before Open: it stores the owner and caches the motion, the
 * grid, the seven cost icons and their labels. Open hides every entry, shows those with a positive
 * amount, re-lays out and shifts the grid by the entry count, then plays the pop motion.
 * OnClick_OK calls the owner's OnClick_Awaken and hides the popup.
 */
using UnityEngine;

public class pop_confirm_super : MonoBehaviour {

	bool m_BuyElse;
	pop_guard_awaken m_POPGuardAwaken;
	
	
	motion_pop m_Motion;
	UIGrid m_UIGrid;
	Vector3 m_TempVec = new Vector3();
	UISprite m_UICash;
	UISprite m_UISoul;
	UISprite m_UIRuby;
	UISprite m_UITicket;
	UISprite m_UIOrch1;
	UISprite m_UIOrch2;
	UISprite m_UIOrch3;
	UILabel m_UICashText;
	UILabel m_UISoulText;
	UILabel m_UIRubyText;
	UILabel m_UITicketText;
	UILabel m_UIOrch1Text;
	UILabel m_UIOrch2Text;
	UILabel m_UIOrch3Text;
	
	public void Open( int nCash, int nSoul, int nRuby, int nTicket, int nOrch_1, int nOrch_2, int nOrch_3 ) {
		m_BuyElse = false;
		
		RefreshInfo( nCash, nSoul, nRuby, nTicket, nOrch_1, nOrch_2, nOrch_3 );
		
		gameObject.SetActive( true );		
		m_Motion.Play();
	}
	
	/// <summary>
	/// The owner's awaken handler runs before this popup hides.
	/// </summary>
	public void OnClick_OK() {
		m_POPGuardAwaken.OnClick_Awaken();
		gameObject.SetActive( false );
	}
	
	public void OnClick_Close() {
		gameObject.SetActive( false );
	}

	/// <summary>
	/// Any amount of zero or below counts as absent, and its icon stays hidden.
	/// </summary>
	void RefreshInfo( int nCash, int nSoul, int nRuby, int nTicket, int nOrch_1, int nOrch_2, int nOrch_3 ) {
		m_UICash.gameObject.SetActive( false );
		m_UISoul.gameObject.SetActive( false );
		m_UIRuby.gameObject.SetActive( false );
		m_UITicket.gameObject.SetActive( false );
		m_UIOrch1.gameObject.SetActive( false );
		m_UIOrch2.gameObject.SetActive( false );
		m_UIOrch3.gameObject.SetActive( false );
		
		int nCount = 0;
		
		if( nCash > 0 ) {
			nCount ++;
			m_UICash.gameObject.SetActive( true );
			m_UICashText.text = nCash.ToString();
		}
		
		if( nSoul > 0 ) {
			nCount ++;
			m_UISoul.gameObject.SetActive( true );
			m_UISoulText.text = nSoul.ToString();
		}
		
		if( nRuby > 0 ) {
			nCount ++;
			m_UIRuby.gameObject.SetActive( true );
			m_UIRubyText.text = nRuby.ToString();
		}
		
		if( nTicket > 0 ) {
			nCount ++;
			m_UITicket.gameObject.SetActive( true );
			m_UITicketText.text = nTicket.ToString();
		}
		
		if( nOrch_1 > 0 ) {
			nCount ++;
			m_UIOrch1.gameObject.SetActive( true );
			m_UIOrch1Text.text = nOrch_1.ToString();
		}
		
		if( nOrch_2 > 0 ) {
			nCount ++;
			m_UIOrch2.gameObject.SetActive( true );
			m_UIOrch2Text.text = nOrch_2.ToString();
		}
		
		if( nOrch_3 > 0 ) {
			nCount ++;
			m_UIOrch3.gameObject.SetActive( true );
			m_UIOrch3Text.text = nOrch_3.ToString();
		}
		
		// Reposition runs first so the grid packs only the visible children. The grid is then
		// placed at y = -138 + (count-1) × 24: one cost gives -138 and three give -90, so the
		// block rises as entries are added.
		m_UIGrid.Reposition();		
		m_TempVec = m_UIGrid.transform.localPosition;
		m_TempVec.Set( 0.0f, -138.0f + ( (nCount-1) * 24.0f ), 0.0f );
		m_UIGrid.transform.localPosition = m_TempVec;
	}
	
	/// <summary>
	/// Each amount label is looked up as a child with the same name as its icon.
	/// </summary>
	public void Init( pop_guard_awaken nPOPGuardAwaken ) {
		m_POPGuardAwaken = nPOPGuardAwaken;
		
		m_Motion = transform.Find( "pop" ).GetComponent<motion_pop>();
		m_UIGrid = m_Motion.transform.Find( "Grid" ).GetComponent<UIGrid>();
		m_UICash = m_UIGrid.transform.Find( "cash" ).GetComponent<UISprite>();
		m_UISoul = m_UIGrid.transform.Find( "soul" ).GetComponent<UISprite>();
		m_UIRuby = m_UIGrid.transform.Find( "ruby" ).GetComponent<UISprite>();
		m_UITicket = m_UIGrid.transform.Find( "ticket" ).GetComponent<UISprite>();
		m_UIOrch1 = m_UIGrid.transform.Find( "orch_1" ).GetComponent<UISprite>();
		m_UIOrch2 = m_UIGrid.transform.Find( "orch_2" ).GetComponent<UISprite>();
		m_UIOrch3 = m_UIGrid.transform.Find( "orch_3" ).GetComponent<UISprite>();
		m_UICashText = m_UIGrid.transform.Find( "cash" ).Find( "cash" ).GetComponent<UILabel>();
		m_UISoulText = m_UIGrid.transform.Find( "soul" ).Find( "soul" ).GetComponent<UILabel>();
		m_UIRubyText = m_UIGrid.transform.Find( "ruby" ).Find( "ruby" ).GetComponent<UILabel>();
		m_UITicketText = m_UIGrid.transform.Find( "ticket" ).Find( "ticket" ).GetComponent<UILabel>();
		m_UIOrch1Text = m_UIGrid.transform.Find( "orch_1" ).Find( "orch_1" ).GetComponent<UILabel>();
		m_UIOrch2Text = m_UIGrid.transform.Find( "orch_2" ).Find( "orch_2" ).GetComponent<UILabel>();
		m_UIOrch3Text = m_UIGrid.transform.Find( "orch_3" ).Find( "orch_3" ).GetComponent<UILabel>();

	}
}

/*
 * Confirms a manager costume purchase priced in soul, ruby and knight soul, and applies it at once
 * when Buy is pressed. Open stores the sort, the slot index and the three costs and chooses which
 * cost labels to show. OnClick_Buy marks the item owned and focused, deducts the costs, saves, and
 * refreshes the guard and field pages found in Awake.
 */
using UnityEngine;

public class pop_confirm_manager_weapon : MonoBehaviour {

	int m_NeedSoul;
	int m_NeedRuby;
	int m_NeedKnight;
	int m_BuyIndex;
	DEF_COSTUME.SORT m_Sort;
	
	UILabel m_UITicket;
	UILabel m_UISoul;
	UILabel m_UIRuby;
	UILabel m_UIKnight;
	
	page_guard m_PageGuard;

	page_field m_PageField;
	
	public void Open( DEF_COSTUME.SORT nSort, int nSoul, int nRuby, int nKnight, int nIndex ) {
		gameObject.SetActive( true );
	
		m_Sort = nSort;
		m_BuyIndex = nIndex;
		m_NeedSoul = nSoul;
		m_NeedRuby = nRuby;
		m_NeedKnight = nKnight;		
		m_UISoul.text = m_NeedSoul.ToString();
		
		// A nonzero knight cost replaces the ruby label. Otherwise the five wearable sorts show
		// the ticket label in place of the soul label, and any other sort shows soul.
		if( m_NeedKnight == 0 ) {
			m_UIRuby.gameObject.SetActive( true );
			m_UIKnight.gameObject.SetActive( false );
			m_UIRuby.text = m_NeedRuby.ToString();
			
			if( nSort == DEF_COSTUME.SORT.MANAGER_DRESS || nSort == DEF_COSTUME.SORT.MANAGER_TIARA || nSort == DEF_COSTUME.SORT.MANAGER_GLOVE || nSort == DEF_COSTUME.SORT.MANAGER_SHOES || nSort == DEF_COSTUME.SORT.MANAGER_CAPE ) {
				m_UITicket.gameObject.SetActive( true );
				m_UISoul.gameObject.SetActive( false );
			}
			else {
				m_UITicket.gameObject.SetActive( false );
				m_UISoul.gameObject.SetActive( true );
			}
		}
		else {
			m_UIRuby.gameObject.SetActive( false );
			m_UIKnight.gameObject.SetActive( true );
			m_UIKnight.text = m_NeedKnight.ToString();
		}
	}	
		
	public void OnClick_Close() {
		gameObject.SetActive( false );
	}
	
	public void OnClick_Buy() {
		// The wand focus stores the raw index, while the other sorts store index+1; for example,
		// slot 0 gives a dress focus of 1. Each non-wand sort also uses up one manager ticket.
		if( m_Sort == DEF_COSTUME.SORT.MANAGER_WAND ){
			DEF.gFocusManager = m_BuyIndex;
			DEF.gManagerWeapon[ m_BuyIndex ] = 1;
		}
		else if( m_Sort == DEF_COSTUME.SORT.MANAGER_DRESS ){
			DEF.gFocusManagerDress = m_BuyIndex+1;
			DEF.gManagerDress[ m_BuyIndex ] = 1;
			DEF.MANAGER_TICKET --;
		}
		else if( m_Sort == DEF_COSTUME.SORT.MANAGER_TIARA ){
			DEF.gFocusManagerTiara = m_BuyIndex+1;
			DEF.gManagerTiara[ m_BuyIndex ] = 1;
			DEF.MANAGER_TICKET --;
		}
		else if( m_Sort == DEF_COSTUME.SORT.MANAGER_GLOVE ){
			DEF.gFocusManagerGlove = m_BuyIndex+1;
			DEF.gManagerGlove[ m_BuyIndex ] = 1;
			DEF.MANAGER_TICKET --;
		}
		else if( m_Sort == DEF_COSTUME.SORT.MANAGER_SHOES ){
			DEF.gFocusManagerShoes = m_BuyIndex+1;
			DEF.gManagerShoes[ m_BuyIndex ] = 1;
			DEF.MANAGER_TICKET --;
		}
		else if( m_Sort == DEF_COSTUME.SORT.MANAGER_CAPE ){
			DEF.gFocusManagerCape = m_BuyIndex+1;
			DEF.gManagerCape[ m_BuyIndex ] = 1;
			DEF.MANAGER_TICKET --;
		}
		
		// All three costs are applied for every sort; a cost that Open did not display is still
		// deducted, and a zero cost is passed as 0.
		DEF.UseSoul( -m_NeedSoul );
		DEF.UseRuby( -m_NeedRuby );
		DEF.KnightSoul -= m_NeedKnight;
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		
		// The guard page is refreshed with the sort before the popup closes, and the field page
		// afterwards.
		m_PageGuard.RefreshManager( m_Sort );
		OnClick_Close();
		
		m_PageField.RefreshManager();
	}
	
	void Awake() {
		m_PageField = GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "page_field" ).GetComponent<page_field>();

		m_PageGuard = GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "page_guard" ).GetComponent<page_guard>();
		
		m_UITicket = transform.Find( "pop" ).Find( "ticket" ).GetComponent<UILabel>();
		m_UISoul = transform.Find( "pop" ).Find( "soul" ).GetComponent<UILabel>();
		m_UIRuby = transform.Find( "pop" ).Find( "ruby" ).GetComponent<UILabel>();
		m_UIKnight = transform.Find( "pop" ).Find( "knight" ).GetComponent<UILabel>();
	}
	
	void Update() {
		// The flag is cleared before closing, so the same back press is not handled again on a
		// later frame.
		if( DEF.gBACKKEY ) {
			DEF.gBACKKEY = false;
			OnClick_Close();
		}
	}
}

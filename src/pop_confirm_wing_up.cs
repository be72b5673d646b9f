/*
 * Confirms a wing upgrade that costs soul and knight soul. Init must run first to receive the
 * guard page and cache the labels and shared alert. Open records the wing index and costs.
 * OnClick_Buy checks both balances, deducts them, raises that wing's counter by one, saves, and
 * refreshes the guard page's wing buttons.
 */
using UnityEngine;

public class pop_confirm_wing_up : MonoBehaviour {
	
	int m_Wing;
	int m_Knight;
	int m_Soul;
	UILabel m_UIKnight;
	UILabel m_UISoul;
	pop m_POP;
	page_guard m_PageGuard;
	
	motion_pop m_UIPOP;
	
	public void Open( int nWing, int nKnight, int nSoul ) {
		gameObject.SetActive( true );
		m_UIPOP.Play();
		
		m_Wing = nWing;
		m_Knight = nKnight;
		m_Soul = nSoul;
		m_UIKnight.text = m_Knight.ToString();
		m_UISoul.text = m_Soul.ToString();
	}
	
	public void OnClick_Buy() {		
		// Soul is checked before knight soul, so when both are short only the soul alert appears.
		if( DEF.Soul < m_Soul ) {
			OnClick_Close();
			m_POP.Open( "alert_less_soul" );
			return;
		}
		else if( DEF.KnightSoul < m_Knight ) {
			OnClick_Close();
			m_POP.Open( "alert_less_knightsoul" );
			return;			
		}

		// Both balances were checked above, so both costs are deducted together.
		DEF.UseSoul( -m_Soul );
		DEF.KnightSoul -= m_Knight;
		DEF.gCostumeWing[m_Wing] ++;
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		
		OnClick_Close();
		m_PageGuard.ButtonRefresh( DEF_COSTUME.SORT.WING );
	}
	
	public void OnClick_Close() {
		gameObject.SetActive( false );
	}

	public void Init( page_guard nPageGuard ) {
		m_PageGuard = nPageGuard;
		
		m_POP = GameObject.Find( "UI Root" ).transform.Find( "Camera" ).Find( "pop" ).GetComponent<pop>();
		m_UIPOP = transform.Find( "pop" ).GetComponent<motion_pop>();
		m_UIKnight = transform.Find( "pop" ).Find( "knight" ).GetComponent<UILabel>();
		m_UISoul = transform.Find( "pop" ).Find( "soul" ).GetComponent<UILabel>();
	}
}

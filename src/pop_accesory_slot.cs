/*
 * Shows an upgrade panel for a grid of fourteen accessory slots, built in Awake from one template
 * sprite and laid out in two rows of seven. RefreshInfo reads a base tier from slot 13, counts the
 * slots already one tier above it, and uses that count as the index of the next slot to upgrade,
 * showing its soul and cash price. Either purchase handler pays that price, raises the slot
 * through DEF, saves and starts that slot's fade counter. Update advances the counter each frame
 * and, when it ends, calls RefreshInfo and clears m_UpgradeEffect so the next purchase is
 * accepted.
 */
using UnityEngine;
using System.Collections.Generic;

public class pop_accesory_slot : MonoBehaviour {

	/// <summary>
	/// Number of slots whose stored tier is exactly one above m_Level; it is also the index of the
	/// slot the next purchase raises.
	/// </summary>
	int m_LevelCount;
	/// <summary>
	/// Base tier of the current round, read from slot 13.
	/// </summary>
	int m_Level;
	/// <summary>
	/// Set by a purchase and cleared when that slot's fade ends in Update; both purchase handlers
	/// do nothing while it is true.
	/// </summary>
	bool m_UpgradeEffect;
	UISprite[] m_UISlot;
	UILabel[] m_UISlotLevel;
	UISprite[] m_UISlotFocus;
	UISprite[] m_UISlotEffect;
	UILabel m_UICash;
	UILabel m_UISoul;
	int m_Cash;
	int m_Soul;
	motion_pop m_UIPOP;
	Vector3 m_TempVec;
	pop m_POP;
	UILabel m_UILevel;
	UILabel m_UITextLv1;
	UILabel m_UITextLv2;
	UISprite m_BTSoul;
	UISprite m_BTCash;
	page_accesory m_PageAccesory;

	/// <summary>
	/// One frame counter per slot: 0 is idle, Upgrade sets 1, and Update counts it up through a
	/// fade-in and fade-out.
	/// </summary>
	int[] m_SlotEffectTimer = new int[14];
	/// <summary>
	/// Reused buffer for sprite names and label text.
	/// </summary>
	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	
	public void Open()
	{
		gameObject.SetActive( true );
		
		m_UIPOP.Play();
		
		RefreshInfo();
	}
	void RefreshInfo()
	{
		m_LevelCount = 0;
		m_Level = DEF.getAccesorySlot(13);
		
		// Example: if slot 13 holds tier 0 and slots 0 to 4 hold tier 1, m_LevelCount becomes 5
		// and slot 5 gets the focus marker.
		for( int i=0; i<m_UISlot.Length; ++i ){
			if( DEF.getAccesorySlot(i) == m_Level+1 )
				m_LevelCount++;
		}
		
		for( int i=0; i<m_UISlot.Length; ++i ){
			// Only the first DEF.getAccesorySetMax slots are shown; the rest of the fourteen are
			// hidden.
			if( i < DEF.getAccesorySetMax ){
				m_UISlot[i].gameObject.SetActive( true );
				
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("slot_level_");
				// Stored tiers are zero-based, so the display adds one: stored 0 gives sprite
				// "slot_level_1" and label "1".
				m_TempStr.Append( (DEF.getAccesorySlot(i)+1).ToString() );
				m_UISlot[i].spriteName = m_TempStr.ToString();
				
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append( (DEF.getAccesorySlot(i)+1).ToString() );
				m_UISlotLevel[i].text = m_TempStr.ToString();
				
				m_UISlotFocus[i].gameObject.SetActive( false );
				if( i == m_LevelCount )
					m_UISlotFocus[i].gameObject.SetActive( true );
			}else{
				m_UISlot[i].gameObject.SetActive( false );
			}
		}
		
		// The price depends on both the base tier and how many slots are already done in this
		// round.
		m_Cash = DEF_Accesory.getSlotUPCash( m_Level, m_LevelCount );
		m_Soul = DEF_Accesory.getSlotUPSoul( m_Level, m_LevelCount );
		m_UICash.text = m_Cash.ToString();
		m_UISoul.text = m_Soul.ToString();
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[ffaa00]LV.");
		// The base tier m_Level is shown as m_Level+1, so the tier the next slot reaches is shown
		// as m_Level+2.
		m_TempStr.Append( (m_Level+2).ToString() );
		m_TempStr.Append("[-]");
		m_UILevel.text = m_TempStr.ToString();
		
		// The purchase popup and every focus marker are hidden once all visible slots have reached
		// m_Level+1, or once the base tier is 2 or more.
		if( m_LevelCount == DEF.getAccesorySetMax || m_Level >= 2 ){
			m_UIPOP.gameObject.SetActive( false );
			for( int i=0; i<m_UISlotFocus.Length; ++i )
				m_UISlotFocus[i].gameObject.SetActive( false );
		}else{
			m_UIPOP.gameObject.SetActive( true );
			// At base tier 0 both buttons show, side by side at x -100 and 100; at base tier 1
			// only the soul button shows, centred at x 0.
			if( m_Level == 0 ){
				m_UITextLv1.gameObject.SetActive( true );
				m_UITextLv2.gameObject.SetActive( false );
				
				m_BTSoul.gameObject.SetActive( true );
				m_TempVec = m_BTSoul.transform.localPosition;
				m_TempVec.x = -100;
				m_BTSoul.transform.localPosition = m_TempVec;
				
				m_BTCash.gameObject.SetActive( true );
				m_TempVec = m_BTCash.transform.localPosition;
				m_TempVec.x = 100;
				m_BTCash.transform.localPosition = m_TempVec;
			}else if( m_Level == 1 ){
				m_UITextLv1.gameObject.SetActive( false );
				m_UITextLv2.gameObject.SetActive( true );
				
				m_BTSoul.gameObject.SetActive( true );
				m_TempVec = m_BTSoul.transform.localPosition;
				m_TempVec.x = 0;
				m_BTSoul.transform.localPosition = m_TempVec;
				
				m_BTCash.gameObject.SetActive( false );
				
			}
		}
	}
	
	public void OnClick_Close()
	{
		gameObject.SetActive( false );
	}
	
	public void OnClick_UpgradeSoul()
	{
		// Ignored while the grid is full or a fade is still running; the price is compared with
		// DEF.Soul and passed negated to DEF.UseSoul.
		if( m_LevelCount < DEF.getAccesorySetMax && m_UpgradeEffect == false ){
			if( m_Soul <= DEF.Soul ){
				DEF.UseSoul( -m_Soul );
				
				Upgrade();
			}else{
				m_POP.Open( "alert_less_soul" );
			}
		}
	}
	public void OnClick_UpgradeCash()
	{
		// Same flow as the soul purchase, using the cash price and balance.
		if( m_LevelCount < DEF.getAccesorySetMax && m_UpgradeEffect == false ){
			if( m_Cash <= DEF.Cash ){
				DEF.UseCash( -m_Cash );
				
				Upgrade();
			}else{
				m_POP.Open( "alert_less_cash" );
			}
		}
	}
	void Upgrade()
	{
		// RefreshInfo is not called here, so the panel keeps showing the old state until the fade
		// in Update ends and refreshes it.
		DEF.AccesorySlotUP( m_LevelCount );
		
		// Starting at 1 lets Update pick the slot up on the next frame.
		m_SlotEffectTimer[ m_LevelCount ] = 1;
		m_UpgradeEffect = true;
		
		DEF.SAVE();
        DEF.SAVE_DEVICE();
	}
	
	void Awake () {
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_PageAccesory = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_accesory").GetComponent<page_accesory>();
		
		m_UISlot = new UISprite[14];
		m_UISlotLevel = new UILabel[14];
		m_UISlotFocus = new UISprite[14];
		m_UISlotEffect = new UISprite[14];
		
		UISprite uiSlot = transform.Find("slot").GetComponent<UISprite>();
		for( int i=0; i<m_UISlot.Length; ++i ){
			// Each clone is parented beside the template with unit scale; the template itself is
			// hidden after the loop.
			m_UISlot[i] = (UISprite)Instantiate( uiSlot, uiSlot.transform.position, Quaternion.identity );
			m_UISlot[i].transform.parent = uiSlot.transform.parent;
			m_UISlot[i].transform.localScale = new Vector3(1,1,1);
			m_UISlot[i].gameObject.SetActive( true );
			
			// Seven columns 100 apart from x -300 and rows 100 apart from y 351; for example, i =
			// 9 gives column 2, row 1, position (-100, 251).
			m_TempVec.Set( -300 + (i%7)*100, 351-(i/7)*100,0 );
			m_UISlot[i].transform.localPosition = m_TempVec;

			m_UISlotLevel[i] = m_UISlot[i].transform.Find("level").GetComponent<UILabel>();
			m_UISlotFocus[i] = m_UISlot[i].transform.Find("focus").GetComponent<UISprite>();
			m_UISlotFocus[i].gameObject.SetActive( false );
			
			m_UISlotEffect[i] = m_UISlot[i].transform.Find("effect").GetComponent<UISprite>();
			m_UISlotEffect[i].gameObject.SetActive( false );
		}			
		uiSlot.gameObject.SetActive( false );
		
		m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
		m_UICash = m_UIPOP.transform.Find("button_cash").Find("cash").GetComponent<UILabel>();
		m_UISoul = m_UIPOP.transform.Find("button_soul").Find("soul").GetComponent<UILabel>();
		m_UILevel = m_UIPOP.transform.Find("level").GetComponent<UILabel>();
		m_UITextLv1 = m_UIPOP.transform.Find("text_lv1").GetComponent<UILabel>();
		m_UITextLv2 = m_UIPOP.transform.Find("text_lv2").GetComponent<UILabel>();
		m_BTSoul = m_UIPOP.transform.Find("button_soul").GetComponent<UISprite>();
		m_BTCash = m_UIPOP.transform.Find("button_cash").GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () {
		for( int i=0; i<m_SlotEffectTimer.Length; ++i ){
			// Counter 2 shows the effect at alpha 0; 3 to 7 raise alpha by 0.04 per frame up to
			// 0.2; 8 to 12 lower it back to 0; at 13 the effect hides, the counter resets, the
			// panel refreshes and purchases are accepted again.
			if( m_SlotEffectTimer[i] > 0 ){
				m_SlotEffectTimer[i]++;
				
				if( m_SlotEffectTimer[i] == 2 ){
					m_UISlotEffect[i].gameObject.SetActive( true );
					m_UISlotEffect[i].alpha = 0;
				}else if( m_SlotEffectTimer[i] <= 7 ){
					float sz = (m_SlotEffectTimer[i]-2)*0.04f;
					m_UISlotEffect[i].alpha = sz;
				}else if( m_SlotEffectTimer[i] <= 12 ){
					float sz = 0.2f-(m_SlotEffectTimer[i]-7)*0.04f;
					m_UISlotEffect[i].alpha = sz;
				}else{
					m_UISlotEffect[i].gameObject.SetActive( false );
					m_UISlotEffect[i].alpha = 0;
					
					m_SlotEffectTimer[i] = 0;
					RefreshInfo();
					m_UpgradeEffect = false;
				}
			}
		}
		
		// The back key closes the panel through the page only while the shared popup is hidden;
		// the flag is cleared so one press is handled once.
		if( DEF.gBACKKEY && m_POP.gameObject.activeSelf == false ){
			DEF.gBACKKEY = false;
			m_PageAccesory.OnClick_Close_SlotUpgrade();
		}
	}
}

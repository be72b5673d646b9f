/*
 * Popup with two pages for one entry in DEF's accessory list. The first page turns the entry into
 * a super version by consuming a second copy; the upgrade page raises its super level. Init must
 * run first to wire references, and Open records the list index and picks a page. RefreshFirst
 * finds another entry with the same base value and records its list index and any setting slot and
 * tab it uses. OnClick_SUPER then removes that copy, clears its setting, rewrites the chosen
 * entry's value, refreshes the page and the off popup, and saves. Stored values above 1000 mark
 * super entries, and each upgrade adds 100.
 */
using UnityEngine;
using System.Collections.Generic;

public class pop_accesory_super : MonoBehaviour {

	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	
	/// <summary>
	/// Index in DEF's accessory list of the entry this popup was opened for.
	/// </summary>
	int m_ListIndex;
	/// <summary>
	/// List index of the copy to consume, or -1 when none was found; the OK button dims and
	/// OnClick_SUPER refuses while it is -1.
	/// </summary>
	int m_TargetListIndex;
	/// <summary>
	/// Setting slot and tab (0, 1 or 2) where that copy is equipped; both stay -1 when it is not
	/// equipped.
	/// </summary>
	int m_TargetSettingSlotIndex;
	int m_TargetSettingSlotTapIndex;
	
	pop m_POP;
	page_accesory m_PageAccesory;
	pop_accesory_off m_POPAccesoryOff;
	
	GameObject m_POPFirst;
	GameObject m_POPUpgrade;
	
	icon_accesory m_IconRing;
	icon_accesory m_IconRingOther;
	UILabel m_UINextGrade;
	UISprite m_UINextIcon;
	UISprite m_UIButton;
	UILabel m_UITip;
	
	icon_accesory m_IconUpgradeRing;
	UILabel m_POPUpgradeLevel;
	UILabel m_UITipUpgrade;
	
	public void Open( int nAccessoryFromList, int tListIndex, bool nUpgrade )
	{
		m_ListIndex = tListIndex;
	
		if( !nUpgrade ){
			OpenFirst( nAccessoryFromList );
		}else{
			OpenUpgrade( nAccessoryFromList );
		}
	}
	
	public void OpenFirst( int nAccessoryFromList )
	{
		gameObject.SetActive( true );
		
		m_POPFirst.gameObject.SetActive( true );
		m_POPUpgrade.gameObject.SetActive( false );
		
		RefreshFirst( nAccessoryFromList );
	}
	
	public void OpenUpgrade( int nAccessoryFromList )
	{
		gameObject.SetActive( true );
		
		m_POPFirst.gameObject.SetActive( false );
		m_POPUpgrade.gameObject.SetActive( true );
		
		RefreshUpgrade( nAccessoryFromList );
	}
	
	void RefreshFirst( int nAccessoryFromList )
	{
		m_IconRing.Refresh( nAccessoryFromList );
		
        DEF.UPDATE_201809();

        int tAccessoryIndex = nAccessoryFromList;
        // Super values map back to their base value: 1025 gives 25 - 20 = 5, the value the plain
        // entry holds.
        if (tAccessoryIndex > 1000)
            tAccessoryIndex = (tAccessoryIndex % 100) - 20;

		m_TargetListIndex = -1;
		m_TargetSettingSlotIndex = -1;
		m_TargetSettingSlotTapIndex = -1;
		
		// Takes the first other entry whose stored value equals that base, then checks tabs 0, 1
		// and 2 in order and keeps the first setting slot found.
		for( int i=0; i<DEF.gAccesory.Length; ++i ){
			int iValue = DEF.AccesoryList( i );
			
			if( iValue == tAccessoryIndex && m_ListIndex != i ){
				m_TargetListIndex = i;
				
				int tSlotIndex = DEF.FindAccesorySetting( i, 0 );
				if( tSlotIndex >= 0 ){
					m_TargetSettingSlotIndex = tSlotIndex;
					m_TargetSettingSlotTapIndex = 0;
				}else{
					tSlotIndex = DEF.FindAccesorySetting( i, 1 );
					if( tSlotIndex >= 0 ){
						m_TargetSettingSlotIndex = tSlotIndex;
						m_TargetSettingSlotTapIndex = 1;
					}else{
						tSlotIndex = DEF.FindAccesorySetting( i, 2 );
						if( tSlotIndex >= 0 ){
							m_TargetSettingSlotIndex = tSlotIndex;
							m_TargetSettingSlotTapIndex = 2;
						}
					}
				}
				
				break;
			}
		}
		
		if( m_TargetListIndex < 0 ){
			m_IconRingOther.gameObject.SetActive( false );
		}else{
			m_IconRingOther.gameObject.SetActive( true );
			m_IconRingOther.Refresh( DEF.AccesoryList( m_TargetListIndex ) );
		}
		
		// The grade shown is the current grade mod 6 plus one: grade 5 shows 6, and grade 6 wraps
		// to 1.
		int tNextGrade = ((DEF.getAccesoryGrade( nAccessoryFromList ) % 6) + 1) ;
        m_UINextGrade.text = tNextGrade.ToString();
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("accesory");
		// Super values are shifted by 20 before the icon name is built: 1125 gives (1105 % 100) +
		// 1000 = 1005, so "accesory1005". Plain values are used as they are.
		if (nAccessoryFromList > 1000)
		    m_TempStr.Append(((nAccessoryFromList - 20) % 100 + 1000).ToString());
		else
		    m_TempStr.Append(nAccessoryFromList.ToString());
		m_UINextIcon.spriteName = m_TempStr.ToString();
		
		if( m_TargetListIndex < 0 )
			m_UIButton.alpha = 0.2f;
		else
			m_UIButton.alpha = 1;
		
		// The "[P]" placeholder in the tip gets one figure for this skill value and another for
		// every other skill.
		if( DEF_Accesory.AccessorySkill( nAccessoryFromList ) == 31 )
		    m_UITip.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_SUPER_TIP).Replace("[P]", "500");
        else
		    m_UITip.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_SUPER_TIP).Replace("[P]", "10,000");
    }
	
	void RefreshUpgrade( int nAccessoryFromList )
	{
		m_IconUpgradeRing.Refresh( nAccessoryFromList );
		
		m_TempStr.Remove(0, m_TempStr.Length);
		// Shows the super level plus one out of 10; super level 0 reads "LV( 1 / 10 )" with colour
		// tags.
		m_TempStr.Append("[ffaa00]LV([-] ");
		m_TempStr.Append( DEF.getAccesorySuperlevel(nAccessoryFromList) + 1 );
		m_TempStr.Append(" [ffaa00]/ 10 )[-]");
		m_POPUpgradeLevel.text = m_TempStr.ToString();
		
        if (DEF_Accesory.AccessorySkill(nAccessoryFromList) == 31)
		    m_UITipUpgrade.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_SUPER_UPGRADE_TEXT).Replace("[P]", "10");
        else
		    m_UITipUpgrade.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_SUPER_UPGRADE_TEXT).Replace("[P]", "100");
    }
	
	public void OnClick_Close()
	{
		gameObject.SetActive( false );
	}
	
	public void OnClick_SUPER()
	{
		if( m_TargetListIndex < 0 ){
			m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_SUPER_ANOTHER));
			return;
		}
		
		// Refuses if any other super entry has the same base as the copy to be consumed; the base
		// is (value % 100) - 20, compared with the copy's value % 100.
		int tNowAccessIconValue = DEF.AccesoryList( m_TargetListIndex ) % 100;
		for( int i=0; i<DEF.gAccesory.Length; ++i ){
			int tValue = DEF.AccesoryList( i );
			
			if( tValue > 1000 )
			{
			    if (m_ListIndex != i && (tValue % 100) - 20 == tNowAccessIconValue )
			    {
				    m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_ALREADY_SUPER_RING));
                    return;
                }
            }
        }
        // Soul, ruby and ranking level are checked in that order. Only the first shortfall is
        // reported, and nothing is spent.
        if(DEF.Soul < 30000 ){
			m_POP.Open( "alert_less_soul" );
			
		}else if(DEF.Ruby < 8000 ){
			m_POP.Open( "alert_less_ruby" );
			
		}else if(DEF.gRankingLevel < 17){
            m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_SUPER_MORELEVEL));
            
        }
        else{
			
			DEF.UseSoul( -30000 );
			DEF.UseRuby( -8000 );
			
			DEF.UPDATE_201809();
			
			// After paying, the copy is removed and, if it was equipped, its setting slot is set
			// to -1.
			DEF.AccesoryREMOVE( m_TargetListIndex );
			
			if( m_TargetSettingSlotIndex >= 0 )
				DEF.setAccesorySetting( m_TargetSettingSlotIndex, m_TargetSettingSlotTapIndex, -1 );
			
			// A plain value becomes super by adding 1020 (5 becomes 1025); a value already above
			// 1000 gains 100.
			if(DEF.AccesoryList( m_ListIndex ) < 1000)
			    DEF.AccesoryListChange( m_ListIndex, DEF.AccesoryList( m_ListIndex ) + 1000 + 20 );
			else
			    DEF.AccesoryListChange( m_ListIndex, DEF.AccesoryList( m_ListIndex ) + 100 );
			
			m_PageAccesory.Refresh();
			m_POPAccesoryOff.Refresh();
			
			// The popup closes before the off popup's effect starts and before saving.
			gameObject.SetActive( false );
			
			m_POPAccesoryOff.StartSuperEffect();
			
			DEF.SAVE();
            DEF.SAVE_DEVICE();
		}
	}
	
	public void OnClick_Upgrade()
	{
		// Soul is checked before cash. Nothing is spent on a shortfall.
		if(DEF.Soul < 12000 ){
			m_POP.Open( "alert_less_soul" );
			
		}else if(DEF.Cash < 20000 ){
			m_POP.Open( "alert_less_cash" );
			
		}else{
			DEF.UseSoul( -12000 );
			DEF.UseCash( -20000 );
			
			// Each upgrade adds 100 to the stored value. The page stays open on the new level
			// while the super level is below 9 and closes otherwise.
			int tValue = DEF.AccesoryList( m_ListIndex ) + 100;
			DEF.AccesoryListChange( m_ListIndex, tValue );
			m_POPAccesoryOff.Refresh();
			
			if( DEF.getAccesorySuperlevel(tValue) < 9 )
				RefreshUpgrade( tValue );
			else
				gameObject.SetActive( false );
			
			m_POPAccesoryOff.StartSuperEffect();
			
			DEF.SAVE();
            DEF.SAVE_DEVICE();
		}
	}
	
	/// <summary>
	/// Must run before Open. It finds child objects by fixed names and calls Init(0) on all three
	/// icons.
	/// </summary>
	public void Init( page_accesory nPageAccesory, pop_accesory_off nPOPAccesoryOff ){
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		m_POPAccesoryOff = nPOPAccesoryOff;
		m_PageAccesory = nPageAccesory;
	
		m_POPFirst = transform.Find("pop_first").gameObject;
		m_POPUpgrade = transform.Find("pop_upgrade").gameObject;
		
		m_IconRing = m_POPFirst.transform.Find("ring").Find("accesory").GetComponent<icon_accesory>();
		m_IconRing.Init(0);
		
		m_IconRingOther = m_POPFirst.transform.Find("ring_other").Find("accesory").GetComponent<icon_accesory>();
		m_IconRingOther.Init(0);
		
		m_UINextIcon = m_POPFirst.transform.Find("ring_next").Find("accesory").GetComponent<UISprite>();
		m_UINextGrade = m_UINextIcon.transform.Find("level").GetComponent<UILabel>();
		
		
		m_IconUpgradeRing = m_POPUpgrade.transform.Find("ring").Find("accessory").GetComponent<icon_accesory>();
		m_IconUpgradeRing.Init(0);
		
		m_POPUpgradeLevel = m_POPUpgrade.transform.Find("level").GetComponent<UILabel>();
		m_UITipUpgrade = m_POPUpgrade.transform.Find("text").GetComponent<UILabel>();
	
		m_UIButton = m_POPFirst.transform.Find("button_ok").GetComponent<UISprite>();
		
		m_UITip = m_POPFirst.transform.Find("tip").GetComponent<UILabel>();
   }
}

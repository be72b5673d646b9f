/*
 * Shows one manager costume entry (dress, tiara, gloves, shoes or cape) for the slot index given
 * to Init. Refresh builds the icon name and a label with the set name, the 6-ring progress and the
 * description, and fixes the purchase cost. ButtonRefresh picks between the purchase button and
 * the owned button with its in-use/waiting label. The click handlers read or change the shared
 * costume focus in DEF_COSTUME and then refresh the field and guard pages. Init must run first,
 * because every other method uses the widgets and popups it looks up.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class scroll_item_armor_manager_else : MonoBehaviour {

	/// <summary>
	/// Costume part last passed to Refresh; the click handlers use it, so Refresh must run before
	/// any click.
	/// </summary>
	private DEF_COSTUME.SORT	m_Sort;		
	private int m_Index;
	private int m_Max;
	
	/// <summary>
	/// Purchase costs are only set at the end of Refresh; until then both stay 0 and the cost
	/// checks in OnClick_Button always pass.
	/// </summary>
	private int m_NeedRuby;
	private int m_NeedTicket;

	private	pop					m_POP;
	private page_field		m_PageField;
	private page_guard		m_PageGuard;
	
	private	 pop_confirm_manager_weapon		m_POPConfirm;

	private UISprite	m_UIIcon;
	private UILabel		m_UIText;
	private UISprite	m_UIButton;
	private UILabel		m_UINeedTicket;
	private UILabel		m_UINeedRuby;
	
	private UISprite	m_UIButtonFinish;
	private UILabel	m_UISetIng;
	private UILabel	m_UISetWait;
	
	private StringBuilder	m_TempStr	= new StringBuilder();

	//------------------------------------------------------------------------
	public void Refresh(DEF_COSTUME.SORT nSort)
	{
		// Stored for the click handlers, while the rest of this method works from the nSort
		// argument.
		m_Sort = nSort;
		
		m_TempStr.Remove(0, m_TempStr.Length);
		// Sprite name is "manager_" plus the part plus the 1-based slot: MANAGER_TIARA with
		// m_Index 2 gives "manager_tiara_3". A sort that matches no branch gives just "manager_3".
		m_TempStr.Append("manager_");
		if(nSort == DEF_COSTUME.SORT.MANAGER_DRESS)
		{
			m_TempStr.Append("dress_");
		}
		else if(nSort == DEF_COSTUME.SORT.MANAGER_TIARA)
		{
			m_TempStr.Append("tiara_");
		}
		else if(nSort == DEF_COSTUME.SORT.MANAGER_GLOVE)
		{
			m_TempStr.Append("gloves_");
		}
		else if(nSort == DEF_COSTUME.SORT.MANAGER_SHOES)
		{
			m_TempStr.Append("shoes_");
		}
		else if(nSort == DEF_COSTUME.SORT.MANAGER_CAPE)
		{
			m_TempStr.Append("cape_");
		}
		m_TempStr.Append(m_Index+1);
		m_UIIcon.spriteName = m_TempStr.ToString();
		
		// Count of 6-rings already made, compared below with the number this part and slot need.
		int nTemp = DEF_Accesory.get6RingMakeCount;
		
		m_TempStr.Remove(0, m_TempStr.Length);

		if(nSort == DEF_COSTUME.SORT.MANAGER_DRESS)
		{
			// Each set-name template has an "[I]" placeholder that is filled with the part's
			// display name.
			m_TempStr.Append(GLOBAL.MANAGER_SET_NAME[m_Index].Replace("[I]", GLOBAL.MANAGER_ARMOR_NAME));
		}
		else if(nSort == DEF_COSTUME.SORT.MANAGER_TIARA)
		{
			m_TempStr.Append(GLOBAL.MANAGER_SET_NAME[m_Index].Replace("[I]", GLOBAL.MANAGER_TIARA_NAME));
		}
		else if(nSort == DEF_COSTUME.SORT.MANAGER_GLOVE)
		{
			m_TempStr.Append(GLOBAL.MANAGER_SET_NAME[m_Index].Replace("[I]", GLOBAL.MANAGER_GLOVE_NAME));
		}
		else if(nSort == DEF_COSTUME.SORT.MANAGER_SHOES)
		{
			m_TempStr.Append(GLOBAL.MANAGER_SET_NAME[m_Index].Replace("[I]", GLOBAL.MANAGER_SHOES_NAME));
		}
		else if(nSort == DEF_COSTUME.SORT.MANAGER_CAPE)
		{
			m_TempStr.Append(GLOBAL.MANAGER_SET_NAME[m_Index].Replace("[I]", GLOBAL.MANAGER_CAPE_NAME));
		}

		m_Max = DEF_COSTUME.MANAGER_NEED_6RING_COUNT(nSort, m_Index);
		// Once the need is met, the count is capped and coloured: made 7 with need 5 shows "(5/5)"
		// in [ffdd00]. Made 3 with need 5 shows "(3/5)" in the default colour.
		if(nTemp >= m_Max)
		{
			m_TempStr.Append(" [ffdd00](");
			m_TempStr.Append(m_Max);
			m_TempStr.Append("/");
			m_TempStr.Append(m_Max);
		}
		else
		{
			m_TempStr.Append(" (");
			m_TempStr.Append(nTemp);
			m_TempStr.Append("/");
			m_TempStr.Append(m_Max);
		}
		// "[-]" closes the colour tag and "[936B46FF]" colours the description on the next line.
		m_TempStr.Append(")[-][936B46FF]\n");
		if(nSort == DEF_COSTUME.SORT.MANAGER_DRESS)
		{
			m_TempStr.Append(GLOBAL.MANAGER_ARMOR_TEXT[m_Index]);
		}
		else if(nSort == DEF_COSTUME.SORT.MANAGER_TIARA)
		{
			m_TempStr.Append(GLOBAL.MANAGER_TIARA_TEXT[m_Index]);
		}
		else if(nSort == DEF_COSTUME.SORT.MANAGER_GLOVE)
		{
			m_TempStr.Append(GLOBAL.MANAGER_GLOVE_TEXT[m_Index]);
		}
		else if(nSort == DEF_COSTUME.SORT.MANAGER_SHOES)
		{
			m_TempStr.Append(GLOBAL.MANAGER_SHOES_TEXT[m_Index]);
		}
		else if(nSort == DEF_COSTUME.SORT.MANAGER_CAPE)
		{
			m_TempStr.Append(GLOBAL.MANAGER_CAPE_TEXT[m_Index]);
		}
		m_UIText.text = m_TempStr.ToString();
		
		// Fixed cost: 1000 ruby and 1 manager ticket, whatever the part or slot.
		m_NeedRuby = 1000;
		m_NeedTicket = 1;
	}
	//------------------------------------------------------------------------
	public void ButtonRefresh(DEF_COSTUME.SORT nSort)
	{
		// Level 0 means the part is not yet owned, so the purchase button shows. Any other level
		// shows the owned button.
		if(DEF_COSTUME.LevelManagerElse(nSort, m_Index) == 0)
		{
			m_UIButton.gameObject.SetActive(true);
			m_UIButtonFinish.gameObject.SetActive(false);
		}
		else
		{
			m_UIButton.gameObject.SetActive(false);
			m_UIButtonFinish.gameObject.SetActive(true);
			// Focus is stored 1-based, so slot m_Index is equipped when getFocus returns
			// m_Index+1. OnClick_OnOff stores 0 to mean nothing is equipped.
			if(m_Index+1 == DEF_COSTUME.getFocus(nSort))
			{
				// The equipped slot's button is dimmed to 0.2 and shows set_ing. Other owned slots
				// show set_wait at full alpha.
				m_UIButtonFinish.alpha = 0.2f;
				m_UISetIng.gameObject.SetActive(true);
				m_UISetWait.gameObject.SetActive(false);
			}
			else
			{
				m_UIButtonFinish.alpha = 1.0f;
				m_UISetIng.gameObject.SetActive(false);
				m_UISetWait.gameObject.SetActive(true);
			}
		}
	}
	//------------------------------------------------------------------------
	public void OnClick_Button()
	{
		// The ticket check runs before the ruby check, so a player short of both sees only the
		// ticket alert.
		if(DEF.MANAGER_TICKET < m_NeedTicket)
		{
			m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NEED_EMBLETICKET).Replace("[I]", GLOBAL.RANKING_ITEM_NAME_VIP[9]));
			return;
		}
		
		if(DEF.Ruby < m_NeedRuby)
		{
			m_POP.Open("alert_less_ruby");
			return;
		}
		
		// Opens the confirmation popup with this part, the ruby cost and the slot. The page
		// refresh below runs as soon as the popup opens, not after a confirmation.
		m_POPConfirm.Open(m_Sort, 0, m_NeedRuby, 0, m_Index);

		// 탭 갱신
		m_PageField.RefreshManager();
		DEF_Balancing.AllDataRefresh();
	}
	//------------------------------------------------------------------------
	public void OnClick_OnOff()
	{
		// The set_ing label, shown by ButtonRefresh for the equipped slot, acts as the current
		// state. Clicking the equipped slot clears the focus to 0, and any other slot takes the
		// focus as m_Index+1.
		if(m_UISetIng.gameObject.activeSelf)
		{
			DEF_COSTUME.setFocus(m_Sort, 0);
		}
		else
		{
			DEF_COSTUME.setFocus(m_Sort, m_Index+1);
		}
		
		// 탭 갱신
		m_PageField.RefreshManager();
		m_PageGuard.RefreshManager(m_Sort);
		
		DEF_Balancing.AllDataRefresh();
	}
	//------------------------------------------------------------------------
	public void Init(int nIndex)
	{
		m_Index = nIndex;
		
		// Pages are found by fixed paths under "UI Root", so renaming any node in these paths
		// breaks the lookup.
		m_PageField	= GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_PageGuard	= GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>();
		
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		// The confirm popup is a child of page_guard, so m_PageGuard must be assigned before this
		// line.
		m_POPConfirm		= m_PageGuard.transform.Find("pop_confirm_manager_weapon").GetComponent<pop_confirm_manager_weapon>();
		
		m_UIIcon		= transform.Find("icon").GetComponent<UISprite>();
		m_UIText		= transform.Find("name").GetComponent<UILabel>();
		m_UIButton		= transform.Find("button").GetComponent<UISprite>();
		m_UINeedTicket	= m_UIButton.transform.Find("ticket").GetComponent<UILabel>();
		m_UINeedRuby	= m_UIButton.transform.Find("ruby").GetComponent<UILabel>();
		
		m_UIButtonFinish= transform.Find("button_finish").GetComponent<UISprite>();
		
		m_UISetIng	= m_UIButtonFinish.transform.Find("set_ing").GetComponent<UILabel>();
		m_UISetWait	= m_UIButtonFinish.transform.Find("set_wait").GetComponent<UILabel>();
	}
}

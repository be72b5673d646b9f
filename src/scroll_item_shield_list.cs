/*
 * Draws one entry of the shield costume list, where entry index i stands for shield number i + 12.
 * Refresh compares that offset against DEF.gShieldCostume to mark the equipped entry and against
 * DEF.gShieldNumber to dim locked entries. RefreshFocus swaps the background for the focused
 * entry. OnClick_Select forwards only unlocked entries to pop_shield_list.SetFocus.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class scroll_item_shield_list : MonoBehaviour
{
	private int m_Index = 0;

	private pop_shield_list m_POPList = null;

	private UISprite m_UIBack		= null;
	private UISprite m_UIEquip		= null;
	private UISprite m_UIIcon		= null;
	private UISprite m_UIStarBonus	= null;

	private StringBuilder	m_TempStr = new StringBuilder();

	public void Refresh()
	{
		gameObject.SetActive(true);

		// Equip

		int nEquipIndex = DEF.gShieldCostume - 12;
		
		// Costume 15 gives equip index 3, so only entry 3 shows the equip mark.
		if(m_Index == nEquipIndex)
		{
			m_UIEquip.gameObject.SetActive(true);
		}
		else
		{
			m_UIEquip.gameObject.SetActive(false);
		}
		
		// Icon
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("defence_icon_");
		// Entry 3 uses the sprite "defence_icon_15".
		m_TempStr.Append(m_Index+12);

		m_UIIcon.spriteName = m_TempStr.ToString();
		m_UIStarBonus.gameObject.SetActive(false);

		int nOpenIndex = DEF.gShieldNumber - 12;

		// With gShieldNumber 15 the open index is 3, so entries 4 and above are dimmed to 0.2.
		if(m_Index > nOpenIndex)
		{
			m_UIIcon.alpha = 0.2f;

			// Entry 9, which is shield 21, shows the star bonus while gShieldNumber is below 21.
			if(m_Index == 9 && DEF.gShieldNumber < 21)
			{
				m_UIStarBonus.gameObject.SetActive(true);
			}
		}
		else
		{
			m_UIIcon.alpha = 1;
		}
	}

	public void RefreshFocus(int nFocus)
	{
	
	// Back ( Grade )

		if(m_Index == nFocus)
		{
			m_UIBack.spriteName = "iconback_grade4";
		}
		else
		{
			m_UIBack.spriteName = "iconback_grade1";
		}
	
	}


	public void OnClick_Select()
	{
		// Subtracting 11 and testing with < gives the same limit as Refresh: gShieldNumber 15
		// yields 4, so entries 0 to 3 can be selected.
		int nOpenIndex = DEF.gShieldNumber - 11;
		if(m_Index < nOpenIndex)
		{
			m_POPList.SetFocus(m_Index, true);
		}
	}
	
	public void Init(pop_shield_list nPOPList, int nIndex)
	{
		m_Index = nIndex;
		m_POPList = nPOPList;
		
		m_UIBack = GetComponent<UISprite>();
		m_UIEquip = transform.Find("equip").GetComponent<UISprite>();
		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_UIStarBonus = transform.Find("star_bonus").GetComponent<UISprite>();
		
	}
}

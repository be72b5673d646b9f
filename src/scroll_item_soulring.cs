/*
 * Shows one grade slot of the soul stone upgrade popup. Refresh counts how many stones of the
 * given kind have a Grade equal to this slot's index, then shows the count and tint. RefreshFocus
 * marks the focused slot, and OnClick passes the index to pop_stone_upgrade.Select.
 */
using UnityEngine;
using System.Text;

public class scroll_item_soulring : MonoBehaviour
{
	private int m_Index = 0;
	
	private int m_Grade = 0;
	
	private UISprite m_UIIcon		= null;
	private UISprite m_UIIconBack	= null;
	private UISprite m_UIFocus		= null;
	private UILabel m_UICount		= null;
	
	private pop_stone_upgrade m_POPSoulStone = null;

	private StringBuilder m_TempStr = new StringBuilder();
	
	public void Refresh(DEF.SoulStone nSort)
	{
		int nCount = 0;
		
		m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameStone((int)nSort);
		
		// The list is fetched from DEF.GetSoulStoneList on every loop pass and compared by Grade,
		// so m_Index acts as the grade value.
		for(int i = 0; i < DEF.GetSoulStoneList(nSort).Count; i++)
		{
			if(DEF.GetSoulStoneList(nSort)[i].Grade == m_Index)
			{
				nCount = nCount+1;
			}
		}
		
		m_UICount.text = nCount.ToString();
		
		// A zero count blanks the label and uses 55 values for both sprites, where owned grades
		// use 255.
		if(nCount == 0)
		{
			m_UICount.text = string.Empty;

			m_UIIcon.color = UG.COLOR(55.0f, 55.0f, 55.0f);
			m_UIIconBack.color = UG.COLOR(55.0f, 55.0f, 55.0f);
		}
		else
		{
			m_UIIcon.color = UG.COLOR(255.0f, 255.0f, 255.0f);
			m_UIIconBack.color = UG.COLOR(255.0f, 255.0f, 255.0f);
		}
	}

	public void RefreshFocus(int nFocus)
	{
		if(m_Index == nFocus)
		{
			m_UIFocus.gameObject.SetActive(true);
		}
		else
		{
			m_UIFocus.gameObject.SetActive(false);
		}
	}


	public void OnClick()
	{
		m_POPSoulStone.Select(m_Index);
	}
	
	public void Init(int nIndex, pop_stone_upgrade nPOP)
	{
		m_Index = nIndex;
		m_POPSoulStone = nPOP;
		
		m_UIIcon = GetComponent<UISprite>();
		m_UIIconBack = m_UIIcon.transform.Find("back").GetComponent<UISprite>();
		m_UIFocus = m_UIIcon.transform.Find("focus").GetComponent<UISprite>();
		m_UICount = m_UIIcon.transform.Find("count").GetComponent<UILabel>();
	}
}

/*
 * Shows one cell of the father emblem bag for inventory slot m_Index. It draws the emblem, its
 * stars and, when the emblem is equipped, the equip slot number, and it can highlight the popup's
 * selected equip slot. Each cell's object name is set to a number that depends on whether it is
 * empty, equipped or unequipped. A click on a non-empty cell sends its index to
 * pop_father_emblem_bag.SetFocus, and SetFocus here draws the selection highlight.
 */
using UnityEngine;

public class scroll_item_father_bag : MonoBehaviour {

	private int m_Index;

	private pop_father_emblem_bag m_POPFatherEmbleBag;

	private UISprite	m_UIIcon;
	private ug_arrow	m_UIStar;
	private UISprite	m_UIFocus;
	private UISprite	m_UIFocusEquip;
	private UISprite	m_UIEquip;
	
	private UILabel		m_UIEquipText;
	
	private Vector3		m_TempVec = new Vector3();
	
	//------------------------------------------------------------------------
	public void Refresh()
	{
		// A negative inventory value marks an empty slot, so every part is hidden and the name
		// becomes the largest value, "99999999".
		if(DEF.gFatherItem[m_Index] < 0)
		{
			// 빈슬롯
			m_UIIcon.gameObject.SetActive(false);
			m_UIStar.gameObject.SetActive(false);
			m_UIFocus.gameObject.SetActive(false);
			m_UIEquip.gameObject.SetActive(false);
			m_UIFocusEquip.gameObject.SetActive(false);
			
			gameObject.name = "99999999";
		}
		else
		{
			m_UIIcon.gameObject.SetActive(true);
			m_UIStar.gameObject.SetActive(true);
			m_UIFocusEquip.gameObject.SetActive(false);
			
			// A result of 0 or more is the equip slot holding this item. It is shown 1-based, so
			// slot 0 shows "1", and the name becomes 1111100 + slot.
			int tEquip = DEF_Balancing_Emble_Father.IsSetting(m_Index);
			if(tEquip >= 0)
			{
				m_UIEquipText.text = (tEquip + 1).ToString();
				m_UIEquip.gameObject.SetActive(true);
				
				gameObject.name = (1111100 + tEquip).ToString();
				
				// The equip highlight appears only on the item in the equip slot the popup has
				// selected.
				if(tEquip == m_POPFatherEmbleBag.GetSettingFocus)
				{
					m_UIFocusEquip.gameObject.SetActive(true);
				}
			}
			else
			{
				m_UIEquip.gameObject.SetActive(false);
				
				// Unequipped items are named counting down from 99999998, using ItemInfo rather
				// than ItemInfoIndex.
				int tIndex = DEF_Balancing_Emble_Father.ItemInfo(m_Index);
				gameObject.name = (99999998 -tIndex).ToString();
			
			}
			
			RefreshIcon();
		}
	}
	//------------------------------------------------------------------------
	public void OnClick()
	{
		// Empty slots ignore clicks.
		if(DEF.gFatherItem[m_Index] < 0) return;
		
		m_POPFatherEmbleBag.SetFocus(m_Index);
	}
	//------------------------------------------------------------------------
	public void SetFocus(int nFocus)
	{
		m_UIFocus.gameObject.SetActive(false);
		
		// Focusing an empty slot leaves every cell without the highlight, since each cell clears
		// its own first.
		if(DEF.gFatherItem[nFocus] < 0) return;
		if(m_Index == nFocus)
		{
			
			m_UIFocus.gameObject.SetActive(true);	
		}
	}
	
	//------------------------------------------------------------------------
	private void RefreshIcon()
	{
		int tIndex = DEF_Balancing_Emble_Father.ItemInfoIndex(m_Index);
		int tStar = DEF_Balancing_Emble_Father.ItemInfoStar(m_Index);
		
		m_UIIcon.spriteName = DEF_Balancing_Emble_Father.ItemSprite(tIndex);
		m_UIIcon.MakePixelPerfect();
		// The 0.55 scale is applied after MakePixelPerfect so the icon is shown at 55% of its
		// sprite size.
		m_TempVec.Set(0.55f, 0.55f, 0.55f);
		m_UIIcon.transform.localScale = m_TempVec;
		
		m_UIStar.Show(tStar, true, 12);
	}
	
	//------------------------------------------------------------------------
	public void Init(pop_father_emblem_bag nPOPFatherEmble, int nIndex)
	{
		m_Index = nIndex;
		m_POPFatherEmbleBag = nPOPFatherEmble;
		
		m_UIIcon	= transform.Find("icon").GetComponent<UISprite>();
		m_UIStar	= transform.Find("star").GetComponent<ug_arrow>();
		m_UIFocus	= transform.Find("focus").GetComponent<UISprite>();	
		m_UIFocusEquip	= transform.Find("equip_focus").GetComponent<UISprite>();	
		m_UIEquip	= transform.Find("equip").GetComponent<UISprite>();
		m_UIEquipText = m_UIEquip.transform.Find("slot").GetComponent<UILabel>();
	}
}

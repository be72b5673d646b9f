/*
 * Shows one soul weapon slot in the pop_soul_levelup popup. Refresh stores the weapon category and
 * list index, then reads that entry from DEF.SoulWeaponList to set the icon, plus and level text.
 * m_Index is the slot's place in the popup, while m_ListIndex is the entry's place in the weapon
 * list. OnClick_Select calls ReadyLevelUP on the entry only when the popup's RefreshSelectedItem
 * returns true.
 */
using UnityEngine;
using System.Text;

public class scroll_item_soulweapon_levelup : MonoBehaviour
{
	private int m_Index = 0;

	private DEF.SoulWeapon	m_Weapon;
	private int				m_ListIndex = 0;
	
	private pop_soul_levelup		m_POPLevelUP = null;
	
	private UISprite m_UIIcon	= null;
	private UILabel	 m_UILevel	= null;
	private UILabel	 m_UIPlus	= null;
	private UISprite m_UISelected = null;

	private StringBuilder m_TempStr = new StringBuilder();
	
	public void Refresh(DEF.SoulWeapon nWeapon, int nListIndex)
	{
		// Stored so OnClick_Select reaches the same list entry later.
		m_Weapon = nWeapon;
		m_ListIndex = nListIndex;
		
		// The list is looked up again for each property, and each lookup needs m_ListIndex to be
		// in range.
		int nWeaponWeapon			= DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Weapon;
		int nWeaponGrade			= DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Grade;
		int nWeaponPlus				= DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Plus;
		int	nWeaponLevel			= DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Level;
		bool nWeaponIsFocus			= DEF.SoulWeaponList(m_Weapon)[m_ListIndex].IsFocus;
		
		m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon(nWeaponWeapon, nWeaponGrade);
		m_UIPlus.text = DEF_Balancing_SoulMode.PlusString(nWeaponPlus);
		m_UILevel.text = DEF_Balancing_SoulMode.LevelString(DEF.SoulWeaponList(m_Weapon)[m_ListIndex]);
	
		gameObject.SetActive(true);
	}

	public void RefreshEmpty()
	{
		m_UIIcon.spriteName = string.Empty;
		m_UILevel.text = string.Empty;
		m_UIPlus.text = string.Empty;
	
		gameObject.SetActive(false);
	}


	public void OnClick_Select()
	{
		// The popup decides whether this slot's selection is accepted; only then is the entry
		// prepared.
		if(m_POPLevelUP.RefreshSelectedItem(m_Index) == true)
		{
			DEF.SoulWeaponList(m_Weapon)[m_ListIndex].ReadyLevelUP();
		}
	}


	/// <summary>
	/// Shows the selected marker only on the slot whose index equals nFocus.
	/// </summary>
	public void RefreshSelected(int nFocus)
	{
		if(nFocus == m_Index)
		{
			m_UISelected.gameObject.SetActive(true);
		}
		else
		{
			m_UISelected.gameObject.SetActive(false);
		}
	}

	public void Init(int nIndex, pop_soul_levelup nPOPLevelUP)
	{
		m_Index = nIndex;
		m_POPLevelUP = nPOPLevelUP;
		
		m_UIIcon				= GetComponent<UISprite>();
		m_UILevel				= transform.Find("level").GetComponent<UILabel>();
		m_UIPlus				= transform.Find("plus").GetComponent<UILabel>();
		m_UISelected			= transform.Find("selected").GetComponent<UISprite>();
	}
}

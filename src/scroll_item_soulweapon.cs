/*
 * Shows one soul weapon slot in pop_soul_list. Refresh with a weapon fills the icon, plus text and
 * level text through DEF_Balancing_SoulMode. It shows the focus mark from the weapon's IsFocus and
 * the selected mark when the shown list index matches this slot. A null weapon clears and hides
 * the slot and sets m_WeaponIndex to -1, which OnClick checks before it calls back into the popup.
 */
using UnityEngine;
using System.Text;

public class scroll_item_soulweapon : MonoBehaviour
{
	private UISprite m_UIIcon	= null;
	private UILabel	 m_UILevel	= null;
	private UILabel	 m_UIPlus	= null;
	private UISprite m_UIFocus	= null;
	private UISprite m_UISelected = null;

	private pop_soul_list	m_POPSoulList = null;

	private int	m_Index = 0;

	private int m_WeaponIndex = 0;

	private StringBuilder m_TempStr = new StringBuilder();

	public void Refresh(struct_soulmode_weapon nWeapon, int nShowItem_ListIndex)
	{
		if(nWeapon != null)
		{
			gameObject.SetActive(true);
			
			// nWeaponLevel and nWeaponIsFocus are read here, but the code below uses nWeapon
			// directly instead.
			int		nWeaponIndex		= nWeapon.Weapon;
			int		nWeaponGrade		= nWeapon.Grade;
			int		nWeaponPlus			= nWeapon.Plus;
			int		nWeaponLevel		= nWeapon.Level;
			bool	nWeaponIsFocus		= nWeapon.IsFocus;

			m_WeaponIndex		= nWeaponIndex;

			m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon(m_WeaponIndex, nWeaponGrade);

			m_UIPlus.text = DEF_Balancing_SoulMode.PlusString(nWeaponPlus);
			m_UILevel.text = DEF_Balancing_SoulMode.LevelString(nWeapon);

			if(nWeapon.IsFocus == true)
			{
				m_UIFocus.gameObject.SetActive(true);
			}
			else
			{
				m_UIFocus.gameObject.SetActive(false);
			}

			// Only the slot whose index equals nShowItem_ListIndex gets the selected marker.
			if(nShowItem_ListIndex == m_Index)
			{
				m_UISelected.gameObject.SetActive(true);
			}
			else
			{
				m_UISelected.gameObject.SetActive(false);
			}
		
		}
		else
		{
			// -1 marks the slot as empty, so OnClick ignores it.
			m_WeaponIndex = -1;

			m_UIIcon.spriteName = string.Empty;
			m_UILevel.text = string.Empty;
			m_UIPlus.text = string.Empty;
			m_UIFocus.gameObject.SetActive(false);
		
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Clears and hides the slot like Refresh(null), but leaves m_WeaponIndex and the selected
	/// marker as they were.
	/// </summary>
	public void RefreshEmpty()
	{
		m_UIIcon.spriteName = string.Empty;
		m_UILevel.text = string.Empty;
		m_UIPlus.text = string.Empty;
		m_UIFocus.gameObject.SetActive(false);
	
		gameObject.SetActive(false);
	}

	public void OnClick()
	{
		// Asks the popup to show this slot's list index.
		if(m_WeaponIndex >= 0)
		{
			m_POPSoulList.Refresh(m_Index);
		}
	}
	
	
	public void Init(int nIndex, pop_soul_list nPOP)
	{
		m_Index = nIndex;
		m_POPSoulList = nPOP;
		
		m_UIIcon		= GetComponent<UISprite>();
		m_UILevel		= transform.Find("level").GetComponent<UILabel>();
		m_UIPlus		= transform.Find("plus").GetComponent<UILabel>();
		m_UIFocus		= transform.Find("focus").GetComponent<UISprite>();
		m_UISelected	= transform.Find("selected").GetComponent<UISprite>();
	}

}

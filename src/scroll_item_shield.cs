/*
 * Shows one shield slot in the shield upgrade popup and toggles whether it is picked as upgrade
 * material. Init caches the widgets and the owning pop_shield_upgrade. Refresh encodes the slot
 * state in m_Shield, then OnClick and FindFocus read it. OnClick toggles the focus overlay through
 * the popup's ExpPlus and ExpMinus. FindFocus lets the popup select a matching slot automatically.
 */
using UnityEngine;

public class scroll_item_shield : MonoBehaviour
{
	private int		m_Index		= 0;
	/// <summary>
	/// Zero means empty, 1 to 99 a normal-grade shield, and 100 or more a higher-grade shield whose
	/// shown value is m_Shield minus 100.
	/// </summary>
	private int		m_Shield	= 0;
	
	private motion_button	m_Motion = null;

	private UISprite	m_UIBack = null;
	private UISprite	m_UIIcon = null;
	private UISprite	m_UIFocus = null;
	private UILabel		m_UINo = null;

	private pop_shield_upgrade m_POPUpgrade = null;

	public void Refresh(int nShield)
	{
		gameObject.SetActive(true);
		
		m_Shield = nShield;
		if(m_Shield == 0)
		{
			m_UIBack.spriteName = "icon_back3";
			m_UIIcon.gameObject.SetActive(false);
			m_UINo.gameObject.SetActive(false);
		}
		else if(m_Shield < 100)
		{
			m_UIBack.spriteName = "iconback_grade1";
			m_UIIcon.gameObject.SetActive(true);
			m_UINo.gameObject.SetActive(true);
			m_UIIcon.spriteName = pop_shield_upgrade.GetIconSprite(m_Shield);
			m_UINo.text = m_Shield.ToString();
		}
		else
		{
			m_UIBack.spriteName = "iconback_grade4";
			m_UIIcon.gameObject.SetActive(true);
			m_UINo.gameObject.SetActive(true);
			// A value of 105 shows the icon and number for 5 on the grade4 background.
			m_UIIcon.spriteName = pop_shield_upgrade.GetIconSprite(m_Shield - 100);
			m_UINo.text = (m_Shield - 100).ToString();
		}

		// Higher values get smaller names: 5 becomes "99994" and 105 becomes "99894".
		gameObject.name = (99999 - m_Shield).ToString();
		
		
		// Every Refresh clears the selection overlay.
		m_UIFocus.gameObject.SetActive(false);
	}
	
	public void OnClick()
	{
		// Empty slots hide their icon, so clicks on them are ignored.
		if(m_UIIcon.gameObject.activeSelf)
		{
			if(m_UIFocus.gameObject.activeSelf)
			{
				m_UIFocus.gameObject.SetActive(false);
				m_POPUpgrade.ExpMinus(m_Index);
				m_Motion.Play();
			}
			else if(m_POPUpgrade.ExpPlus(m_Index))
			{
				// The overlay turns on only when the popup's ExpPlus accepts this slot.
				m_UIFocus.gameObject.SetActive(true);
				m_Motion.Play();

				// After selecting a normal-grade shield, the popup is asked to look for the next
				// slot with the same value.
				if(m_Shield < 100)
				{
					m_POPUpgrade.FindNext(m_Shield);
				}
			}
		}
	}

	public bool FindFocus(int nShield)
	{
		// Clicks only a non-empty, normal-grade, unselected slot whose value equals nShield, and
		// returns true so the caller knows a slot was taken.
		if(m_Shield > 0 && m_Shield < 100 && IsFocus() == false && m_Shield == nShield)
		{
			OnClick();
			return true;
		}
		return false;
	}

	public bool IsFocus()
	{
		return m_UIFocus.gameObject.activeSelf;
	}

	public bool IsEmpty()
	{
		if(m_Shield == 0)
		{
			return true;
		}
		return false;
	}

	public void Init(int nIndex, pop_shield_upgrade nPOPUpgrade)
	{
		m_Index = nIndex;
	
		m_Motion = transform.GetComponent<motion_button>();
		
		m_UIBack = transform.GetComponent<UISprite>();
		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_UIFocus = transform.Find("focus").GetComponent<UISprite>();
		m_UINo = transform.Find("number").GetComponent<UILabel>();

		m_POPUpgrade = nPOPUpgrade;
	}
}

/*
 * Shows one father emblem slot. Slots up to DEF.gFatherItemSlotCount are unlocked and show the
 * emblem placed in them, while the rest show a lock. A click on a locked slot opens the
 * slot-opening popup. A click on an unlocked slot focuses it through pop_father_emblem and also
 * opens the bag when the slot is empty. Init must supply the popup and the index before Refresh or
 * a click.
 */
using UnityEngine;

public class scroll_item_father : MonoBehaviour {

	private int m_Index;

	private pop_father_emblem m_POPFatherEmble;

	private UISprite	m_UIIcon;
	private ug_arrow	m_UIStar;
	private UISprite	m_UILock;
	private UISprite	m_UIFocus;
	
	private Vector3		m_TempVec = new Vector3();
	
	//------------------------------------------------------------------------
	public void Refresh()
	{
		// The comparison is inclusive: with a slot count of 2, slots 0, 1 and 2 are unlocked.
		if(m_Index <= DEF.gFatherItemSlotCount)
		{
			m_UILock.gameObject.SetActive(false);
			
			RefreshIcon();
		}
		else
		{
			// Locked slots skip RefreshIcon, so their icon keeps whatever it last showed.
			m_UILock.gameObject.SetActive(true);
		}
	}
	//------------------------------------------------------------------------
	public void OnClick()
	{
		if(m_UILock.gameObject.activeSelf)
		{
			m_POPFatherEmble.OpenPOPOpenSlot();
		}
		else
		{
			m_POPFatherEmble.SetFocus(m_Index);
			// A negative setting means the slot is empty, so the bag opens for the player to pick
			// an emblem.
			if(DEF.gFatherItemSetting[m_Index] < 0)
			{
				m_POPFatherEmble.OpenBag();
			}			
		}
	}
	//------------------------------------------------------------------------
	public void SetFocus(int nFocus)
	{
		m_UIFocus.gameObject.SetActive(false);
		
		// The focus is cleared first, so a locked slot never shows the highlight even when nFocus
		// matches.
		if(m_UILock.gameObject.activeSelf) return;
		
		if(m_Index == nFocus)
		{
			m_UIFocus.gameObject.SetActive(true);	
		}
	}
	//------------------------------------------------------------------------
	private void RefreshIcon()
	{
		// A negative item number means nothing is placed here, so the icon and stars are hidden.
		int tItem = DEF_Balancing_Emble_Father.ItemInfoSetting(m_Index);
		if(tItem < 0)
		{
			m_UIIcon.gameObject.SetActive(false);
			m_UIStar.gameObject.SetActive(false);
		}
		else
		{
			m_UIIcon.gameObject.SetActive(true);
			m_UIStar.gameObject.SetActive(true);
		
		
			DEF.DEBUG("tItem : " + tItem);
			int tIndex = DEF_Balancing_Emble_Father.ItemInfoIndex(tItem);
			int tStar = DEF_Balancing_Emble_Father.ItemInfoStar(tItem);
			
			m_UIIcon.spriteName = DEF_Balancing_Emble_Father.ItemSprite(tIndex);
			m_UIIcon.MakePixelPerfect();
			// MakePixelPerfect resizes the icon to its sprite's size, and the 0.5 scale then
			// halves it on screen.
			m_TempVec.Set(0.5f, 0.5f, 0.5f);
			m_UIIcon.transform.localScale = m_TempVec;
			
			m_UIStar.Show(tStar, true, 12);
		}
	}
	//------------------------------------------------------------------------
	public void Init(pop_father_emblem nPOPFatherEmble, int nIndex)
	{
		m_Index = nIndex;
		m_POPFatherEmble = nPOPFatherEmble;
		
		m_UIIcon	= transform.Find("icon").GetComponent<UISprite>();
		m_UIStar	= transform.Find("star").GetComponent<ug_arrow>();
		m_UILock	= transform.Find("lock").GetComponent<UISprite>();	
		m_UIFocus	= transform.Find("focus").GetComponent<UISprite>();
	}
}

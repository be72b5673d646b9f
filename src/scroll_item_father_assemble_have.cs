/*
 * Shows one owned emblem as a possible ingredient in the assembly popup. An emblem is shown only
 * when it has the base star count, is not already in the need list and is not equipped. Other
 * cells stay active but are blanked and get the name "99999999". A click adds the item to the
 * popup's need list only when the stars are visible, so the star widget doubles as the
 * "selectable" flag.
 */
using UnityEngine;

public class scroll_item_father_assemble_have : MonoBehaviour {

	private pop_father_item_assemble	m_POPAssemble;
	
	private UISprite		m_UIIcon;
	private ug_arrow		m_UIStar;
	
	private int				m_ListIndex	= -1;
	
	private Vector3			m_TempVec = new Vector3();
	
	//------------------------------------------------------------------------
	public void Refresh(int nItem, int nBaseStar, int[] nNeedList)
	{
		// nItem is used both as an index into DEF.gFatherItem and as the argument to the
		// DEF_Balancing_Emble_Father lookups.
		m_ListIndex = nItem;
		
		if(DEF.gFatherItem[m_ListIndex] < 0)
		{
			gameObject.SetActive(true);
			// Blank cells get the largest name, above any selectable cell's name while tIndex is
			// non-negative.
			gameObject.name = "99999999";
			
			m_UIIcon.spriteName = string.Empty;
			m_UIStar.gameObject.SetActive(false);
		}
		else
		{
			int tIndex = DEF_Balancing_Emble_Father.ItemInfoIndex(nItem);
			int tStar = DEF_Balancing_Emble_Father.ItemInfoStar(nItem);
			
			// 같은 성급보석 검사
			if(tStar == nBaseStar && !IsNotIntheList(nNeedList) && DEF_Balancing_Emble_Father.IsSetting(m_ListIndex) < 0)
			{
				gameObject.SetActive(true);
				
				m_UIIcon.spriteName = DEF_Balancing_Emble_Father.ItemSprite(tIndex);
				m_UIIcon.MakePixelPerfect();
				m_TempVec.Set(0.55f, 0.55f, 0.55f);
				m_UIIcon.transform.localScale = m_TempVec;
				
				m_UIStar.gameObject.SetActive(true);
				m_UIStar.Show(tStar, true, 12);
				
				// Numeric name from the item's index: tIndex 5 gives "99999993", so a lower index
				// gives a larger name.
				gameObject.name = (99999998 - tIndex).ToString();
			}
			else
			{
				gameObject.SetActive(true);
				gameObject.name = "99999999";
				
				m_UIIcon.spriteName = string.Empty;
				m_UIStar.gameObject.SetActive(false);
			}
		}

	}
	//------------------------------------------------------------------------
	public void OnClick()
	{
		if(m_UIStar.gameObject.activeSelf)
		{
			m_POPAssemble.AddNeedItem(m_ListIndex);
		}
	}
	//------------------------------------------------------------------------
	private bool IsNotIntheList(int[] nNeedList)
	{
		// Linear scan, and an empty list returns false.
		for(int i=0; i<nNeedList.Length; i++)
		{
			if(nNeedList[i] == m_ListIndex)
			{
				return true;
			}
		}
		return false;
	}
	//------------------------------------------------------------------------
	public void Init(pop_father_item_assemble nPOPAssemble)
	{
		m_POPAssemble = nPOPAssemble;
		
		m_UIIcon	= transform.Find("icon").GetComponent<UISprite>();
		m_UIStar	= transform.Find("star").GetComponent<ug_arrow>();
	}
	
}

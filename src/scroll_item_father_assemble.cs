/*
 * Shows one chosen ingredient cell in the father item assembly popup, drawing the emblem's icon
 * and stars or an empty cell when the item number is negative. Any click on the cell calls
 * DeleteNeedItem on the popup, with no argument.
 */
using UnityEngine;

public class scroll_item_father_assemble : MonoBehaviour {

	private pop_father_item_assemble	m_POPAssemble;
	
	private UISprite		m_UIIcon;
	private ug_arrow		m_UIStar;
	
	/// <summary>
	/// Starts at -1 for an empty cell, and Refresh overwrites it on every call.
	/// </summary>
	private int				m_ListIndex	= -1;
	
	private Vector3			m_TempVec = new Vector3();
	
	//------------------------------------------------------------------------
	public void Refresh(int nItem)
	{
		m_ListIndex = nItem;
		
		if(m_ListIndex < 0)
		{
			// An empty sprite name leaves a blank icon, and the stars are hidden.
			m_UIIcon.spriteName = string.Empty;
			m_UIStar.gameObject.SetActive(false);
		}
		else
		{
			int tIndex = DEF_Balancing_Emble_Father.ItemInfoIndex(nItem);
			int tStar = DEF_Balancing_Emble_Father.ItemInfoStar(nItem);

			m_UIIcon.spriteName = DEF_Balancing_Emble_Father.ItemSprite(tIndex);
			m_UIIcon.MakePixelPerfect();
			// The 0.55 scale is applied after MakePixelPerfect so the icon is shown at 55% of its
			// sprite size.
			m_TempVec.Set(0.55f, 0.55f, 0.55f);
			m_UIIcon.transform.localScale = m_TempVec;
			
			m_UIStar.Show(tStar, true, 12);
			m_UIStar.gameObject.SetActive(true);
		}
	}
	//------------------------------------------------------------------------
	public void OnClick()
	{
		m_POPAssemble.DeleteNeedItem();
	}
	//------------------------------------------------------------------------
	public void Init(pop_father_item_assemble nPOPAssemble)
	{
		m_POPAssemble = nPOPAssemble;
		
		m_UIIcon	= transform.Find("icon").GetComponent<UISprite>();
		m_UIStar	= transform.Find("star").GetComponent<ug_arrow>();
	}
}

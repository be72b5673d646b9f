/*
 * Draws one cell of the pet stone list. Init stores the index and the popup and must precede
 * Refresh. Refresh reads the owned count from DEF.gPetStoneList: a zero count greys the icon and
 * hides the count, and the sprite comes from a 5-by-5 grid position.
 */
using UnityEngine;
using System.Text;

public class icon_pet_stone_list : MonoBehaviour 
{	
	private pop_pet_stone_list m_POPStoneList;
	
	private UISprite 	m_UIIcon;
	
	private UILabel		m_UICount;
	
	private int 		m_Index;
	
	private StringBuilder m_TempStr = new StringBuilder();
	
	public void Refresh() 
	{
		// Only indices 0 to 24 are shown; later cells hide themselves before the list is read.
		if( m_Index >= 25 )
		{
			this.gameObject.SetActive(false);
			return;
		}	
		
		if( DEF.gPetStoneList[m_Index] == 0 )
		{
			m_UIIcon.color = UG.COLOR(50,50,50);
			m_UICount.gameObject.SetActive(false);
		}
		else
		{
			m_UIIcon.color = UG.COLOR(255,255,255);
			m_UIIcon.gameObject.SetActive(true);
			m_UICount.gameObject.SetActive(true);
		}
		

		// The index is split into row and column of five: index 13 gives v = 2 and v2 = 3.
		int v = m_Index / 5;
		int v2 = m_Index % 5;
		m_UIIcon.spriteName = DEF_Balancing_Pet.getStoneSprite(v,v2);
		m_UICount.text = DEF.gPetStoneList[m_Index].ToString();
	}
	
	public void OnClick()
	{
		m_POPStoneList.OnClickFocus(m_Index);
	}
	
	public void Init( int nIndex , pop_pet_stone_list nPOPStoneList)
	{
		m_Index = nIndex;

		m_POPStoneList		= nPOPStoneList;
		
		m_UIIcon			= this.transform.Find("icon").GetComponent<UISprite>();
		
		m_UICount			= this.transform.Find("count").GetComponent<UILabel>();
	}
}

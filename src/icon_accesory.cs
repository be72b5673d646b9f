/*
 * Shows one accessory slot icon. Init finds the owning page and the child widgets, and it must run
 * before Refresh or OnClick_Accesory. Refresh turns an accessory index into grade text, a star
 * colour and a sprite name; a negative index hides the grade and blanks the sprite. A click either
 * clears this slot in the shared static make list and redraws the page (make mode), or opens the
 * info or slot view, depending on the index.
 */
using UnityEngine;
using System.Text;
public class icon_accesory : MonoBehaviour 
{
  	private int m_Index;
  	
  	private page_accesory m_PageAccesory;
  	
  	private UISprite 	m_UIIcon;
  	
  	private UILabel 	m_UIGrade;
  	
  	private UISprite	m_UIStar;

  	private StringBuilder m_TempStr = new StringBuilder();
  	
  	public void Refresh ( int nIndex) 
  	{
  		if( nIndex >= 0 )
  		{
  			m_UIGrade.gameObject.SetActive(true);
  			int nGrade = DEF.getAccesoryGrade(nIndex);
  			// Grades up to 6 are shown as they are with a white star; higher grades restart the
  			// count with a red star, so grade 8 shows "2".
  			if( nGrade <= 6 )
  			{
  				m_UIGrade.text = nGrade.ToString();
  				m_UIStar.color = UG.COLOR(255,255,255);
  			}
  			else
  			{
  				m_UIGrade.text = (nGrade - 6).ToString();
  				m_UIStar.color = UG.COLOR(255,0,0);
  			}
	  		
	  		// 번호 넣기
	  		int n = nIndex;
	  		
	  		
	  		// The builder is reused between calls, so it is emptied before the sprite name is
	  		// built.
	  		m_TempStr.Remove(0,m_TempStr.Length);
			m_TempStr.Append("accesory");

			// Indices above 1000 are folded: 1125 becomes 1105, then 1105 % 100 + 1000 gives
			// "accesory1005". Smaller indices are appended as they are, for example 12 gives
			// "accesory12".
			if( n > 1000 )
			{
				n = n - 20;
				m_TempStr.Append((n % 100 + 1000).ToString());
			}
			else
	  			m_TempStr.Append(n.ToString());
			
	  		m_UIIcon.spriteName = m_TempStr.ToString();
  		}
  		else
  		{
  			m_UIGrade.gameObject.SetActive(false);
  			// 비활성화
  			m_UIIcon.spriteName = string.Empty;
  		}
  	}
  	
  	public void OnClick_Accesory()
  	{
  		if( page_accesory.gMakeMode == true )
  		{
  			// -1 marks this slot as empty in the shared list, and the page refresh redraws it.
  			page_accesory.gMakeList[m_Index] = -1;
  			m_PageAccesory.Refresh();
  		}
  		else
  		{
	  		// Indices below DEF.getAccesorySetMax open the info view; any index at or above it
	  		// opens the slot view.
	  		if( m_Index < DEF.getAccesorySetMax )
	  			m_PageAccesory.OpenInfo(m_Index);
	  		else
	  			m_PageAccesory.OpenSlot();
  		}
  	}
  	
  	public void Init( int nIndex )
  	{
  		m_Index = nIndex;
  		m_PageAccesory 		= GameObject.Find("UI Root").transform.Find("screen_game").Find("page_accesory").GetComponent<page_accesory>();
  		m_UIIcon			= this.transform.GetComponent<UISprite>();
  		m_UIGrade			= this.transform.Find("level").GetComponent<UILabel>();
  		m_UIStar			= m_UIGrade.transform.Find("star").GetComponent<UISprite>();
  	}
}

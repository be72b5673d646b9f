/*
 * Shows one cell of a dimension list in which only list positions 12 through 29 are visible,
 * mapped in reverse onto item indices. RefreshInfo draws the icon, the star tier, and either the
 * level and gauge or a dimmed locked look, from the value in DEF.gDimention. SetFocus marks the
 * selected cell and can show a "new" badge. A click on an unlocked cell sends its index to the
 * pop_dimention popup.
 */
using UnityEngine;
using System.Text;

public class scroll_item_dimention : MonoBehaviour {

	/// <summary>
	/// Not assigned in this class, so it must be set from outside before OnClick runs.
	/// </summary>
	public	pop_dimention	m_POPDimention;

	private int				m_Index;
	
	private UISprite	m_UIIcon;
	private ug_arrow	m_UIStar;
	private UISprite	m_UIFocus;
	private UISprite  m_UINew;
	
	private UILabel		m_UILevel;
	private UISprite	m_UIGage;
	private UISprite    m_UILock;
	
	private StringBuilder m_TempStr = new StringBuilder();
		
	//------------------------------------------------------------------------
	public void Refresh(int nIndex)
	{
		// Positions below 12 are hidden and keep their old index.
		if(nIndex < 12)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		
		// 리스트가 역방향이라 역으로 만들어줌
		m_Index = 30 - nIndex - 1;
		
		RefreshInfo();
	}
	//------------------------------------------------------------------------
	public void RefreshInfo()
	{
		m_UIFocus.gameObject.SetActive(false);
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("dimention_");
		m_TempStr.Append((m_Index+1).ToString());
		
		m_UIIcon.spriteName = m_TempStr.ToString();
		
		// Star tier is index / 6 + 1: indices 0–5 give 1, 6–11 give 2 and 12–17 give 3.
		m_UIStar.Show((m_Index/6)+1, true, 12);
		
		// A stored value of 0 means not obtained. The cell is dimmed to 0.3 with an empty gauge
		// and a lock, and the level label is hidden.
		if( DEF.gDimention[m_Index] == 0 )
		{
			m_UILevel.gameObject.SetActive(false);
			
			m_UIIcon.alpha = 0.3f;
			m_UIStar.GetComponent<UISprite>().alpha = 0.3f;
			m_UIGage.fillAmount = 0;
			m_UIGage.alpha = 0.3f;
			
			m_UILock.gameObject.SetActive(true);
			
		}
		else
		{
			m_UILevel.gameObject.SetActive(true);
			
			m_UIIcon.alpha = 1;
			m_UIStar.GetComponent<UISprite>().alpha = 1;
			
			m_TempStr.Remove(0, m_TempStr.Length);
			// Level and gauge fill both come from pop_dimention, which works them out from the raw
			// stored value.
			m_TempStr.Append(pop_dimention.GetItemLevel(DEF.gDimention[m_Index]).ToString());
			m_UILevel.text = m_TempStr.ToString();
		
			m_UIGage.fillAmount = pop_dimention.GetItemGage(DEF.gDimention[m_Index]);
			m_UIGage.alpha = 1;
			
			m_UILock.gameObject.SetActive(false);
		}
	}
	//------------------------------------------------------------------------
	public void SetFocus(int nIndex, int nNew)
	{
		// The badge is cleared on every call, so only the focused cell can show it.
		m_UINew.gameObject.SetActive(false);
		
		if(nIndex == m_Index)
		{
			m_UIFocus.gameObject.SetActive(true);
			
			// The badge needs a non-negative nNew and a level below 10.
			if(nNew >= 0)
			{
				if(pop_dimention.GetItemLevel(DEF.gDimention[m_Index]) < 10)
					m_UINew.gameObject.SetActive(true);
			}
		}
		else
		{
			m_UIFocus.gameObject.SetActive(false);
		}
	}
	//------------------------------------------------------------------------
	public void OnClick()
	{
		// Locked cells, whose value is 0, ignore clicks. The -1 passed as the second argument
		// matches the value that SetFocus treats as "no new badge".
		if(DEF.gDimention[m_Index] > 0)
		{
			m_POPDimention.ChangeText(m_Index, -1);
		}
	}
	//------------------------------------------------------------------------
	private void Awake()
	{
		m_UIIcon		= transform.Find("icon").GetComponent<UISprite>();
		m_UIStar		= transform.Find("star").GetComponent<ug_arrow>();
		m_UIFocus		= transform.Find("focus").GetComponent<UISprite>();
		m_UINew			= transform.Find("new").GetComponent<UISprite>();
		
		m_UILevel		= m_UIIcon.transform.Find("level").GetComponent<UILabel>();
		m_UIGage		= transform.Find("gage").GetComponent<UISprite>();
		
		m_UILock		= transform.Find("lock").GetComponent<UISprite>();
	}
}

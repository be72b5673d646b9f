/*
 * Shows one event sword in a list: its icon, its name, its ability text and, while the required
 * costume set is not complete, a red note naming that set. The first click on a cell asks the
 * pop_event_sword popup to focus it. A click on the focused cell either opens the buy popup or
 * equips the sword, depending on whether DEF.gEventSword marks it as owned. Init must run before
 * the other methods.
 */
using UnityEngine;
using System.Text;

public class scroll_item_event_sword : MonoBehaviour {

	private int m_Index;

	private UISprite	m_UIIcon;
	private UILabel		m_UIName;
	private UISprite	m_UIButton;
	private UISprite	m_UIButtonFinish;
	private UISprite	m_UIFocus;

	private	pop_event_sword	m_POPEventSword;

	private StringBuilder	m_TempStr	= new StringBuilder();

	//------------------------------------------------------------------------
	public void Refresh()
	{
		// 이미지
		m_TempStr.Remove(0, m_TempStr.Length);
		// Icon name uses the 1-based index: index 0 gives "w_sword_event_1".
		m_TempStr.Append("w_sword_event_");
		m_TempStr.Append(m_Index+1);
		m_UIIcon.spriteName = m_TempStr.ToString();

		// 이름
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[FFF800FF]");
		m_TempStr.Append(GLOBAL.EVENT_SWORD_NAME[m_Index]);
		m_TempStr.Append("[-]\n");
		m_TempStr.Append(GLOBAL.GetStringGlobal(GLOBAL.TAG.EVENT_SWORD_AVILITY));
		// Sword index i is tied to costume set 31 + i, so index 2 needs set 33.
		if(DEF_COSTUME.CheckFullSet(31 + m_Index) == false)
		{
			m_TempStr.Append("\n");
			m_TempStr.Append("[FF0000]");
			m_TempStr.Append(GLOBAL.GetStringGlobal(GLOBAL.TAG.EVENT_SWORD_NEED_SET).Replace("[SET]",GLOBAL.GetSetName(31+m_Index)));
		}
		m_UIName.text = m_TempStr.ToString();


		// Both buttons are hidden first so that only the one chosen below stays visible.
		m_UIButton.gameObject.SetActive		(false);
		m_UIButtonFinish.gameObject.SetActive	(false);

		// A value of 0 means not owned, which shows the buy button. Any other value shows the
		// owned button.
		if(DEF.gEventSword[m_Index] == 0)
		{
			m_UIButton.gameObject.SetActive(true);
		}
		else
		{
			m_UIButtonFinish.gameObject.SetActive(true);
		}
	}
	//------------------------------------------------------------------------
	public void SetFocus(int nFocus)
	{
		if(nFocus == m_Index)
		{
			m_UIFocus.gameObject.SetActive(true);
		}
		else
		{
			m_UIFocus.gameObject.SetActive(false);
		}
	}
	//------------------------------------------------------------------------
	public void OnClick()
	{
		// The focus sprite's visibility stands for selection, so the first click selects and a
		// second click acts.
		if(m_UIFocus.gameObject.activeSelf)
		{
			if(DEF.gEventSword[m_Index] == 0)
			{
				// 구매팝업 띄우자..
				m_POPEventSword.OpenBuyPOP(m_Index);
			}
			else
			{
				// 장착
				m_POPEventSword.SetSwordCostume(m_Index);
			}
		}
		else
		{
			// 포커스
			m_POPEventSword.SetFocus(m_Index);
		}
	}
	//------------------------------------------------------------------------
	public void Init(int nIndex, pop_event_sword nPOPEventSword)
	{
		m_Index = nIndex;
		
		m_UIIcon	= transform.Find("weapon").GetComponent<UISprite>();
		m_UIName	= transform.Find("name").GetComponent<UILabel>();
		m_UIButton	= transform.Find("button").GetComponent<UISprite>();
		m_UIButtonFinish= transform.Find("button_finish").GetComponent<UISprite>();
		m_UIFocus	= transform.Find("focus").GetComponent<UISprite>();
		
		m_POPEventSword = nPOPEventSword;
	}
}

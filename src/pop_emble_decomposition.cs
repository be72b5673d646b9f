/*
 * Breaks emble items of one sort and level into emble pieces, with a chance of success. Open
 * stores the chosen items, looks up the success percent and the piece yield from
 * DEF_Balancing_Emble, and fills in the confirm view. OnClick_OK rolls, grants the pieces on
 * success, removes the items, saves and refreshes the parent pop_nacklace. Init must run first,
 * since it sets the parent and all UI references.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class pop_emble_decomposition : MonoBehaviour
{
	private pop_nacklace m_POPNacklace;
	private motion_pop m_Motion;
	private UISprite m_UIIcon;
	private UILabel m_UILevel;
	private UILabel m_UICount;
	private UILabel m_UINeedCash;
	private UILabel m_UIPieceCount, m_UIPiecePercent;
	private GameObject m_UIResult;
	private UILabel m_UIResultSuccess, m_UIResultSuccessCount;
	private UILabel m_UIResultFail;
	
	private int m_Level, m_Count;
	private DEF_Balancing_Emble.HONOR_EMBLE m_Sort;
	
	private int m_GetPiecePercent;
	private int m_NeedCash;
	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	public void Open(DEF_Balancing_Emble.HONOR_EMBLE nSort, int nLevel, int nCount)
	{
		gameObject.SetActive(true);
		m_Motion.Play();
		
		m_Sort = nSort;
		m_Level = nLevel;
		m_Count = nCount;
		
		m_UIIcon.spriteName = DEF_Balancing_Emble.getSpriteEmble(nSort, nLevel);
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(nLevel + 1);
		m_UILevel.text = m_TempStr.ToString();
		
		m_UICount.text = nCount.ToString();
		
		// The percent depends on both level and count, and is later compared against a 0–99 roll.
		m_GetPiecePercent = DEF_Balancing_Emble.GetPiecePercent(nLevel, nCount);
		
		// m_Count is overwritten with the piece total; for example, 3 items at 2 pieces each give
		// 6. The same value is shown on both the confirm view and the success view.
		m_Count *= DEF_Balancing_Emble.GetPieceCount(nLevel, nCount);
		m_UIPieceCount.text = m_Count.ToString();
		m_UIResultSuccessCount.text = m_Count.ToString();
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("SUCCESS ");
		m_TempStr.Append(m_GetPiecePercent);
		m_TempStr.Append("%");
		m_UIPiecePercent.text = m_TempStr.ToString();
		
		m_UIResult.gameObject.SetActive(false);
	}
	
	public void OnClick_OK()
	{
		m_UIResult.gameObject.SetActive(true);
		// The roll falls in 0–99. A percent of 70 succeeds on rolls 0–69, and a percent of 100 or
		// more always succeeds.
		int nTemp = UnityEngine.Random.Range(0, 1000) % 100;
		
		if (nTemp < m_GetPiecePercent)
		{
			DEF.EMBLE_PIECE += m_Count;
			m_UIResultSuccess.gameObject.SetActive(true);
			m_UIResultFail.gameObject.SetActive(false);
		}
		else
		{
			m_UIResultSuccess.gameObject.SetActive(false);
			m_UIResultFail.gameObject.SetActive(true);
		}
		
		// Removal happens whether the roll succeeded or failed.
		for (int i = 0; i < m_Count; i++)
		{
			DEF_Balancing_Emble.EmbleNacklaceREMOVE(m_Sort, m_Level);
		}
		
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		
		m_POPNacklace.RefreshHaveItem(false);
	}
	
	public void OnClick_Close()
	{
		gameObject.SetActive(false);
	}
	
	public void Init(pop_nacklace nPOPNacklace)
	{
		m_POPNacklace = nPOPNacklace;
		
		m_Motion = transform.GetComponent<motion_pop>();
		
		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_UILevel = transform.Find("level").GetComponent<UILabel>();
		m_UICount = transform.Find("count").GetComponent<UILabel>();
		m_UIPieceCount = transform.Find("icon_piece").Find("count").GetComponent<UILabel>();
		m_UIPiecePercent = transform.Find("text_percent").GetComponent<UILabel>();
		
		m_UIResult = transform.Find("pop_success").gameObject;
		m_UIResultSuccess = m_UIResult.transform.Find("icon_piece").Find("success").GetComponent<UILabel>();
		m_UIResultSuccessCount = m_UIResultSuccess.transform.Find("count").GetComponent<UILabel>();
		m_UIResultFail = m_UIResult.transform.Find("icon_piece").Find("fail").GetComponent<UILabel>();
	}
}

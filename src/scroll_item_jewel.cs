using UnityEngine;
using System.Text;
using ScottGarland;

/// <summary>
/// One jewel row of pop_jewel: the jewel of sort Index and how many the player has. In the first
/// tab its button merges this sort into the next one, two for one, except 100 for one from sort 7
/// to 8, as the bank's offline merge does; the last sort has nothing to merge into. In the second
/// tab its button offers the row to pop_jewel_sell.
/// </summary>
public class scroll_item_jewel : MonoBehaviour
{
	int					m_Index;
	int					m_Mode;

	pop_jewel			m_POPJewel;
	pop_jewel_sell		m_POPSell;

	UISprite			m_UIIcon;
	UILabel				m_UIName;
	UILabel				m_UICount;
	UISprite			m_UIFocus;
	UISprite			m_UITarget;
	UISprite			m_UIChange;
	UISprite			m_UISell;

	BigInteger			m_ShowCount = -1;

	StringBuilder m_TempStr = new StringBuilder();

	/// <summary>
	/// How many of this sort make one of the next.
	/// </summary>
	int ChangeRate
	{
		get { return m_Index == 7 ? 100 : 2; }
	}

	bool CanChange
	{
		get { return m_Index < DEF.gJewel.Length - 1 && DEF.gJewel[m_Index] >= ChangeRate; }
	}

	public void RefreshInfo()
	{
		m_ShowCount = DEF.getJewelCount(m_Index);

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("jewel_");
		m_TempStr.Append((m_Index + 1).ToString());
		m_UIIcon.spriteName = m_TempStr.ToString();

		m_UIName.text = GLOBAL.NAME_JEWEL[m_Index];
		m_UICount.text = DEF_String.ShowShort(m_ShowCount.ToString());

		m_UITarget.gameObject.SetActive(DEF.gJewelTarget == m_Index);

		ChangeMode(m_Mode);
	}

	/// <summary>
	/// Mode 0 shows the merge button (not on the last sort), mode 1 the sell button.
	/// </summary>
	public void ChangeMode(int nMode)
	{
		m_Mode = nMode;
		m_UIChange.gameObject.SetActive(m_Mode == 0 && m_Index < DEF.gJewel.Length - 1);
		m_UISell.gameObject.SetActive(m_Mode == 1);
		m_UIChange.alpha = CanChange ? 1f : 0.2f;
	}

	public void RefreshFocus()
	{
		m_UIFocus.gameObject.SetActive(pop_jewel.gFocus == m_Index);
	}

	/// <summary>
	/// Merges all of this sort that can be merged into the next sort; returns false when there is
	/// not enough to merge. pop_jewel's automatic merge passes true and saves nothing each step;
	/// a tap passes false and saves.
	/// </summary>
	public bool OnClick_AutoChanage(bool nAuto)
	{
		if(!CanChange)
			return false;

		BigInteger nMake = DEF.gJewel[m_Index] / ChangeRate;
		DEF.gJewel[m_Index] -= nMake * ChangeRate;
		DEF.gJewel[m_Index + 1] += nMake;

		if(!nAuto)
			DEF.SAVE();

		RefreshInfo();
		return true;
	}

	public void OnClick_Change()
	{
		pop_jewel.gFocus = m_Index;
		m_POPJewel.RefreshFocus();
		OnClick_AutoChanage(false);
	}

	/// <summary>
	/// Called by the held merge button; a false return ends the hold.
	/// </summary>
	public bool Auto_Change()
	{
		return OnClick_AutoChanage(false);
	}

	public void OnClick_Sell()
	{
		pop_jewel.gFocus = m_Index;
		m_POPJewel.RefreshFocus();
		m_POPSell.Open();
	}

	public void Init(int nIndex)
	{
		m_Index = nIndex;

		m_POPJewel = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_jewel").GetComponent<pop_jewel>();
		m_POPSell = m_POPJewel.transform.Find("pop_jewel_sell").GetComponent<pop_jewel_sell>();

		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_UIName = transform.Find("name").GetComponent<UILabel>();
		m_UICount = transform.Find("count").GetComponent<UILabel>();
		m_UIFocus = transform.Find("focus").GetComponent<UISprite>();
		m_UITarget = transform.Find("target").GetComponent<UISprite>();
		m_UIChange = transform.Find("button_change").GetComponent<UISprite>();
		m_UISell = transform.Find("button_sell").GetComponent<UISprite>();

		RefreshInfo();
		RefreshFocus();
	}

	void Update()
	{
		// Jewels also come in from the field and the bag, so the row redraws when its count moves.
		if(m_ShowCount != DEF.getJewelCount(m_Index))
			RefreshInfo();
	}
}

/*
 * Runs a dimension draw popup with three parts: a list of 30 dimension items, a detail panel for
 * one focused item, and a result popup for each draw. Each item's count lives in DEF.gDimention.
 * GetItemGage and GetItemLevel turn a count into a fill fraction and a level, and ChangeText,
 * OpenResult and Update all use them. OpenResult spends currency, raises a random item's count and
 * starts a gauge animation that Update advances each frame. CloseResult does nothing until that
 * animation has set m_ResultTimer back to 0. Awake must run before any other call, because it
 * resolves every UI reference and clones the list items.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class pop_dimention : MonoBehaviour
{
	/// <summary>
	/// Frame counter for the result gauge animation. 0 means idle or finished; any positive value
	/// means Update is still advancing the bar.
	/// </summary>
	private int m_ResultTimer;
	private float m_ItemBeforeGage;
	private float m_ItemNowGage;
	private int m_ItemBeforeLevel;
	private int m_ItemNowLevel;
	/// <summary>
	/// Sets the size of the item list. In Update it is also the number of frames the result gauge
	/// waits before it starts moving.
	/// </summary>
	public const int MAX_DIMENTION = 30;
	private UIScrollView m_UIScroll;
	private UIGrid m_UIGrid;
	/// <summary>
	/// Holds one cloned list entry per dimension index, filled in Awake.
	/// </summary>
	private scroll_item_dimention[] m_Item = new scroll_item_dimention[MAX_DIMENTION];
	private Vector3 m_TempVec;
	private UILabel m_UIName;
	private UISprite m_UIIcon;
	private UILabel m_UILevel;
	private UISprite m_UIGage;
	private UISprite m_UINew;
	private ug_arrow m_UIStar;
	private GameObject m_POPResultGameObject;
	private motion_pop m_POPResult;
	private UISprite m_POPResultMax;
	private UILabel m_POPResultMaxReward;
	private UILabel m_UIResultTitle;
	private UILabel m_UIResultLevel;
	private UISprite m_UIResultIcon;
	private ug_arrow m_UIResultStar;
	private UISprite m_UIResultGage;
	private UISprite m_UIResultNew;
	private int m_ResultItem;
	private int m_RewardMax;
	private UILabel m_UINeedDimention;
	private UILabel m_UITimeRefresh;
	private long m_ClientRefreshTime;
	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	private UISprite m_UIEmpty;
	private pop m_POP;
	public void Open()
	{
		gameObject.SetActive(true);
		m_UINeedDimention.text = getNeedDimetion(DEF.gDimentionCount).ToString();

		m_UIScroll.ResetPosition();
		m_UIGrid.Reposition();

		// Scans every count and keeps the last index whose count is positive, so the highest owned
		// dimension gets the focus. -1 means nothing is owned.
		int nIndex = -1;
		for (int i = 0; i < DEF.gDimention.Length; ++i)
		{
			if (DEF.gDimention[i] > 0)
			{
				nIndex = i;
			}
		}
		if (nIndex < 0)
		{
			m_UIEmpty.gameObject.SetActive(true);
		}
		else
		{
			ChangeText(nIndex, -1);
			MoveScroll(nIndex);
		}
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	public void ChangeText(int nIndex, int nNew)
	{
		m_UIEmpty.gameObject.SetActive(false);
		m_UIName.gameObject.SetActive(true);
		m_UIIcon.gameObject.SetActive(true);
		m_UILevel.gameObject.SetActive(true);
		m_UIGage.gameObject.SetActive(true);

		// The shared builder is cleared before each use so earlier text doesn't carry into the
		// sprite name. For example, index 4 gives "dimention_5".
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("dimention_");
		m_TempStr.Append(nIndex + 1);
		m_UIIcon.spriteName = m_TempStr.ToString();

		// Stars rise by one per block of six indices: 0–5 show 1 star, 6–11 show 2, and so on up
		// to 24–29, which show 5.
		m_UIStar.Show(nIndex/6+1, true);

		float nItemGage = GetItemGage(DEF.gDimention[nIndex]);
		int nItemLevel = GetItemLevel(DEF.gDimention[nIndex]);
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[EBAC2BFF]");
		m_TempStr.Append(GLOBAL.DIMENTION_NAME[nIndex]);
		m_TempStr.Append("[-]\n");
		// The "[%]" placeholder in the description is replaced by the item's current bonus from
		// GetValue.
		m_TempStr.Append(GLOBAL.DIMENTION_TEXT[nIndex].Replace("[%]", GetValue(nIndex).ToString()));
		m_UIName.text = m_TempStr.ToString();
		
		// A negative gauge comes from two cases. A count of 0 is level 1 and hides the label. A
		// count of 100 or more is level 10 and shows "LV.MAX". Neither case has a bar.
		if(nItemGage < 0)
		{
			if(nItemLevel >= 10)
			{
				m_UILevel.gameObject.SetActive(true);
				m_UILevel.text = "LV.MAX";
			}
			else
			{
				m_UILevel.gameObject.SetActive(false);
			}
			m_UIGage.gameObject.SetActive(false);
		}
		else
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("LV.");
			m_TempStr.Append(nItemLevel);
			m_UILevel.text = m_TempStr.ToString();

			m_UIGage.fillAmount = nItemGage;
			m_UILevel.gameObject.SetActive(true);
			m_UIGage.gameObject.SetActive(true);
		}

		// Every list entry is refreshed so the previously focused one drops its highlight. nNew
		// marks a freshly drawn item, or is -1 for none.
		for(int i = 0; i < m_Item.Length; ++i)
		{
			m_Item[i].RefreshInfo();
			m_Item[i].SetFocus(nIndex, nNew);
		}
	}
	private void Update()
	{
		UpdateRefreshTime();
		// The gauge animation runs only while a result with a bar is on screen. The counter starts
		// at 1, set in OpenResult.
		if (m_ResultTimer > 0 && m_UIResultGage.gameObject.activeSelf)
		{
			m_ResultTimer++;
			// Holds the bar still until the counter passes 30 frames.
			if (m_ResultTimer <= MAX_DIMENTION)
			{
				return;
			}
			// Same-level case: the bar climbs 0.01 per frame from the old fraction to the new one,
			// then stops and turns red.
			if(m_ItemBeforeGage < m_ItemNowGage)
			{
				m_ItemBeforeGage += 0.01f;
				if (m_ItemBeforeGage >= m_ItemNowGage)
				{
					m_ResultTimer = 0;
					m_UIResultGage.color = UG.COLOR(255, 0, 0);
				}
				m_UIResultGage.fillAmount = m_ItemBeforeGage;
			}
			// Level-up case, where the new fraction is lower. The bar keeps climbing past full,
			// wraps back to the start and stops at the new fraction plus one. For example, going
			// from 0.8 to 0.2, the bar climbs to 1.0, then shows 0.0 and up, and stops on reaching
			// 1.2, where the label switches to the new level.
			if (m_ItemBeforeGage > m_ItemNowGage)
			{
				m_ItemBeforeGage += 0.01f;
				if (m_ItemBeforeGage >= 1.0f)
				{
					// 1|--------- -> 0-|-------
					m_UIResultGage.fillAmount = m_ItemBeforeGage - 1.0f;
					
					if (m_ItemBeforeGage >= m_ItemNowGage + 1.0f)
					{
						// 1|--|------ -> 0----|---
						m_ResultTimer = 0;
						m_UIResultGage.color = UG.COLOR(255, 0, 0);
						m_TempStr.Remove(0, m_TempStr.Length);
						m_TempStr.Append("LV.");
						m_TempStr.Append(m_ItemNowLevel);
						m_UIResultLevel.text = m_TempStr.ToString();
						m_UIResultGage.fillAmount = 0;
					}
				}
				else
				{
					m_UIResultGage.fillAmount = m_ItemBeforeGage;
				}
			}
		}
	}

	private string m_StrTime;
	/// <summary>
	/// Shows the time left until the draw cost resets, or a fixed label when no reset is pending.
	/// </summary>
	private void UpdateRefreshTime()
	{
		if (DEF.gDimentionTime == 0)
		{
			m_UITimeRefresh.text = GLOBAL.DIMENTION_GATCHA;
		}
		else
		{
			// The deadline is kept in milliseconds, so the remaining difference is multiplied by
			// 0.001 to turn it into seconds before formatting.
			m_StrTime = DEF.GetIngTimeFormat((long)((DEF.gDimentionTime - DEF.gServerTime) * 0.001f));
			
			if (m_StrTime != null)
			{
				m_UITimeRefresh.text = m_StrTime;
			}
			else
			{
				// When the formatter returns null and a server time is known, the pending reset is
				// applied. The count and the deadline go to 0 and are saved, and the cost label
				// falls back to its base value.
				if (DEF.gServerTime > 0)
				{
					DEF.gDimentionTime = 0;
					DEF.gDimentionCount = 0;
					DEF.SAVE();
					DEF.SAVE_DEVICE();
					m_UINeedDimention.text = getNeedDimetion(DEF.gDimentionCount).ToString();
				}
			}
		}
	}

	public void MoveScroll(int nItem)
	{

	}
	public void OpenResult()
	{
		// The cost grows with each draw made since the last reset: 100 for the first draw, 200 for
		// the second, and so on.
		int nNeedDimention = getNeedDimetion(DEF.gDimentionCount);
		if (DEF.Dimention >= nNeedDimention)
		{
			DEF.Dimention -= nNeedDimention;
			DEF.gDimentionCount++;
			// The first draw after a reset starts a 24-hour window, in milliseconds, from the time
			// base. When the window expires, UpdateRefreshTime sets the count back to zero.
			if (DEF.gDimentionCount == 1)
			{
				long nTimeBase = MyCheckTimeCheat.GetInstance().getTimeBase();
				// No valid time base: the draw count is rolled back and the spent currency is
				// restored.
				if (nTimeBase < 0)
				{
					DEF.gDimentionCount = 0;
					DEF.Dimention += nNeedDimention;
					return;
				}
				
				DEF.gDimentionTime = nTimeBase + (24 * 3600 * 1000);
			}
			// The label shows the cost of the next draw, already raised by the increment above.
			nNeedDimention = getNeedDimetion(DEF.gDimentionCount);
			m_UINeedDimention.text = nNeedDimention.ToString();
			
			// nRandom falls in 0–999. Values below 150 (15%) give 3 stars, 150–399 (25%) give 2,
			// and 400–999 (60%) give 1.
			int nRandom = UnityEngine.Random.Range(0, 10000) % 1000;
			int nStarCount = 1;
			if(nRandom < 10)
			{
				nStarCount = 3;
			}
			else if(nRandom < 50)
			{
				nStarCount = 3;
			}
			else if(nRandom < 150)
			{
				nStarCount = 3;
			}
			else if(nRandom < 400)
			{
				nStarCount = 2;
			}
			
			// The star count picks a block of six indices and nRandom % 6 picks a slot within it,
			// so the drawn index is always 0–17. For example, 2 stars with nRandom 200 give 6 + 2
			// = 8.
			m_ResultItem = 6 * (nStarCount - 1) + (nRandom % 6);
			m_ItemBeforeGage = GetItemGage(DEF.gDimention[m_ResultItem]);
			m_ItemBeforeLevel = GetItemLevel(DEF.gDimention[m_ResultItem]);
			
			
			// Level 10 items aren't incremented. They get the max reward popup further down
			// instead.
			if (m_ItemBeforeLevel != 10)
			{
				DEF.gDimention[m_ResultItem]++;
				m_ItemNowGage = GetItemGage(DEF.gDimention[m_ResultItem]);
				m_ItemNowLevel = GetItemLevel(DEF.gDimention[m_ResultItem]);
			}
			DEF.SAVE();
			DEF.SAVE_DEVICE();
			
			m_UIResultTitle.text = GLOBAL.DIMENTION_NAME[m_ResultItem];
			
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("dimention_");
			m_TempStr.Append(m_ResultItem + 1);
			m_UIResultIcon.spriteName = m_TempStr.ToString();
			
			m_UIResultStar.Load();
			m_UIResultStar.Show(nStarCount,true);
			
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("LV.");
			m_TempStr.Append(m_ItemBeforeLevel);
			m_UIResultLevel.text = m_TempStr.ToString();
			// Three result layouts follow. A count that was 0 shows the new badge with no
			// animation. A partly filled item animates its bar from the old fraction. A maxed item
			// shows the 50 reward.
			if (m_ItemBeforeLevel < 10)
			{
				if (m_ItemBeforeGage < 0)
				{
					m_ResultTimer = 0;
					m_UIResultGage.gameObject.SetActive(false);
					m_UIResultNew.gameObject.SetActive(true);
					ChangeText(m_ResultItem, m_ResultItem);
				}
				else
				{
					m_ResultTimer = 1;
					m_UIResultGage.gameObject.SetActive(true);
					m_UIResultNew.gameObject.SetActive(false);
					m_UIResultGage.fillAmount = m_ItemBeforeGage;
					m_UIResultGage.color = UG.COLOR(255, 0, 0);
					ChangeText(m_ResultItem, m_ResultItem);
				}
				m_POPResultMax.gameObject.SetActive(false);
			}
			else
			{
				m_UIResultNew.gameObject.SetActive(false);
				m_UIResultGage.gameObject.SetActive(false);
				
				m_ResultTimer = 0;
				m_POPResultMax.gameObject.SetActive(true);
				m_RewardMax = 50;
				m_POPResultMaxReward.text = m_RewardMax.ToString();
			}
			
			m_POPResultGameObject.gameObject.SetActive(true);
			m_POPResult.Play();
		}
		else
		{
			m_POP.Open("alert_less_dimention");	
		}
		
	}

	public void CloseResult()
	{
		// Closing is blocked while the gauge animation is still running.
		if (m_ResultTimer == 0)
		{
			m_POPResultGameObject.gameObject.SetActive(false);
			m_POPResult.OnClick_Close();
			ChangeText(m_ResultItem, m_ResultItem);
			// Maxed draws pay out the stored reward through DEF.UseCash when the popup closes.
			if (m_ItemBeforeLevel >= 10)
			{
				DEF.UseCash(m_RewardMax);
			}
		}
	}
	
	/// <summary>
	/// Converts a count into the fill fraction within its level. Level L spans counts L² to
	/// (L+1)²−1, so the divisor is 2L+1. For example, count 6 is level 2 and gives (6−4)/5 = 0.4.
	/// Counts of 0 and of 100 or more return -1, which callers treat as no bar.
	/// </summary>
	public static float GetItemGage(float tItem)
	{
		if (tItem == 0)
		{
			return -1;
		}
		else if (tItem == 1)
		{
			return 0;
		}
		else if (tItem < 4)
		{
			return (tItem - 1) / 3;
		}
		else if (tItem < 9)
		{
			return (tItem - 4) / 5;
		}
		else if (tItem < 16)
		{
			return (tItem - 9) / 7;
		}
		else if (tItem < 25)
		{
			return (tItem - 16) / 9;
		}
		else if (tItem < 36)
		{
			return (tItem - 25) / 11;
		}
		else if (tItem < 49)
		{
			return (tItem - 36) / 13;
		}
		else if (tItem < 64)
		{
			return (tItem - 49) / 15;
		}
		else if (tItem < 81)
		{
			return (tItem - 64) / 17;
		}
		else if (tItem < 100)
		{
			return (tItem - 81) / 19;
		}
		else
		{
			return -1;
		}
	}
	
	/// <summary>
	/// Maps a count to a level from 1 to 10, using the same square boundaries as GetItemGage.
	/// Counts below 4, including 0, are level 1, and 100 or more is level 10.
	/// </summary>
	public static int GetItemLevel(int tItem)
	{
		if (tItem < 4)
		{
			return 1;
		}
		else if (tItem < 9)
		{
			return 2;
		}
		else if (tItem < 16)
		{
			return 3;
		}
		else if (tItem < 25)
		{
			return 4;
		}
		else if (tItem < 36)
		{
			return 5;
		}
		else if (tItem < 49)
		{
			return 6;
		}
		else if (tItem < 64)
		{
			return 7;
		}
		else if (tItem < 81)
		{
			return 8;
		}
		else if (tItem < 100)
		{
			return 9;
		}
		else
		{
			return 10;
		}
	}
	
	/// <summary>
	/// Returns the bonus number shown in an item's description. Each index has its own base and
	/// step, and the step is multiplied by the item's level minus one. For example, index 5 at
	/// level 3 gives 10 + 2·10 = 30. Unowned items return 0.
	/// </summary>
	public static int GetValue(int nIndex)
	{
		if (DEF.gDimention[nIndex] == 0)
		{
			return 0;
		}
		
		int nValue = 0;
		int nLevel = GetItemLevel(DEF.gDimention[nIndex]) - 1;
		nLevel = (nLevel < 0) ? 0 : nLevel;
		if (nIndex < 12)
		{
			nValue = 10 + (nLevel * 10);
		}
		else if (nIndex < 18)
		{
			nValue = 5 + (nLevel * 5);
		}
		else if (nIndex == 18)
		{
			nValue = 10 + (nLevel * 10);
		}
		else if (nIndex == 19)
		{
			nValue = 5 + (nLevel * 5);
		}
		else if (nIndex == 20)
		{
			nValue = 4 +(nLevel * 4);
		}
		else if (nIndex == 21)
		{
			nValue = 3 +(nLevel * 3);
		}
		else if (nIndex == 22)
		{
			nValue = 2 +(nLevel * 2);
		}
		else if (nIndex == 23)
		{
			nValue = 1 + (nLevel * 1);
		}
		else if (nIndex == 24)
		{
			nValue = 1 + (nLevel * 1);
		}
		else if (nIndex == 25)
		{
			nValue = 10 + (nLevel * 10);
		}
		else if (nIndex == 26)
		{
			nValue = 5 + (nLevel * 5);
		}
		else if (nIndex == 27)
		{
			nValue = 3 +(nLevel * 3);
		}
		else if (nIndex == 28)
		{
			nValue = 2 + (nLevel * 2);
		}
		else if (nIndex == 29)
		{
			nValue = 1 + (nLevel * 1);
		}
		return nValue;
	}
	
	/// <summary>
	/// Reads DEF.gDimentionCount directly, giving 100 plus 100 per draw already made, for example
	/// 300 after two draws.
	/// </summary>
	public static int getNeedDimetion(int nCount)
	{
		return 100 + (100 * DEF.gDimentionCount);
	}
	

	void Awake()
	{
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

		m_UIEmpty = transform.Find("empty").GetComponent<UISprite>();
		m_UIName = transform.Find("text").Find("title").GetComponent<UILabel>();
		m_UIIcon = transform.Find("text").Find("icon").GetComponent<UISprite>();
		m_UIIcon = transform.Find("text").Find("icon").GetComponent<UISprite>();
		m_UILevel = transform.Find("text").Find("level").GetComponent<UILabel>();
		m_UIGage = transform.Find("text").Find("gage").GetComponent<UISprite>();
		m_UINew = transform.Find("text").Find("new").GetComponent<UISprite>();
		m_UIStar = transform.Find("text").Find("icon").Find("star").GetComponent<ug_arrow>();

		m_UIScroll = transform.Find("Scroll View").GetComponent<UIScrollView>();
		m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();




		m_POPResultGameObject = transform.Find("pop_result").gameObject;
		m_POPResult = transform.Find("pop_result").Find("pop").GetComponent<motion_pop>();
		m_UIResultTitle = m_POPResult.transform.Find("title").GetComponent<UILabel>();
		m_UIResultLevel = m_POPResult.transform.Find("level").GetComponent<UILabel>();
		m_UIResultIcon = m_POPResult.transform.Find("icon").GetComponent<UISprite>();
		m_UIResultStar = m_POPResult.transform.Find("arrow").GetComponent<ug_arrow>();
		m_UIResultGage = m_POPResult.transform.Find("gage").GetComponent<UISprite>();
		m_UIResultNew = m_POPResult.transform.Find("new").GetComponent<UISprite>();
		m_POPResultMax = m_POPResult.transform.Find("max").GetComponent<UISprite>();
		m_POPResultMaxReward = m_POPResultMax.transform.Find("reward").GetComponent<UILabel>();

		m_UITimeRefresh = transform.Find("button").Find("time").GetComponent<UILabel>();
		m_UINeedDimention = transform.Find("button").Find("dimention").GetComponent<UILabel>();
		
		scroll_item_dimention sample = m_UIGrid.transform.Find("item").GetComponent<scroll_item_dimention>();
		
		// Clones the template entry once per index under the same grid parent. Scale is reset to 1
		// after reparenting, and the template itself is hidden afterwards so only the clones show.
		for(int i = 0; i < m_Item.Length; ++i)
		{
			m_Item[i] = (scroll_item_dimention)Instantiate(sample, sample.transform.position, Quaternion.identity);
			
			m_Item[i].transform.parent = sample.transform.parent;
			m_Item[i].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			m_Item[i].gameObject.SetActive(true);
			m_Item[i].Refresh(i);
		}
		
		sample.gameObject.SetActive(false);

		// Resetting the scroll view and the grid after adding the clones lays them out in the
		// grid.
		m_UIScroll.ResetPosition();
		m_UIGrid.Reposition();
	}
}

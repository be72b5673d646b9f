/*
 * Shows a popup for one armor or helmet costume and lets the player buy, upgrade, equip or unequip
 * it. Open stores the item, fills the popup and starts a short scale animation. Refresh reads
 * level, names, texts and prices from DEF_COSTUME, then RefreshSetButton places the two buttons.
 * Buying runs as a coroutine that spends cash, saves, refreshes this popup and the guard page's
 * list, and equips the item after its first purchase. Init must run before any other method,
 * because they all use the references it looks up.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using ScottGarland;


public class pop_guard_info : MonoBehaviour
{
	/// <summary>
	/// Stays true while a purchase coroutine is pending, so repeated taps during its 0.1 second
	/// wait start no second purchase.
	/// </summary>
	bool m_OnClickBuy;
	
	int m_Index;
	DEF_COSTUME.SORT m_Sort;
	
	UILabel m_UICoin;
	UILabel m_UIEmble;
	UILabel m_UICash;
	UISprite m_UIIcon;
	UILabel m_UIName;
	UILabel m_UIState;
	
	UILabel m_UIFirstText;
	UILabel m_UISecondTitle;
	UILabel m_UISecondText;
	UILabel m_UIButtonTextMax;
	UILabel m_UIButtonText;
	UILabel m_UIButtonCash;
	
	UISprite m_UIButtonSet;
	UISprite m_UIButtonUp;
	UILabel m_UIButtonSetText;
	
	UISprite m_UIPOP;
	pop m_POP;
	page_guard m_PageGuard;
	page_field m_PageField;

	/// <summary>
	/// Holds the last totals written to the labels, so Update rebuilds label text only when DEF's
	/// value differs.
	/// </summary>
	BigInteger m_ShowCoin;
	BigInteger m_ShowEmble;
	long m_ShowCash;

	/// <summary>
	/// 0 means no open animation is running; Open sets it to 1 and UpdateOpen advances it once per
	/// frame.
	/// </summary>
	int m_OpenTimer;
	Vector3 m_TempVec;
	/// <summary>
	/// Shared buffer for sprite names and label text; each use clears it before appending.
	/// </summary>
	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	
	public void Open(DEF_COSTUME.SORT nSort, int nIndex)
	{
		m_Index = nIndex;
		m_Sort = nSort;
		gameObject.SetActive(true);
		Refresh();
		m_OpenTimer = 1;
	}

	public void OnClick_Set()
	{
		// Level 0 means the item isn't owned, so the set button does nothing for it.
		int tLv = DEF_COSTUME.Level(m_Sort, m_Index);
		if (tLv > 0)
			OnClick_Set_Button();
	}


	void OnClick_Set_Button()
	{
		int nIndex = m_Index;
		// The index is compared with the ARMOR focus; when they match, -1 is stored instead, so
		// the same button unequips.
		if (m_Index == DEF_COSTUME.getFocus(DEF_COSTUME.SORT.ARMOR))
		    nIndex = -1;
		DEF_COSTUME.setFocus(m_Sort, nIndex);
		m_PageGuard.ButtonRefresh(m_Sort);
		m_PageField.ChangeCostume();
		if (m_Index == DEF_COSTUME.gOpen)
			DEF_COSTUME.gOpen = -1;
		// Saves after the focus change, then updates this button and the page list before closing.
		DEF.SAVE();
		RefreshSetButton();
		m_PageGuard.ScrollLoad();
		
		Close();
	}

	public void Refresh()
	{
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Remove(0, m_TempStr.Length);
		
		if (m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			m_TempStr.Append("icon_armor_");
			m_TempStr.Append((m_Index + 1).ToString());
		}
		else if (m_Sort == DEF_COSTUME.SORT.HELMET)
		{
			m_TempStr.Append("icon_helmet_");
			m_TempStr.Append((m_Index + 1).ToString());
		}
		// Sprite numbers are 1-based: armor index 2 gives "icon_armor_3". For any other sort the
		// name stays empty.
		m_UIIcon.spriteName  = m_TempStr.ToString();

		
		int tLv = DEF_COSTUME.Level(m_Sort, m_Index);
		m_TempStr.Remove(0, m_TempStr.Length);
		if (m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			m_TempStr.Append(GLOBAL.GetArmorName(m_Index, false));
		}
		else if (m_Sort == DEF_COSTUME.SORT.HELMET)
		{
			m_TempStr.Append(GLOBAL.GetHelmetName(m_Index, false));
		}
		m_UIName.text = m_TempStr.ToString();
		
		// An unowned item shows COSTUME_LEVEL_INFO with "[%]" replaced by the stage from
		// AutoOpenStage, which is queried with the ARMOR sort.
		if (tLv == 0)
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append(GLOBAL.COSTUME_LEVEL_INFO.Replace("[%]", DEF_COSTUME.AutoOpenStage(DEF_COSTUME.SORT.ARMOR, m_Index).ToString()));
			m_UIState.text = m_TempStr.ToString();
		}
		else
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			// NGUI color tags: level 3 gives a green "LV.3" line, followed by the ability text in
			// yellow.
			m_TempStr.Append("[9BEE2A]LV.");
			m_TempStr.Append(tLv.ToString());
			m_TempStr.Append("\n[FFDD00]");
			m_TempStr.Append(DEF_COSTUME.getAbillityText(m_Sort, m_Index, DEF_COSTUME.getAbillity(m_Sort, m_Index)));
			m_UIState.text = m_TempStr.ToString();
		}

		if (m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			m_UIFirstText.text = GLOBAL.ARMOR_TEXT[m_Index];
		}
		else if (m_Sort == DEF_COSTUME.SORT.HELMET)
		{
			m_UIFirstText.text = GLOBAL.HELMET_TEXT[m_Index];
		}


		if (m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			m_UISecondTitle.gameObject.SetActive(false);
			m_UISecondText.gameObject.SetActive(false);
		}
		else
		{
			m_UISecondTitle.gameObject.SetActive(false);
			m_UISecondText.gameObject.SetActive(false);
		}
		m_UISecondTitle.gameObject.SetActive(false);
		m_UISecondText.gameObject.SetActive(false);


		// Below the maximum level, the button shows the cash price plus either the buy word (level
		// 0) or the next ability step. At the maximum, only max_text is shown.
		if (tLv < DEF_COSTUME.CostumeMax(m_Index))
		{
			m_UIButtonTextMax.gameObject.SetActive(false);
			
			m_UIButtonText.gameObject.SetActive(true);
			m_UIButtonCash.gameObject.SetActive(true);

			m_UIButtonCash.text = DEF_COSTUME.getUpgradeCash(m_Index).ToString();
			
			if (tLv == 0)
			{
				m_UIButtonText.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_BUY_NOW);
			}
			else
			{
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append(DEF_COSTUME.getAbillityUPText(m_Sort, m_Index, DEF_COSTUME.getAbillityUP(m_Sort, m_Index)));
				m_UIButtonText.text = m_TempStr.ToString();
			}
		}
		else
		{
			m_UIButtonTextMax.gameObject.SetActive(true);
			
			m_UIButtonText.gameObject.SetActive(false);
			m_UIButtonCash.gameObject.SetActive(false);
		}
		RefreshSetButton();
	}
	
	void RefreshSetButton()
	{
		int tLv = DEF_COSTUME.Level(m_Sort, m_Index);
		
		// Unowned: the set button is hidden and the upgrade button is centred at x 0. Owned armor
		// with index below 5: set at x 80 and upgrade at x -80, both at y -231.
		if (tLv == 0)
		{
			m_UIButtonSet.gameObject.SetActive(false);
			m_TempVec.Set(0, -231, 0);
			m_UIButtonUp.transform.localPosition = m_TempVec;
		}
		else
		{
			if (m_Sort == DEF_COSTUME.SORT.ARMOR && m_Index < 5)
			{
				m_UIButtonSet.gameObject.SetActive(true);
				m_TempVec.Set(80, -231, 0);
				m_UIButtonSet.transform.localPosition = m_TempVec;
				m_TempVec.Set(-80, -231, 0);
				m_UIButtonUp.transform.localPosition = m_TempVec;
			}

			// The label shows the mount word when this index equals the armor focus and the
			// unmount word otherwise.
			if (m_Index == DEF_COSTUME.getFocus(DEF_COSTUME.SORT.ARMOR))
			{
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("[ffdd00]");
				m_TempStr.Append(GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_COSTUME_MOUNT));
				m_UIButtonSetText.text = m_TempStr.ToString();
			}
			else
			{
				m_UIButtonSetText.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_COSTUME_UNMOUNT);
			}
		}
	}

	public void OnClick_Buy()
	{
		if (m_OnClickBuy == false)
		{
			m_OnClickBuy = true;
			StartCoroutine(OnClick_Buy_Button());
		}
	}


	IEnumerator OnClick_Buy_Button()
	{
		yield return new WaitForSeconds(0.1f);	
		
		int tCash = 0;
		tCash = DEF_COSTUME.getUpgradeCash(m_Index);
		// The price is checked against DEF.Cash and then passed to UseCash as a negative amount.
		// If cash is short, nothing is bought and the "alert_less_cash" popup opens.
		if (tCash <= DEF.Cash)
		{
			DEF_COSTUME.Buy(m_Sort, m_Index);
			DEF.UseCash(-tCash);
			DEF.SAVE();
			Refresh();
			m_PageGuard.ScrollLoad();


			// Builds the retention event name with the 0-based index, e.g. helmet index 4 gives
			// "cash_costume_helmet_4".
			m_TempStr.Remove(0, m_TempStr.Length);
			if (m_Sort == DEF_COSTUME.SORT.ARMOR)
			{
				m_TempStr.Append("cash_costume_armor_");
			}
			else if (m_Sort == DEF_COSTUME.SORT.HELMET)
			{
				m_TempStr.Append("cash_costume_helmet_");
			}
			else
			{
				m_TempStr.Append("cash_costume_all_");
			}
			m_TempStr.Append(m_Index.ToString());
			MyIgaw.Log_Retention(m_TempStr.ToString());
			
			int tLevel = DEF_COSTUME.Level(m_Sort, m_Index);
			// Level 1 right after Buy marks a first purchase, so the item is equipped at once;
			// OnClick_Set_Button also closes this popup.
			if (tLevel == 1)
			{
				OnClick_Set_Button();
			}
		}
		else
		{
			m_POP.Open("alert_less_cash");
		}
		
		// Reset on both the bought and the short-of-cash paths, so the next tap is accepted.
		m_OnClickBuy = false;
		yield return null;
	}
	
	
	public void Close()
	{
		gameObject.SetActive(false);
	}


	public void Init()
	{
		// These lookups depend on exact object names under "UI Root". If a name is absent,
		// GetComponent is called on null and throws.
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_PageGuard = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>();
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		
		m_UICoin = transform.Find("gold").GetComponent<UILabel>();
		m_UIEmble = transform.Find("emble").GetComponent<UILabel>();
		m_UICash = transform.Find("cash").GetComponent<UILabel>();
		
		m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
		m_UIIcon = transform.Find("pop").Find("main").Find("icon").GetComponent<UISprite>();
		m_UIName = transform.Find("pop").Find("main").Find("name").GetComponent<UILabel>();
		m_UIState = transform.Find("pop").Find("main").Find("state").GetComponent<UILabel>();
		m_UIFirstText = transform.Find("pop").Find("text1").GetComponent<UILabel>();
		m_UISecondText = transform.Find("pop").Find("text2").GetComponent<UILabel>();
		m_UISecondTitle = transform.Find("pop").Find("title2").GetComponent<UILabel>();
		
		m_UIButtonUp = transform.Find("pop").Find("button").GetComponent<UISprite>();
		m_UIButtonTextMax = transform.Find("pop").Find("button").Find("max_text").GetComponent<UILabel>();
		m_UIButtonText = transform.Find("pop").Find("button").Find("text").GetComponent<UILabel>();
		m_UIButtonCash = transform.Find("pop").Find("button").Find("cash").GetComponent<UILabel>();
		
		m_UIButtonSet = transform.Find("pop").Find("button_set").GetComponent<UISprite>();
		m_UIButtonSetText = m_UIButtonSet.transform.Find("text").GetComponent<UILabel>();
	}

	
	void Update() 
	{
		// Coin and emble are BigInteger totals, shown in short form through ShowShort; cash is
		// shown as a plain number.
		if (m_ShowCoin != DEF.Coin)
		{
			m_ShowCoin = DEF.Coin;
			m_UICoin.text = DEF_String.ShowShort(DEF.Coin.ToString());
		}
		
		if (m_ShowEmble != DEF.Emble)
		{
			m_ShowEmble = DEF.Emble;
			m_UIEmble.text = DEF_String.ShowShort(DEF.Emble.ToString());
		}
		if (m_ShowCash != DEF.Cash)
		{
			m_ShowCash = DEF.Cash;
			m_UICash.text = m_ShowCash.ToString();
		}

		UpdateOpen();
		
		// Back closes this popup only while the alert popup is inactive; the flag is cleared so
		// one press acts once.
		if (DEF.gBACKKEY && m_POP.gameObject.activeSelf == false)
		{
			DEF.gBACKKEY = false;
			Close();	
		}	
	}

	void UpdateOpen()
	{
		if (m_OpenTimer > 0)
		{
			m_OpenTimer++;
			// Trace: i runs 0 to 5 for scale 0.98 to 1.03, then 6 to 8 for 1.02 down to 1.00. At i
			// 9 the scale is 1 and the timer stops, so the popup overshoots and settles over ten
			// frames.
			int i = m_OpenTimer - 2;
			float s = 1;
			if (i < 6)
				s = 0.98f + (i * 0.01f);
			else if (i < 9)
				s = 1.02f - ((i - 6) * 0.01f);
			else
				m_OpenTimer = 0; 
			m_TempVec.Set(s, s, s);
			m_UIPOP.transform.localScale = m_TempVec;
		}
		else
			return;
	}
}

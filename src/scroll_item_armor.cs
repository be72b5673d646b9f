/*
 * Drives one entry of the costume list on the guard page, for an armor or helmet slot chosen by
 * sort and index. Init must run first: it stores the sort and index and finds every widget and
 * popup by fixed hierarchy paths. Refresh builds the icon and name text, and Load and
 * ButtonRefresh then build the price, level and button state from it. A purchase starts in
 * OnClick_UP, which opens the shared confirm popup and raises m_WaitConfirm; Update then polls
 * Confirm every frame until the popup reports OK or cancel. Super upgrades run through
 * RefreshSuperInfo, which sets the needed amounts, and then OnClick_BuySuper, which checks and
 * spends them.
 */
using UnityEngine;
using System;
using System.Text;

public class scroll_item_armor : MonoBehaviour
{
	/// <summary>
	/// Shared scratch builder; every composition first clears it with Remove(0, Length), so no text
	/// carries over between calls.
	/// </summary>
	StringBuilder		m_TempStr = new StringBuilder();
	/// <summary>
	/// Name text cached by Refresh. ButtonRefresh rebuilds the label from this copy, so repeated
	/// refreshes never stack a second level prefix.
	/// </summary>
	string				m_ArmorNameText;
	/// <summary>
	/// Needed amounts are set by RefreshSuperInfo and checked and spent by OnClick_BuySuper; soul
	/// and ruby are set to 0 there.
	/// </summary>
	int					m_NeedCash;
	int					m_NeedSoul;
	int					m_NeedRuby;
	int					m_NeedTicket;
	DEF_COSTUME.SORT	m_Sort;
	int					m_Index;
	/// <summary>
	/// Starts at -1 so the first UpdateEffectCount pass sees a difference for any non-negative
	/// count and writes the text.
	/// </summary>
	int					m_ShowCount = -1;
	int					m_ShowLevel = -1;
	/// <summary>
	/// Price for the current action. A value above 100000 is shown and charged as a ruby price of
	/// the excess; anything else is a soul price.
	/// </summary>
	int					m_Cash;
	/// <summary>
	/// Set only by this item when it opens the shared confirm popup, so other list items that reach
	/// the same popup ignore its result.
	/// </summary>
	bool				m_WaitConfirm;

	pop					m_POP;
	page_field			m_PageField;
	page_guard			m_PageGuard;
	pop_guard_info		m_PopGuard;
	pop_confirm			m_POPConfirm;

	UISprite			m_UIIcon;
	UILabel				m_UINameLabel;
	UILabel				m_UIEffectCount;
	UISprite			m_UIButton;
	UISprite			m_UIButtonSet;
	UILabel				m_UIButtonSetOn;
	UILabel				m_UIButtonSetOff;
	UILabel				m_UIButtonSetLock;
	UILabel				m_UICash;
	UILabel				m_UISoul;
	UILabel				m_UIRuby;
	UILabel				m_UICashText;
	UILabel				m_UIButtonText;
	UISprite			m_UIInfo;
	UISprite			m_UINew;

	UISprite			m_UINormal;
	UISprite			m_UISuper;
	UISprite			m_UIFinishSuper;
	UISprite			m_UINormalSuperButton;
	UILabel				m_UINormalSuperButtonText;

	UISprite			m_UISuperIcon;
	UILabel				m_UISuperText;
	UILabel				m_UISuperBuyCash;
	UILabel				m_UISuperBuySoul;
	UILabel				m_UISuperBuyRuby;
	UILabel				m_UISuperBuyTicket;

	Vector3				m_TempVec;
	string				word_get;
	string				word_max;
	/// <summary>
	/// Set at the end of Init; UpdateEffectCount returns early until then, because its widget
	/// fields are still null.
	/// </summary>
	bool				m_Init;
	pop_event_santa		m_POPSanta;

	/// <summary>
	/// Frame counter for the sideways slide; 0 means idle.
	/// </summary>
	int					m_MoveEffect;

	/// <summary>
	/// The info button is active only for armor below index 5 (see Load). For every other entry,
	/// the click toggles equipping instead.
	/// </summary>
	public void OnClick_OpenInfo()
	{
		if (m_UIInfo.gameObject.activeSelf == true)
		{
			if (m_Sort == DEF_COSTUME.SORT.ARMOR)
				m_PopGuard.Open(m_Sort, m_Index);
		}
		else
		{
			ChanngeCostume();
		}
	}

	/// <summary>
	/// Only owned items (level above 0) can be equipped. Focus is a toggle: clicking the focused
	/// index sets focus to -1, any other index takes the focus.
	/// </summary>
	void ChanngeCostume()
	{
		int	level = DEF_COSTUME.Level(m_Sort, m_Index);
		if (level > 0)
		{
			int	index = m_Index;
			// Example: if focus is 3 and this is index 3, focus becomes -1; if this is index 4,
			// focus moves to 4.
			if (m_Index == DEF_COSTUME.getFocus(m_Sort))
				index = -1;
			DEF_COSTUME.setFocus(m_Sort, index);
			m_PageGuard.ButtonRefresh(m_Sort);
			m_PageField.ChangeCostume();
			// Clearing gOpen makes UpdateEffectCount hide the new badge on the next frame.
			if (m_Index == DEF_COSTUME.gOpen)
				DEF_COSTUME.gOpen = -1;
			DEF.SAVE();

			// Reloads the page list after saving, so every entry shows the new focus.
			m_PageGuard.ScrollLoad();
		}
	}

	/// <summary>
	/// 스크롤뷰가 이동핬을때 마다 셋팅 (셋팅시간줄이기)
	/// </summary>
	public void Refresh()
	{
		// A positive CheckSUPER selects the super look: the icon name gets the "_super" suffix and
		// the name gets the magenta color tag with the super name. Otherwise the base icon and a
		// gold tag are used. The bracketed hex codes are NGUI color tags.
		if (DEF_COSTUME.CheckSUPER(m_Sort, m_Index) > 0)
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			if (m_Sort == DEF_COSTUME.SORT.ARMOR)
				m_TempStr.Append("icon_armor_");
			else if (m_Sort == DEF_COSTUME.SORT.HELMET)
				m_TempStr.Append("icon_helmet_");
			// Sprite names are one-based: armor index 0 gives "icon_armor_1", or
			// "icon_armor_1_super" in the super branch.
			m_TempStr.Append((m_Index + 1));
			m_TempStr.Append("_super");

			m_UIIcon.spriteName = m_TempStr.ToString();

			if (m_Sort == DEF_COSTUME.SORT.ARMOR)
			{
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("[FF00F8FF]");
				m_TempStr.Append(GLOBAL.GetArmorName(m_Index, true));
				m_TempStr.Append("[F3D39DFF]\n");
				m_TempStr.Append(GLOBAL.ARMOR_TEXT[m_Index]);
				m_UINameLabel.text = m_TempStr.ToString();
			}
			else if (m_Sort == DEF_COSTUME.SORT.HELMET)
			{
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("[FF00F8FF]");
				m_TempStr.Append(GLOBAL.GetHelmetName(m_Index, true));
				m_TempStr.Append("[F3D39DFF]\n");
				m_TempStr.Append(GLOBAL.HELMET_TEXT[m_Index]);
				m_UINameLabel.text = m_TempStr.ToString();
			}
		}
		else
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			if (m_Sort == DEF_COSTUME.SORT.ARMOR)
				m_TempStr.Append("icon_armor_");
			else if (m_Sort == DEF_COSTUME.SORT.HELMET)
				m_TempStr.Append("icon_helmet_");
			m_TempStr.Append((m_Index + 1));

			m_UIIcon.spriteName = m_TempStr.ToString();

			if (m_Sort == DEF_COSTUME.SORT.ARMOR)
			{
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("[ffdd00]");
				m_TempStr.Append(GLOBAL.GetArmorName(m_Index, false));
				m_TempStr.Append("[F3D39DFF]\n");
				m_TempStr.Append(GLOBAL.ARMOR_TEXT[m_Index]);
				m_UINameLabel.text = m_TempStr.ToString();
			}
			else if (m_Sort == DEF_COSTUME.SORT.HELMET)
			{
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("[ffdd00]");
				m_TempStr.Append(GLOBAL.GetHelmetName(m_Index, false));
				m_TempStr.Append("[F3D39DFF]\n");
				m_TempStr.Append(GLOBAL.HELMET_TEXT[m_Index]);
				m_UINameLabel.text = m_TempStr.ToString();
			}
		}
		// Cached for ButtonRefresh, which overwrites the label with a prefixed version built from
		// this copy.
		m_ArmorNameText = m_UINameLabel.text;
	}

	/// <summary>
	/// Picks the price: the open price while unowned, the upgrade price for owned armor below index
	/// 5. Other owned items keep their earlier m_Cash. Both set labels are hidden here because
	/// ButtonRefresh only ever switches one of them on.
	/// </summary>
	public void Load()
	{
		int	level = DEF_COSTUME.Level(m_Sort, m_Index);
		if (level == 0)
		{
			m_Cash = DEF_COSTUME.getOpenCash(m_Sort, m_Index);
		}
		else if (m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			if (m_Index < 5)
			{
				m_Cash = DEF_COSTUME.getUpgradeCash(m_Index);
			}
		}

		m_UIInfo.gameObject.SetActive(false);
		m_UIButtonSetOn.gameObject.SetActive(false);
		m_UIButtonSetOff.gameObject.SetActive(false);
		if (m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			// Showing the info button marks this entry as upgradeable; ButtonRefresh and
			// OnClick_OpenInfo branch on its activeSelf.
			if (m_Index < 5)
				m_UIInfo.gameObject.SetActive(true);
		}

		ButtonRefresh();
	}

	/// <summary>
	/// Rebuilds the label and buttons from the current level and focus. Upgradeable armor gets a
	/// level prefix when owned, or an auto-open stage line when unowned. Refresh must have run
	/// first, because m_ArmorNameText is appended here.
	/// </summary>
	public void ButtonRefresh()
	{
		int	level = DEF_COSTUME.Level(m_Sort, m_Index);
		m_TempStr.Remove(0, m_TempStr.Length);
		if (m_Index < 5 && m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			if (level > 0)
			{
				if (m_Sort == DEF_COSTUME.SORT.ARMOR)
				{
					m_TempStr.Append("[9BEE2A]LV.");
					// MAX appears only when the level exceeds CostumeMax. Example: max 5 and level
					// 3 gives "LV.3 "; level 6 gives "LV.MAX ".
					if (level <= DEF_COSTUME.CostumeMax(m_Index))
						m_TempStr.Append(level.ToString());
					else
						m_TempStr.Append("MAX");
					m_TempStr.Append(" ");
				}
			}
		}
		else
		{
		}
		m_TempStr.Append("[FFB800FF]");
		m_TempStr.Append(m_ArmorNameText);
		if (m_Index < 5 && m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			if (level == 0)
			{
				m_TempStr.Append("\n[9BEE2A]");
				// Replaces the "[%]" placeholder in the info string with the stage number from
				// AutoOpenStage.
				m_TempStr.Append(
					GLOBAL.COSTUME_LEVEL_INFO.Replace("[%]",
						DEF_COSTUME.AutoOpenStage(DEF_COSTUME.SORT.ARMOR, m_Index).ToString())
					);
			}
		}
		m_UINameLabel.text = m_TempStr.ToString();

		// For armor, the set button shows "on" when this item is focused and "off" when it is
		// owned but not focused, and it is hidden while unowned.
		if (m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			m_UIButtonSet.gameObject.SetActive(true);
			if (DEF_COSTUME.getFocus(m_Sort) == m_Index)
			{
				m_UIButtonSet.gameObject.SetActive(true);
				m_UIButtonSetOn.gameObject.SetActive(true);
			}
			else
			{
				if (level == 0)
				{
					m_UIButtonSet.gameObject.SetActive(false);
				}
				else
				{
					m_UIButtonSet.gameObject.SetActive(true);
					m_UIButtonSetOff.gameObject.SetActive(true);
				}
			}

			if (level > 0)
			{
				m_UIIcon.color = UG.COLOR(255, 255, 255);
				if (m_UIInfo.gameObject.activeSelf == true)
				{
					// While the level is at most CostumeMax, the button offers an upgrade, showing
					// its cash cost and the ability gain text.
					if (level <= DEF_COSTUME.CostumeMax(m_Index))
					{
						m_UIButton.spriteName = "button2_on";
						m_UIButtonText.gameObject.SetActive(false);
						m_UICash.gameObject.SetActive(true);
						m_UICash.text = DEF_COSTUME.getUpgradeCash(m_Index).ToString();

                        m_TempStr.Remove(0, m_TempStr.Length);
                        m_TempStr.Append(DEF_COSTUME.getAbillityUPText(m_Sort, m_Index, DEF_COSTUME.getAbillityUP(m_Sort, m_Index)));
                        m_UICashText.text = m_TempStr.ToString();
						m_UICashText.color = UG.COLOR(255, 255, 0);
					}
					else
					{
						m_UICashText.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_BUY_NOW);
						m_UIButton.spriteName = "button1_off";
						m_UIButtonText.gameObject.SetActive(true);
						m_UIButtonText.text = word_max;
						m_UIButton.alpha = 0.2f;
						m_UICash.gameObject.SetActive(false);
					}
				}
				else
				{
					m_UIButton.spriteName = "button1_off";
					// These widgets are set up only while the button text is still hidden, so
					// later calls leave them as they are.
					if (m_UIButtonText.gameObject.activeSelf == false)
					{
						m_UIButtonText.gameObject.SetActive(true);
						m_UIButtonText.text = word_max;
						m_UIButton.alpha = 0.2f;
						m_UICash.gameObject.SetActive(false);
						m_UISoul.gameObject.SetActive(false);
						m_UIRuby.gameObject.SetActive(false);
					}
				}
			}
			else
			{
				// Unowned: the icon is greyed to 150 and the button shows a price.
				m_UIButton.spriteName = "button2_on";
				m_UIIcon.color = UG.COLOR(150, 150, 150);
				if (m_UIInfo.gameObject.activeSelf == true)
				{
					m_UICash.gameObject.SetActive(true);
					m_UISoul.gameObject.SetActive(false);
					m_UIRuby.gameObject.SetActive(false);
					m_UICash.text = m_Cash.ToString();
					// Cash label position, applied to m_UICash after the branch.
					m_TempVec.Set(13, -14, 0);
					m_UICashText.gameObject.SetActive(true);
				}
				else
				{
					m_UICash.gameObject.SetActive(false);
					m_UIRuby.gameObject.SetActive(false);
					m_UISoul.gameObject.SetActive(false);
					// Example: m_Cash 100030 shows 30 on the ruby label; m_Cash 5000 shows 5000 on
					// the soul label.
					if (m_Cash > 100000)
					{
						m_UIRuby.gameObject.SetActive(true);
						m_UIRuby.text = (m_Cash - 100000).ToString();
					}
					else
					{
						m_UISoul.gameObject.SetActive(true);
						m_UISoul.text = m_Cash.ToString();
					}
				}
				m_UICash.transform.localPosition = m_TempVec;
			}
		}
		else
		{
			// Sorts other than armor have no set button; the main button itself shows the equip
			// state.
			m_UIButtonSet.gameObject.SetActive(false);
			if (level > 0)
			{
				m_UIButton.spriteName = "button1_off";
				m_UIIcon.color = UG.COLOR(255, 255, 255);
				m_UICash.gameObject.SetActive(false);
				m_UIRuby.gameObject.SetActive(false);
				m_UISoul.gameObject.SetActive(false);
				m_UIButtonText.gameObject.SetActive(true);
				if (DEF_COSTUME.getFocus(m_Sort) == m_Index)
				{
					m_UIButton.color = UG.COLOR(255, 255, 255);
					m_UIButton.alpha = 0.2f;
					m_UIButtonText.text = GLOBAL.COSTUME_SET;
				}
				else
				{
					m_UIButton.color = UG.COLOR(200, 200, 200);
					m_UIButton.alpha = 1f;
					m_UIButtonText.text = GLOBAL.COSTUME_OFF;
				}
			}
			else
			{
				// The open price is read again here on every refresh, so these entries do not
				// depend on Load having set m_Cash.
				m_UIButton.spriteName = "button2_on";
				m_UIIcon.color = UG.COLOR(150, 150, 150);
				m_UIButtonText.gameObject.SetActive(false);
				m_UICashText.gameObject.SetActive(false);
				m_TempVec.Set(13, -3, 0);

				m_Cash = DEF_COSTUME.getOpenCash(m_Sort, m_Index);

				m_UICash.gameObject.SetActive(false);
				m_UIRuby.gameObject.SetActive(false);
				m_UISoul.gameObject.SetActive(false);
				if (m_Cash > 100000)
				{
					m_UIRuby.gameObject.SetActive(true);
					m_UIRuby.text = (m_Cash - 100000).ToString();
					m_UIRuby.transform.localPosition = m_TempVec;
				}
				else
				{
					m_UISoul.gameObject.SetActive(true);
					m_UISoul.text = m_Cash.ToString();
					m_UISoul.transform.localPosition = m_TempVec;
				}
			}
		}

		// Clears both super widgets so the branch below decides them again from the current state.
		m_UIFinishSuper.gameObject.SetActive(false);
		m_UINormalSuperButton.gameObject.SetActive(false);

		m_UIButton.gameObject.SetActive(true);

		// Only costumes that IsSUPER accepts get a super button; all others keep just the normal
		// panel.
		if (DEF_COSTUME.IsSUPER(m_Index))
		{
			m_UINormal.gameObject.SetActive(true);
			m_UISuper.gameObject.SetActive(false);

			// CheckSUPER from 1 to 10 shows the super word with "+" and CheckSUPER minus 1; above
			// 10 the button shows MAX. Example: CheckSUPER 3 gives "+2".
			if (DEF_COSTUME.CheckSUPER(m_Sort, m_Index) > 0)
			{
				if (DEF_COSTUME.CheckSUPER(m_Sort, m_Index) <= 10)
				{
					m_UINormalSuperButton.spriteName = "button2_on";
					m_TempStr.Remove(0, m_TempStr.Length);
					m_TempStr.Append(GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_SUPER));
					m_TempStr.Append(" +");
					m_TempStr.Append((DEF_COSTUME.CheckSUPER(m_Sort, m_Index) - 1));
					m_UINormalSuperButtonText.text = m_TempStr.ToString();
				}
				else
				{
					m_UINormalSuperButton.spriteName = "button1_off";
					m_UINormalSuperButtonText.text = "MAX";
				}

				m_UIFinishSuper.gameObject.SetActive(true);
			}
			else
			{
				m_UINormalSuperButton.spriteName = "button3";
				m_UINormalSuperButtonText.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_SUPER);
			}

			// An unowned item keeps the buy button; an owned item swaps it for the super button.
			if (DEF_COSTUME.Level(m_Sort, m_Index) == 0)
			{
				m_UIButton.gameObject.SetActive(true);
				m_UINormalSuperButton.gameObject.SetActive(false);
			}
			else
			{
				m_UIButton.gameObject.SetActive(false);
				m_UINormalSuperButton.gameObject.SetActive(true);
			}
		}
		else
		{
			m_UINormal.gameObject.SetActive(true);
			m_UISuper.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Upgradeable armor always goes through a cash confirm popup. Other items open a ruby or soul
	/// confirm only to buy; once owned, the click equips them directly.
	/// </summary>
	public void OnClick_UP()
	{
		int	level = DEF_COSTUME.Level(m_Sort, m_Index);

		if (level == 0)
		{
			// For event costumes, the event popup can take over: when Open_Event_Costume returns
			// true, no purchase is started.
			if (DEF_COSTUME.EVENT_COSTUME(m_Index))
			{
				if (GameObject.Find("UI Root").transform.Find("screen_game")
					.Find("pop_event").GetComponent<pop_event>().Open_Event_Costume(m_Index))
				{
					return;
				}
			}
			m_Cash = DEF_COSTUME.getOpenCash(m_Sort, m_Index);
		}
		else if (m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			if (m_Index < 5)
			{
				m_Cash = DEF_COSTUME.getUpgradeCash(m_Index);
				// Stops only when the level exceeds CostumeMax, so at exactly the maximum one more
				// upgrade is still offered.
				if (level > DEF_COSTUME.CostumeMax(m_Index))
					return;
			}
		}

		if (m_Index < 5 && m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			m_POPConfirm.Open(m_Cash, pop_confirm.ICON.CASH);
			if (level == 0)
				m_POPConfirm.setTitle(GLOBAL.CONFIRM_TITLE_1);
			else
				m_POPConfirm.setTitle(GLOBAL.CONFIRM_TITLE_BANK);
			// Confirm, polled from Update, finishes the purchase once the popup reports a result.
			m_WaitConfirm = true;
		}
		else
		{
			if (level > 0)
			{
				ChanngeCostume();
			}
			else
			{
				// Same encoding as ButtonRefresh: 100030 opens a ruby confirm for 30.
				if (m_Cash > 100000)
					m_POPConfirm.Open(m_Cash - 100000, pop_confirm.ICON.RUBY);
				else
					m_POPConfirm.Open(m_Cash, pop_confirm.ICON.SOUL);
				m_WaitConfirm = true;
			}
		}
	}

	/// <summary>
	/// Polled every frame. It acts only while this item waits. On OK it buys, saves and refreshes
	/// the page; on cancel it just clears the flag.
	/// </summary>
	void Confirm()
	{
		if (m_WaitConfirm == true)
		{
			if (m_POPConfirm.IsOK() == true)
			{
				m_POPConfirm.UseItem();
				m_WaitConfirm = false;

				DEF_COSTUME.Buy(m_Sort, m_Index);

				DEF.SAVE();

				m_PageGuard.ButtonRefresh(m_Sort);
				// A level of 1 right after Buy means this was the opening purchase, so the new
				// item is equipped at once.
				if (DEF_COSTUME.Level(m_Sort, m_Index) == 1)
					ChanngeCostume();

				// Index 20 opens the event popup for any sort.
				if (m_Index == 20)
				{
					DEF.DEBUG("Bonus 100 Ruby");

					OpenSantaEvent();
				}

				m_TempStr.Remove(0, m_TempStr.Length);
				if (m_Sort == DEF_COSTUME.SORT.ARMOR)
					m_TempStr.Append("cash_costume_armor_");
				else if (m_Sort == DEF_COSTUME.SORT.HELMET)
				{
					m_TempStr.Append("cash_costume_helmet_");
					DEF_MISSION.MissionComplete(2);
				}
				else
					m_TempStr.Append("cash_costume_all_");
				// Example: buying armor index 7 logs "cash_costume_armor_7".
				m_TempStr.Append(m_Index);
				MyIgaw.Log_Retention(m_TempStr.ToString());
			}
			else if (m_POPConfirm.IsCancel() == true)
				m_WaitConfirm = false;
		}
	}

	/// <summary>
	/// Starts the slide; each UpdateMoveEffect call then steps it forward.
	/// </summary>
	public void MoveEffect()
	{
		m_MoveEffect = 1;
	}

	public void OpenSantaEvent()
	{
		m_POPSanta.Open(m_Sort);
	}

	/// <summary>
	/// Equips this item first if it is not focused, so the awaken view opens with it equipped; the
	/// view receives the current super icon and label text.
	/// </summary>
	public void OnClick_ReadySUPER()
	{
		if (DEF_COSTUME.getFocus(m_Sort) != m_Index)
			ChanngeCostume();

		m_PageGuard.OpenAwake(m_Sort, m_Index, m_UISuperIcon.spriteName, m_UINameLabel.text);
	}

	/// <summary>
	/// 일반 -> 슈퍼 상태로 바뀐 이후에 일반 상태로 전환
	/// </summary>
	public void OnClick_OffSUPER()
	{
		// Switches back to the normal panel only at level 1 or below; at higher levels the super
		// panel stays.
		if (DEF_COSTUME.Level(m_Sort, m_Index) <= 1)
		{
			m_UINormal.gameObject.SetActive(true);
			m_UISuper.gameObject.SetActive(false);
		}
	}

	public void OnClick_BuySuperConfirmOpen()
	{

	}

	/// <summary>
	/// Checks cash, soul, ruby and tickets in that order and stops with an alert at the first
	/// shortfall. It uses the amounts set by RefreshSuperInfo, so that call must come first.
	/// </summary>
	public void OnClick_BuySuper()
	{
		if (DEF.Cash < m_NeedCash)
		{
			m_POP.Open("alert_less_cash");
			return;
		}

		if (DEF.Soul < m_NeedSoul)
		{
			m_POP.Open("alert_less_soul");
			return;
		}

		if (DEF.Ruby < m_NeedRuby)
		{
			m_POP.Open("alert_less_ruby");
			return;
		}

		if (DEF.COSTUME_SUPER_TICKET < m_NeedTicket)
		{
			m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NEED_SUPER_COSTUME_TICKET));
			return;
		}

		// 캐쉬 사용
		DEF.UseCash(-m_NeedCash);
		DEF.UseSoul(-m_NeedSoul);
		DEF.UseRuby(-m_NeedRuby);
		DEF.COSTUME_SUPER_TICKET -= m_NeedTicket;

        // Resets the cached count so the effect counter is compared against 0 again on the next
        // frame.
        m_ShowCount = 0;

		DEF_COSTUME.BuySUPER(m_Sort, m_Index);
		// Rebuilds the icon and name, which now take the super branch when CheckSUPER is positive.
		Refresh();

		m_PageGuard.ButtonRefresh(m_Sort);
		if (DEF_COSTUME.getFocus(m_Sort) != m_Index)
			ChanngeCostume();

		DEF.SAVE();
		// Both the main save and the device save run after the purchase.
		DEF.SAVE_DEVICE();
	}

	/// <summary>
	/// 슈퍼 구매 UI갱신
	/// </summary>
	public void RefreshSuperInfo()
	{
		// Opens the super panel and builds its icon and text. Armor and helmet icons are one-based
		// ("icon_armor_1_super"); any other sort uses "emble_" with the index plus 5, so index 0
		// gives "emble_5_super".
		m_UINormal.gameObject.SetActive(false);
		m_UISuper.gameObject.SetActive(true);

		m_TempStr.Remove(0, m_TempStr.Length);
		if (m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			m_TempStr.Append("icon_armor_");
			m_TempStr.Append((m_Index + 1));
		}
		else if (m_Sort == DEF_COSTUME.SORT.HELMET)
		{
			m_TempStr.Append("icon_helmet_");
			m_TempStr.Append((m_Index + 1));
		}
		else
		{
			m_TempStr.Append("emble_");
			m_TempStr.Append((m_Index + 5));
		}
		m_TempStr.Append("_super");
		m_UISuperIcon.spriteName = m_TempStr.ToString();

		if (m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("[FF00F8FF]");
			m_TempStr.Append(GLOBAL.GetArmorName(m_Index, true));
			m_TempStr.Append("[F3D39DFF]\n");
			m_TempStr.Append(GLOBAL.ARMOR_TEXT_SUPER[m_Index]);
			m_UISuperText.text = m_TempStr.ToString();
		}
		else if (m_Sort == DEF_COSTUME.SORT.HELMET)
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("[FF00F8FF]");
			m_TempStr.Append(GLOBAL.GetHelmetName(m_Index, true));
			m_TempStr.Append("[F3D39DFF]\n");
			m_TempStr.Append(GLOBAL.HELMET_TEXT_SUPER[m_Index]);
			m_UISuperText.text = m_TempStr.ToString();
		}

		// Only cash and tickets are charged here; soul and ruby are set to 0 and their labels
		// hidden.
		m_NeedCash = DEF_COSTUME.GET_SUPER_UP_CASH(m_Index);
		m_NeedSoul = 0;
		m_NeedRuby = 0;
		m_NeedTicket = DEF_COSTUME.GET_SUPER_UP_TICKET(m_Index);

		m_UISuperBuyCash.text = m_NeedCash.ToString();
		m_UISuperBuyCash.gameObject.SetActive(true);

		m_UISuperBuySoul.text = m_NeedSoul.ToString();
		m_UISuperBuySoul.gameObject.SetActive(false);

		m_UISuperBuyRuby.text = m_NeedRuby.ToString();
		m_UISuperBuyRuby.gameObject.SetActive(false);

		m_UISuperBuyTicket.text = m_NeedTicket.ToString();
	}

    /// <summary>
    /// Must run before any other member. Each Find must match a node, or GetComponent on the null
    /// result throws.
    /// </summary>
    public void Init(DEF_COSTUME.SORT nSort, int nIndex)
    {
		m_Sort = nSort;
        m_Index = nIndex;

		m_POP = GameObject.Find("UI Root").transform
			.Find("Camera").Find("pop").GetComponent<pop>();
		m_PageField = GameObject.Find("UI Root").transform
			.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_PageGuard = GameObject.Find("UI Root").transform
			.Find("screen_game").Find("page_guard").GetComponent<page_guard>();
		m_PopGuard = m_PageGuard.transform.Find("pop_guard_info").GetComponent<pop_guard_info>();
		m_POPConfirm = GameObject.Find("UI Root").transform
			.Find("screen_game").Find("page_guard").Find("pop_confirm").GetComponent<pop_confirm>();

		// "back" holds the normal panel and "back_super" holds the super panel; most widgets below
		// sit under these.
		m_UINormal = transform.Find("back").GetComponent<UISprite>();
		m_UISuper = transform.Find("back_super").GetComponent<UISprite>();
		m_UIFinishSuper = m_UINormal.transform.Find("super_finish").GetComponent<UISprite>();
		m_UINormalSuperButton = m_UINormal.transform.Find("button_super").GetComponent<UISprite>();
		m_UINormalSuperButtonText = m_UINormalSuperButton.transform.Find("text").GetComponent<UILabel>();

		m_UISuperIcon = m_UISuper.transform.Find("icon").GetComponent<UISprite>();
		m_UISuperText = m_UISuper.transform.Find("text").GetComponent<UILabel>();
		m_UISuperBuyCash = m_UISuper.transform.Find("button").Find("cash").GetComponent<UILabel>();
		m_UISuperBuySoul = m_UISuper.transform.Find("button").Find("soul").GetComponent<UILabel>();
		m_UISuperBuyRuby = m_UISuper.transform.Find("button").Find("ruby").GetComponent<UILabel>();
		m_UISuperBuyTicket = m_UISuper.transform.Find("button").Find("ticket").GetComponent<UILabel>();

		m_POPSanta = m_PageGuard.transform.Find("pop_event_santa").GetComponent<pop_event_santa>();

		m_UIIcon = transform.Find("back").Find("icon").GetComponent<UISprite>();
		m_UINameLabel = transform.Find("back").Find("name_show").GetComponent<UILabel>();
		m_UIEffectCount = transform.Find("back").Find("effect_count").GetComponent<UILabel>();
		m_UIButtonSet = transform.Find("back").Find("button_set").GetComponent<UISprite>();
		m_UIButtonSetOn = m_UIButtonSet.transform.Find("on").GetComponent<UILabel>();
		m_UIButtonSetOff = m_UIButtonSet.transform.Find("off").GetComponent<UILabel>();
		m_UIButton = transform.Find("back").Find("button").GetComponent<UISprite>();
		m_UICash = transform.Find("back").Find("button").Find("cash").GetComponent<UILabel>();
		m_UISoul = transform.Find("back").Find("button").Find("emble").GetComponent<UILabel>();
		m_UIRuby = transform.Find("back").Find("button").Find("ruby").GetComponent<UILabel>();
		m_UICashText = m_UICash.transform.Find("text").GetComponent<UILabel>();
		m_UIButtonText = transform.Find("back").Find("button").Find("text").GetComponent<UILabel>();
		m_UIInfo = transform.Find("back").Find("button_info").GetComponent<UISprite>();
		m_UINew = m_UIButtonSet.transform.Find("new").GetComponent<UISprite>();

		word_get = "착용하기";
		word_max = "LV.MAX";

		if (m_Sort == DEF_COSTUME.SORT.ARMOR && m_Index < 5)
		{
		}
		
		m_Init = true;
	}

	/// <summary>
	/// Checks the confirm popup first, then updates the counters and the new badge.
	/// </summary>
	void Update()
	{
		Confirm();

		UpdateEffectCount();
	}

	/// <summary>
	/// Shows progress counters for three specific owned items and toggles the new badge. Each
	/// counter text is rebuilt only when its value changes, not every frame.
	/// </summary>
	void UpdateEffectCount()
	{
		if (m_Init == false)
			return;

		// 오우거의 혼
		if (m_Sort == DEF_COSTUME.SORT.ARMOR && m_Index == 2 &&
			DEF_COSTUME.Level(m_Sort, m_Index) > 0 && !m_UINew.gameObject.activeSelf)
		{
			if (!m_UIEffectCount.gameObject.activeSelf)
				m_UIEffectCount.gameObject.SetActive(true);

			// Rebuilds when the count or the level differs from what was last shown.
			if (m_ShowCount != DEF.gCostumeAutoStatic[2] || m_ShowLevel != DEF_COSTUME.Level(m_Sort, m_Index))
			{
				m_ShowCount = DEF.gCostumeAutoStatic[2];
				m_ShowLevel = DEF_COSTUME.Level(m_Sort, m_Index);

				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append(m_ShowCount.ToString());
				m_TempStr.Append("/");
				// The ability value is truncated by the int cast, so 12.7 shows as 12.
				m_TempStr.Append(((int)(DEF_COSTUME.getAbillity(m_Sort, m_Index))).ToString());
				m_UIEffectCount.text = m_TempStr.ToString();
			}
		}

		// 무사의 비늘
		if (m_Sort == DEF_COSTUME.SORT.ARMOR && m_Index == 10 &&
			DEF_COSTUME.Level(m_Sort, m_Index) > 0)
		{
			if (!m_UIEffectCount.gameObject.activeSelf)
				m_UIEffectCount.gameObject.SetActive(true);

			// Armor 10 and helmet 10 both show the count out of a fixed 3.
			if (m_ShowCount != DEF.gCheckArmor11)
			{
				m_ShowCount = DEF.gCheckArmor11;

				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append(m_ShowCount.ToString());
				m_TempStr.Append("/3");
				m_UIEffectCount.text = m_TempStr.ToString();
			}
		}

		// 무장해제 무사
		if (m_Sort == DEF_COSTUME.SORT.HELMET && m_Index == 10 &&
			DEF_COSTUME.Level(m_Sort, m_Index) > 0)
		{
			if (!m_UIEffectCount.gameObject.activeSelf)
				m_UIEffectCount.gameObject.SetActive(true);

			if (m_ShowCount != DEF.gCheckHelmet11)
			{
				m_ShowCount = DEF.gCheckHelmet11;

				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append(m_ShowCount.ToString());
				m_TempStr.Append("/3");
				m_UIEffectCount.text = m_TempStr.ToString();
			}
		}

		// 신규 갑옷선물
		if (m_Index == DEF_COSTUME.gOpen && m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			if (!m_UINew.gameObject.activeSelf)
				m_UINew.gameObject.SetActive(true);
		}
		else
		{
			if (m_UINew.gameObject.activeSelf)
				m_UINew.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// After MoveEffect, x is set to 5, 4, 3, 2, 1 over the next calls, then 0, and the counter
	/// stops. It writes an absolute x, not an offset.
	/// </summary>
	void UpdateMoveEffect()
	{
		if (m_MoveEffect > 0)
		{
			m_MoveEffect++;

			int	num = 0;
			if (m_MoveEffect == 2)
				num = 5;
			else if (m_MoveEffect == 3)
				num = 4;
			else if (m_MoveEffect == 4)
				num = 3;
			else if (m_MoveEffect == 5)
				num = 2;
			else if (m_MoveEffect == 6)
				num = 1;
			else if (m_MoveEffect == 7)
			{
				num = 0;
				m_MoveEffect = 0;
			}

			m_TempVec = transform.localPosition;
			m_TempVec.x = num;
			transform.localPosition = m_TempVec;
		}
	}
}

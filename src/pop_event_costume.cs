/*
 * Shows a popup for one event costume set (indices 31 to 34) that lists the set's five pieces with
 * their prices, marks the pieces the player already owns and shows a bonus that grows with each
 * owned piece. Init caches the child widgets by name and must run before Open, which resets every
 * widget and then fills them for the index kept in the static gIndex. The single-piece buttons
 * hand the purchase to page_guard, while the whole-set button starts a store purchase, or in the
 * Windows editor sets the static gSuccess at once. FixedUpdate polls gSuccess, grants and equips
 * the set, pays the bonus, saves, shows the result panel and clears the flag. Closing goes back
 * through pop_event.
 */
using System;
using UnityEngine;

public class pop_event_costume : MonoBehaviour
{
	private const int EVENT_COSTUME_MONTH = 201902;

	public const int EVENT_COSTUME_INDEX = 34;

	/// <summary>
	/// Costume set index shared by Open, the buy handlers and FixedUpdate; being static, it keeps
	/// the last opened index even while the popup is hidden.
	/// </summary>
	public static int gIndex;

	/// <summary>
	/// Purchase-done flag polled by FixedUpdate; it is public and static, so code outside this
	/// component can raise it, and FixedUpdate lowers it after one grant.
	/// </summary>
	public static bool gSuccess = false;

	private int m_Today;

	/// <summary>
	/// Bonus amount for the open set; despite its name it holds a soul amount for sets whose soul
	/// widgets are shown, and rubies otherwise.
	/// </summary>
	private int m_BonusRuby;

	/// <summary>
	/// Set by Open and read by OnClick_Close to decide whether the new-year event popup is reopened
	/// after closing.
	/// </summary>
	private bool m_FromEventThree;

	private motion_pop m_Motion;

	private pop_event m_POPEvent;

	private motion_pop m_POPResult;

	private page_field m_PageField;

	private UILabel m_UINameSet;

	private UISprite m_UICostume31_Santa;

	private UISprite m_UICostume32_NewYear;

	private UISprite m_UICostume33_Mechanic;

	private UISprite m_UICostume34_Iron;

	private UISprite m_POPResultCostume31_Santa;

	private UISprite m_POPResultCostume32_NewYear;

	private UISprite m_POPResultCostume33_Mechanic;

	private UISprite m_POPResultCostume34_Iron;

	/// <summary>
	/// The five-slot arrays below are filled by Init in the order armor, helmet, shirt, pants,
	/// socks, and Open and the price labels use the same order.
	/// </summary>
	private UISprite[] m_UIIcon = new UISprite[5];

	private UISprite[] m_UIIconButton = new UISprite[5];

	private UISprite[] m_UIIconButtonFinish = new UISprite[5];

	private UISprite[] m_UIIconText = new UISprite[5];

	private UILabel[] m_UIText = new UILabel[5];

	private UILabel[] m_UIRubyText = new UILabel[5];

	private UILabel[] m_UISoulText = new UILabel[5];

	private UISprite m_UIBonusRubyIcon;

	private UILabel m_UIBonusRubyCount;

	private UILabel m_UIBonusRubyResult;

	private UISprite m_UIBonusSoulIcon;

	private UILabel m_UIBonusSoulCount;

	private UILabel m_UIBonusSoulResult;

	/// <summary>
	/// One builder is cleared and refilled for each sprite name and label text in Open.
	/// </summary>
	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	/// <summary>
	/// Requires Init to have run, since every widget field is dereferenced here. The popup is
	/// reused across indices, so all costume sprites, finished markers, icon tints and bonus
	/// widgets are reset before the chosen index turns its own on.
	/// </summary>
	public void Open(int nIndex, bool nFromEventThree)
	{
		gIndex = nIndex;
		m_FromEventThree = nFromEventThree;
		base.gameObject.SetActive(true);
		m_Motion.Play();
		// Packs year and month as yyyymm, e.g. February 2019 gives 2019 * 100 + 2 = 201902.
		m_Today = System.DateTime.Now.Year * 100;
		m_Today += System.DateTime.Now.Month;
		m_UICostume31_Santa.gameObject.SetActive(false);
		m_UICostume32_NewYear.gameObject.SetActive(false);
		m_UICostume33_Mechanic.gameObject.SetActive(false);
		m_UICostume34_Iron.gameObject.SetActive(false);
		m_POPResultCostume31_Santa.gameObject.SetActive(false);
		m_POPResultCostume32_NewYear.gameObject.SetActive(false);
		m_POPResultCostume33_Mechanic.gameObject.SetActive(false);
		m_POPResultCostume34_Iron.gameObject.SetActive(false);
		for (int i = 0; i < m_UIIconButton.Length; i++)
		{
			m_UIIconButton[i].spriteName = "button1_on";
			m_UIIconButton[i].gameObject.SetActive(true);
			m_UIIconButtonFinish[i].gameObject.SetActive(false);
			m_UIIcon[i].color = DEF.getColor(255, 255, 255);
		}
		m_UIBonusRubyIcon.gameObject.SetActive(false);
		m_UIBonusRubyResult.gameObject.SetActive(false);
		m_UIBonusSoulIcon.gameObject.SetActive(false);
		m_UIBonusSoulResult.gameObject.SetActive(false);
		m_BonusRuby = 0;
		// Index 34 takes this branch instead of the switch: a 10000 soul bonus, every piece button
		// drawn with the "button1_off" sprite, and no ownership checks, so no piece is marked
		// finished and no per-piece bonus is added.
		if (nIndex == 34)
		{
			m_BonusRuby = 10000;
			m_UIBonusSoulIcon.gameObject.SetActive(true);
			m_UIBonusSoulResult.gameObject.SetActive(true);
			m_UICostume34_Iron.gameObject.SetActive(true);
			m_POPResultCostume34_Iron.gameObject.SetActive(true);
			for (int j = 0; j < m_UIIconButton.Length; j++)
			{
				m_UIIconButton[j].spriteName = "button1_off";
			}
		}
		else
		{
			switch (nIndex)
			{
			case 31:
				m_UIBonusRubyIcon.gameObject.SetActive(true);
				m_UIBonusRubyResult.gameObject.SetActive(true);
				m_BonusRuby = 1000;
				m_UICostume31_Santa.gameObject.SetActive(true);
				m_POPResultCostume31_Santa.gameObject.SetActive(true);
				break;
			case 32:
				m_UIBonusRubyIcon.gameObject.SetActive(true);
				m_UIBonusRubyResult.gameObject.SetActive(true);
				m_BonusRuby = 1000;
				m_UICostume32_NewYear.gameObject.SetActive(true);
				m_POPResultCostume32_NewYear.gameObject.SetActive(true);
				break;
			case 33:
				m_UIBonusSoulIcon.gameObject.SetActive(true);
				m_UIBonusSoulResult.gameObject.SetActive(true);
				m_BonusRuby = 10000;
				m_UICostume33_Mechanic.gameObject.SetActive(true);
				m_POPResultCostume33_Mechanic.gameObject.SetActive(true);
				break;
			case 34:
				m_UIBonusSoulIcon.gameObject.SetActive(true);
				m_UIBonusSoulResult.gameObject.SetActive(true);
				m_BonusRuby = 10000;
				m_UICostume34_Iron.gameObject.SetActive(true);
				m_POPResultCostume34_Iron.gameObject.SetActive(true);
				break;
			}
			// Each owned piece is greyed out, its buy button is swapped for the finished marker,
			// and its bonus is added. Armor and helmet count as owned when Level is above 0, while
			// shirt, pants and socks count when LevelElse is 0 or more. Example for index 31 with
			// armor, helmet and shirt owned: 1000 + 2000 + 2000 + 1000 = 6000. For index 33 with
			// all five owned: 10000 + 2 * 40000 + 3 * 20000 = 150000.
			if (DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, gIndex) > 0)
			{
				m_UIIcon[0].color = DEF.getColor(100, 100, 100);
				m_UIIconButton[0].gameObject.SetActive(false);
				m_UIIconButtonFinish[0].gameObject.SetActive(true);
				if (nIndex == 31 || nIndex == 32)
				{
					m_BonusRuby += 2000;
				}
				else if (nIndex == 33 || nIndex == 34)
				{
					m_BonusRuby += 40000;
				}
			}
			if (DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, gIndex) > 0)
			{
				m_UIIcon[1].color = DEF.getColor(100, 100, 100);
				m_UIIconButton[1].gameObject.SetActive(false);
				m_UIIconButtonFinish[1].gameObject.SetActive(true);
				if (nIndex == 31 || nIndex == 32)
				{
					m_BonusRuby += 2000;
				}
				else if (nIndex == 33 || nIndex == 34)
				{
					m_BonusRuby += 40000;
				}
			}
			if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, gIndex) >= 0)
			{
				m_UIIcon[2].color = DEF.getColor(100, 100, 100);
				m_UIIconButton[2].gameObject.SetActive(false);
				m_UIIconButtonFinish[2].gameObject.SetActive(true);
				if (nIndex == 31 || nIndex == 32)
				{
					m_BonusRuby += 1000;
				}
				else if (nIndex == 33 || nIndex == 34)
				{
					m_BonusRuby += 20000;
				}
			}
			if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.PANTS, gIndex) >= 0)
			{
				m_UIIcon[3].color = DEF.getColor(100, 100, 100);
				m_UIIconButton[3].gameObject.SetActive(false);
				m_UIIconButtonFinish[3].gameObject.SetActive(true);
				if (nIndex == 31 || nIndex == 32)
				{
					m_BonusRuby += 1000;
				}
				else if (nIndex == 33 || nIndex == 34)
				{
					m_BonusRuby += 20000;
				}
			}
			if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, gIndex) >= 0)
			{
				m_UIIcon[4].color = DEF.getColor(100, 100, 100);
				m_UIIconButton[4].gameObject.SetActive(false);
				m_UIIconButtonFinish[4].gameObject.SetActive(true);
				if (nIndex == 31 || nIndex == 32)
				{
					m_BonusRuby += 1000;
				}
				else if (nIndex == 33 || nIndex == 34)
				{
					m_BonusRuby += 20000;
				}
			}
		}
		// Icon sprite names are a piece prefix plus gIndex + 1, e.g. index 31 gives
		// "icon_armor_32"; the same name goes to both the large icon and the small title icon.
		m_UINameSet.text = GLOBAL.GetSetName(gIndex);
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("icon_armor_");
		m_TempStr.Append(gIndex + 1);
		m_UIIcon[0].spriteName = m_TempStr.ToString();
		m_UIIconText[0].spriteName = m_TempStr.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("icon_helmet_");
		m_TempStr.Append(gIndex + 1);
		m_UIIcon[1].spriteName = m_TempStr.ToString();
		m_UIIconText[1].spriteName = m_TempStr.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("icon_shirt_");
		m_TempStr.Append(gIndex + 1);
		m_UIIcon[2].spriteName = m_TempStr.ToString();
		m_UIIconText[2].spriteName = m_TempStr.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("icon_pants_");
		m_TempStr.Append(gIndex + 1);
		m_UIIcon[3].spriteName = m_TempStr.ToString();
		m_UIIconText[3].spriteName = m_TempStr.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("icon_socks_");
		m_TempStr.Append(gIndex + 1);
		m_UIIcon[4].spriteName = m_TempStr.ToString();
		m_UIIconText[4].spriteName = m_TempStr.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		// Each piece label is the piece name in one color, a color switch and a line break, then
		// that piece's description from the GLOBAL text array at gIndex, so those arrays must
		// reach index gIndex.
		m_TempStr.Append("[ffdd00]");
		m_TempStr.Append(GLOBAL.GetArmorName(gIndex, false));
		m_TempStr.Append("[F3D39DFF]\n");
		m_TempStr.Append(GLOBAL.ARMOR_TEXT[gIndex]);
		m_UIText[0].text = m_TempStr.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[ffdd00]");
		m_TempStr.Append(GLOBAL.GetHelmetName(gIndex, false));
		m_TempStr.Append("[F3D39DFF]\n");
		m_TempStr.Append(GLOBAL.HELMET_TEXT[gIndex]);
		m_UIText[1].text = m_TempStr.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[ffdd00]");
		m_TempStr.Append(GLOBAL.GetShirtsName(gIndex, false));
		m_TempStr.Append("[F3D39DFF]\n");
		m_TempStr.Append(GLOBAL.SHIRT_TEXT[gIndex]);
		m_UIText[2].text = m_TempStr.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[ffdd00]");
		m_TempStr.Append(GLOBAL.GetPantsName(gIndex, false));
		m_TempStr.Append("[F3D39DFF]\n");
		m_TempStr.Append(GLOBAL.PANT_TEXT[gIndex]);
		m_UIText[3].text = m_TempStr.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[ffdd00]");
		m_TempStr.Append(GLOBAL.GetSocksName(gIndex, false));
		m_TempStr.Append("[F3D39DFF]\n");
		m_TempStr.Append(GLOBAL.SOCK_TEXT[gIndex]);
		m_UIText[4].text = m_TempStr.ToString();
		// The currency is chosen from whether the ruby bonus icon was turned on above, so this
		// check has to come after the index switch. Only the ruby or soul price label on each
		// button stays visible.
		if (m_UIBonusRubyIcon.gameObject.activeSelf)
		{
			for (int k = 0; k < m_UIRubyText.Length; k++)
			{
				m_UIRubyText[k].gameObject.SetActive(true);
				m_UISoulText[k].gameObject.SetActive(false);
			}
			// Ruby prices show getOpenCash minus 100000, e.g. a returned value of 100500 is shown
			// as the money text of 500; soul prices below use getOpenCash unchanged.
			m_UIRubyText[0].text = DEF_String.GetMoneyText((DEF_COSTUME.getOpenCash(DEF_COSTUME.SORT.ARMOR, gIndex) - 100000).ToString());
			m_UIRubyText[1].text = DEF_String.GetMoneyText((DEF_COSTUME.getOpenCash(DEF_COSTUME.SORT.HELMET, gIndex) - 100000).ToString());
			m_UIRubyText[2].text = DEF_String.GetMoneyText((DEF_COSTUME.getOpenCash(DEF_COSTUME.SORT.SHIRT, gIndex) - 100000).ToString());
			m_UIRubyText[3].text = DEF_String.GetMoneyText((DEF_COSTUME.getOpenCash(DEF_COSTUME.SORT.PANTS, gIndex) - 100000).ToString());
			m_UIRubyText[4].text = DEF_String.GetMoneyText((DEF_COSTUME.getOpenCash(DEF_COSTUME.SORT.SOCK, gIndex) - 100000).ToString());
		}
		else
		{
			for (int l = 0; l < m_UIRubyText.Length; l++)
			{
				m_UIRubyText[l].gameObject.SetActive(false);
				m_UISoulText[l].gameObject.SetActive(true);
			}
			m_UISoulText[0].text = DEF_String.GetMoneyText(DEF_COSTUME.getOpenCash(DEF_COSTUME.SORT.ARMOR, gIndex).ToString());
			m_UISoulText[1].text = DEF_String.GetMoneyText(DEF_COSTUME.getOpenCash(DEF_COSTUME.SORT.HELMET, gIndex).ToString());
			m_UISoulText[2].text = DEF_String.GetMoneyText(DEF_COSTUME.getOpenCash(DEF_COSTUME.SORT.SHIRT, gIndex).ToString());
			m_UISoulText[3].text = DEF_String.GetMoneyText(DEF_COSTUME.getOpenCash(DEF_COSTUME.SORT.PANTS, gIndex).ToString());
			m_UISoulText[4].text = DEF_String.GetMoneyText(DEF_COSTUME.getOpenCash(DEF_COSTUME.SORT.SOCK, gIndex).ToString());
		}
		// The bonus goes to both the popup count and the result panel label, and the result panel
		// starts hidden until FixedUpdate shows it after a purchase.
		if (m_UIBonusRubyIcon.gameObject.activeSelf)
		{
			m_UIBonusRubyCount.text = m_BonusRuby.ToString();
			m_POPResult.gameObject.SetActive(false);
			m_UIBonusRubyResult.text = m_BonusRuby.ToString();
		}
		else
		{
			m_UIBonusSoulCount.text = m_BonusRuby.ToString();
			m_POPResult.gameObject.SetActive(false);
			m_UIBonusSoulResult.text = m_BonusRuby.ToString();
		}
	}

	/// <summary>
	/// Closes through pop_event; when opened from event three, the new-year event popup is opened
	/// again afterwards.
	/// </summary>
	public void OnClick_Close()
	{
		m_POPEvent.OnClick_Close();
		if (m_FromEventThree)
		{
			m_POPEvent.Open_NewYearEvent();
		}
	}

	/// <summary>
	/// The single-piece buy handlers share one pattern: for index 34 they only show an alert
	/// string; otherwise, if page_guard is active, they let page_guard buy this piece for gIndex
	/// and close the popup. If page_guard is inactive they do nothing.
	/// </summary>
	public void OnClick_Buy_Helmet()
	{
		if (gIndex == 34)
		{
			GameObject.Find("UI Root").transform.Find("Camera").Find("pop")
				.GetComponent<pop>().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_AFTER_EVENT_DECEMBER));
		}
		else if (GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>()
			.gameObject.activeSelf)
		{
			GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>()
				.BuyFromEvent(DEF_COSTUME.SORT.HELMET, gIndex);
			OnClick_Close();
		}
	}

	public void OnClick_Buy_Armor()
	{
		if (gIndex == 34)
		{
			GameObject.Find("UI Root").transform.Find("Camera").Find("pop")
				.GetComponent<pop>().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_AFTER_EVENT_DECEMBER));
		}
		else if (GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>()
			.gameObject.activeSelf)
		{
			GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>()
				.BuyFromEvent(DEF_COSTUME.SORT.ARMOR, gIndex);
			OnClick_Close();
		}
	}

	public void OnClick_Buy_Shirt()
	{
		if (gIndex == 34)
		{
			GameObject.Find("UI Root").transform.Find("Camera").Find("pop")
				.GetComponent<pop>().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_AFTER_EVENT_DECEMBER));
		}
		else if (GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>()
			.gameObject.activeSelf)
		{
			GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>()
				.BuyFromEvent(DEF_COSTUME.SORT.SHIRT, gIndex);
			OnClick_Close();
		}
	}

	public void OnClick_Buy_Pants()
	{
		if (gIndex == 34)
		{
			GameObject.Find("UI Root").transform.Find("Camera").Find("pop")
				.GetComponent<pop>().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_AFTER_EVENT_DECEMBER));
		}
		else if (GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>()
			.gameObject.activeSelf)
		{
			GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>()
				.BuyFromEvent(DEF_COSTUME.SORT.PANTS, gIndex);
			OnClick_Close();
		}
	}

	public void OnClick_Buy_Socks()
	{
		if (gIndex == 34)
		{
			GameObject.Find("UI Root").transform.Find("Camera").Find("pop")
				.GetComponent<pop>().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_AFTER_EVENT_DECEMBER));
		}
		else if (GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>()
			.gameObject.activeSelf)
		{
			GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>()
				.BuyFromEvent(DEF_COSTUME.SORT.SOCK, gIndex);
			OnClick_Close();
		}
	}

	/// <summary>
	/// In the Windows editor, gSuccess is set at once, so the next FixedUpdate grants the set
	/// without a store call. On other platforms a store purchase is requested with a product string
	/// chosen by gIndex, and pop_event starts its network handling; this method does not set
	/// gSuccess there.
	/// </summary>
	public void OnClick_Buy_Costume()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			gSuccess = true;
		}
		else
		{
			if (gIndex == 31)
			{
				MyIAP.GetInstance().BuyItem("event_costume_santa", "event_costume_santa");
			}
			else if (gIndex == 32)
			{
				MyIAP.GetInstance().BuyItem("event_costume_santa", "event_costume_2019");
			}
			else if (gIndex == 33)
			{
				MyIAP.GetInstance().BuyItem("event_costume_santa", "event_costume_Mechanic");
			}
			else
			{
				MyIAP.GetInstance().BuyItem("event_costume_santa", "event_costume_Mechanic");
			}
			m_POPEvent.StartNetwork();
		}
	}

	/// <summary>
	/// Hides the result panel and then runs the normal close path, including the event-three
	/// reopen.
	/// </summary>
	public void OnClick_Result()
	{
		m_POPResult.gameObject.SetActive(false);
		OnClick_Close();
	}

	/// <summary>
	/// Must run before Open. It stores the owning pop_event and finds every widget by fixed child
	/// names under this object, its "result" child and the shared page_field. Any renamed child in
	/// the hierarchy breaks the later calls that use its field.
	/// </summary>
	public void Init(pop_event nPOPEvent)
	{
		m_POPEvent = nPOPEvent;
		m_Motion = base.transform.GetComponent<motion_pop>();
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_UIBonusRubyIcon = base.transform.Find("icon_ruby").GetComponent<UISprite>();
		m_UIBonusSoulIcon = base.transform.Find("icon_soul").GetComponent<UISprite>();
		m_UIBonusRubyCount = base.transform.Find("icon_ruby").Find("count").GetComponent<UILabel>();
		m_UIBonusSoulCount = base.transform.Find("icon_soul").Find("count").GetComponent<UILabel>();
		m_POPResult = base.transform.Find("result").GetComponent<motion_pop>();
		m_POPResultCostume31_Santa = m_POPResult.transform.Find("costume_31").GetComponent<UISprite>();
		m_POPResultCostume32_NewYear = m_POPResult.transform.Find("costume_32").GetComponent<UISprite>();
		m_POPResultCostume33_Mechanic = m_POPResult.transform.Find("costume_33").GetComponent<UISprite>();
		m_POPResultCostume34_Iron = m_POPResult.transform.Find("costume_34").GetComponent<UISprite>();
		m_UIBonusRubyResult = m_POPResult.transform.Find("bonus").Find("ruby").GetComponent<UILabel>();
		m_UIBonusSoulResult = m_POPResult.transform.Find("bonus").Find("soul").GetComponent<UILabel>();
		m_UINameSet = base.transform.Find("name").GetComponent<UILabel>();
		m_UICostume31_Santa = base.transform.Find("costume_31").GetComponent<UISprite>();
		m_UICostume32_NewYear = base.transform.Find("costume_32").GetComponent<UISprite>();
		m_UICostume33_Mechanic = base.transform.Find("costume_33").GetComponent<UISprite>();
		m_UICostume34_Iron = base.transform.Find("costume_34").GetComponent<UISprite>();
		m_UIIcon[0] = base.transform.Find("icon_armor").GetComponent<UISprite>();
		m_UIIcon[1] = base.transform.Find("icon_helmet").GetComponent<UISprite>();
		m_UIIcon[2] = base.transform.Find("icon_shirts").GetComponent<UISprite>();
		m_UIIcon[3] = base.transform.Find("icon_pants").GetComponent<UISprite>();
		m_UIIcon[4] = base.transform.Find("icon_socks").GetComponent<UISprite>();
		m_UIIconText[0] = base.transform.Find("title_armor").Find("icon").GetComponent<UISprite>();
		m_UIIconText[1] = base.transform.Find("title_helmet").Find("icon").GetComponent<UISprite>();
		m_UIIconText[2] = base.transform.Find("title_shirts").Find("icon").GetComponent<UISprite>();
		m_UIIconText[3] = base.transform.Find("title_pants").Find("icon").GetComponent<UISprite>();
		m_UIIconText[4] = base.transform.Find("title_socks").Find("icon").GetComponent<UISprite>();
		m_UIIconButton[0] = base.transform.Find("title_armor").Find("button").GetComponent<UISprite>();
		m_UIIconButton[1] = base.transform.Find("title_helmet").Find("button").GetComponent<UISprite>();
		m_UIIconButton[2] = base.transform.Find("title_shirts").Find("button").GetComponent<UISprite>();
		m_UIIconButton[3] = base.transform.Find("title_pants").Find("button").GetComponent<UISprite>();
		m_UIIconButton[4] = base.transform.Find("title_socks").Find("button").GetComponent<UISprite>();
		m_UIIconButtonFinish[0] = base.transform.Find("title_armor").Find("button_finish").GetComponent<UISprite>();
		m_UIIconButtonFinish[1] = base.transform.Find("title_helmet").Find("button_finish").GetComponent<UISprite>();
		m_UIIconButtonFinish[2] = base.transform.Find("title_shirts").Find("button_finish").GetComponent<UISprite>();
		m_UIIconButtonFinish[3] = base.transform.Find("title_pants").Find("button_finish").GetComponent<UISprite>();
		m_UIIconButtonFinish[4] = base.transform.Find("title_socks").Find("button_finish").GetComponent<UISprite>();
		m_UIText[0] = base.transform.Find("title_armor").Find("text").GetComponent<UILabel>();
		m_UIText[1] = base.transform.Find("title_helmet").Find("text").GetComponent<UILabel>();
		m_UIText[2] = base.transform.Find("title_shirts").Find("text").GetComponent<UILabel>();
		m_UIText[3] = base.transform.Find("title_pants").Find("text").GetComponent<UILabel>();
		m_UIText[4] = base.transform.Find("title_socks").Find("text").GetComponent<UILabel>();
		m_UIRubyText[0] = base.transform.Find("title_armor").Find("button").Find("ruby")
			.GetComponent<UILabel>();
		m_UIRubyText[1] = base.transform.Find("title_helmet").Find("button").Find("ruby")
			.GetComponent<UILabel>();
		m_UIRubyText[2] = base.transform.Find("title_shirts").Find("button").Find("ruby")
			.GetComponent<UILabel>();
		m_UIRubyText[3] = base.transform.Find("title_pants").Find("button").Find("ruby")
			.GetComponent<UILabel>();
		m_UIRubyText[4] = base.transform.Find("title_socks").Find("button").Find("ruby")
			.GetComponent<UILabel>();
		m_UISoulText[0] = base.transform.Find("title_armor").Find("button").Find("soul")
			.GetComponent<UILabel>();
		m_UISoulText[1] = base.transform.Find("title_helmet").Find("button").Find("soul")
			.GetComponent<UILabel>();
		m_UISoulText[2] = base.transform.Find("title_shirts").Find("button").Find("soul")
			.GetComponent<UILabel>();
		m_UISoulText[3] = base.transform.Find("title_pants").Find("button").Find("soul")
			.GetComponent<UILabel>();
		m_UISoulText[4] = base.transform.Find("title_socks").Find("button").Find("soul")
			.GetComponent<UILabel>();
	}

	/// <summary>
	/// Unity calls FixedUpdate only while this component and its object are active, so a raised
	/// gSuccess waits until the popup is shown. Clearing the flag at the end limits each raise to
	/// one grant.
	/// </summary>
	private void FixedUpdate()
	{
		if (!gSuccess)
		{
			return;
		}
		m_POPResult.gameObject.SetActive(true);
		m_POPResult.Play();
		// All five pieces are granted and armor and helmet are set as focused before page_field
		// redraws the costume, so the new set is worn immediately.
		DEF_COSTUME.Buy(DEF_COSTUME.SORT.ARMOR, gIndex);
		DEF_COSTUME.Buy(DEF_COSTUME.SORT.HELMET, gIndex);
		DEF_COSTUME.BuyElse(DEF_COSTUME.SORT.SHIRT, gIndex);
		DEF_COSTUME.BuyElse(DEF_COSTUME.SORT.PANTS, gIndex);
		DEF_COSTUME.BuyElse(DEF_COSTUME.SORT.SOCK, gIndex);
		DEF_COSTUME.setFocus(DEF_COSTUME.SORT.ARMOR, gIndex);
		DEF_COSTUME.setFocus(DEF_COSTUME.SORT.HELMET, gIndex);
		m_PageField.ChangeCostume();
		// The soul result label is on only for the soul-bonus sets Open configured, so the bonus
		// is paid in souls there. Otherwise rubies are paid only when the bonus is below 10000;
		// the ruby sets reach at most 1000 + 2 * 2000 + 3 * 1000 = 8000, which passes.
		if (m_UIBonusSoulResult.gameObject.activeSelf)
		{
			DEF.UseSoulIAP(m_BonusRuby);
		}
		else if (m_BonusRuby < 10000)
		{
			DEF.UseRubyIAP(m_BonusRuby);
		}
		// Saves after the grants and bonus so both are stored together, then refreshes page_guard
		// if it is open so its list shows the new ownership.
		DEF.SAVE();
		if (GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>()
			.gameObject.activeSelf)
		{
			GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>()
				.Refresh();
		}
		gSuccess = false;
	}
}

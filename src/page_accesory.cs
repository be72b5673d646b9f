using UnityEngine;
using System.Text;

/// <summary>
/// The accessories page. Its slot row shows the accessories set in the open slots of the current
/// set (DEF.gAccesoryListSlot); slots past DEF.getAccesorySetMax are locked and offer the slot
/// purchase. The list below shows every owned accessory (DEF.AccesoryList); a tap sets a free one
/// into the first empty slot or opens the info of a set one.
///
/// In make mode the slot row holds the accessories picked to make a new one instead: three of one
/// grade below 6, picked from the list, make a random accessory of the next grade for soul
/// (DEF_Accesory.getMakeSoul), shown in the gatcha popup.
/// </summary>
public class page_accesory : MonoBehaviour
{
	/// <summary>
	/// Slot icons on the page; pop_accesory_slot upgrades the same 14.
	/// </summary>
	const int SLOT_COUNT = 14;
	/// <summary>
	/// Accessories of one grade that make one of the next.
	/// </summary>
	const int MAKE_COUNT = 3;
	const int MAKE_GRADE_MAX = 5;

	/// <summary>
	/// The accessory value the info popups are showing; AccesoryInfoTextMake fills its effect in.
	/// </summary>
	public static int gInfoAccesory = -1;

	public static bool gMakeMode = false;
	/// <summary>
	/// List indexes (into DEF.AccesoryList) of the picked make materials, -1 for an empty place.
	/// Slot icon i clears place i.
	/// </summary>
	public static int[] gMakeList = new int[MAKE_COUNT] { -1, -1, -1 };

	pop						m_POP;
	page_upgrade			m_PageUpgrade;

	icon_accesory[]			m_UISlot;
	UISprite[]				m_UISlotLock;

	UIScrollView			m_UIScroll;
	UIGrid					m_UIGrid;
	icon_accesory[]			m_UIItem;
	UISprite[]				m_UIItemSet;
	UISprite[]				m_UIItemSelect;

	UILabel					m_UICount;
	UISprite				m_UIMake;
	UILabel					m_UIMakeSoul;

	pop_accesory_off		m_POPOff;
	pop_accesory_gatcha		m_POPGatcha;
	pop_accesory_buy		m_POPBuy;
	pop_accesory_open_slot	m_POPOpenSlot;
	pop_accesory_slot		m_POPSlot;

	Vector3					m_TempVec;
	static StringBuilder	m_TempStr = new StringBuilder();

	/// <summary>
	/// Fills the effect placeholder of an accessory skill text (the pet skill texts, such as
	/// "{PS3_EMBLE}Adds the Honor Point by {EMBLE}% at rebirth") with the effect of gInfoAccesory,
	/// the accessory shown, which callers set first. The leading skill name tag ("{PS...}") is
	/// dropped, the popups showing the accessory's own name.
	/// </summary>
	public static string AccesoryInfoTextMake(string nStr)
	{
		string sEffect = DEF_Accesory.getSkillEffectString(gInfoAccesory);

		m_TempStr.Remove(0, m_TempStr.Length);
		int nPos = 0;
		while(nPos < nStr.Length)
		{
			int nOpen = nStr.IndexOf('{', nPos);
			int nClose = nOpen < 0 ? -1 : nStr.IndexOf('}', nOpen);
			if(nClose < 0)
			{
				m_TempStr.Append(nStr, nPos, nStr.Length - nPos);
				break;
			}
			m_TempStr.Append(nStr, nPos, nOpen - nPos);
			if(!nStr.Substring(nOpen + 1, nClose - nOpen - 1).StartsWith("PS"))
				m_TempStr.Append(sEffect);
			nPos = nClose + 1;
		}
		return m_TempStr.ToString();
	}

	public void Open()
	{
		gameObject.SetActive(true);
		Refresh();
	}

	/// <summary>
	/// Closing also leaves make mode; the gatcha popup re-enters it right after when it was on.
	/// </summary>
	public void Close()
	{
		gMakeMode = false;
		gameObject.SetActive(false);
	}

	public void Refresh()
	{
		int nSetMax = DEF.getAccesorySetMax;

		for(int i = 0; i < m_UISlot.Length; i++)
		{
			if(gMakeMode)
			{
				m_UISlot[i].gameObject.SetActive(i < MAKE_COUNT);
				if(i < MAKE_COUNT)
				{
					m_UISlotLock[i].gameObject.SetActive(false);
					m_UISlot[i].Refresh(gMakeList[i] >= 0 ? DEF.AccesoryList(gMakeList[i]) : -1);
				}
			}
			else
			{
				m_UISlot[i].gameObject.SetActive(true);
				if(i < nSetMax)
				{
					m_UISlotLock[i].gameObject.SetActive(false);
					int nList = DEF.getAccesorySetting(i, -1);
					m_UISlot[i].Refresh(nList >= 0 ? DEF.AccesoryList(nList) : -1);
				}
				else
				{
					m_UISlotLock[i].gameObject.SetActive(true);
					m_UISlot[i].Refresh(-1);
				}
			}
		}

		for(int i = 0; i < m_UIItem.Length; i++)
		{
			int nValue = DEF.AccesoryList(i);
			m_UIItem[i].gameObject.SetActive(nValue >= 0);
			if(nValue >= 0)
			{
				m_UIItem[i].Refresh(nValue);
				m_UIItemSet[i].gameObject.SetActive(DEF.FindAccesorySetting(i, DEF.gAccesoryListSlot) >= 0);
				m_UIItemSelect[i].gameObject.SetActive(gMakeMode && MakeListFind(i) >= 0);
			}
		}
		m_UIGrid.Reposition();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF_Accesory.getHaveCount.ToString());
		m_TempStr.Append(" / ");
		m_TempStr.Append(DEF.gAccesory.Length.ToString());
		m_UICount.text = m_TempStr.ToString();

		m_UIMake.gameObject.SetActive(gMakeMode);
		if(gMakeMode)
		{
			int nGrade = MakeGrade();
			m_UIMakeSoul.text = nGrade > 0 ? DEF_Accesory.getMakeSoul(nGrade).ToString() : "-";
			m_UIMake.alpha = nGrade > 0 ? 1f : 0.2f;
		}

		m_PageUpgrade.RefreshAccesory();
	}

	/// <summary>
	/// The info popup of slot nSlot; an empty slot opens nothing.
	/// </summary>
	public void OpenInfo(int nSlot)
	{
		m_POPOff.Open(nSlot);
	}

	public void OpenSlot()
	{
		m_POPOpenSlot.Open();
	}

	/// <summary>
	/// The slot upgrade popup is closed through the page, which then shows the new slot levels.
	/// </summary>
	public void OnClick_Close_SlotUpgrade()
	{
		m_POPSlot.OnClick_Close();
		Refresh();
	}

	public void OnClick_MakeMode()
	{
		for(int i = 0; i < gMakeList.Length; i++)
			gMakeList[i] = -1;
		gMakeMode = true;
		Open();
	}

	/// <summary>
	/// A tap on an owned accessory of the list; the list rows are named by their list index. In
	/// make mode it picks or unpicks the accessory, otherwise it sets it into the first empty open
	/// slot or, when it is set already, opens its info.
	/// </summary>
	public void OnClick_Item(GameObject nItem)
	{
		int nList = int.Parse(nItem.name);
		if(DEF.AccesoryList(nList) < 0)
			return;

		if(gMakeMode)
		{
			int nPlace = MakeListFind(nList);
			if(nPlace >= 0)
			{
				gMakeList[nPlace] = -1;
			}
			else
			{
				nPlace = MakeListFind(-1);
				if(nPlace >= 0)
					gMakeList[nPlace] = nList;
			}
			Refresh();
			return;
		}

		int nSlot = DEF.FindAccesorySetting(nList, DEF.gAccesoryListSlot);
		if(nSlot >= 0)
		{
			OpenInfo(nSlot);
			return;
		}

		for(int i = 0; i < DEF.getAccesorySetMax; i++)
		{
			if(DEF.getAccesorySetting(i, -1) < 0)
			{
				DEF.setAccesorySetting(i, DEF.gAccesoryListSlot, nList);

				// Setting a ring into a slot advances the tutorial from talk step 2 to step 102.
				if(DEF.gTutorialTalkBox == 2)
				{
					DEF.gTutorialTalkBox = 102;
				}

				DEF.SAVE();
				Refresh();
				return;
			}
		}
	}

	/// <summary>
	/// Makes the new accessory from the three picked ones; refused with nothing taken unless the
	/// picks share one grade below 6 and the soul is there.
	/// </summary>
	public void OnClick_Make()
	{
		int nGrade = MakeGrade();
		if(nGrade <= 0)
			return;

		int nSoul = DEF_Accesory.getMakeSoul(nGrade);
		if(DEF.Soul < nSoul)
		{
			m_POP.Open("alert_less_soul");
			return;
		}

		DEF.UseSoul(-nSoul);

		// The picks leave their slots and the list, the highest list index first, so a removal
		// cannot move a pick still to be removed.
		System.Array.Sort(gMakeList);
		for(int i = gMakeList.Length - 1; i >= 0; i--)
		{
			int nSlot = DEF.FindAccesorySetting(gMakeList[i], DEF.gAccesoryListSlot);
			if(nSlot >= 0)
				DEF.setAccesorySetting(nSlot, DEF.gAccesoryListSlot, -1);
			DEF.AccesoryREMOVE(gMakeList[i]);
			gMakeList[i] = -1;
		}

		// The gatcha takes a zero-based grade, so grade g (one-based) gives the next grade.
		int nNew = DEF.AccesoryGetFromGatcha(nGrade);
		DEF.AccesoryADD(nNew);
		DEF_MISSION.MissionComplete(4);
		DEF_MISSION.CLEAR_REPEAT(DEF_MISSION.REPEAT.MISSION_1_RING);

		DEF.SAVE();
		DEF.SAVE_DEVICE();

		m_POPGatcha.Open(nNew, 100);
		Refresh();
	}

	/// <summary>
	/// The grade shared by the three picks, or 0 when the picks are not complete, differ, or are
	/// of grade 6 or above.
	/// </summary>
	int MakeGrade()
	{
		int nGrade = 0;
		for(int i = 0; i < gMakeList.Length; i++)
		{
			if(gMakeList[i] < 0)
				return 0;
			int nThis = DEF.getAccesoryGrade(DEF.AccesoryList(gMakeList[i]));
			if(nGrade != 0 && nThis != nGrade)
				return 0;
			nGrade = nThis;
		}
		return nGrade <= MAKE_GRADE_MAX ? nGrade : 0;
	}

	int MakeListFind(int nList)
	{
		for(int i = 0; i < gMakeList.Length; i++)
		{
			if(gMakeList[i] == nList)
				return i;
		}
		return -1;
	}

	public void Init()
	{
		gameObject.SetActive(true);

		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_PageUpgrade = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_upgrade").GetComponent<page_upgrade>();

		// Slots are laid out as pop_accesory_slot does: two rows of 7, 100 apart.
		m_UISlot = new icon_accesory[SLOT_COUNT];
		m_UISlotLock = new UISprite[SLOT_COUNT];
		icon_accesory uiSlot = transform.Find("slot").Find("icon").GetComponent<icon_accesory>();
		for(int i = 0; i < m_UISlot.Length; i++)
		{
			m_UISlot[i] = (icon_accesory)Instantiate(uiSlot, uiSlot.transform.position, Quaternion.identity);
			m_UISlot[i].transform.parent = uiSlot.transform.parent;
			m_UISlot[i].transform.localScale = new Vector3(1, 1, 1);
			m_UISlot[i].gameObject.SetActive(true);

			m_TempVec.Set(-300 + (i % 7) * 100, 0 - (i / 7) * 100, 0);
			m_UISlot[i].transform.localPosition = m_TempVec;

			m_UISlot[i].Init(i);
			m_UISlotLock[i] = m_UISlot[i].transform.Find("lock").GetComponent<UISprite>();
		}
		uiSlot.gameObject.SetActive(false);

		m_UIScroll = transform.Find("Scroll View").GetComponent<UIScrollView>();
		m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();

		// One row per place of the owned list; the row's name is its list index, which a tap
		// hands back to OnClick_Item.
		m_UIItem = new icon_accesory[DEF.gAccesory.Length];
		m_UIItemSet = new UISprite[m_UIItem.Length];
		m_UIItemSelect = new UISprite[m_UIItem.Length];
		icon_accesory uiItem = m_UIGrid.transform.Find("item").GetComponent<icon_accesory>();
		for(int i = 0; i < m_UIItem.Length; i++)
		{
			m_UIItem[i] = (icon_accesory)Instantiate(uiItem, uiItem.transform.position, Quaternion.identity);
			m_UIItem[i].transform.parent = uiItem.transform.parent;
			m_UIItem[i].transform.localScale = new Vector3(1, 1, 1);
			m_UIItem[i].gameObject.name = i.ToString();
			m_UIItem[i].gameObject.SetActive(true);

			m_UIItem[i].Init(i);
			m_UIItemSet[i] = m_UIItem[i].transform.Find("set").GetComponent<UISprite>();
			m_UIItemSelect[i] = m_UIItem[i].transform.Find("select").GetComponent<UISprite>();
		}
		uiItem.gameObject.SetActive(false);

		m_UICount = transform.Find("count").GetComponent<UILabel>();
		m_UIMake = transform.Find("button_make").GetComponent<UISprite>();
		m_UIMakeSoul = m_UIMake.transform.Find("soul").GetComponent<UILabel>();

		m_POPOff = transform.Find("pop_accesory_off").GetComponent<pop_accesory_off>();
		m_POPGatcha = transform.Find("pop_accesory_gatcha").GetComponent<pop_accesory_gatcha>();
		m_POPOpenSlot = transform.Find("pop_accesory_open_slot").GetComponent<pop_accesory_open_slot>();
		m_POPSlot = transform.Find("pop_accesory_slot").GetComponent<pop_accesory_slot>();
		m_POPBuy = transform.Find("pop_accesory_buy").GetComponent<pop_accesory_buy>();
		m_POPBuy.Init(this, m_POPGatcha);

		m_POPOff.gameObject.SetActive(false);
		m_POPGatcha.gameObject.SetActive(false);
		m_POPOpenSlot.gameObject.SetActive(false);
		m_POPSlot.gameObject.SetActive(false);
		m_POPBuy.gameObject.SetActive(false);

		Refresh();
		gameObject.SetActive(false);
	}
}

/*
 * Shows the super (awaken) state of one costume item and lets the player awaken, enhance, equip or
 * unequip it. Init must run first: it caches the child widgets, links the owning page_guard and
 * hands this instance to the confirm popup. Open records the item's sort and index, sets its icon
 * and name, and calls Refresh. Refresh reads the item's super count, chooses which button to show
 * and stores the cost of the next step in the m_Need fields. OnClick_BuySuperConfirmOpen and
 * OnClick_Awaken read those stored costs, so they depend on Refresh having run for the current
 * item.
 */
using UnityEngine;
using System.Text;

public class pop_guard_awaken : MonoBehaviour 
{

	
	/// <summary>
	/// Cost of the next awaken or enhance step, recomputed by Refresh. A value of 0 means the
	/// resource is not needed, so its check in OnClick_Awaken always passes.
	/// </summary>
	private int m_NeedCash		= 0;
	private int m_NeedSoul		= 0;
	private int m_NeedTicket	= 0;
	private int m_NeedOrch1		= 0;
	private int m_NeedOrch2		= 0;
	private int m_NeedOrch3		= 0;

	private	page_guard			m_PageGuard;
	private motion_pop			m_Motion;
	private UISprite			m_UIIcon;
	private UILabel				m_UIPlus;
	private UILabel				m_UIName;
	private UILabel				m_UIText;

	private UILabel				m_Orch1;
	private UILabel				m_Orch2;
	private UILabel				m_Orch3;

	private UISprite			m_UISetON;
	private UISprite			m_UISetOFF;
	private UISprite			m_ButtonAwaken;
	private UILabel				m_AwakenCash;
	private UILabel				m_AwakenSoul;
	private UILabel				m_AwakenTicket;

	private UISprite			m_ButtonEnhance;
	private GameObject			m_EnhanceODD;
	private UILabel				m_EnhancePercent;
	private UILabel				m_EnhanceCash;
	private UILabel				m_EnhanceTicket;
	private GameObject			m_EnhanceEVEN;
	private UILabel				m_EnhanceOrch1;
	private UILabel				m_EnhanceOrch2;
	private UILabel				m_EnhanceOrch3;

	private UISprite			m_ButtonMax;

	private pop_confirm_super	m_POPConfirmSuper;

	//	현재 개체(a 갑옷 and 헬멧)
	private int					m_Index;
	/// <summary>
	/// Together with m_Index, this identifies the item every DEF_COSTUME call in this class works
	/// on; it is set only by Open.
	/// </summary>
	private DEF_COSTUME.SORT	m_Sort;

	/// <summary>
	/// Scratch values reused across calls; each use of the builder starts by clearing it.
	/// </summary>
	private	Vector3				m_TempVec		= new Vector3();
	private StringBuilder		m_TempStr = new StringBuilder();
    
	/// <summary>
	/// Open the specified nSort, nIndex, nSpriteName, nItemName and RefCount.
	/// </summary>
	/// <param name="nSort">N sort.</param>
	/// <param name="nIndex">N index.</param>
	/// <param name="nSpriteName">N sprite name.</param>
	/// <param name="nItemName">N item name.</param>
	public void Open(DEF_COSTUME.SORT nSort, int nIndex, string nSpriteName, string nItemName)
	{
		this.gameObject.SetActive(true);

		m_Motion.Play();

		m_Sort		= nSort;
		m_Index		= nIndex;

		m_TempStr.Remove(0, m_TempStr.Length);

		// The icon name is a prefix plus the 1-based index plus "_super"; for example, armor index
		// 0 gives "icon_armor_1_super" at scale 1.4.
		if(m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			m_TempStr.Append("icon_armor_");
			m_TempStr.Append((m_Index+1).ToString());
			m_TempVec.Set(1.4f, 1.4f, 1.4f);
		}
		else if(m_Sort == DEF_COSTUME.SORT.HELMET)
		{
			m_TempStr.Append("icon_helmet_");
			m_TempStr.Append((m_Index+1).ToString());
			m_TempVec.Set(1.3f, 1.3f, 1.3f);
		}
		else
		{
			if(m_Sort == DEF_COSTUME.SORT.SHIRT)
			{
				m_TempStr.Append("icon_shirt_");
			}
			else if(m_Sort == DEF_COSTUME.SORT.PANTS)
			{
				m_TempStr.Append("icon_pants_");
			}
			else if(m_Sort == DEF_COSTUME.SORT.SOCK)
			{
				m_TempStr.Append("icon_socks_");
			}
			
			// Shirt, pants and socks share the number suffix and a scale of 1.0; only the prefix
			// differs between them.
			m_TempStr.Append((m_Index+1).ToString());
			m_TempVec.Set(1.0f, 1.0f, 1.0f);
		}

		m_TempStr.Append("_super");
		m_UIIcon.spriteName = m_TempStr.ToString();

		m_UIIcon.transform.localScale = m_TempVec;

		// The builder is cleared again because it still holds the sprite name.
		m_TempStr.Remove(0, m_TempStr.Length);
		if(m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			m_TempStr.Append(GLOBAL.GetArmorName(m_Index, false));
		}
		else if(m_Sort == DEF_COSTUME.SORT.HELMET)
		{
			m_TempStr.Append(GLOBAL.GetHelmetName(m_Index, false));
		}
		else if(m_Sort == DEF_COSTUME.SORT.SHIRT)
		{
			m_TempStr.Append(GLOBAL.GetShirtsName(m_Index, false));
		}
		else if(m_Sort == DEF_COSTUME.SORT.PANTS)
		{
			m_TempStr.Append(GLOBAL.GetPantsName(m_Index, false));
		}
		else if(m_Sort == DEF_COSTUME.SORT.SOCK)
		{
			m_TempStr.Append(GLOBAL.GetSocksName(m_Index, false));
		}
		
		m_UIName.text = m_TempStr.ToString();

		// Refresh must run after m_Sort and m_Index are set, because everything it computes is
		// keyed on them.
		Refresh();
	}
    
	/// <summary>
	/// Refresh this instance.
	/// </summary>
	private void Refresh()
	{
		// All costs are zeroed first so that a resource left unused by the chosen branch (for
		// example, orch on an even enhance) is not still required from an earlier call.
		m_NeedCash		= 0;
		m_NeedSoul		= 0;
		m_NeedTicket	= 0;
		m_NeedOrch1		= 0;
		m_NeedOrch2		= 0;
		m_NeedOrch3		= 0;

		m_UISetON.gameObject.SetActive(false);
		m_UISetOFF.gameObject.SetActive(false);

		//-----------------------------------------------------------------------------
		//	불러온 SUPER 인형의 옵션을 체크한다
		//-----------------------------------------------------------------------------
		int count = DEF_COSTUME.CheckSUPER(m_Sort, m_Index);

		//	구매 여부를 확인해 각각의 SUPER 버튼의 활성 여부 확인해서 표시한다 count 는 0부터 시작한다.
		if(count > 0)
		{
			// count is the item's super count; any value above 0 means it has been awakened at
			// least once.
			m_UIPlus.gameObject.SetActive(true);

			m_TempStr.Remove(0, m_TempStr.Length);
			// The shown level is count minus one, so count 1 displays "LV.0 / 10" and count 11
			// displays "LV.10 / 10".
			m_TempStr.Append("LV."); m_TempStr.Append((count-1)); m_TempStr.Append(" / ");
			m_TempStr.Append("10");
	
			// From count 1 to 10 the Enhance button is shown; above 10 only the Max button is
			// shown and no cost is computed.
			if(count <= 10)
			{
				m_ButtonAwaken.gameObject.SetActive(false);
				m_ButtonEnhance.gameObject.SetActive(true);

				m_ButtonMax.gameObject.SetActive(false);
			}
			else
			{
				m_ButtonAwaken.gameObject.SetActive(false);
				m_ButtonEnhance.gameObject.SetActive(false);

				m_ButtonMax.gameObject.SetActive(true);
			}

			m_UIPlus.text = m_TempStr.ToString();
			//-------------------------------------------------------------------------
			//	한벌의 super 복장이 획득되면 활성화가 가능하고 Set 은 투구와 갑옷만 활성화가 가능하다
			//-------------------------------------------------------------------------
			if(m_Sort == DEF_COSTUME.SORT.HELMET || m_Sort == DEF_COSTUME.SORT.ARMOR)
			{
				// For helmet and armor, a take-on value of 0 shows the full-strength Set button;
				// any other value shows the Off button instead.
				if(DEF_COSTUME.GetSUPER_TakeON(m_Sort, m_Index) == 0)
					{m_UISetON.gameObject.SetActive(true); m_UISetON.alpha = 1f;}
				else
					{m_UISetOFF.gameObject.SetActive(true);}
			}
			else
			{
				// Other sorts cannot be set, so the Set button is shown at alpha 0.2 as a dimmed
				// placeholder.
				m_UISetON.gameObject.SetActive(true); m_UISetON.alpha = 0.2f;
			}
		}
		else
		{
			// With no super count yet, only the Awaken button is shown and the level label is
			// hidden.
			m_ButtonAwaken.gameObject.SetActive(true);
			m_ButtonEnhance.gameObject.SetActive(false);
			m_ButtonMax.gameObject.SetActive(false);

			m_UIPlus.gameObject.SetActive(false);

			m_UISetON.gameObject.SetActive(true); m_UISetON.alpha = 0.2f;
		}

		//-----------------------------------------------------------------------------
		//	Awaken 버튼을 활성화 했을 경우
		//-----------------------------------------------------------------------------
		if(m_ButtonAwaken.gameObject.activeSelf)
		{
			m_AwakenCash.gameObject.SetActive(false);
			m_AwakenSoul.gameObject.SetActive(false);

			// Armor and helmet awaken with cash, while the other sorts use soul; the ticket cost
			// applies to every sort.
			if(m_Sort == DEF_COSTUME.SORT.ARMOR || m_Sort == DEF_COSTUME.SORT.HELMET)
			{
				m_AwakenCash.gameObject.SetActive(true);

				m_NeedCash = DEF_COSTUME.GET_SUPER_UP_CASH(m_Index);

				m_AwakenCash.text = m_NeedCash.ToString();
			}
			else
			{
				m_AwakenSoul.gameObject.SetActive(true);

				m_NeedSoul = DEF_COSTUME.GET_SUPER_UP_SOUL(m_Index);

				m_AwakenSoul.text = m_NeedSoul.ToString();
			}
		
			m_NeedTicket = DEF_COSTUME.GET_SUPER_UP_TICKET(m_Index);
			m_AwakenTicket.text = m_NeedTicket.ToString();
		}

		//-----------------------------------------------------------------------------
		//	Enhance 버튼을 활성화 했을 경우
		//-----------------------------------------------------------------------------
		if(m_ButtonEnhance.gameObject.activeSelf)
		{
			m_EnhanceODD.gameObject.SetActive(false);
			m_EnhanceEVEN.gameObject.SetActive(false);

			// The displayed gain is the difference between the ability at the next count and at
			// the current count.
			int Per = DEF_COSTUME.AbilitySUPER(m_Sort, m_Index, count+1) - DEF_COSTUME.AbilitySUPER(m_Sort, m_Index, count);

			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("+"); m_TempStr.Append(Per); m_TempStr.Append("%");
			m_EnhancePercent.text = m_TempStr.ToString();

			// Odd counts cost orch and even counts cost cash plus one ticket, so enhancement
			// alternates between the two resource kinds.
			if(count % 2 == 1)
			{
				// Each orch cost grows by 10 per count: count 1 needs 100 of each and count 3
				// needs 120 of each.
				m_NeedOrch1	= 100+((count-1)*10);

				m_NeedOrch2	= 100+((count-1)*10);

				m_NeedOrch3	= 100+((count-1)*10);

				m_EnhanceODD.gameObject.SetActive(true);
				m_EnhanceOrch1.text = m_NeedOrch1.ToString();
				m_EnhanceOrch2.text = m_NeedOrch2.ToString();
				m_EnhanceOrch3.text = m_NeedOrch3.ToString();
			}
			else
			{
				// Cash grows by 2500 per count: count 2 needs 10000 and count 6 needs 20000.
				m_NeedCash 		= 5000+(count*2500);
				// Caps the cash cost at 20000, so count 8 (5000 + 20000 = 25000) is charged 20000.
				m_NeedCash		= m_NeedCash > 20000 ? 20000 : m_NeedCash;

				m_NeedTicket	= 1;

				m_EnhanceEVEN.gameObject.SetActive(true);
				m_EnhanceCash.text = m_NeedCash.ToString();
				m_EnhanceTicket.text = m_NeedTicket.ToString();
			}
		}

		//-----------------------------------------------------------------------------
		//	능력치 표시
		//-----------------------------------------------------------------------------
		m_TempStr.Remove(0, m_TempStr.Length);

		m_TempStr.Append("[FFED00FF]");	m_TempStr.Append(GLOBAL.GetStringGlobal(GLOBAL.TAG.AWAKEN_ABILITY));

		// The current and maximum ability values are added only once the item has a super count,
		// that is, when Enhance or Max is showing.
		if(m_ButtonEnhance.gameObject.activeSelf || m_ButtonMax.gameObject.activeSelf)			
		{
			m_TempStr.Append(" ([53FF00FF] "); m_TempStr.Append(DEF_COSTUME.AbilitySUPER(m_Sort, m_Index, count));
			m_TempStr.Append(" [-]/ ");	m_TempStr.Append(DEF_COSTUME.AbilitySUPER_MAX(m_Sort, m_Index));
			m_TempStr.Append(" % )");
		}

		m_TempStr.Append("[-]\n");

		// The description comes from the sort's text table at m_Index, with each "[P]" replaced by
		// the current ability value.
		if(m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			m_TempStr.Append(GLOBAL.ARMOR_TEXT_SUPER[m_Index].Replace("[P]", DEF_COSTUME.AbilitySUPER(m_Sort, m_Index, count).ToString()));
		}
		else if(m_Sort == DEF_COSTUME.SORT.HELMET)
		{
			m_TempStr.Append(GLOBAL.HELMET_TEXT_SUPER[m_Index].Replace("[P]", DEF_COSTUME.AbilitySUPER(m_Sort, m_Index, count).ToString()));
		}
		else if(m_Sort == DEF_COSTUME.SORT.SHIRT)
		{
			m_TempStr.Append(GLOBAL.SHIRT_TEXT_SUPER[m_Index].Replace("[P]", DEF_COSTUME.AbilitySUPER(m_Sort, m_Index, count).ToString()));
		}
		else if(m_Sort == DEF_COSTUME.SORT.PANTS)
		{
			m_TempStr.Append(GLOBAL.PANT_TEXT_SUPER[m_Index].Replace("[P]", DEF_COSTUME.AbilitySUPER(m_Sort, m_Index, count).ToString()));
		}
		else if(m_Sort == DEF_COSTUME.SORT.SOCK)
		{
			m_TempStr.Append(GLOBAL.SOCK_TEXT_SUPER[m_Index].Replace("[P]", DEF_COSTUME.AbilitySUPER(m_Sort, m_Index, count).ToString()));
		}

		m_UIText.text = m_TempStr.ToString();
	}
	/// <summary>
	/// Clicks the close.
	/// </summary>
	public void OnClick_Close()
	{
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// On_s the click_ awaken.
	/// </summary>
	public void OnClick_Awaken()
	{
		//-----------------------------------------------------------------------------
		//	check various money
		//-----------------------------------------------------------------------------
		if(DEF.Cash < m_NeedCash)			{pop.GetInstance().Open("alert_less_cash"); return;}
		// Like the cash check before it, each check opens its own alert on the first shortfall and
		// returns before anything is spent. The order is cash, soul, ticket, then the three orch
		// counts.
		if(DEF.Soul < m_NeedSoul)			{pop.GetInstance().Open("alert_less_soul"); return;}

		if(DEF.COSTUME_SUPER_TICKET < m_NeedTicket)
		{pop.GetInstance().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NEED_SUPER_COSTUME_TICKET)); return;}

		if(DEF.Orch1 < m_NeedOrch1)			{pop.GetInstance().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_LESS_ORCH)); return;}
		if(DEF.Orch2 < m_NeedOrch2)			{pop.GetInstance().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_LESS_ORCH)); return;}
		if(DEF.Orch3 < m_NeedOrch3)			{pop.GetInstance().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_LESS_ORCH)); return;}

		//-----------------------------------------------------------------------------
		//	사용한 재화 차감
		//-----------------------------------------------------------------------------
		DEF.UseCash		(-m_NeedCash);
		// Cash and soul are spent through Use calls with negated amounts, while the orch and
		// ticket counters are decremented directly.
		DEF.UseSoul		(-m_NeedSoul);

		DEF.Orch1 			-= m_NeedOrch1;
		DEF.Orch2 			-= m_NeedOrch2;
		DEF.Orch3 			-= m_NeedOrch3;

		DEF.COSTUME_SUPER_TICKET -= m_NeedTicket;

		// Raises the item's super count, which the Refresh that follows reads to compute the next
		// step's costs and buttons.
		DEF_COSTUME.BuySUPER(m_Sort, m_Index);

		Refresh();

		// The state is saved after spending and after the purchase are both applied.
		DEF.SAVE();
		DEF.SAVE_DEVICE();

		m_PageGuard.Refresh();
		m_PageGuard.ButtonRefresh(m_Sort);

		//-------------------------------------------------------------------------
		//	한벌의 SUPER 복장이 획득되면 활성화가 가능하고 Set 은 투구와 갑옷만 활성화가 가능하다
		//	무엇이 되었던 Awaken 첫 구매시 를 체크해서 강제로 SET 적용을 시켜 버리는 부분이다
		//-------------------------------------------------------------------------
		if(m_Sort == DEF_COSTUME.SORT.HELMET || m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			// A count of exactly 1 means this was the first awaken. Helmet and armor are then
			// equipped at once, focused and shown on the guard page.
			if(DEF_COSTUME.CheckSUPER(m_Sort, m_Index) == 1)
			{
				DEF_COSTUME.SetSUPER_TakeON(m_Sort, m_Index, 1);
				DEF_COSTUME.setFocus(m_Sort, m_Index);

				m_PageGuard.ChanngeCostume(m_Sort, m_Index);
			}
		}

		// The count is read again after the purchase. A first awaken of any sort closes the popup,
		// while later enhancements leave it open on the refreshed costs.
		int SuperCount = DEF_COSTUME.CheckSUPER(m_Sort, m_Index);

		//-----------------------------------------------------------
		//	각성 획득시 Close
		//-----------------------------------------------------------
		if(SuperCount == 1)
		{
			OnClick_Close();
		}
	}    
    
	/// <summary>
	/// On_s the click_ buy super confirm open.
	/// </summary>
	public void OnClick_BuySuperConfirmOpen()
	{
		// Passes the costs Refresh stored, with 0 in the third position.
		m_POPConfirmSuper.Open(m_NeedCash, m_NeedSoul, 0, m_NeedTicket, m_NeedOrch1, m_NeedOrch2, m_NeedOrch3);
	}

	/// <summary>
	/// on_s the click_ take on.
	/// </summary>
	public void OnClick_TakeON()
	{
		// 갑옷, 투구만 Set 버튼이 활성화 된다
		if(m_Sort == DEF_COSTUME.SORT.HELMET || m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			// Only helmet and armor respond; for other sorts this click does nothing and the popup
			// stays open.
			if(DEF_COSTUME.GetSUPER_TakeON(m_Sort, m_Index) == 0)
			{
				DEF_COSTUME.SetSUPER_TakeON(m_Sort, m_Index, 1);
			}

			m_PageGuard.Refresh();
			m_PageGuard.ButtonRefresh(m_Sort);

			m_PageGuard.ChanngeCostume(m_Sort, m_Index);

			OnClick_Close();
		}
	}

	/// <summary>
	/// on_s the click_ take off.
	/// </summary>
	public void OnClick_TakeOFF()
	{
		// 갑옷, 투구만 SetOff 버튼이 활성화 된다
		if(m_Sort == DEF_COSTUME.SORT.HELMET || m_Sort == DEF_COSTUME.SORT.ARMOR)
		{
			// Clears the take-on flag only when it is set, then refreshes the guard page and
			// closes, just as OnClick_TakeON does.
			if(DEF_COSTUME.GetSUPER_TakeON(m_Sort, m_Index) > 0)
			{
				DEF_COSTUME.SetSUPER_TakeON(m_Sort, m_Index, 0);
			}

			m_PageGuard.Refresh();
			m_PageGuard.ButtonRefresh(m_Sort);

			m_PageGuard.ChanngeCostume(m_Sort, m_Index);

			OnClick_Close();
		}
	}

	/// <summary>
	/// Init the specified nPageGuard.
	/// </summary>
	/// <param name="nPageGuard">N page guard.</param>
	public void Init(page_guard nPageGuard)
	{
		// The page reference is needed by the awaken and set handlers to refresh the guard page
		// after a change.
		m_PageGuard			= nPageGuard;
		m_Motion			= transform.GetComponent<motion_pop>();
		m_UIIcon			= transform.Find("pop").Find("main").Find("icon").GetComponent<UISprite>();
		m_UIPlus			= transform.Find("pop").Find("main").Find("plus").GetComponent<UILabel>();
		m_UIName			= transform.Find("pop").Find("main").Find("name").GetComponent<UILabel>();
		m_UIText			= transform.Find("pop").Find("text").GetComponent<UILabel>();

		m_Orch1				= transform.Find("pop").Find("orch_1").GetComponent<UILabel>();
		m_Orch2				= transform.Find("pop").Find("orch_2").GetComponent<UILabel>();
		m_Orch3				= transform.Find("pop").Find("orch_3").GetComponent<UILabel>();

		m_UISetON			= transform.Find("pop").Find("button_set").GetComponent<UISprite>();
		m_UISetOFF			= transform.Find("pop").Find("button_off").GetComponent<UISprite>();
		m_ButtonAwaken		= transform.Find("pop").Find("button_awaken").GetComponent<UISprite>();
		m_AwakenCash		= m_ButtonAwaken.transform.Find("cash").GetComponent<UILabel>();
		m_AwakenSoul		= m_ButtonAwaken.transform.Find("soul").GetComponent<UILabel>();
		m_AwakenTicket		= m_ButtonAwaken.transform.Find("ticket").GetComponent<UILabel>();

		m_ButtonEnhance		= transform.Find("pop").Find("button_enhance").GetComponent<UISprite>();
		m_EnhancePercent	= m_ButtonEnhance.transform.Find("percent").GetComponent<UILabel>();

		m_EnhanceODD		= m_ButtonEnhance.transform.Find("odd_enhance").gameObject;
		m_EnhanceOrch1		= m_EnhanceODD.transform.Find("orch_1").GetComponent<UILabel>();
		m_EnhanceOrch2		= m_EnhanceODD.transform.Find("orch_2").GetComponent<UILabel>();
		m_EnhanceOrch3		= m_EnhanceODD.transform.Find("orch_3").GetComponent<UILabel>();

		m_EnhanceEVEN		= m_ButtonEnhance.transform.Find("even_enhance").gameObject;
		m_EnhanceCash		= m_EnhanceEVEN.transform.Find("cash").GetComponent<UILabel>();
		m_EnhanceTicket		= m_EnhanceEVEN.transform.Find("ticket").GetComponent<UILabel>();

		m_ButtonMax			= transform.Find("pop").Find("button_max").GetComponent<UISprite>();

		m_POPConfirmSuper	= transform.Find("pop_confirm_super").GetComponent<pop_confirm_super>();
		// Gives the confirm popup a reference back to this instance.
		m_POPConfirmSuper.Init(this);
	}
    
	/// <summary>
	/// Fixeds the update.
	/// </summary>
	private void FixedUpdate()
	{
		// Shows the player's current orch counts on every physics step while the popup is active,
		// so they reflect any spending right away.
		m_Orch1.text = DEF.Orch1.ToString();
		m_Orch2.text = DEF.Orch2.ToString();
		m_Orch3.text = DEF.Orch3.ToString();
	}
    

}

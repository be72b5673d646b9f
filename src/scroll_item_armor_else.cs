/*
 * Runs one list row for a single shirt, pants or sock costume, chosen by m_Sort and m_Index,
 * showing its name, icon, owned level and a buy or equip button, and handling the normal purchase
 * and the super upgrade. Init must run before anything else, because it looks up every popup and
 * widget by path, reads the opening price and draws the button. Refresh and RefreshSuperInfo swap
 * between the normal panel "back" and the super panel "back_super". A normal purchase is split
 * across frames: OnClick_Buy opens pop_confirm and sets m_WaitConfirm, and Update then polls the
 * popup through Confirm until OK or cancel.
 */
using UnityEngine;
using System.Text;

public class scroll_item_armor_else : MonoBehaviour {
	private int m_NeedCash;
	private int m_NeedSoul;
	private int m_NeedRuby;
	private int m_NeedTicket;
	private DEF_COSTUME.SORT m_Sort;
	private int m_Index;
	/// <summary>
	/// Opening price from getOpenCash, holding two currencies in one int: below 100000 it is a soul
	/// price, and from 100000 up it is a ruby price of m_Soul - 100000, so 100050 means 50 rubies.
	/// </summary>
	private int m_Soul; // 100'000 <
	/// <summary>
	/// Set by OnClick_Buy and cleared by Confirm once the popup reports OK or cancel, so the
	/// purchase is applied at most once per confirm.
	/// </summary>
	private bool m_WaitConfirm = false;

	private pop m_POP;
	private page_field m_PageField;
	private page_guard m_PageGuard;
	private pop_guard_info m_PopGuard;
	private pop_confirm m_POPConfirm;

	private UISprite m_UIIcon;
	private UILabel m_UINameLabel;
	private UILabel m_UITextLabel;
	private UILabel m_UICount;
	
	private UISprite m_UIButton;
	private UILabel m_UIButtonText;
	private UILabel m_UIButtonSoul;
	private UILabel m_UIButtonRuby;
	
	private pop_event_santa m_POPSanta;
	
	private StringBuilder m_TempStr = new StringBuilder();

	private UISprite m_UINormal;
	private UISprite m_UISuper;
	private UISprite m_UIFinishSuper;
	
	private UISprite m_UINormalSuperButton;
	private UILabel m_UINormalSuperButtonText;

	private UISprite m_UISuperIcon;
	private UILabel m_UISuperText;
	
	private UILabel m_UISuperBuyCash;
	private UILabel m_UISuperBuySoul;
	private UILabel m_UISuperBuyRuby;
	private UILabel m_UISuperBuyTicket;
	private UILabel m_UICountSuper;

	/// <summary>
	/// m_ShowMax and m_ShowCount cache the values last written to the count labels. The labels are
	/// only written when the max is above 0, so a starting m_ShowMax of -2 always differs and
	/// forces the first write.
	/// </summary>
	private int m_ShowMax = -2;
	private int m_ShowCount = -2;

	/// <summary>
	/// Step counter for the slide effect: 0 is idle, MoveEffect sets 1, and UpdateMoveEffect
	/// advances it and returns it to 0.
	/// </summary>
	private int m_MoveEffect = 0;
	private Vector3 m_TempVec;


	/// <summary>
	/// Builds the name text as a gold name followed by the description in another colour. It picks
	/// the super name when CheckSUPER is above 0, and sets both icons and the super button state.
	/// </summary>
	public void Refresh () // Name Sort Index
	{
		// The one StringBuilder is reused for every string, so it is emptied before each new one.
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[ffdd00]");
		
		if(m_Sort == DEF_COSTUME.SORT.SHIRT)
		{
			if(DEF_COSTUME.CheckSUPER(m_Sort, m_Index) > 0)
			{
				m_TempStr.Append(GLOBAL.GetShirtsName(m_Index, true));
				m_TempStr.Append("[F3D39DFF]\n");
				m_TempStr.Append(GLOBAL.SHIRT_TEXT[m_Index]);
			}
			else
			{
				m_TempStr.Append(GLOBAL.GetShirtsName(m_Index, false));
				m_TempStr.Append("[F3D39DFF]\n");
				m_TempStr.Append(GLOBAL.SHIRT_TEXT[m_Index]);
			}
		}
		else if(m_Sort == DEF_COSTUME.SORT.PANTS)
		{
			if(DEF_COSTUME.CheckSUPER(m_Sort, m_Index) > 0)
			{
				m_TempStr.Append(GLOBAL.GetPantsName(m_Index, true));
				m_TempStr.Append("[F3D39DFF]\n");
				m_TempStr.Append(GLOBAL.PANT_TEXT[m_Index]);
			}
			else
			{
				m_TempStr.Append(GLOBAL.GetPantsName(m_Index, false));
				m_TempStr.Append("[F3D39DFF]\n");
				m_TempStr.Append(GLOBAL.PANT_TEXT[m_Index]);
			}
		}
		else if(m_Sort == DEF_COSTUME.SORT.SOCK)
		{
			if(DEF_COSTUME.CheckSUPER(m_Sort, m_Index) > 0)
			{
				m_TempStr.Append(GLOBAL.GetSocksName(m_Index, true));
				m_TempStr.Append("[F3D39DFF]\n");
				m_TempStr.Append(GLOBAL.SOCK_TEXT[m_Index]);
			}
			else
			{
				m_TempStr.Append(GLOBAL.GetSocksName(m_Index, false));
				m_TempStr.Append("[F3D39DFF]\n");
				m_TempStr.Append(GLOBAL.SOCK_TEXT[m_Index]);
			}
		}
		
		m_UINameLabel.text = m_TempStr.ToString();
		
		m_TempStr.Remove(0, m_TempStr.Length);
		if(m_Sort == DEF_COSTUME.SORT.SHIRT)
		{
			m_TempStr.Append ("icon_shirt_");
		}
		else if(m_Sort == DEF_COSTUME.SORT.PANTS)
		{
			m_TempStr.Append ("icon_pants_");
		}
		else if(m_Sort == DEF_COSTUME.SORT.SOCK)
		{
			m_TempStr.Append ("icon_socks_");
		}
		// Sprite names count from 1, so shirt index 4 with super applied becomes
		// "icon_shirt_5_super".
		m_TempStr.Append((m_Index + 1).ToString());

		if(DEF_COSTUME.CheckSUPER(m_Sort, m_Index) > 0)
			m_TempStr.Append("_super");
		m_UIIcon.spriteName = m_TempStr.ToString();
		
		// SUPER
		m_TempStr.Remove(0, m_TempStr.Length);
		if(m_Sort == DEF_COSTUME.SORT.SHIRT){
			m_TempStr.Append ("icon_shirt_");
		}
		else if(m_Sort == DEF_COSTUME.SORT.PANTS){
			m_TempStr.Append ("icon_pants_");
		}
		else if(m_Sort == DEF_COSTUME.SORT.SOCK){
			m_TempStr.Append ("icon_socks_");
		}
		m_TempStr.Append((m_Index + 1).ToString());
		m_TempStr.Append("_super");
		// The super panel icon always uses the "_super" sprite, whether or not the upgrade has
		// been bought.
		m_UISuperIcon.spriteName = m_TempStr.ToString();

		// The finish marker is hidden first and turned back on only when a super level above 0
		// exists.
		m_UIFinishSuper.gameObject.SetActive(false);
		// Only items that allow super get the super button logic; the others just show the normal
		// panel.
		if(DEF_COSTUME.IsSUPER(m_Index))
		{
			m_UINormal.gameObject.SetActive(true);
			m_UISuper.gameObject.SetActive(false);
			
			if(DEF_COSTUME.CheckSUPER(m_Sort, m_Index) > 0)
			{
				// Levels 1 to 10 show an upgradable "+n" label, and anything higher shows MAX on
				// the off sprite.
				if(DEF_COSTUME.CheckSUPER(m_Sort, m_Index) <= 10)
				{
					m_UINormalSuperButton.spriteName = "button2_on";

					m_TempStr.Remove(0, m_TempStr.Length);
					m_TempStr.Append(GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_SUPER));
					m_TempStr.Append(" +");
					// The label shows one less than the check value, so CheckSUPER 3 reads "+2".
					m_TempStr.Append(DEF_COSTUME.CheckSUPER(m_Sort, m_Index) - 1);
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
			
			// A level of -1 means not owned, so the buy button is shown instead of the super
			// button.
			if(DEF_COSTUME.LevelElse(m_Sort, m_Index) == -1)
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
	/// Shows the super panel and loads its costs. OnClick_BuySuper checks and spends these m_Need
	/// values, so this must run before that click.
	/// </summary>
	public void RefreshSuperInfo()
	{
		m_UINormal.gameObject.SetActive(false);
		m_UISuper.gameObject.SetActive(true);
		
		// SUPER_info_icon
		m_TempStr.Remove(0, m_TempStr.Length);
		if(m_Sort == DEF_COSTUME.SORT.SHIRT){
			m_TempStr.Append ("icon_shirt_");
		}
		else if(m_Sort == DEF_COSTUME.SORT.PANTS){
			m_TempStr.Append ("icon_pants_");
		}
		else if(m_Sort == DEF_COSTUME.SORT.SOCK){
			m_TempStr.Append ("icon_socks_");
		}
		m_TempStr.Append((m_Index + 1).ToString());
		m_TempStr.Append("_super");
		m_UISuperIcon.spriteName = m_TempStr.ToString();
		
		// SUPER_info_text
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[FF00F8FF]");
		if(m_Sort == DEF_COSTUME.SORT.SHIRT)
		{
			m_TempStr.Append(GLOBAL.GetShirtsName(m_Index, true));
			m_TempStr.Append("[F3D39DFF]\n");
			m_TempStr.Append(GLOBAL.SHIRT_TEXT_SUPER[m_Index]);
		}
		else if(m_Sort == DEF_COSTUME.SORT.PANTS)
		{
			m_TempStr.Append(GLOBAL.GetPantsName(m_Index, true));
			m_TempStr.Append("[F3D39DFF]\n");
			m_TempStr.Append(GLOBAL.PANT_TEXT_SUPER[m_Index]);
		}
		else if(m_Sort == DEF_COSTUME.SORT.SOCK)
		{
			m_TempStr.Append(GLOBAL.GetSocksName(m_Index, true));
			m_TempStr.Append("[F3D39DFF]\n");
			m_TempStr.Append(GLOBAL.SOCK_TEXT_SUPER[m_Index]);
		}
		m_UISuperText.text = m_TempStr.ToString();
		

		// Cash and ruby are fixed at 0 for the super upgrade, and their labels are hidden below.
		// Only soul and tickets come from the per-index tables.
		m_NeedCash = 0;
		m_NeedSoul = DEF_COSTUME.GET_SUPER_UP_SOUL(m_Index);
		m_NeedRuby = 0;
		m_NeedTicket = DEF_COSTUME.GET_SUPER_UP_TICKET(m_Index);
				
		// SUPER_info_button
		m_UISuperBuyCash.text = m_NeedCash.ToString();
		m_UISuperBuyCash.gameObject.SetActive(false);
		m_UISuperBuySoul.text = m_NeedSoul.ToString();
		m_UISuperBuySoul.gameObject.SetActive(true);
		m_UISuperBuyRuby.text = m_NeedRuby.ToString();
		m_UISuperBuyRuby.gameObject.SetActive(false);
		m_UISuperBuyTicket.text = m_NeedTicket.ToString();
	}

	/// <summary>
	/// Passes the super icon sprite name and the current name label text to page_guard, so Refresh
	/// must have run first.
	/// </summary>
	public void OnClick_ReadySUPER()
	{
		m_PageGuard.OpenAwake(m_Sort, m_Index, m_UISuperIcon.spriteName, m_UINameLabel.text);
	}

	public void OnClick_OffSUPER()
	{
		// Returns to the normal panel only when no super level exists; otherwise the click does
		// nothing.
		if(DEF_COSTUME.CheckSUPER(m_Sort, m_Index) == 0)
		{
			m_UINormal.gameObject.SetActive(true);
			m_UISuper.gameObject.SetActive(false);
		}
	}

	public void OnClick_BuySuperConfirmOpen()
	{
	}

	public void OnClick_BuySuper()
	{
		// Currencies are checked in the order cash, soul, ruby, ticket. The first shortfall shows
		// its alert and returns before anything is spent.
		if(DEF.Cash < m_NeedCash)
		{
			m_POP.Open("alert_less_cash");
			return;
		}
		else if(DEF.Soul < m_NeedSoul)
		{
			m_POP.Open("alert_less_soul");
			return;
		}
		else if(DEF.Ruby < m_NeedRuby)
		{
			m_POP.Open("alert_less_ruby");
			return;
		}
		else if(DEF.COSTUME_SUPER_TICKET < m_NeedTicket)
		{
			m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NEED_SUPER_COSTUME_TICKET));
			return;
		}
				
		// The Use calls get the negated cost, while tickets are subtracted from the stored count
		// directly.
		DEF.UseCash(-m_NeedCash);
		DEF.UseSoul(-m_NeedSoul);
		DEF.UseRuby(-m_NeedRuby);
		DEF.COSTUME_SUPER_TICKET -= m_NeedTicket;

		// Changes the cached count so UpdateCountInfo writes the labels again on the next frame
		// unless the level is 0.
		m_ShowCount = 0;

		// The upgraded item is also equipped, then the row is redrawn and the game is saved with
		// both SAVE calls.
		DEF_COSTUME.BuySUPER(m_Sort, m_Index);
		DEF_COSTUME.setFocus(m_Sort, m_Index);
		
		Refresh();
		ButtonRefresh();

		DEF.SAVE();
		DEF.SAVE_DEVICE();
	}

	/// <summary>
	/// Below level 0 the item is not owned: the icon is greyed and the price is shown on the soul
	/// or ruby label by the 100000 split, so 100030 shows 30 on the ruby label. When owned, the
	/// equipped item gets a faded button with COSTUME_SET and the others get COSTUME_OFF.
	/// </summary>
	public void ButtonRefresh()
	{
		int t_Level = DEF_COSTUME.LevelElse(m_Sort,m_Index);
		if(t_Level < 0)
		{
			m_UIButton.spriteName = "button2_on";

			m_UIIcon.color = UG.COLOR(150,150,150);
			m_UIButton.alpha = 1.0f;
			m_UIButtonText.gameObject.SetActive(false);
			
			if(m_Soul < 100000)
			{
				m_UIButtonSoul.gameObject.SetActive(true);
				m_UIButtonRuby.gameObject.SetActive(false);
				m_UIButtonSoul.text = m_Soul.ToString();
			}
			else
			{
				m_UIButtonSoul.gameObject.SetActive(false);
				m_UIButtonRuby.gameObject.SetActive(true);
				m_UIButtonRuby.text = (m_Soul - 100000).ToString();
			}
		}
		else
		{
			m_UIButton.spriteName = "button1_off";

			m_UIIcon.color = UG.COLOR(255,255,255);
			m_UIButtonText.gameObject.SetActive(true);
			m_UIButtonSoul.gameObject.SetActive(false);
			m_UIButtonRuby.gameObject.SetActive(false);
			
			if(DEF_COSTUME.getFocus(m_Sort) == m_Index){
				m_UIButton.color = UG.COLOR(255,255,255);
				m_UIButton.alpha = 0.2f;
				m_UIButtonText.text = GLOBAL.COSTUME_SET;
			}
			else{
				m_UIButton.color = UG.COLOR(200,200,200);
				m_UIButton.alpha = 1.0f;
				m_UIButtonText.text = GLOBAL.COSTUME_OFF;
			}
		}
	}
	
	public void OnClick_Buy ()
	{
		int t_Level = DEF_COSTUME.LevelElse(m_Sort,m_Index);
		if(t_Level < 0)
		{
			// Event costumes are first offered to pop_event. A true result means it took over, so
			// no confirm popup opens.
			if(DEF_COSTUME.EVENT_COSTUME(m_Index) == true)
			{			
				if(GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>().Open_Event_Costume(m_Index) == true)
				{
					return;
				}
			}
			// Uses the same 100000 split as ButtonRefresh, so the popup shows the amount without
			// the offset and the matching currency icon.
			if(m_Soul < 100000)
			{
				m_POPConfirm.Open(m_Soul, pop_confirm.ICON.SOUL);
			}
			else
			{
				m_POPConfirm.Open(m_Soul - 100000, pop_confirm.ICON.RUBY);
			}
			m_POPConfirm.setTitle(GLOBAL.CONFIRM_TITLE_1);
			m_WaitConfirm = true;
		}
		else
		{
			// An owned item is only equipped: the page buttons are redrawn and the balance data is
			// recalculated.
			DEF_COSTUME.setFocus(m_Sort,m_Index);
			m_PageGuard.ButtonRefresh(m_Sort);
			DEF_Balancing.AllDataRefresh();
		}
	}

	public void MoveEffect()
	{
		m_MoveEffect = 1;
	}

	public void OpenSantaEvent()
	{
		m_POPSanta.Open(m_Sort);
	}

	// Use this for initialization
	public void Init (DEF_COSTUME.SORT nSort, int nIndex)
	{
		// Each path below is a fixed scene name, and Transform.Find returns null for a missing
		// child, so the next chained call would throw.
		m_Sort = nSort; // Shirt Pants Sock
		m_Index = nIndex;
		
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_PageGuard = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>();
		m_PopGuard = m_PageGuard.transform.Find("pop_guard_info").GetComponent<pop_guard_info>();
		m_POPConfirm = m_PageGuard.transform.Find("pop_confirm").GetComponent<pop_confirm>();
		m_POPSanta = m_PageGuard.transform.Find("pop_event_santa").GetComponent<pop_event_santa>();
		
		m_UIIcon = transform.Find("back").Find("icon").GetComponent<UISprite>();
		m_UINameLabel = transform.Find("back").Find("name_show").GetComponent<UILabel>();
		m_UITextLabel = transform.Find("back").Find("text_show").GetComponent<UILabel>();
		m_UICount = transform.Find("back").Find("count").GetComponent<UILabel>();
		
		m_UIButton = transform.Find("back").Find("button").GetComponent<UISprite>();
		m_UIButtonText = m_UIButton.transform.Find("text").GetComponent<UILabel>();
		m_UIButtonSoul = m_UIButton.transform.Find("cash").GetComponent<UILabel>();
		m_UIButtonRuby = m_UIButton.transform.Find("ruby").GetComponent<UILabel>();
		
		// The price is read once here, so a later change is not shown until Init runs again.
		m_Soul = DEF_COSTUME.getOpenCash(m_Sort,m_Index);

		// SUPER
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
		
		m_UICountSuper = m_UISuper.transform.Find("count").GetComponent<UILabel>();
		
		// Only the button is drawn here; name, icons and panels are set by Refresh.
		ButtonRefresh();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Confirm runs first so a purchase confirmed this frame is in place before the count label
		// is checked.
		Confirm();
		UpdateCountInfo();
	}

	void Confirm () // 확인 누르면 바로 적용됨
	{
		if(m_WaitConfirm == true)
		{
			if(m_POPConfirm.IsOK() == true)
			{
				// The flag is cleared before anything else so the next frame does not buy again
				// while the popup still reports OK.
				m_WaitConfirm = false;
				m_POPConfirm.UseItem();

				DEF.DEBUG(" m_Sort : " + m_Sort + " m_Index : " + m_Index );
				DEF_COSTUME.BuyElse(m_Sort,m_Index);
				
				DEF_COSTUME.setFocus(m_Sort,m_Index);

				DEF.DEBUG(" DEF.gCostumeShirt[4] : " + DEF.gCostumeShirt[m_Index] );
				DEF.SAVE();
				m_PageGuard.ButtonRefresh(m_Sort);
				DEF.DEBUG(" DEF.gCostumeShirt[4] : " + DEF.gCostumeShirt[m_Index] );

				// Index 20 also opens the Santa event popup.
				if(m_Index == 20)
				{
					DEF.DEBUG("Bonus 100 Ruby");
					OpenSantaEvent();
				}

				// Any sort other than shirt or pants is logged as sock. The index is zero-based
				// here, unlike the sprite names, so pants index 3 logs "cash_costume_pants_3".
				m_TempStr.Remove(0, m_TempStr.Length);
				if(m_Sort == DEF_COSTUME.SORT.SHIRT)
				{
					m_TempStr.Append("cash_costume_shirt_");
				}
				else if(m_Sort == DEF_COSTUME.SORT.PANTS)
				{
					m_TempStr.Append("cash_costume_pants_");
				}
				else
				{
					m_TempStr.Append("cash_costume_sock_");
				}
				m_TempStr.Append(m_Index.ToString());
				MyIgaw.Log_Retention(m_TempStr.ToString());
			}
			else if(m_POPConfirm.IsCancel() == true)
			{
				// Cancel only stops the polling; nothing is spent or bought.
				m_WaitConfirm = false;
			}
		}
	}

	/// <summary>
	/// Each call advances the counter and sets x directly rather than by an offset: counts 2 to 6
	/// give x of 5, 4, 3, 2, 1, and count 7 gives x of 0 and stops the effect.
	/// </summary>
	void UpdateMoveEffect()
	{
		if(m_MoveEffect > 0)
		{
			m_MoveEffect++;
			int t_X = 0;

			if(m_MoveEffect == 2)
			{
				t_X = 5;
			}
			else if(m_MoveEffect == 3)
			{
				t_X = 4;
			}
			else if(m_MoveEffect == 4)
			{
				t_X = 3;
			}
			else if(m_MoveEffect == 5)
			{
				t_X = 2;
			}
			else if(m_MoveEffect == 6)
			{
				t_X = 1;
			}
			else if(m_MoveEffect == 7)
			{
				t_X = 0;
				m_MoveEffect = 0;
			}

			m_TempVec = transform.localPosition;
			m_TempVec.x = t_X;
			transform.localPosition = m_TempVec;
		}
	}

	void UpdateCountInfo()
	{
		// A max of 0 or less hides the count label. The super count label is left as it is in that
		// case.
		int t_Max = DEF_COSTUME.getMaxCheckCount(m_Sort, m_Index);
		if(t_Max > 0)
		{
			if(m_UICount.gameObject.activeSelf == false)
			{
				m_UICount.gameObject.SetActive(true);
			}
			
			// Text is rebuilt only when the level or max changed, so most frames do no string
			// work.
			if(m_ShowCount != DEF_COSTUME.LevelElse(m_Sort, m_Index) || m_ShowMax != t_Max)
			{
				m_ShowCount = DEF_COSTUME.LevelElse(m_Sort, m_Index);
				m_ShowMax = t_Max;
				m_TempStr.Remove(0, m_TempStr.Length);
				// A level of -1 for a row that is not owned is shown as 0.
				if(m_ShowCount < 0)
				{
					m_TempStr.Append("0");
				}
				else
				{
					m_TempStr.Append(m_ShowCount.ToString());
				}
				m_TempStr.Append("/");
				m_TempStr.Append(t_Max.ToString());
				m_UICount.text = m_TempStr.ToString();
				
				m_TempStr.Remove(0, m_TempStr.Length);
				if(m_ShowCount < 0)
				{
					m_TempStr.Append("0");
				}
				else
				{
					m_TempStr.Append(m_ShowCount.ToString());
				}
				m_TempStr.Append("/");
				// The super label shows double the max, so level 3 with max 5 reads "3/5" on the
				// normal label and "3/10" on the super label.
				m_TempStr.Append((t_Max * 2).ToString());
				m_UICountSuper.text = m_TempStr.ToString();
			}
		}
		else
		{
			if(m_UICount.gameObject.activeSelf == true)
			{
				m_UICount.gameObject.SetActive(false);
			}
		}
	}
}

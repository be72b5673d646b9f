/*
 * Drives the event shop popup, which shows starter packages, monthly packages, daily missions,
 * booster packages and a pending-reward badge, all read from and written to the global DEF state.
 * Init must run first: it finds every child widget by its hierarchy name and wires the mission and
 * booster items back to this class. Open then fills the labels from DEF, and the navigation
 * handlers hide the popup and send the shop page to a computed scroll offset. Each frame, Update
 * counts down to the daily reset and, once it passes, resets the daily missions and boosters and
 * saves. Purchase callbacks and the reward popups return through BuyBooster, SuccessBuyBooster and
 * the Get*Reward methods.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class pop_event_shop : MonoBehaviour {

	/// <summary>
	/// Found on this same GameObject in Init; Open plays it to show the popup.
	/// </summary>
	private motion_pop			m_UIPOP;
	public page_field			m_PageField;
	public page_shop			m_PageShop;

	public UISprite             m_UIIcon;

	//-------------------------------------------------------
	private GameObject			m_PageStartPackage;
	private UISprite			m_StartPackageTitle;
	private UIScrollView		m_StartPackageScroll;
	private UIGrid				m_StartPackageGrid;
	private pop_event			m_POPEvent;
	private item_mission_daily_reward m_ItemDailyReward;
	private item_mission_day_stage m_ItemMissionDayStage;
	private item_mission_day_ranking m_ItemMissionDayRankingJump;
	private item_mission_day_best m_ItemMissionDayBest;
	private item_mission_day_repeat m_ItemDailyRepeat;
	private pop_event_reward	m_POPGetReward;
	private pop_event_booster	m_POPGetBoosterReward;
	private UISprite			m_UIRankingIcon;
	private UILabel				m_UIRankingLevel;
	private UILabel				m_ItemMonthSmallCash;
	private UILabel				m_ItemMonthSmallSoul;
	private UILabel				m_ItemMonthSmallRuby;

	/// <summary>
	/// One builder shared by every label in Open; it is cleared before each use, so the text from
	/// one label never reaches the next.
	/// </summary>
	private StringBuilder		m_TempStr = new StringBuilder();

	/// <summary>
	/// These three-slot arrays are indexed cash, soul, ruby in the order Init fills them, so index
	/// 0 is always the cash item.
	/// </summary>
	private UISprite[]			m_StartPackage = new UISprite[3];
	private UISprite[]			m_MonthPackageButtonOn = new UISprite[3];
	private UISprite[]			m_MonthPackageButtonOff = new UISprite[3];

	private UILabel[]			m_MonthPackageLevel = new UILabel[3];
	private UILabel[]			m_MonthPackageCash = new UILabel[3];

	private GameObject			m_UIBuyLoading;
	public GameObject			m_UIAlertGiftAtIcon;
	private GameObject			m_UIAlertGift;
	private UILabel				m_UIAlertGiftCount;

	private pop_booster_confirm_buy m_POPBoosterBuyConfirm;

	private Vector3				m_TempVec = Vector3.zero;
	/// <summary>
	/// Slot n holds item_booster_package{n+1}, and that item is given n in Init; BuyBooster and
	/// SuccessBuyBooster use the same index.
	/// </summary>
	private item_booster_package[] m_ItemBooster = new item_booster_package[3];

	/// <summary>
	/// Relies on Init having filled every widget field, and on DEF already holding loaded values.
	/// </summary>
	public void Open () {
		MyCheckTimeCheat.GetInstance().getServerTime ();

		m_UIPOP.Play();

		//------------------------ 1
		m_StartPackage[0].gameObject.SetActive(false);
		m_StartPackage[1].gameObject.SetActive(false);
		m_StartPackage[2].gameObject.SetActive(false);

		// A starter package stays visible only while its purchase counter in DEF is still 0.
		if (DEF.gPackageCash == 0) {
			m_StartPackage[0].gameObject.SetActive(true);
		}
		if (DEF.gPackageCashBig == 0) {
			m_StartPackage[1].gameObject.SetActive(true);
		}
		if (DEF.gPackage3 == 0) {
			m_StartPackage[2].gameObject.SetActive(true);
		}

		// The "on" upgrade buttons are always shown here and the "end" buttons always hidden,
		// whatever the package level.
		m_MonthPackageButtonOn[0].gameObject.SetActive(true);
		m_MonthPackageButtonOn[1].gameObject.SetActive(true);
		m_MonthPackageButtonOn[2].gameObject.SetActive(true);
		m_MonthPackageButtonOff[0].gameObject.SetActive(false);
		m_MonthPackageButtonOff[1].gameObject.SetActive(false);
		m_MonthPackageButtonOff[2].gameObject.SetActive(false);

		// Encodes year and month as year*100+month, so any later month compares greater. The small
		// monthly counters are then zeroed the first time the popup opens in a new month.
		int reset = DateTime.Now.Year*100;
		reset += DateTime.Now.Month;
		if (reset > DEF.gMonthSmallDay) {
			DEF.gMonthSmallDay = reset;
			DEF.gMonthSmallCountCash = 0;
			DEF.gMonthSmallCountSoul = 0;
			DEF.gMonthSmallCountRuby = 0;
		}
		
		// The level is capped at 10, so the amount tops out at 150000+15000*10 = 300000, the same
		// value as the second cap. Example: gMonthPackageCash = 3 gives "LV.4 +30%" and 195,000;
		// at 10 or more the label reads "LV.MAX +100%".
		int i = DEF.gMonthPackageCash;
		i = i > 10 ? 10 : i;
		int point = 150000 + 15000 * i;
		point = point >= 300000 ? 300000 : point;
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		if (i >= 10) {
			m_TempStr.Append("MAX");
		} else {
			m_TempStr.Append((i + 1).ToString());
		}
		// The bracketed hex is an NGUI color tag that tints the bonus percent that follows.
		m_TempStr.Append(" [ffffff55]+");
		m_TempStr.Append((i*10).ToString());
		m_TempStr.Append("%");
		m_MonthPackageLevel[0].text = m_TempStr.ToString();
		m_MonthPackageCash[0].text = String.Format("{0:n0}", point);
		
		// Same scheme as the cash package at half its amounts: 75000 plus 7500 per level, reaching
		// 150000 at level 10.
		int i1 = DEF.gMonthPackageSoul;
		i1 = i1 > 10 ? 10 : i1;
		int point1 = 75000 + 7500 * i1;
		point1 = point1 >= 150000 ? 150000 : point1;
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		if (i1 >= 10) {
			m_TempStr.Append("MAX");
		} else {
			m_TempStr.Append((i1 + 1).ToString());
		}
		m_TempStr.Append(" [ffffff55]+");
		m_TempStr.Append((i1*10).ToString());
		m_TempStr.Append("%");
		m_MonthPackageLevel[1].text = m_TempStr.ToString();
		m_MonthPackageCash[1].text = String.Format("{0:n0}", point1);
	
		// Same scheme at one tenth of the cash amounts: 15000 plus 1500 per level, reaching 30000
		// at level 10.
		int i2 = DEF.gMonthPackageRuby;
		i2 = i2 > 10 ? 10 : i2;
		int point2 = 15000 + 1500 * i2;
		point2 = point2 >= 30000 ? 30000 : point2;
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		if (i2 >= 10) {
			m_TempStr.Append("MAX");
		} else {
			m_TempStr.Append((i2 + 1).ToString());
		}
		m_TempStr.Append(" [ffffff55]+");
		m_TempStr.Append((i2*10).ToString());
		m_TempStr.Append("%");
		m_MonthPackageLevel[2].text = m_TempStr.ToString();
		m_MonthPackageCash[2].text = String.Format("{0:n0}", point2);		

		//------------------------------
		m_TempStr.Remove(0, m_TempStr.Length);
		// The sprite name is built from the ranking level, e.g. level 4 gives "ranking_emblem_4";
		// an atlas without that name shows no matching sprite.
		m_TempStr.Append("ranking_emblem_");
		m_TempStr.Append(DEF.gRankingLevel.ToString());
		m_UIRankingIcon.spriteName = m_TempStr.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(DEF.gRankingLevel.ToString());
		m_UIRankingLevel.text = m_TempStr.ToString();

		// Each small monthly package shows how many were bought this month against 5, the same
		// limit the small-package handlers check.
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.gMonthSmallCountCash);
		m_TempStr.Append(" / 5");
		m_ItemMonthSmallCash.text = m_TempStr.ToString();
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.gMonthSmallCountSoul);
		m_TempStr.Append(" / 5");
		m_ItemMonthSmallSoul.text = m_TempStr.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.gMonthSmallCountRuby);
		m_TempStr.Append(" / 5");
		m_ItemMonthSmallRuby.text = m_TempStr.ToString();
		//------------------------------

		RefreshCheckTimeUI();
		m_ItemDailyReward.Refresh();
		m_ItemDailyRepeat.Refresh();
		//------------------------------ 1
		m_StartPackageGrid.Reposition();
		m_StartPackageScroll.ResetPosition();

		if (m_ItemMissionDayRankingJump.gameObject.activeSelf) {
			m_TempVec.Set(-2093f, 0f, 0f);
		} else {
			m_TempVec.Set(-1658f, 0f, 0f);
		}
		m_StartPackageScroll.MoveRelative(m_TempVec);

		//------------------------------
	}

	/// <summary>
	/// Reopens or refreshes the three day-mission items and every booster item. Both Open and the
	/// daily reset in UpdateTime call it.
	/// </summary>
	public void RefreshCheckTimeUI () {
		m_ItemMissionDayStage.Open();
		m_ItemMissionDayBest.Refresh();
		m_ItemMissionDayRankingJump.Open();

		//booster
		for (int i = 0; i < m_ItemBooster.Length; ++ i) {
			m_ItemBooster[i].Refresh();
		}
	}

	public void OnClick_Once_Small() {
		if (Application.platform == RuntimePlatform.WindowsEditor) {
			
		}
        //----------------------------
        this.gameObject.SetActive(false);
		// Each shop handler hides this popup, switches the field page to the shop, scrolls it and
		// opens the chosen product. The starter handlers always use the fixed offset 1599.
		m_PageField.OnClick_GoShop();
		m_PageField.OnClick_GoShop_SetScroll(1599, 1);
		m_PageShop.OnClick_ShowStarterCash();
	}
	
	public void OnClick_Once_Big() {
		if (Application.platform == RuntimePlatform.WindowsEditor) {
			
		}
		//----------------------------
		this.gameObject.SetActive(false);
		m_PageField.OnClick_GoShop();
		m_PageField.OnClick_GoShop_SetScroll(1599, 1);
		m_PageShop.OnClick_ShowStarterCashBig();
	}

	public void OnClick_Once_Big_Ruby() {
		if (Application.platform == RuntimePlatform.WindowsEditor) {
			
		}
		//----------------------------
		this.gameObject.SetActive(false);
		m_PageField.OnClick_GoShop();
		m_PageField.OnClick_GoShop_SetScroll(1599, 1);
		m_PageShop.OnClick_ShowStarterRuby();
	}
	
	public void OnClick_Month_Cash() {
		if (Application.platform == RuntimePlatform.WindowsEditor) {
			
		}
		//----------------------------
		this.gameObject.SetActive(false);
		m_PageField.OnClick_GoShop();
		// The monthly offsets shift by 123 for each starter package already bought, because
		// GetBuyCount counts them. For the cash package, 2 bought gives -246.
		int height = GetBuyCount();
		height = 123 * -height;
		m_PageField.OnClick_GoShop_SetScroll(height, 1);
		m_PageShop.OnClick_Monthly_Package_Cash();
	}

	public void OnClick_Month_Soul() {
		if (Application.platform == RuntimePlatform.WindowsEditor) {
			
		}
		//----------------------------
		this.gameObject.SetActive(false);
		m_PageField.OnClick_GoShop();
		// The soul package uses 123*(5-count): with 1 starter bought this is 492.
		int height = GetBuyCount();
		height = 5 - height;
		height = 123 * height;
		m_PageField.OnClick_GoShop_SetScroll(height, 1);
		m_PageShop.OnClick_Monthly_Package_Soul();
	}

	public void OnClick_Month_Ruby() {
		if (Application.platform == RuntimePlatform.WindowsEditor) {
			
		}
		//----------------------------
		this.gameObject.SetActive(false);
		m_PageField.OnClick_GoShop();
		int height = GetBuyCount();
		// The ruby package uses 123*(10-count): with 1 starter bought this is 1107.
		height = 10 - height;
		height = 123 * height;
		m_PageField.OnClick_GoShop_SetScroll(height, 1);
		m_PageShop.OnClick_Monthly_Package_Ruby();
	}

	public void OnClick_Month_Cash_Small() {
		if (Application.platform == RuntimePlatform.WindowsEditor) {
			
		}
		//----------------------------
		if (DEF.gMonthSmallCountCash >= 5 && DEF.gRankingID == "yolo") {
			return;
		}
		this.gameObject.SetActive(false);
		m_PageField.OnClick_GoShop();
		int height = GetBuyCount();
		// The small packages use negative bases -5, -10 and -15; with 1 starter bought the cash
		// one gives 123*(-6) = -738.
		height = -5 - height;
		height = 123 * height;
		m_PageField.OnClick_GoShop_SetScroll(height, 1);
		m_PageShop.OnClick_Monthly_Package_Cash_Small();
	}

	public void OnClick_Month_Soul_Small() {
		if (Application.platform == RuntimePlatform.WindowsEditor) {
			
		}
		if (DEF.gMonthSmallCountSoul >= 5 && DEF.gRankingID == "yolo") {
			return;
		}
		//----------------------------
		this.gameObject.SetActive(false);
		m_PageField.OnClick_GoShop();
		int height = GetBuyCount();
		height = -10 - height;
		height = 123 * height;
		m_PageField.OnClick_GoShop_SetScroll(height, 1);
		m_PageShop.OnClick_Monthly_Package_Soul_Small();
	}
	
	public void OnClick_Month_Ruby_Small() {
		if (Application.platform == RuntimePlatform.WindowsEditor) {
			
		}
		if (DEF.gMonthSmallCountRuby >= 5 && DEF.gRankingID == "yolo") {
			return;
		}
		//----------------------------
		this.gameObject.SetActive(false);
		m_PageField.OnClick_GoShop();
		int height = GetBuyCount();
		height = -15 - height;
		height = 123 * height;
		m_PageField.OnClick_GoShop_SetScroll(height, 1);
		m_PageShop.OnClick_Monthly_Package_Ruby_Small();
	}

	/// <summary>
	/// Counts the starter packages with a purchase counter above 0, giving a value from 0 to 3 that
	/// the monthly handlers use to offset their scroll.
	/// </summary>
	private int GetBuyCount () {
		int buyCount = 0;
		//------------------------
		if (DEF.gPackageCash > 0) {
			buyCount ++;
		}
		if (DEF.gPackageCashBig > 0) {
			buyCount ++;
		}
		if (DEF.gPackage3 > 0) {
			buyCount ++;
		}
		//------------------------
		return buyCount;
	}

	/// <summary>
	/// Mission rewards always open the reward popup with the CASH sort, while daily rewards pass
	/// their sort through.
	/// </summary>
	public void GetMissionReward (string nText) {
		m_POPGetReward.Open(nText, pop_event_reward.SORT.CASH);
	}
	
	public void GetDailyReward(string nText, pop_event_reward.SORT nSort) {
		m_POPGetReward.Open(nText, nSort);
	}

	/// <summary>
	/// Opens the booster reward popup with the three currency amounts given.
	/// </summary>
	public void GetBoosterReward(int nCash, int nSoul, int nRuby) {
		m_POPGetBoosterReward.Open(nCash, nSoul, nRuby);
	}

	/// <summary>
	/// Must run before Open or Update. Every lookup is by child name, so renaming a node in the
	/// prefab makes Find return null and the chained call fails. The mission and booster items
	/// receive this instance so they can call back.
	/// </summary>
	public void Init (pop_event nPOPEvent) {
		m_POPEvent = nPOPEvent;

		m_UIPOP			= base.GetComponent<motion_pop>();

		// Starters, monthly packages and missions all sit in one grid under the
		// tap_starter_package scroll view, so Open can lay them all out with one Reposition.
		m_PageStartPackage			= base.transform.Find("tap_starter_package").gameObject;
		m_StartPackageTitle			= m_PageStartPackage.transform.Find("icon").GetComponent<UISprite>();
		m_StartPackageScroll		= m_PageStartPackage.transform.Find("Scroll View").GetComponent<UIScrollView>();
		m_StartPackageGrid			= m_StartPackageScroll.transform.Find("Grid").GetComponent<UIGrid>();
		m_StartPackage[0]			= m_StartPackageGrid.transform.Find("item_starter1").GetComponent<UISprite>();
		m_StartPackage[1]			= m_StartPackageGrid.transform.Find("item_starter2").GetComponent<UISprite>();
		m_StartPackage[2]			= m_StartPackageGrid.transform.Find("item_starter3").GetComponent<UISprite>();
		m_MonthPackageButtonOn[0]	= m_StartPackageGrid.transform.Find("item_month_cash_big").Find("bt_up").GetComponent<UISprite>();
		m_MonthPackageButtonOn[1]	= m_StartPackageGrid.transform.Find("item_month_soul_big").Find("bt_up").GetComponent<UISprite>();
		m_MonthPackageButtonOn[2]	= m_StartPackageGrid.transform.Find("item_month_ruby_big").Find("bt_up").GetComponent<UISprite>();
		m_MonthPackageButtonOff[0]	= m_StartPackageGrid.transform.Find("item_month_cash_big").Find("bt_up_end").GetComponent<UISprite>();
		m_MonthPackageButtonOff[1]	= m_StartPackageGrid.transform.Find("item_month_soul_big").Find("bt_up_end").GetComponent<UISprite>();
		m_MonthPackageButtonOff[2]	= m_StartPackageGrid.transform.Find("item_month_ruby_big").Find("bt_up_end").GetComponent<UISprite>();

		m_MonthPackageLevel[0]		= m_StartPackageGrid.transform.Find("item_month_cash_big").Find("level").GetComponent<UILabel>();
		m_MonthPackageLevel[1]		= m_StartPackageGrid.transform.Find("item_month_soul_big").Find("level").GetComponent<UILabel>();
		m_MonthPackageLevel[2]		= m_StartPackageGrid.transform.Find("item_month_ruby_big").Find("level").GetComponent<UILabel>();

		m_MonthPackageCash[0]		= m_StartPackageGrid.transform.Find("item_month_cash_big").Find("cash").GetComponent<UILabel>();
		m_MonthPackageCash[1]		= m_StartPackageGrid.transform.Find("item_month_soul_big").Find("soul").GetComponent<UILabel>();
		m_MonthPackageCash[2]		= m_StartPackageGrid.transform.Find("item_month_ruby_big").Find("ruby").GetComponent<UILabel>();

		m_ItemMonthSmallCash		= m_StartPackageGrid.transform.Find("item_month_cash_small").Find("level").GetComponent<UILabel>();
		m_ItemMonthSmallSoul		= m_StartPackageGrid.transform.Find("item_month_soul_small").Find("level").GetComponent<UILabel>();
		m_ItemMonthSmallRuby		= m_StartPackageGrid.transform.Find("item_month_ruby_small").Find("level").GetComponent<UILabel>();

		m_ItemMissionDayStage 		= m_StartPackageGrid.transform.Find("item_mission_day_stage").GetComponent<item_mission_day_stage>();
		m_ItemMissionDayStage.Init(this);
		m_ItemMissionDayBest 		= m_StartPackageGrid.transform.Find("item_mission_day_best").GetComponent<item_mission_day_best>();
		m_ItemMissionDayBest.Init(this);
		m_ItemMissionDayRankingJump = m_StartPackageGrid.transform.Find("item_mission_day_ranking").GetComponent<item_mission_day_ranking>();
		m_ItemMissionDayRankingJump.Init(this);
		m_ItemDailyReward			= m_StartPackageGrid.transform.Find("item_mission_daily_reward").GetComponent<item_mission_daily_reward>();
		m_ItemDailyReward.Init(this);
		m_ItemDailyRepeat			= m_StartPackageGrid.transform.Find("item_mission_day_repeat").GetComponent<item_mission_day_repeat>();
		m_ItemDailyRepeat.Init(this);

		m_ItemBooster[0] = base.transform.Find("tap_booster_package").Find("Grid").Find("item_booster_package1").GetComponent<item_booster_package>();
		m_ItemBooster[0].Init(0, this);
		m_ItemBooster[1] = base.transform.Find("tap_booster_package").Find("Grid").Find("item_booster_package2").GetComponent<item_booster_package>();
		m_ItemBooster[1].Init(1, this);
		m_ItemBooster[2] = base.transform.Find("tap_booster_package").Find("Grid").Find("item_booster_package3").GetComponent<item_booster_package>();
		m_ItemBooster[2].Init(2, this);


		m_UIRankingIcon				= base.transform.Find("icon_ranking").GetComponent<UISprite>();
		m_UIRankingLevel			= m_UIRankingIcon.transform.Find("level").GetComponent<UILabel>();
		
		m_UIAlertGift				= base.transform.Find("alert_gift").gameObject;
		m_UIAlertGiftCount			= m_UIAlertGift.transform.Find("count").GetComponent<UILabel>();
		
		m_UIBuyLoading				= base.transform.Find("pop_buy_network").gameObject;

		//--------------------------------------------
		if (DEF.gManagerLevel == 0) {
			// The shop icon's inner "icon" child is placed at x = 0 until the manager level is
			// above 0, then at the field page's manager camera x.
			m_TempVec.Set(0f, 0f, 0f);
		} else {
			m_TempVec.Set(page_field.MANAGER_CAMERA_POSX, 0f, 0f);
		}
		m_UIIcon.transform.Find("icon").gameObject.transform.localPosition			= m_TempVec;

		//--------------------------------------------
		m_POPGetReward		= base.transform.Find("pop_event_reward").GetComponent<pop_event_reward>();
		m_POPGetReward.Init();
		m_POPGetBoosterReward		= base.transform.Find("pop_event_booster").GetComponent<pop_event_booster>();
		m_POPGetBoosterReward.Init(); 
		
		//--------------------------------------------
		m_POPBoosterBuyConfirm		= base.transform.Find("pop_booster_confirm_buy").GetComponent<pop_booster_confirm_buy>();
		// The confirm popup gets this instance, which gives it a way back to BuyBooster.
		m_POPBoosterBuyConfirm.Init(this);
	}

	/// <summary>
	/// Shows the network overlay, which also blocks the back key in Update, before starting the
	/// store purchase. SuccessBuyBooster hides it again.
	/// </summary>
	public void BuyBooster (int nIndex) {
		m_UIBuyLoading.gameObject.SetActive(true);

		// Index 0, 1 and 2 map to the small, medium and big booster products, each with its own
		// pair of product IDs.
		if (nIndex == 0) {
			MyIAP.GetInstance().BuyItem("booster_small", "IOS_BOOSTER_SMALL");
		} else if (nIndex == 1) {
			MyIAP.GetInstance().BuyItem("booster_midium", "IOS_BOOSTER_MEDIUM");
		} else if (nIndex == 2) {
			MyIAP.GetInstance().BuyItem("booster_big", "IOS_BOOSTER_BIG");
		}
	}

	public void OpenConfirmBuyBooster (int nIndex) {
		m_POPBoosterBuyConfirm.Open(nIndex);
	}

	/// <summary>
	/// nIndex must be 0 to 2, because it indexes m_ItemBooster directly.
	/// </summary>
	public void SuccessBuyBooster (int nIndex) {
		m_UIBuyLoading.gameObject.SetActive(false);
		m_ItemBooster[nIndex].BuySuccess();
	}

	// Update is called once per frame
	void Update () {
		// The countdown runs every frame, before the back key is handled.
		UpdateTime();
		
		// The back-key flag is cleared whenever it is seen. The popup closes only while no
		// purchase overlay is showing, so a pending purchase swallows the key press.
		if (DEF.gBACKKEY) {
			DEF.gBACKKEY = false;
			if (m_UIBuyLoading.gameObject.activeSelf == false) {
				m_POPEvent.OnClick_Close();
			}
		}
	}

	/// <summary>
	/// Times are in milliseconds: 24*60*60*1000 = 86,400,000 is one day.
	/// </summary>
	private void UpdateTime () {
		// Nothing is updated while the time check reports network activity.
		if ( MyCheckTimeCheat.GetInstance().IsNetwork() ) {
			return;
		}
		
		// A deadline of 0 is taken as unset, and the deadline becomes one day after the time base.
		if (DEF.gDayMissionTime == 0) {
			DEF.gDayMissionTime = MyCheckTimeCheat.GetInstance().getTimeBase() + (24*60*60*1000);
		}
		// Remaining seconds = (deadline - server time + 60000 ms) * 0.001, so the shown time runs
		// one minute longer. Example: 90,000 ms left gives 150 seconds.
		string nTime = DEF.GetIngTimeFormat((long)((DEF.gDayMissionTime - DEF.gServerTime + 60000) * 0.001f));
		// A null from the formatter is treated as the countdown having ended.
		if (nTime == null) {
			Int64 TimeMax = MyCheckTimeCheat.GetInstance().getTimeBase() + (24*60*60*1000);
			// The reset runs only if the stored deadline is earlier than a fresh base plus one
			// day. Otherwise the time is fetched again and the check repeats on a later frame.
			if (DEF.gDayMissionTime < TimeMax) {
				item_mission_day_stage.gNOW_STAGE = 0;
				DEF.gDAY_MISSION_BEST_STAGE = DEF.gNewBestStage;
				DEF_MISSION.RESET_REPEAT_MISSION();

				// Sets the next deadline and the day mission state: best flag 1 and mission index
				// 0. The stage progress, best stage, repeat missions and booster rewards were
				// reset just above.
				DEF.gDayMissionTime = TimeMax;
				DEF.gDayMissionBest = 1;
				DEF.gDayMissionIndex = 0;

				for (int i = 0; i < m_ItemBooster.Length; ++ i) {
					m_ItemBooster[i].ResetReward();
				}

				// The reset is saved at once, both to the game save and to the device save.
				DEF.SAVE();
				DEF.SAVE_DEVICE();

				// The items are refreshed after the save, so they read the reset values from DEF.
				m_ItemMissionDayRankingJump.Refresh();
				m_ItemMissionDayStage.Refresh();
				m_ItemMissionDayBest.Refresh();
				m_ItemDailyRepeat.Refresh();
				RefreshCheckTimeUI();
			} else {
				MyCheckTimeCheat.GetInstance().getTime();
			}
			
		} else {
			// While the timer runs, the same formatted time is passed to every timed item.
			m_ItemMissionDayStage.SetTime(nTime);
			m_ItemMissionDayBest.SetTime(nTime);
			m_ItemDailyRepeat.SetTime(nTime);

			for (int i = 0; i < m_ItemBooster.Length; ++ i) {
				m_ItemBooster[i].SetTime(nTime);
			}
		}
	}

	/// <summary>
	/// Shows both alert badges with the count when at least one reward is pending and hides them at
	/// 0. SetActive is called only when the state actually changes.
	/// </summary>
	public void UpdateRewardCount () {
		int nRewardCount = GetRewardCount();
		if (nRewardCount == 0) {
			if (m_UIAlertGiftAtIcon.gameObject.activeSelf) {
				m_UIAlertGiftAtIcon.gameObject.SetActive(false);
			}
			if (m_UIAlertGift.gameObject.activeSelf) {
				m_UIAlertGift.gameObject.SetActive(false);
			}
		} else {
			if (!m_UIAlertGiftAtIcon.gameObject.activeSelf) {
				m_UIAlertGiftAtIcon.gameObject.SetActive(true);
			}
			if (!m_UIAlertGift.gameObject.activeSelf) {
				m_UIAlertGift.gameObject.SetActive(true);
			}
			m_UIAlertGiftCount.text = nRewardCount.ToString();
		}
	}

	/// <summary>
	/// Returns 0 to 5, one for each reward source that can be claimed.
	/// </summary>
	private int GetRewardCount () {
		int nRewardCount = 0;

		// The stage mission compares against the larger of today's stage progress and DEF.STAGE.
		int nAddTemp = item_mission_day_stage.gNOW_STAGE;
		if (nAddTemp < DEF.STAGE) nAddTemp = DEF.STAGE;
		if (item_mission_day_stage.MISSION_STAGE(DEF.gDayMissionIndex) <= nAddTemp) {
			nRewardCount ++;
		}
		// A new best stage counts only if it beats the best stored for today and gDayMissionBest
		// is above 0.
		if (DEF.gNewBestStage > DEF.gDAY_MISSION_BEST_STAGE && DEF.gDayMissionBest > 0) {
			nRewardCount ++;
		}
		//매일 로그인 보상
		int now = System.DateTime.Now.Year*10000;
		now += System.DateTime.Now.Month*100;
		now += System.DateTime.Now.Day;
		// The date is encoded as year*10000+month*100+day, so the daily reward is pending until
		// gRewardDaily reaches today's value.
		if (DEF.gRewardDaily < now) {
			nRewardCount ++;
		}
		
		//매일 반복형 퀘스트
		if (DEF_MISSION.IS_REPEAT_CLEAR()) {
			// A repeat mission counts only when it is cleared and not yet finished, that is, still
			// to be claimed.
			if (!DEF_MISSION.IS_REPEAT_FINISH()) {
				nRewardCount ++;
			}
		}

		{
			// The ranking mission counts only when the sum of mission level and ranking level is 2
			// to 14, and the best stage has reached that mission's target stage.
			int missionLevel = DEF.gDayMission3Level + DEF.gRankingLevel;
			if (missionLevel > 1 && missionLevel <= 14) {
				if (item_mission_day_ranking.MISSION_STAGE(DEF.gDayMission3Level) <= DEF.gNewBestStage) {
					nRewardCount ++;
				}
			}
		}

		return nRewardCount;
	}
}

/*
 * Runs the in-game shop page. Init looks up every child widget and reward popup by path, and it
 * must run before Open, Update or any click handler, because those fields start null. Open shows
 * the page and one tab, then refreshes the monthly packages and the bonus gauge; each tab handler
 * shows one scroll view and slides a focus sprite under its tab. Buy buttons either start the
 * OnClick_Buy coroutine (video ad, confirm popup or store purchase, chosen by index) or call the
 * purchase helper directly and show a loading panel, which the Buy* reward methods hide again.
 * Each frame, Update redraws cooldown timers from shared DEF values, consumes static video-reward
 * flags, polls the confirm popup and handles the back key.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Text;
using ScottGarland;

public class page_shop : MonoBehaviour 
{
	bool			tTest							= false;														// 테스트중이닝
	public static int gADMOB_PlayCount				= 10000;
	public static int gADMOB_TapCount				= 10000;
	public static int gADMOB_Show					= 10000;
	/// <summary>
	/// Reused by RefreshMonthly and RefreshIAPGage; each use first empties it with Remove(0,
	/// Length), so text from an earlier label never leaks into the next one.
	/// </summary>
	StringBuilder 	m_TempStr						= new StringBuilder();											// 공용 스트링빌드.
	/// <summary>
	/// Snapshot of DEF.gPurchaseMoney taken in Init and when tab 1 opens. Close compares against it
	/// and backs data up to the cloud only when the amount changed, then stores the new value so
	/// the same change is not backed up twice.
	/// </summary>
	long 			m_CheckPurchaseMoney			= 0;
	/// <summary>
	/// Placeholder amounts; RefreshMonthly overwrites all three from the purchase count before any
	/// monthly purchase can use them, because Open calls it.
	/// </summary>
	int 			m_MonthlyCash					= 100000;
	int 			m_MonthlySoul					= 50000;
	int 			m_MonthlyRuby					= 10000;
	
	/// <summary>
	/// Fixed amounts granted by each small monthly package; nothing in this class changes them.
	/// </summary>
	int 			m_MonthlyCashSmall				= 40000;
	int 			m_MonthlySoulSmall				= 20000;
	int 			m_MonthlyRubySmall				= 4000;
	
	int 			m_TapCount						= 0;
	/// <summary>
	/// Click lock shared by every OnClick_Buy button. It is set before the coroutine starts and
	/// cleared once the coroutine has dispatched, so a double tap within the 0.15 second delay
	/// starts only one purchase.
	/// </summary>
	bool 			m_OnClick						= false;
	/// <summary>
	/// One-shot guards for the daily VIP claims. A claim sets its flag, and only Open clears the
	/// flags, so each reward can be claimed at most once per opening of the shop, even if the
	/// refresh check would allow more.
	/// </summary>
	bool 			m_VIPCash						= false;
	bool 			m_VIPSoul						= false;
	bool 			m_VIPRuby						= false;
	/// <summary>
	/// Index of the last chosen purchase, written by OnClick_Buy and read later by ShowNaverIAP and
	/// Confirm. It must still hold the confirm item's index (4 to 8) when the popup reports OK,
	/// otherwise Confirm grants nothing.
	/// </summary>
	int				m_POPIndex						= 0;
	/// <summary>
	/// Scratch vector reused for focus positions; SetScroll also writes it, but each tab handler
	/// overwrites it before use.
	/// </summary>
	Vector3 		m_TempVec						= new Vector3();
	
	UIScrollView 	m_UITap0						= null;
	UIScrollView 	m_UITap1						= null;
	UIScrollView 	m_UITap2						= null;
	UIScrollView 	m_UITap3						= null;
	UIGrid 			m_UIGrid 						= null;
	UIGrid 			m_UIGrid3 						= null;
	UISprite 		m_UIFocus 						= null;
	UILabel			m_UIVideoCoin					= null;
	UILabel			m_UI30Coin						= null;
	UILabel			m_UI300Coin						= null;
	UILabel			m_UIVideoCash					= null;
	UILabel			m_UIVideoCashCount				= null;
	
	UILabel			m_UIVIP							= null;
	UILabel			m_UIVIPTime						= null;
	UILabel			m_UIVIPGold						= null;
	UISprite		m_UIVIPButton					= null;
	UILabel			m_UIVIPButtonFree				= null;
	UISprite		m_UIVIPButtonUpgrade			= null;
	
	UILabel			m_UIVIPSoulTime					= null;
	UILabel			m_UIVIPSoulGold					= null;
	UISprite		m_UIVIPSoulButton				= null;
	UILabel			m_UIVIPSoulButtonFree			= null;
	UISprite		m_UIVIPSoulButtonUpgrade		= null;
	
	UILabel			m_UIVIPRubyTime					= null;
	UILabel			m_UIVIPRubyGold					= null;
	UISprite		m_UIVIPRubyButton				= null;
	UILabel			m_UIVIPRubyButtonFree			= null;
	UISprite		m_UIVIPRubyButtonUpgrade		= null;
	
	UILabel			m_UIFreeTime					= null;
	UISprite		m_UIFreeButton					= null;
	UILabel			m_UIFreeKeyTime					= null;
	UISprite		m_UIFreeKeyButton				= null;
	UILabel			m_UIFreeCoinTime				= null;
	UISprite		m_UIFreeCoinButton				= null;
	UILabel			m_UIFreeJewelTime				= null;
	UISprite		m_UIFreeJewelButton				= null;
	UILabel			m_UIFreeJewelCount				= null;
	
	UISprite		m_ListPackageCash				= null;
	UISprite		m_ListPackageCashBig			= null;
	UISprite		m_ListPackageRuby				= null;
	
	UISprite		m_UIIAPBonus					= null;
	UISprite		m_UIIAPGage						= null;
	UILabel			m_UIIAPGageText					= null;
	UILabel			m_UIIAPBoxLevel					= null;
	ParticleSystem	m_UIIAPBoxEffect				= null;
	UILabel			m_UIIAPBonusRuby				= null;
	
	/// <summary>
	/// Amount shown and granted for the free video cash reward; RefreshCashText resets it to 100.
	/// </summary>
	int				m_VideoCash						= 0;
	/// <summary>
	/// Coin amounts read from DEF_Balancing when tab 2 or 3 opens. Confirm hands them to the coin
	/// popup, so they must be loaded before a gold purchase is confirmed.
	/// </summary>
	BigInteger 		m_VideoCoin						= null;
	BigInteger 		m_10Coin						= null;
	BigInteger 		m_30Coin						= null;
	BigInteger 		m_300Coin						= null;
	
	pop_shop_jewel 	m_POPShop_Jewel					= null;
	pop_shop_coin 	m_POPShop_Coin					= null;
	pop_shop_cash 	m_POPShop_Cash					= null;
	pop_shop_cash_soul 	m_POPShop_CashSoul			= null;
	pop_shop_soul_ruby 	m_POPShop_RubySoul			= null;
	/// <summary>
	/// Despite its name, this field holds the pop_shop_ruby_soul component, and both the ruby and
	/// ruby-plus-soul grants go through it, with the ruby amount as the first argument.
	/// </summary>
	pop_shop_ruby_soul 	m_POPShop_RubyCash			= null;
	pop_shop_cash_soul_ruby 	m_POPShop_SoulCashRuby	= null;
	
	pop_shop_key 	m_POPShop_Key					= null;
	pop_shop_free_vip m_POPShop_VIP_Free			= null;
	pop_shop_vip_video m_POPShop_VIP_Video			= null;
	pop_shop_vip_upgrade m_POPShop_VIP_DAY_Upgrade	= null;
	
	pop_event 		m_POPEvent						= null;
	scroll_item_jewel_pop m_UIScrollJewel			= null;
	
	pop m_POP 										= null;
	MyIgaw  		m_Offerwall_IGAW 				= null;
	MyTnk 			m_Offerwall_TNK 				= null;
	MyTapjoy  		m_Offerwall_Tapjoy 				= null;
	
	UIPanel 		m_UILoading						= null;
	UIPanel 		m_UILoadingOfferwall			= null;
	UIPanel 		m_UILoadingBonus				= null;
	pop_confirm 	m_POPConfirm					= null;
	page_field 		m_PageField						= null;
	pop_shop_bonus	m_POPBonus						= null;
	UISprite		m_UIVideoVIPIcon				= null;
	UISprite		m_UIVideoVIPYet					= null;
	UISprite		m_UIVideoVIPFinish				= null;
	UISprite		m_UIVelmebexBanner				= null;
	public 			static int gJewelSort			= 0;
	/// <summary>
	/// Jewel to highlight when the shop opens on the jewel tab; Open sets it to -1 for the gift
	/// tab.
	/// </summary>
	public 			static int gFocusJewel			= 0;
	/// <summary>
	/// Jewel reward for one free video, recomputed every time tab 3 opens.
	/// </summary>
	public 			static BigInteger gVideoJewel	= null;
	public 			static int gIgawRewardCash		= 0;
	
	string			m_VIPTime						= null;
	string			m_KeylTime						= null;
	string			m_CashTime						= null;
	string			m_JewelTime						= null;
	string			m_CoinTime						= null;
	
	/// <summary>
	/// Public static flags that any code can raise. UpdateVideoResult, called each frame, grants
	/// the matching reward once and clears the flag, so a raised flag is handled on the next frame
	/// while this page is active.
	/// </summary>
	public			static bool gFreeCoin			= false;
	public			static bool gFreeJewel			= false;
	public			static bool gFreeCash			= false;
	public			static bool gFreeKey			= false;
	
	/// <summary>
	/// True while the confirm popup opened by OnClick_Buy (indices 4 to 8) is pending; Confirm
	/// polls the popup only while this is set.
	/// </summary>
	bool 			m_WaitConfirm					= false;
	
	#region page
	// 상점 보기
	public void Open( int nTap, int nJewel )
	{
		// 오픈
		this.gameObject.SetActive(true);
		
		// Reset first, so that only the non-gift branch below leaves a real jewel index for the
		// jewel tab to focus.
		gFocusJewel = -1;

		// 세팅
		if( nTap == 0 ) 
		{
			OnClick_Tap_0();
		}
		else 
		{
			// Any nonzero nTap opens tab 2, not tab 1 or 3, and carries the jewel to focus.
			gFocusJewel = nJewel;
			OnClick_Tap_2();
		}
		
		// Clearing these re-enables one daily VIP claim for each currency for this opening of the
		// shop.
		m_VIPCash = false;
		m_VIPSoul = false;
		m_VIPRuby = false;
		
		// Refreshed on every open, so a new calendar month resets the small package counts and
		// re-enables the monthly buttons without a restart.
		RefreshMonthly();
		// The gauge level-up effect stays hidden until BonusLevelUP turns it on again.
		m_UIIAPBoxEffect.gameObject.SetActive( false );
		RefreshIAPGage();
		// Asks for a fresh server time, which the VIP countdowns and MyCheckTimeCheat's time base
		// depend on.
		MyCheckTimeCheat.GetInstance().getServerTime();
	}
	public void OnClick_Test()
	{
		// Editor-only test path: in the Windows editor it adds 5 bonus points per tap and redraws
		// the gauge; on devices it does nothing.
		if( Application.platform == RuntimePlatform.WindowsEditor )
		{
			DEF.gIAPPoint += 5;
			RefreshIAPGage();
		}
	}
	public void OnClick_Bonus()
	{
		// The sprite name doubles as state. RefreshIAPGage sets it to "button1_on" only when the
		// gauge is full, so the bonus popup opens only then.
		if( m_UIIAPBonus.spriteName.Equals( "button1_on" ) )
		{
			m_POPBonus.Open();
		}
	}
	public void SetScroll( int PosY, int nTap )
	{
		// Only tabs 1 and 2 respond; any other value changes no tab, and the vector set here is
		// overwritten by the tab handler.
		m_TempVec.Set( 0, (float)PosY, 0 );
	
		// 세팅
		if( nTap == 2 ) OnClick_Tap_2();
		else if( nTap == 1 ) OnClick_Tap_1();
	}
	// 상점완전 닫기
	public void Close()
	{
		// Backs up only when the purchase total moved since the last snapshot, so closing without
		// buying causes no backup.
		if (m_CheckPurchaseMoney != DEF.gPurchaseMoney) 
		{
			m_CheckPurchaseMoney = DEF.gPurchaseMoney;
			MyCloud.BackUpData ();
		}

		// 클로즈
		this.gameObject.SetActive(false);
	}

	//선물탭
	public void OnClick_Tap_0()
	{
		// 열고 닫기
		m_UITap0.gameObject.SetActive( true );
		// Exactly one of the four scroll views is active at a time; each tab handler switches all
		// four so that no earlier tab stays visible.
		m_UITap1.gameObject.SetActive( false );
		m_UITap2.gameObject.SetActive( false );
		m_UITap3.gameObject.SetActive( false );
		// Scrolls the gift list back to its top each time the tab is shown.
		m_UITap0.ResetPosition();
		
		//포커스 옮기기
		m_TempVec.Set( -270, -23, 0 );
		// Focus x positions step by 180 per tab: -270, -90, 90 and 270 for tabs 0 to 3, always at
		// y -23.
		m_UIFocus.transform.localPosition = m_TempVec;
	}

	// 무료 탭
	public void OnClick_Tap_1()
	{
		// Taking the snapshot here means a purchase made before entering this tab no longer counts
		// as a change for Close.
		m_CheckPurchaseMoney = DEF.gPurchaseMoney;

		// Starter packages already bought (counter above zero) are hidden. They are never shown
		// again here, so the grid must be repositioned afterwards to close the gaps.
		if( DEF.gPackageCash > 0 )
		{
			m_ListPackageCash.gameObject.SetActive( false );
		}
		
		if( DEF.gPackageCashBig > 0 )
		{
			m_ListPackageCashBig.gameObject.SetActive( false );
		}
		
		if( DEF.gPackage3 > 0 )
		{
			m_ListPackageRuby.gameObject.SetActive( false );
		}
		
		// 열고 닫기
		m_UITap0.gameObject.SetActive( false );
		m_UITap1.gameObject.SetActive( true );
		m_UITap2.gameObject.SetActive( false );
		m_UITap3.gameObject.SetActive( false );
		// Reposition must come after the starter items are hidden, or the grid would keep empty
		// slots for them.
		m_UIGrid.Reposition();
		m_UITap1.ResetPosition();
		
		//포커스 옮기기
		m_TempVec.Set( -90, -23, 0 );
		m_UIFocus.transform.localPosition = m_TempVec;
	}
	
	// 다이아 탭
	public void OnClick_Tap_2()
	{
		// 열고 닫기
		m_UITap0.gameObject.SetActive( false );
		m_UITap1.gameObject.SetActive( false );
		m_UITap2.gameObject.SetActive( true );
		m_UITap3.gameObject.SetActive( false );
		m_UITap2.ResetPosition();
		
		// Prices are read again each time the tab opens, so labels follow the current balancing
		// values.
		m_VideoCoin = DEF_Balancing.getBuyCoinVideo;
		m_30Coin = DEF_Balancing.getBuyCoin100;
		m_300Coin = DEF_Balancing.getBuyCoin500;
		
		m_UIVideoCoin.text = DEF_String.ShowShort( m_VideoCoin.ToString() );
		m_UI30Coin.text = DEF_String.ShowShort( m_30Coin.ToString() );
		m_UI300Coin.text = DEF_String.ShowShort( m_300Coin.ToString() );
		
		//포커스 옮기기
		m_TempVec.Set( 90, -23, 0 );
		m_UIFocus.transform.localPosition = m_TempVec;
	}
	public void Close_FreePOPButton()
	{

	}

	// 무료 탭
	public void OnClick_Tap_3()
	{
		// The banner is turned on first and then hidden if RootInit.gVelmebexBanner is 0, so it is
		// visible only when that value is nonzero.
		m_UIVelmebexBanner.gameObject.SetActive( true );
		if( RootInit.gVelmebexBanner == 0 )
		{
			m_UIVelmebexBanner.gameObject.SetActive( false );
		}

		// 열고 닫기
		m_UITap0.gameObject.SetActive( false );
		m_UITap1.gameObject.SetActive( false );
		m_UITap2.gameObject.SetActive( false );
		m_UITap3.gameObject.SetActive( true );
		m_UITap3.ResetPosition();
		// The grid is repositioned after the banner's visibility is settled, so a hidden banner
		// leaves no gap.
		m_UIGrid3.Reposition();
		
		// Resets the free video cash amount to 100 and hides its counter before the tab is shown.
		RefreshCashText();
		
		m_VideoCoin = DEF_Balancing.getBuyCoinVideo;
		m_30Coin = DEF_Balancing.getBuyCoin100;
		m_300Coin = DEF_Balancing.getBuyCoin500;
		
		// The jewel reward is five times the jewel value from a monster. It is stored in the
		// static field so the value shown here is the one used elsewhere.
		gVideoJewel = DEF_Balancing_Jewel.getFromMonster(false) * 5;
		
		m_UIVideoCoin.text = DEF_String.ShowShort( m_VideoCoin.ToString() );
		m_UI30Coin.text = DEF_String.ShowShort( m_30Coin.ToString() );
		m_UI300Coin.text = DEF_String.ShowShort( m_300Coin.ToString() );
		m_UIFreeJewelCount.text = DEF_String.ShowShort( gVideoJewel.ToString() );
		
		//포커스 옮기기
		m_TempVec.Set( 270, -23, 0 );
		m_UIFocus.transform.localPosition = m_TempVec;
		
		// Greys the video VIP icon until that VIP is owned.
		RefreshVideoVIP();
		
		// Counts openings of the free tab; nothing in this class reads the count.
		m_TapCount++;
	}
	public void OnClick_Offerwall_1()
	{
		// Offerwalls run only when the language is Korean; otherwise the tap does nothing.
		if (RootInit.LANGUAGE != "Korean") {
			return;
		}
		// Only the first offerwall clears this shared reward amount before opening.
		gIgawRewardCash = 0;
		// The delay runs in a coroutine so the button can finish its press feedback before the
		// offerwall takes over.
		StartCoroutine( OnClick_Offerwall(0) );
	}
	public void OnClick_Offerwall_2()
	{
		if (RootInit.LANGUAGE != "Korean") {
			return;
		}
		StartCoroutine( OnClick_Offerwall(1) );
	}
	public void OnClick_Offerwall_3()
	{
		if (RootInit.LANGUAGE != "Korean") {
			return;
		}
		StartCoroutine( OnClick_Offerwall(2) );
	}
	public void OnClick_tapjoy_alpha()
	{
		// Bypasses the language check and the delay used by the other offerwall buttons.
		MyTapjoy.GetInstance().VideoShow();
	}
	public void OnClick_Check_OfferwallReward()
	{
		// Asks the first offerwall component to check for rewards again; any grant happens there.
		MyIgaw.GetInstance().RefreshReward();
	}
	public void OnRewardLoading()
	{
		// Public on/off pairs for the offerwall and bonus loading panels. While either panel is
		// active, Update ignores the back key for tab switching.
		m_UILoadingOfferwall.gameObject.SetActive( true );
	}
	public void OffRewardLoading()
	{
		m_UILoadingOfferwall.gameObject.SetActive( false );
	}
	public void OnBonusLoading()
	{
		m_UILoadingBonus.gameObject.SetActive( true );
	}
	public void OffBonusLoading()
	{
		m_UILoadingBonus.gameObject.SetActive( false );
	}
	public void GetCash( int nCash )
	{
		// Grants cash through the cash popup with the same flag as the VIP cash claim.
		m_POPShop_Cash.Open( nCash, true );
	}
	IEnumerator OnClick_Offerwall(int nOfferwall)
	{
		// Index 0 and 1 open the matching offerwall component after 0.15 seconds; index 2 instead
		// shows the loading panel for 3 seconds.
		if( nOfferwall == 0 )
		{
			yield return new WaitForSeconds( 0.15f );
			
			m_Offerwall_IGAW.OnClick_Open_Offerwall();
		}
		else if( nOfferwall == 1 )
		{
			yield return new WaitForSeconds( 0.15f );
			
			m_Offerwall_TNK.OnClick_Open_Offerwall();
		}
		else if( nOfferwall == 2 )
		{
			// The cross-promotion offerwall is shown only when RootInit.MARKET matches this one
			// store string; the loading panel below is shown for every market.
			if ( RootInit.MARKET == "TSTORE" )
			{
				CrossAdsManager.Instance.ShowOfferwall ();
			}

			m_UILoading.gameObject.SetActive( true );
			yield return new WaitForSeconds( 3f );
			m_UILoading.gameObject.SetActive( false );
		}
		
		yield return null;
	}
	#endregion
	#region 상점
	// 무료캐시
	public void OnClick_FreeCash()
	{
		// Indices 0 to 3 are the four video rewards; the reward itself arrives later through the
		// gFree* flags, not from this call.
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(0) );
		}
	}
	public void OnClick_FreeJewelSmall()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(1) );
		}
	}
	public void OnClick_Video()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(2) );
		}
	}
	public void OnClick_FreeKey()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(3) );
		}
	}
	//vip
	public void OnClick_VIP()
	{
		DEF.DEBUG("^^^^^^^^^^^^^^^^^ DEF.gVIP : "+DEF.gVIP);
		// At VIP level 0 the free-VIP popup opens for the cash type (0). For owned VIP, a claim
		// needs CashVIPRefreshTime to pass and m_VIPCash to be clear.
		if( DEF.gVIP == 0 )
		{
			// 오픈
			m_POPShop_VIP_Free.Open( 0 );
		}
		else if( CashVIPRefreshTime() )
		{
			// CashVIPRefreshTime has already moved the next claim time forward and saved it before
			// this guard runs, so a blocked second tap still advances the timer.
			if( m_VIPCash == false )
			{
				m_VIPCash = true;
				// Levels above 100 double the daily cash: 500 becomes 1000. Level exactly 100 gets
				// 500.
				int tBuyCash = 500;
				if( DEF.gVIP > 100 )
				{
					tBuyCash = 1000;
				}
				m_POPShop_Cash.Open( tBuyCash, true );
			}
			
		}
	}
	public void OnClick_VIP_Soul()
	{
		DEF.DEBUG("^^^^^^^^^^^^^^^^^ DEF.gVIP : "+DEF.gVIPSoul);
		if( DEF.gVIPSoul == 0 )
		{
			// 오픈
			m_POPShop_VIP_Free.Open( 1 );
		}
		else if( SoulVIPRefreshTime() )
		{
			if( m_VIPSoul == false )
			{
				m_VIPSoul = true;
				int tBuySoul = 200;
				if( DEF.gVIPSoul > 100 )
				{
					tBuySoul = 400;
				}
				m_POPShop_CashSoul.Open( 0, tBuySoul );
				// The soul amount is passed to DEF.UseSoulIAP as well as to the popup; the same
				// amount goes to both.
				DEF.UseSoulIAP( tBuySoul );
			}
			
		}
	}
	public void OnClick_VIP_Ruby()
	{
		DEF.DEBUG("^^^^^^^^^^^^^^^^^ DEF.gVIP : "+DEF.gVIPRuby);
		if( DEF.gVIPRuby == 0 )
		{
			// 오픈
			m_POPShop_VIP_Free.Open( 2 );
		}
		else if( RubyVIPRefreshTime() )
		{
			if( m_VIPRuby == false )
			{
				m_VIPRuby = true;
				int tBuyRuby = 20;
				if( DEF.gVIPRuby > 100 )
				{
					tBuyRuby = 40;
				}
				m_POPShop_RubyCash.Open( tBuyRuby, 0 );
				// Same pattern as soul: the amount goes to both the popup and DEF.UseRubyIAP.
				DEF.UseRubyIAP( tBuyRuby );
			}
			
		}
	}

	// 무료로 떨어지는 캐시
	public void GetFreeCash_Video()
	{
		// The 10-minute cooldown starts before the grant, so the button hides on the next frame.
		CashFreeRefreshTime();
		
		// 캐시 지급
		m_POPShop_Cash.Open( m_VideoCash, true );
		
		// Counts granted video cash rewards; RefreshCashText hides the counter label.
		DEF.gFreeViedoCashCount += 1;
		
		// 캐시 텍스트 갱신
		RefreshCashText();
	}
	// 무료로 떨어지는 열쇠
	public void GetFreeKey_Video()
	{
		KeyFreeRefreshTime();
		m_POPShop_Key.Open( 3 );
	}
	public void GetFreeCoin_Video()
	{
		CoinFreeRefreshTime();
		
		// 코인 지급
		m_POPShop_Coin.Open( m_VideoCoin );
	}
	public void GetFreeJewel_Video()
	{
		JewelFreeRefreshTime();
		
		// The jewel is rolled before the popup opens, so the popup can read it from gJewelSort.
		gJewelSort = DEF_Balancing_Jewel.MakeJewel();

		// 보석오픈
		m_POPShop_Jewel.Open();
	}
	//구매 버튼
	public void OnClick_Gold_30()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			// Indices 5 to 8 only open a confirm popup here; the gold or keys are granted later in
			// Confirm after OK.
			StartCoroutine( OnClick_Buy(5) );
		}
	}
	public void OnClick_Gold_300()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(6) );
		}
	}
	public void OnClick_Key()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(7) );
		}
	}
	public void OnClick_Key500()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(8) );
		}
	}
	
	public void OnClick_Cash_1000()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			// Indices 20 to 29 fall to the else branch of OnClick_Buy and become store purchases
			// in ShowNaverIAP.
			StartCoroutine( OnClick_Buy(20) );
		}
	}

	public void OnClick_Cash_5000()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(21) );
		}
	}
	public void OnClick_Cash_10000()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(22) );
		}
	}
	public void OnClick_Cash_30000()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(23) );
		}
	}
	public void OnClick_Cash_90000()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(24) );
		}
	}
	public void OnClick_Cash_Package_30000()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(25) );
		}
	}
	public void OnClick_Cash_Package_90000()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(26) );
		}
	}
	public void OnClick_Cash_Package_90000_2()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(27) );
		}
	}
	public void OnClick_Cash_Package_ruby_1()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(28) );
		}
	}
	public void OnClick_Cash_Package_ruby_2()
	{
		if( m_OnClick == false )
		{
			m_OnClick = true;
			StartCoroutine( OnClick_Buy(29) );
		}
	}
	public void RefreshCashText()
	{
		// Always resets the video cash to 100, whatever it was before.
		m_VideoCash = 100;
		m_UIVideoCash.text = m_VideoCash.ToString();
		m_UIVideoCashCount.gameObject.SetActive( false );
	}
	IEnumerator OnClick_Buy(int nSort)
	{
		// The same 0.15 second delay used by the offerwall buttons, applied before every purchase
		// type.
		yield return new WaitForSeconds( 0.15f );

		DEF.DEBUG("################ UNITY ADS ################ : "+nSort);
			
		// Stored in the field rather than passed on, because ShowNaverIAP and the later Confirm
		// both read it from here.
		m_POPIndex = nSort;
			
		// Indices 0 to 3 show a video ad tagged with its source and raise an alert when none is
		// ready. Indices 4 to 8 open the confirm popup with costs 10, 100, 500, 50 and 500 and set
		// m_WaitConfirm. Any other index goes to the store purchase path.
		if( m_POPIndex == 0 )
		{
			if( MyUnityAds.ShowUnityAds(MyUnityAds.FROM.BUY_FREE_CASH) == false )
			{
				m_POP.Open( "alert_not_ready_video" );
			}
		}
		else if( m_POPIndex == 1 )
		{
			if( MyUnityAds.ShowUnityAds(MyUnityAds.FROM.BUY_FREE_JEWEL) == false )
			{
				m_POP.Open( "alert_not_ready_video" );
			}
		}
		else if( m_POPIndex == 2 )
		{
			if( MyUnityAds.ShowUnityAds(MyUnityAds.FROM.BUY_FREE_COIN) == false )
			{
				m_POP.Open( "alert_not_ready_video" );
			}
		}
		else if( m_POPIndex == 3 )
		{
			if( MyUnityAds.ShowUnityAds(MyUnityAds.FROM.BUY_FREE_KEY) == false )
			{
				m_POP.Open( "alert_not_ready_video" );
			}
		}
		else if( m_POPIndex == 4 ) { m_POPConfirm.Open( 10, pop_confirm.ICON.CASH ); m_WaitConfirm = true; }
		else if( m_POPIndex == 5 ) { m_POPConfirm.Open( 100, pop_confirm.ICON.CASH ); m_WaitConfirm = true; }
		else if( m_POPIndex == 6 ) { m_POPConfirm.Open( 500, pop_confirm.ICON.CASH ); m_WaitConfirm = true; }
		else if( m_POPIndex == 7 ) { m_POPConfirm.Open( 50, pop_confirm.ICON.CASH ); m_WaitConfirm = true; }
		else if( m_POPIndex == 8 ) { m_POPConfirm.Open( 500, pop_confirm.ICON.CASH ); m_WaitConfirm = true; }
		else 
		{
			// 나머지는 네이버 결제
			ShowNaverIAP();
		}
		
		// The lock is released once the request is dispatched, not when an ad, confirm or purchase
		// finishes; m_WaitConfirm and the loading panel cover the time after that.
		m_OnClick = false;
		yield return null;
	}
	// 신상품
	public void OnClick_ShowStarterCashBig()
	{
		// The loading panel is shown before the purchase call and stays up until a Buy* method or
		// OnCLick_CloseLoading hides it.
		m_UILoading.gameObject.SetActive( true );
		MyIAP.GetInstance().BuyItem( "ruby_100_dallor", "IOS_EVENT_BIG" );
	}
	public void OnClick_ShowStarterCash()
	{
		m_UILoading.gameObject.SetActive( true );
		MyIAP.GetInstance().BuyItem( "package_new_starter_cash1", "IOS_EVENT_SMALL" );
	}
	public void OnClick_ShowStarterRuby()
	{
		m_UILoading.gameObject.SetActive( true );
		MyIAP.GetInstance().BuyItem( "package3_ruby_set", "IOS_EVENT_BIG_RUBY" );
	}

	public void BuyMonthCash()
	{
		// Grants the current monthly amount, for example 195,000 cash after three earlier
		// purchases, then records the month and raises the count, so next month's amount grows.
		DEF.UseCashIAP( m_MonthlyCash );
		m_POPShop_Cash.Open( m_MonthlyCash, false );
		// The month key is year times 100 plus month, so any later month compares greater,
		// including across a year change, because the month never exceeds 12.
		int tGroundTime = DateTime.Now.Year*100;
		tGroundTime += DateTime.Now.Month;
		DEF.gMonthPackageCashDay = tGroundTime;
		// Raising the count before RefreshMonthly shows the higher level and switches the button
		// to its ended state for this month.
		DEF.gMonthPackageCash ++;
		RefreshMonthly();
	}
	public void BuyMonthSoul()
	{
		DEF.UseSoulIAP( m_MonthlySoul );
		m_POPShop_CashSoul.Open( 0, m_MonthlySoul );
		int tGroundTime = DateTime.Now.Year*100;
		tGroundTime += DateTime.Now.Month;
		DEF.gMonthPackageSoulDay = tGroundTime;
		DEF.gMonthPackageSoul ++;
		RefreshMonthly();
	}
	public void BuyMonthRuby()
	{
		DEF.UseRubyIAP( m_MonthlyRuby );
		m_POPShop_RubyCash.Open( m_MonthlyRuby, 0 );
		int tGroundTime = DateTime.Now.Year*100;
		tGroundTime += DateTime.Now.Month;
		DEF.gMonthPackageRubyDay = tGroundTime;
		DEF.gMonthPackageRuby ++;
		RefreshMonthly();
	}
	public void BuyMonthCashSmall()
	{
		DEF.UseCashIAP( m_MonthlyCashSmall );
		m_POPShop_Cash.Open( m_MonthlyCashSmall, false );
		// The counter caps at 5, matching the "/ 5" label. Extra purchases still grant, but the
		// count stays at 5.
		DEF.gMonthSmallCountCash++;
		DEF.gMonthSmallCountCash = DEF.gMonthSmallCountCash>5?5:DEF.gMonthSmallCountCash;
		
		int tGroundTime = DateTime.Now.Year*100;
		tGroundTime += DateTime.Now.Month;
		// The stored month only moves forward, so an older clock reading cannot roll it back.
		if( DEF.gMonthSmallDay < tGroundTime )
		{
			DEF.gMonthSmallDay = tGroundTime;
		}
	}
	public void BuyMonthSoulSmall()
	{
		DEF.UseSoulIAP( m_MonthlySoulSmall );
		m_POPShop_CashSoul.Open( 0, m_MonthlySoulSmall );
		DEF.gMonthSmallCountSoul++;
		DEF.gMonthSmallCountSoul = DEF.gMonthSmallCountSoul>5?5:DEF.gMonthSmallCountSoul;
		
		int tGroundTime = DateTime.Now.Year*100;
		tGroundTime += DateTime.Now.Month;
		if( DEF.gMonthSmallDay < tGroundTime )
		{
			DEF.gMonthSmallDay = tGroundTime;
		}
	}
	public void BuyMonthRubySmall()
	{
		DEF.UseRubyIAP( m_MonthlyRubySmall );
		m_POPShop_RubyCash.Open( m_MonthlyRubySmall, 0 );
		DEF.gMonthSmallCountRuby ++;
		DEF.gMonthSmallCountRuby = DEF.gMonthSmallCountRuby>5?5:DEF.gMonthSmallCountRuby;
		
		int tGroundTime = DateTime.Now.Year*100;
		tGroundTime += DateTime.Now.Month;
		if( DEF.gMonthSmallDay < tGroundTime )
		{
			DEF.gMonthSmallDay = tGroundTime;
		}
	}
	public void RefreshMonthly()
	{
		int tGroundTime = DateTime.Now.Year*100;
		tGroundTime += DateTime.Now.Month;
		
		// Reads the month key once, so all three packages and the small counts are judged against
		// the same month.
		DEF.DEBUG( "RefreshMonthly() : " + tGroundTime );
		
		// 월 갱신
		if( tGroundTime > DEF.gMonthSmallDay )
		{
			// On a new month, the small package counts for all three currencies go back to 0 and
			// the stored month catches up.
			DEF.gMonthSmallDay = tGroundTime;
			DEF.gMonthSmallCountCash = 0;
			DEF.gMonthSmallCountSoul = 0;
			DEF.gMonthSmallCountRuby = 0;
		}
		
		// Purchase count capped at 10 sets the level. Amount = 150,000 + 15,000 × count, also
		// capped at 300,000. For example, count 3 gives 195,000 and the label "LV.4 +30%"; count
		// 10 or more gives 300,000 and "LV.MAX +100%".
		int tCashVIP = DEF.gMonthPackageCash;
		tCashVIP = tCashVIP>10?10:tCashVIP;
		m_MonthlyCash = 150000 + (15000*tCashVIP);
		m_MonthlyCash = m_MonthlyCash>=300000?300000:m_MonthlyCash;
		
		// The bracketed tag before the bonus is label markup, passed to the label as it stands.
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("LV.");
		if( tCashVIP >= 10 )
		{
			m_TempStr.Append("MAX");
		}
		else
		{
			m_TempStr.Append((tCashVIP+1).ToString());
		}
		m_TempStr.Append(" [ffffff55]+");
		m_TempStr.Append((tCashVIP*10).ToString());
		m_TempStr.Append("%");
		( m_UIGrid.transform.Find( "item_vip1" ).Find( "level" ).GetComponent<UILabel>() ).text = m_TempStr.ToString();
		
		// The buy button is shown again once the current month is later than the last purchase
		// month; outside Korean, it is always shown.
		if( tGroundTime > DEF.gMonthPackageCashDay || RootInit.LANGUAGE != "Korean" )
		{
			m_UIGrid.transform.Find( "item_vip1" ).Find( "bt_up" ).gameObject.SetActive(true);
			m_UIGrid.transform.Find( "item_vip1" ).Find( "bt_up_end" ).gameObject.SetActive(false);
		}
		else
		{
			m_UIGrid.transform.Find( "item_vip1" ).Find( "bt_up" ).gameObject.SetActive(false);
			m_UIGrid.transform.Find( "item_vip1" ).Find( "bt_up_end" ).gameObject.SetActive(true);
		}
		
		( m_UIGrid.transform.Find( "item_vip1" ).Find( "cash" ).GetComponent<UILabel>() ).text = string.Format( "{0:n0}", m_MonthlyCash );
		
		// Soul follows the same rule at half the cash values: 75,000 + 7,500 per purchase, capped
		// at 150,000.
		int tSoulVIP = DEF.gMonthPackageSoul;
		tSoulVIP = tSoulVIP>10?10:tSoulVIP;
		m_MonthlySoul = 75000 + (7500*tSoulVIP);
		m_MonthlySoul = m_MonthlySoul>=150000?150000:m_MonthlySoul;
		
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("LV.");
		if( tSoulVIP >= 10 )
		{
			m_TempStr.Append("MAX");
		}
		else
		{
			m_TempStr.Append((tSoulVIP+1).ToString());
		}
		m_TempStr.Append(" [ffffff55]+");
		m_TempStr.Append((tSoulVIP*10).ToString());
		m_TempStr.Append("%");
		( m_UIGrid.transform.Find( "item_vip2" ).Find( "level" ).GetComponent<UILabel>() ).text = m_TempStr.ToString();
		if( tGroundTime > DEF.gMonthPackageSoulDay || RootInit.LANGUAGE != "Korean" )
		{
			m_UIGrid.transform.Find( "item_vip2" ).Find( "bt_up" ).gameObject.SetActive(true);
			m_UIGrid.transform.Find( "item_vip2" ).Find( "bt_up_end" ).gameObject.SetActive(false);
		}
		else
		{
			m_UIGrid.transform.Find( "item_vip2" ).Find( "bt_up" ).gameObject.SetActive(false);
			m_UIGrid.transform.Find( "item_vip2" ).Find( "bt_up_end" ).gameObject.SetActive(true);
		}
		( m_UIGrid.transform.Find( "item_vip2" ).Find( "soul" ).GetComponent<UILabel>() ).text = string.Format( "{0:n0}", m_MonthlySoul );
		
		// Ruby uses 15,000 + 1,500 per purchase, capped at 30,000; count 4 gives 21,000.
		int tRubyVIP = DEF.gMonthPackageRuby;
		tRubyVIP = tRubyVIP>10?10:tRubyVIP;
		m_MonthlyRuby = 15000 + (1500*tRubyVIP);
		m_MonthlyRuby = m_MonthlyRuby>=30000?30000:m_MonthlyRuby;
		
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("LV.");
		if( tRubyVIP >= 10 )
		{
			m_TempStr.Append("MAX");
		}
		else
		{
			m_TempStr.Append((tRubyVIP+1).ToString());
		}
		m_TempStr.Append(" [ffffff55]+");
		m_TempStr.Append((tRubyVIP*10).ToString());
		m_TempStr.Append("%");
		( m_UIGrid.transform.Find( "item_vip3" ).Find( "level" ).GetComponent<UILabel>() ).text = m_TempStr.ToString();
		if( tGroundTime > DEF.gMonthPackageRubyDay || RootInit.LANGUAGE != "Korean" )
		{
			m_UIGrid.transform.Find( "item_vip3" ).Find( "bt_up" ).gameObject.SetActive(true);
			m_UIGrid.transform.Find( "item_vip3" ).Find( "bt_up_end" ).gameObject.SetActive(false);
		}
		else
		{
			m_UIGrid.transform.Find( "item_vip3" ).Find( "bt_up" ).gameObject.SetActive(false);
			m_UIGrid.transform.Find( "item_vip3" ).Find( "bt_up_end" ).gameObject.SetActive(true);
		}
		( m_UIGrid.transform.Find( "item_vip3" ).Find( "ruby" ).GetComponent<UILabel>() ).text = string.Format( "{0:n0}", m_MonthlyRuby );
		
		// Each small package label shows its capped monthly count out of 5, for example "2 / 5".
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append(DEF.gMonthSmallCountCash);
		m_TempStr.Append(" / 5" );
		( m_UIGrid.transform.Find( "item_vip1_small" ).Find( "count" ).GetComponent<UILabel>() ).text = m_TempStr.ToString();
		
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append(DEF.gMonthSmallCountSoul);
		m_TempStr.Append(" / 5" );
		( m_UIGrid.transform.Find( "item_vip2_small" ).Find( "count" ).GetComponent<UILabel>() ).text = m_TempStr.ToString();
		
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append(DEF.gMonthSmallCountRuby);
		m_TempStr.Append(" / 5" );
		( m_UIGrid.transform.Find( "item_vip3_small" ).Find( "count" ).GetComponent<UILabel>() ).text = m_TempStr.ToString();
	}
	// 월간 패키지 구입
	public void OnClick_Monthly_Package_Cash()
	{
		// The purchase starts first and the loading panel follows; the BuyMonth* grant methods do
		// not hide the panel themselves.
		MyIAP.GetInstance().BuyItem( "monthly_vip_cash", "MONTH_PACKAGE_CASH" );
		m_UILoading.gameObject.SetActive(true);
	}
	public void OnClick_Monthly_Package_Soul()
	{
		MyIAP.GetInstance().BuyItem( "monthly_vip_soul", "MONTH_PACKAGE_SOUL" );
		m_UILoading.gameObject.SetActive(true);
	}
	public void OnClick_Monthly_Package_Ruby()
	{
		MyIAP.GetInstance().BuyItem( "monthly_vip_ruby", "MONTH_PACKAGE_RUBY" );
		m_UILoading.gameObject.SetActive(true);
	}
	public void OnClick_Monthly_Package_Cash_Small()
	{
		MyIAP.GetInstance().BuyItem( "monthly_vip_cash_small", "MONTH_PACKAGE_CASH_SMALL" );
		m_UILoading.gameObject.SetActive(true);
	}
	public void OnClick_Monthly_Package_Soul_Small()
	{
		MyIAP.GetInstance().BuyItem( "monthly_vip_soul_small", "MONTH_PACKAGE_SOUL_SMALL" );
		m_UILoading.gameObject.SetActive(true);
	}
	public void OnClick_Monthly_Package_Ruby_Small()
	{
		MyIAP.GetInstance().BuyItem( "monthly_vip_ruby_small", "MONTH_PACKAGE_RUBY_SMALL" );
		m_UILoading.gameObject.SetActive(true);
	}
	public void OnClick_Video_VIP()
	{
		m_POPShop_VIP_Video.Open();
	}
	public static void BuyStarterCashSmallSuccess()
	{
		// Marking the package as bought makes tab 1 hide its starter item from then on.
		DEF.gPackageCash = 1;
	}

	public void BuyCash( int nCash, bool nGetSave )
	{
		// Each Buy* method opens the matching reward popup, hides the loading panel shown when the
		// purchase started and redraws the bonus gauge, whose points may have changed.
		m_POPShop_Cash.Open( nCash, nGetSave );
		m_UILoading.gameObject.SetActive(false);
		RefreshIAPGage();
	}
	public void BuyCashRuby( int nCash, int nRuby )
	{
		// The false flag matches the monthly cash grants and differs from the video and VIP
		// grants, which pass true.
		m_POPShop_Cash.OpenWithRuby( nCash, nRuby, false );
		m_UILoading.gameObject.SetActive(false);
		RefreshIAPGage();
	}
	public void BuySoulRuby( int nSoul, int nRuby )
	{
		// The argument order is swapped here: the popup takes ruby first, then soul.
		m_POPShop_RubyCash.Open( nRuby, nSoul );
		m_UILoading.gameObject.SetActive(false);
		RefreshIAPGage();
	}
	public void BuyCashSoul( int nCash, int nSoul )
	{
		m_POPShop_CashSoul.Open( nCash, nSoul );
		m_UILoading.gameObject.SetActive(false);
		RefreshIAPGage();
	}
	public void BuyRubyCash( int nRuby, int nCash )
	{
		m_POPShop_RubyCash.Open( nRuby, nCash );
		m_UILoading.gameObject.SetActive(false);
		RefreshIAPGage();
	}
	public void BuySoulCashRuby( int nSoul, int nCash, int nRuby )
	{
		m_POPShop_SoulCashRuby.Open( nSoul, nCash, nRuby );
		m_UILoading.gameObject.SetActive(false);
		RefreshIAPGage();
	}

	public void OnCLick_CloseLoading()
	{
		// The loading panel is hidden only when no cash, cash-soul or ruby popup is open, so a tap
		// cannot hide it while a reward is on screen.
		if( m_POPShop_Cash.gameObject.activeSelf == false && 
			m_POPShop_CashSoul.gameObject.activeSelf == false && 
			m_POPShop_RubyCash.gameObject.activeSelf == false )
		{
			
			m_UILoading.gameObject.SetActive(false);
		}
	}
	
	private void ShowNaverIAP()
	{
		// Each store index from 20 to 29 maps to one product and one key string. Other indices buy
		// nothing, but still show the loading panel below.
		if( m_POPIndex == 20 )
		{
			MyIAP.GetInstance().BuyItem( "1_dollar", "IOS_CASH_1000" );
		}
		else if( m_POPIndex == 21 )
		{
			MyIAP.GetInstance().BuyItem( "5_dollar", "IOS_CASH_5000" );
		}
		else if( m_POPIndex == 22 )
		{
			MyIAP.GetInstance().BuyItem( "10_dollar", "IOS_CASH_10000" );
		}
		else if( m_POPIndex == 23 )
		{
			MyIAP.GetInstance().BuyItem( "30_dollar", "IOS_CASH_30000" );
		}
		else if( m_POPIndex == 24 )
		{
			MyIAP.GetInstance().BuyItem( "100_dollar", "IOS_CASH_110000" );
		}
		else if( m_POPIndex == 25 )
		{
			MyIAP.GetInstance().BuyItem( "soul_30_dollar", "IOS_SOUL_PACKAGE_30000" );
		}
		else if( m_POPIndex == 26 )
		{
			MyIAP.GetInstance().BuyItem( "soul_100_dollar", "IOS_SOUL_PACKAGE_110000_1" );
		}
		else if( m_POPIndex == 27 )
		{
			MyIAP.GetInstance().BuyItem( "package2_100_dollar", "IOS_SOUL_PACKAGE_110000_2" );
		}
		else if( m_POPIndex == 28 )
		{
			MyIAP.GetInstance().BuyItem( "ruby_small", "IOS_RUBY_30000" );
		}
		else if( m_POPIndex == 29 )
		{
			MyIAP.GetInstance().BuyItem( "ruby_big", "IOS_RUBY_110000" );
		}

		// Shown for every index, including unmatched ones; a Buy* method or OnCLick_CloseLoading
		// has to hide it.
		m_UILoading.gameObject.SetActive(true);
	}
	public void OnClick_GoRobin()
	{
		Application.OpenURL ("https://promo.example/");
	}
	public void RefreshVideoVIP()
	{
		// -1 marks the video VIP as owned, so the icon shows at full alpha with the finished
		// button; any other value shows it faded at 0.2 with the buy button.
		if( DEF.gVideoVIP == -1 )
		{
			m_UIVideoVIPIcon.alpha = 1f;
			m_UIVideoVIPYet.gameObject.SetActive(false);
			m_UIVideoVIPFinish.gameObject.SetActive(true);
		}
		else
		{
			m_UIVideoVIPIcon.alpha = 0.2f;
			m_UIVideoVIPYet.gameObject.SetActive(true);
			m_UIVideoVIPFinish.gameObject.SetActive(false);
		}
	}
	public void BuyInVideoVIP( bool nEvent )
	{
		m_UILoading.gameObject.SetActive(true);
		// The event flag only selects between two product ids; the loading panel shows either way.
		if( nEvent == true )
		{
			MyIAP.GetInstance().BuyItem( "event_video_vip", "IOS_VIP_VIDEO_EVENT" );
		}
		else
		{
			MyIAP.GetInstance().BuyItem( "video_vip", "IOS_VIP_VIDEO" );
		}
	}
	public void OnClick_OpenDayPackageUpgrade_CASH()
	{
		// The upgrade popup opens only below level 100, the level at which UpdateVIPCashButton
		// fades the upgrade button.
		if( DEF.gVIP < 100 )
		{
			m_POPShop_VIP_DAY_Upgrade.Open( pop_shop_vip_upgrade.SORT.CASH );
		}
	}
	public void OnClick_OpenDayPackageUpgrade_SOUL()
	{
		if( DEF.gVIPSoul < 100 )
		{
			m_POPShop_VIP_DAY_Upgrade.Open( pop_shop_vip_upgrade.SORT.SOUL );
		}
	}
	public void OnClick_OpenDayPackageUpgrade_RUBY()
	{
		if( DEF.gVIPRuby < 100 )
		{
			m_POPShop_VIP_DAY_Upgrade.Open( pop_shop_vip_upgrade.SORT.RUBY );
		}
	}

	public void Init()
	{
		// Finds scene objects by absolute path. If any object in these paths is missing or
		// renamed, Init stops with an exception and later fields stay null.
		m_POP = GameObject.Find( "UI Root" ).transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_PageField = GameObject.Find( "UI Root" ).transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_POPEvent = GameObject.Find( "UI Root" ).transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>();
		
		// The four scroll views are named by tab number; the tab handlers and Update depend on all
		// four being present.
		m_UITap0 = this.transform.Find( "Scroll_0" ).GetComponent<UIScrollView>();
		m_UITap1 = this.transform.Find( "Scroll_1" ).GetComponent<UIScrollView>();
		m_UITap2 = this.transform.Find( "Scroll_2" ).GetComponent<UIScrollView>();
		m_UITap3 = this.transform.Find( "Scroll_3" ).GetComponent<UIScrollView>();
		// Tab 1's grid also holds the monthly items that RefreshMonthly finds by name, such as
		// "item_vip1" and "item_vip1_small".
		m_UIGrid = this.m_UITap1.transform.Find( "shop" ).GetComponent<UIGrid>();
		m_UIGrid3 = this.m_UITap3.transform.Find( "shop" ).GetComponent<UIGrid>();
		m_UIFocus = this.transform.Find( "focus" ).GetComponent<UISprite>();
		m_UIVelmebexBanner = this.m_UIGrid3.transform.Find( "item_robin" ).GetComponent<UISprite>();
		m_UIVideoCash = this.m_UITap3.transform.Find( "shop" ).Find( "item_cash_free" ).Find("icon").Find("gold").GetComponent<UILabel>();
		m_UIVideoCashCount = this.m_UITap3.transform.Find( "shop" ).Find( "item_cash_free" ).Find("icon").Find("count").GetComponent<UILabel>();
		m_UIVideoCoin = this.m_UITap3.transform.Find( "shop" ).Find( "item_coin_free" ).Find("gold").GetComponent<UILabel>();
		m_UI30Coin = this.m_UITap2.transform.Find( "shop" ).Find( "item_gold_30" ).Find("gold").GetComponent<UILabel>();
		m_UI300Coin = this.m_UITap2.transform.Find( "shop" ).Find( "item_gold_300" ).Find("gold").GetComponent<UILabel>();
		
		m_POPShop_Jewel = this.transform.Find("pop_shop_jewel").GetComponent<pop_shop_jewel>();
		// Each reward popup is initialised right after lookup, before any grant can open it.
		m_POPShop_Jewel.Init();
		m_POPShop_Coin = this.transform.Find("pop_shop_coin").GetComponent<pop_shop_coin>();
		m_POPShop_Coin.Init();
		m_POPShop_Cash = this.transform.Find("pop_shop_cash").GetComponent<pop_shop_cash>();
		m_POPShop_Cash.Init();
		m_POPShop_CashSoul = this.transform.Find("pop_shop_cash_soul").GetComponent<pop_shop_cash_soul>();	
		m_POPShop_CashSoul.Init();
		// The field names cross over here: m_POPShop_RubyCash gets pop_shop_ruby_soul and
		// m_POPShop_RubySoul gets pop_shop_soul_ruby.
		m_POPShop_RubyCash = this.transform.Find("pop_shop_ruby_soul").GetComponent<pop_shop_ruby_soul>();	
		m_POPShop_RubyCash.Init();
		m_POPShop_RubySoul = this.transform.Find("pop_shop_soul_ruby").GetComponent<pop_shop_soul_ruby>();	
		m_POPShop_RubySoul.Init();
		m_POPShop_SoulCashRuby = this.transform.Find("pop_shop_cash_soul_ruby").GetComponent<pop_shop_cash_soul_ruby>();	
		m_POPShop_SoulCashRuby.Init();
		m_POPShop_Key = this.transform.Find("pop_shop_key").GetComponent<pop_shop_key>();	
		m_POPShop_Key.Init();
		m_POPShop_VIP_Free = this.transform.Find("pop_shop_free_vip").GetComponent<pop_shop_free_vip>();
		
		// Tab 2's jewel list item is initialised here as well.
		m_UIScrollJewel = m_UITap2.transform.Find( "shop" ).Find("item_jewel_pop").GetComponent<scroll_item_jewel_pop>();	m_UIScrollJewel.Init();
		
		m_UIVIP = m_UITap1.transform.Find( "shop" ).Find( "item_cash_day" ).Find("free").GetComponent<UILabel>();
		m_UIVIPTime = m_UITap1.transform.Find( "shop" ).Find( "item_cash_day" ).Find("time").GetComponent<UILabel>();
		m_UIVIPGold = m_UITap1.transform.Find( "shop" ).Find( "item_cash_day" ).Find("gold").GetComponent<UILabel>();
		m_UIVIPButton = m_UITap1.transform.Find( "shop" ).Find( "item_cash_day" ).Find("bt_up").GetComponent<UISprite>();
		m_UIVIPButtonFree = m_UITap1.transform.Find( "shop" ).Find( "item_cash_day" ).Find("free").GetComponent<UILabel>();
		m_UIVIPButtonUpgrade = m_UITap1.transform.Find( "shop" ).Find( "item_cash_day" ).Find("bt_up_upgrade").GetComponent<UISprite>();
		
		m_UIVIPSoulTime = m_UITap1.transform.Find( "shop" ).Find( "item_soul_day" ).Find("time").GetComponent<UILabel>();
		m_UIVIPSoulGold = m_UITap1.transform.Find( "shop" ).Find( "item_soul_day" ).Find("gold").GetComponent<UILabel>();
		m_UIVIPSoulButton = m_UITap1.transform.Find( "shop" ).Find( "item_soul_day" ).Find("bt_up").GetComponent<UISprite>();
		m_UIVIPSoulButtonFree = m_UITap1.transform.Find( "shop" ).Find( "item_soul_day" ).Find("free").GetComponent<UILabel>();
		m_UIVIPSoulButtonUpgrade = m_UITap1.transform.Find( "shop" ).Find( "item_soul_day" ).Find("bt_up_upgrade").GetComponent<UISprite>();
		
		m_UIVIPRubyTime = m_UITap1.transform.Find( "shop" ).Find( "item_ruby_day" ).Find("time").GetComponent<UILabel>();
		m_UIVIPRubyGold = m_UITap1.transform.Find( "shop" ).Find( "item_ruby_day" ).Find("gold").GetComponent<UILabel>();
		m_UIVIPRubyButton = m_UITap1.transform.Find( "shop" ).Find( "item_ruby_day" ).Find("bt_up").GetComponent<UISprite>();
		m_UIVIPRubyButtonFree = m_UITap1.transform.Find( "shop" ).Find( "item_ruby_day" ).Find("free").GetComponent<UILabel>();
		m_UIVIPRubyButtonUpgrade = m_UITap1.transform.Find( "shop" ).Find( "item_ruby_day" ).Find("bt_up_upgrade").GetComponent<UISprite>();
		
		m_UIFreeTime = m_UITap3.transform.Find( "shop" ).Find( "item_cash_free" ).Find("time").GetComponent<UILabel>();
		m_UIFreeButton = m_UITap3.transform.Find( "shop" ).Find( "item_cash_free" ).Find("bt_up").GetComponent<UISprite>();
		
		m_UIFreeCoinTime = m_UITap3.transform.Find( "shop" ).Find( "item_coin_free" ).Find("time").GetComponent<UILabel>();
		m_UIFreeCoinButton = m_UITap3.transform.Find( "shop" ).Find( "item_coin_free" ).Find("bt_up").GetComponent<UISprite>();
		
		m_UIFreeJewelTime = m_UITap3.transform.Find( "shop" ).Find( "item_jewel_free" ).Find("time").GetComponent<UILabel>();
		m_UIFreeJewelButton = m_UITap3.transform.Find( "shop" ).Find( "item_jewel_free" ).Find("bt_up").GetComponent<UISprite>();
		m_UIFreeJewelCount = m_UITap3.transform.Find( "shop" ).Find( "item_jewel_free" ).Find("gold").GetComponent<UILabel>();
		
		m_UIFreeKeyTime = m_UITap3.transform.Find( "shop" ).Find( "item_key_free" ).Find("time").GetComponent<UILabel>();
		m_UIFreeKeyButton = m_UITap3.transform.Find( "shop" ).Find( "item_key_free" ).Find("bt_up").GetComponent<UISprite>();

		// Scene objects for the three offerwall components, looked up by name.
		m_Offerwall_IGAW = GameObject.Find("MyIgaw").GetComponent<MyIgaw>();
		m_Offerwall_TNK = GameObject.Find("MyTnk").GetComponent<MyTnk>();
		m_Offerwall_Tapjoy = GameObject.Find("MyTapjoy").GetComponent<MyTapjoy>();
		
		// The three loading panels are separate, so the back key rules in Update and Confirm can
		// tell them apart.
		m_UILoading = this.transform.Find("loading").GetComponent<UIPanel>();
		m_UILoadingOfferwall = this.transform.Find("loading_offerwall").GetComponent<UIPanel>();
		m_UILoadingBonus = this.transform.Find("loading_bonus").GetComponent<UIPanel>();
		
		m_ListPackageCash = this.m_UITap1.transform.Find( "shop" ).Find( "item_starter1" ).GetComponent<UISprite>();
		m_ListPackageCashBig = this.m_UITap1.transform.Find( "shop" ).Find( "item_starter2" ).GetComponent<UISprite>();
		m_ListPackageRuby = this.m_UITap1.transform.Find( "shop" ).Find( "item_starter3" ).GetComponent<UISprite>();
		
		m_UIIAPBonus = this.m_UITap1.transform.Find( "shop" ).Find("item_bonus").Find("button").GetComponent<UISprite>();
		m_UIIAPGage = this.m_UITap1.transform.Find( "shop" ).Find("item_bonus").Find("bonus_gage").GetComponent<UISprite>();
		m_UIIAPGageText = this.m_UITap1.transform.Find( "shop" ).Find("item_bonus").Find("count").GetComponent<UILabel>();
		
		m_UIIAPBoxLevel = this.m_UITap1.transform.Find( "shop" ).Find("item_bonus").Find("level").GetComponent<UILabel>();
		m_UIIAPBoxEffect = this.m_UITap1.transform.Find( "shop" ).Find("item_bonus").Find("effect").GetComponent<ParticleSystem>();
		
		m_UIIAPBonusRuby = this.m_UITap1.transform.Find( "shop" ).Find("item_bonus").Find("icon").Find("ruby").GetComponent<UILabel>();
		
		m_POPBonus = this.transform.Find("pop_shop_bonus").GetComponent<pop_shop_bonus>();
		// These popups get a reference to this page so they can call back into it.
		m_POPBonus.Init( this );
		
		m_POPShop_VIP_Video = this.transform.Find("pop_shop_vip_video").GetComponent<pop_shop_vip_video>();
		m_POPShop_VIP_Video.Init( this );
		m_POPShop_VIP_DAY_Upgrade = this.transform.Find("pop_shop_vip_upgrade").GetComponent<pop_shop_vip_upgrade>();
		m_POPShop_VIP_DAY_Upgrade.Init( this );
		
		m_UIVideoVIPIcon = this.m_UIGrid3.transform.Find( "item_cash_vip" ).Find( "icon" ).GetComponent<UISprite>();
		m_UIVideoVIPYet = this.m_UIGrid3.transform.Find( "item_cash_vip" ).Find( "bt_up" ).GetComponent<UISprite>();
		m_UIVideoVIPFinish = this.m_UIGrid3.transform.Find( "item_cash_vip" ).Find( "bt_finish" ).GetComponent<UISprite>();
		
		m_POPConfirm = this.transform.Find("pop_confirm").GetComponent<pop_confirm>();
		// 시작 초기 골드
		m_CheckPurchaseMoney = DEF.gPurchaseMoney;

		// On iPhone, in the macOS editor or outside Korean, the "item_free" entry is removed from
		// tab 3, and that grid is repositioned so no gap remains.
		if ( ( Application.platform == RuntimePlatform.IPhonePlayer ) ||
		     ( Application.platform == RuntimePlatform.OSXEditor ) ||
		     RootInit.LANGUAGE != "Korean" )
		{
			m_UITap3.transform.Find( "shop" ).Find( "item_free" ).gameObject.SetActive(false);
			m_UITap3.transform.Find( "shop" ).GetComponent<UIGrid>().Reposition();
			m_UITap3.ResetPosition();
		}
	}
	void Update ()
	{
		// Timers are redrawn before video rewards are consumed, so a reward granted this frame
		// shows its new cooldown on the next frame.
		UpdateFreeCashButton();
		UpdateFreeCoinButton();
		UpdateFreeJewelButton();
		UpdateFreeKeyButton();
		
		UpdateVIPCashButton();
		UpdateVIPSoulButton();
		UpdateVIPRubyButton();
		// Reward flags are handled here and not in click handlers, so a reward raised outside this
		// page is granted on the page's next frame.
		UpdateVideoResult();
		// Confirm both polls the confirm popup and handles the back key while a reward popup or
		// the loading panel is open.
		Confirm();
		
		// On the free tab, back returns to tab 1 unless an offerwall or bonus loading panel is up.
		// The key flag is cleared so nothing else acts on the same press.
		if( DEF.gBACKKEY && m_UITap3.gameObject.activeSelf == true && m_UILoadingOfferwall.gameObject.activeSelf == false && m_UILoadingBonus.gameObject.activeSelf == false )
		{
			OnClick_Tap_1();
			DEF.gBACKKEY = false;
		}
	}
	// 무료 열쇠
	void UpdateFreeKeyButton()
	{
		// A stored time of 0 means no cooldown, so the button is shown.
		if( DEF.gKeyFreeTime > 0 )
		{
			// The remaining time is divided by 10,000,000 to turn the stored units into seconds;
			// the refresh methods store targets in the same units.
			m_KeylTime = DEF.GetIngTimeFormat( (long)((DEF.gKeyFreeTime-DEF.GetSystemTime())*0.0000001f) );

			// A null result from the formatter is treated as expiry: the time resets to 0 and the
			// button returns.
			if( m_KeylTime == null )
			{
				DEF.gKeyFreeTime = 0;
				m_UIFreeKeyTime.gameObject.SetActive(false);
				m_UIFreeKeyButton.gameObject.SetActive(true);
			}
			else
			{
				m_UIFreeKeyTime.text = m_KeylTime;
				m_UIFreeKeyTime.gameObject.SetActive(true);
				m_UIFreeKeyButton.gameObject.SetActive(false);
			}
		}
		else
		{
			m_UIFreeKeyTime.gameObject.SetActive(false);
			m_UIFreeKeyButton.gameObject.SetActive(true);
		}
	}
	
	void UpdateVIPCashButton()
	{
		// This method sets the amount labels for all three daily VIP types: 500/1,000 cash,
		// 200/400 soul and 20/40 ruby, switching at level 100, where the upgrade button fades to
		// 0.1.
		if( DEF.gVIP < 100 )
		{
			m_UIVIPGold.text = "500";
		}
		else
		{
			m_UIVIPGold.text = "1,000";
			m_UIVIPButtonUpgrade.alpha = 0.1f;
		}
		
		if( DEF.gVIPSoul < 100 )
		{
			m_UIVIPSoulGold.text = "200";
		}
		else
		{
			m_UIVIPSoulGold.text = "400";
			m_UIVIPSoulButtonUpgrade.alpha = 0.1f;
		}
		
		if( DEF.gVIPRuby < 100 )
		{
			m_UIVIPRubyGold.text = "20";
		}
		else
		{
			m_UIVIPRubyGold.text = "40";
			m_UIVIPRubyButtonUpgrade.alpha = 0.1f;
		}
		
		// Level 0 shows only the buy button. Owned VIP shows the upgrade button plus either a
		// countdown or the free-claim label.
		if( DEF.gVIP == 0 )
		{
			m_UIVIPButtonFree.gameObject.SetActive(false);
			m_UIVIPButton.gameObject.SetActive(true);
			m_UIVIPButtonUpgrade.gameObject.SetActive(false);
		}
		else
		{
			// activeSelf is checked first, so SetActive is called only when the state actually
			// changes.
			if( m_UIVIPButton.gameObject.activeSelf )
			{
				m_UIVIPButton.gameObject.SetActive( false );
			}
			
			if( m_UIVIPButtonUpgrade.gameObject.activeSelf == false )
			{
				m_UIVIPButtonUpgrade.gameObject.SetActive( true );
			}
			
			// VIP times are in milliseconds against gServerTime. The countdown runs 5,000 ms past
			// the stored time and is multiplied by 0.001 to get seconds.
			if( DEF.gCashVIPTime > 0 )
			{
				m_VIPTime = DEF.GetIngTimeFormat( (long)((DEF.gCashVIPTime+5000-DEF.gServerTime)*0.001f) );
				
				// When the countdown formatter returns null, the VIP time is cleared to 0 so the
				// free-claim label appears.
				if( m_VIPTime == null )
				{
					DEF.gCashVIPTime = 0;
					m_UIVIPTime.gameObject.SetActive(false);
					m_UIVIPButtonFree.gameObject.SetActive(true);
				}
				else
				{

					m_UIVIPTime.text = m_VIPTime;
					m_UIVIPTime.gameObject.SetActive(true);
					m_UIVIPButtonFree.gameObject.SetActive(false);
				}
			}
			else
			{
				m_UIVIPTime.gameObject.SetActive(false);
				m_UIVIPButtonFree.gameObject.SetActive(true);
			}
		}
	}

	void UpdateVIPSoulButton()
	{
		// Same pattern as the cash VIP, using the soul level and time; it shares m_VIPTime as
		// scratch text.
		if( DEF.gVIPSoul == 0 )
		{
			m_UIVIPSoulButtonFree.gameObject.SetActive(false);
			m_UIVIPSoulButton.gameObject.SetActive(true);
			m_UIVIPSoulButtonUpgrade.gameObject.SetActive(false);
		}
		else
		{
			if( m_UIVIPSoulButton.gameObject.activeSelf )
			{
				m_UIVIPSoulButton.gameObject.SetActive( false );
			}
			
			if( m_UIVIPSoulButtonUpgrade.gameObject.activeSelf == false )
			{
				m_UIVIPSoulButtonUpgrade.gameObject.SetActive( true );
			}
			
			if( DEF.gSoulVIPTime > 0 )
			{
				m_VIPTime = DEF.GetIngTimeFormat( (long)((DEF.gSoulVIPTime+5000-DEF.gServerTime)*0.001f) );
				
				if( m_VIPTime == null )
				{
					DEF.gSoulVIPTime = 0;
					m_UIVIPSoulTime.gameObject.SetActive(false);
					m_UIVIPSoulButtonFree.gameObject.SetActive(true);
				}
				else
				{
					m_UIVIPSoulTime.text = m_VIPTime;
					m_UIVIPSoulTime.gameObject.SetActive(true);
					m_UIVIPSoulButtonFree.gameObject.SetActive(false);
				}
			}
			else
			{
				m_UIVIPSoulTime.gameObject.SetActive(false);
				m_UIVIPSoulButtonFree.gameObject.SetActive(true);
			}
		}
	}
	
	void UpdateVIPRubyButton()
	{
		// Same pattern again for ruby, with its own level and time fields.
		if( DEF.gVIPRuby == 0 )
		{
			m_UIVIPRubyButtonFree.gameObject.SetActive(false);
			m_UIVIPRubyButton.gameObject.SetActive(true);
			m_UIVIPRubyButtonUpgrade.gameObject.SetActive(false);
		}
		else
		{
			if( m_UIVIPRubyButton.gameObject.activeSelf )
			{
				m_UIVIPRubyButton.gameObject.SetActive( false );
			}
			
			if( m_UIVIPRubyButtonUpgrade.gameObject.activeSelf == false )
			{
				m_UIVIPRubyButtonUpgrade.gameObject.SetActive( true );
			}
			
			if( DEF.gRubyVIPTime > 0 )
			{
				m_VIPTime = DEF.GetIngTimeFormat( (long)((DEF.gRubyVIPTime+5000-DEF.gServerTime)*0.001f) );
				
				if( m_VIPTime == null )
				{
					DEF.gRubyVIPTime = 0;
					m_UIVIPRubyTime.gameObject.SetActive(false);
					m_UIVIPRubyButtonFree.gameObject.SetActive(true);
				}
				else
				{
					m_UIVIPRubyTime.text = m_VIPTime;
					m_UIVIPRubyTime.gameObject.SetActive(true);
					m_UIVIPRubyButtonFree.gameObject.SetActive(false);
				}
			}
			else
			{
				m_UIVIPRubyTime.gameObject.SetActive(false);
				m_UIVIPRubyButtonFree.gameObject.SetActive(true);
			}
		}
	}
	
	void UpdateFreeCashButton()
	{
		// Same countdown rule as the key timer, applied to the free video cash button.
		if( DEF.gCashFreeTime > 0 )
		{
			m_CashTime = DEF.GetIngTimeFormat( (long)((DEF.gCashFreeTime-DEF.GetSystemTime())*0.0000001f) );

			if( m_CashTime == null )
			{
				DEF.gCashFreeTime = 0;
				m_UIFreeTime.gameObject.SetActive(false);
				m_UIFreeButton.gameObject.SetActive(true);
			}
			else
			{
				m_UIFreeTime.text = m_CashTime;
				m_UIFreeTime.gameObject.SetActive(true);
				m_UIFreeButton.gameObject.SetActive(false);
			}
		}
		else
		{
			m_UIFreeTime.gameObject.SetActive(false);
			m_UIFreeButton.gameObject.SetActive(true);
		}
	}
	
	void UpdateFreeJewelButton()
	{
		// Free jewel timer, handled the same way as the others.
		if( DEF.gJewelFreeTime > 0 )
		{
			m_JewelTime = DEF.GetIngTimeFormat( (long)((DEF.gJewelFreeTime-DEF.GetSystemTime())*0.0000001f) );

			if( m_JewelTime == null )
			{
				DEF.gJewelFreeTime = 0;
				m_UIFreeJewelTime.gameObject.SetActive(false);
				m_UIFreeJewelButton.gameObject.SetActive(true);
			}
			else
			{
				m_UIFreeJewelTime.text = m_JewelTime;
				m_UIFreeJewelTime.gameObject.SetActive(true);
				m_UIFreeJewelButton.gameObject.SetActive(false);
			}
		}
		else
		{
			m_UIFreeJewelTime.gameObject.SetActive(false);
			m_UIFreeJewelButton.gameObject.SetActive(true);
		}
	}
	
	void UpdateFreeCoinButton()
	{
		// Free coin timer, handled the same way as the others.
		if( DEF.gCoinFreeTime > 0 )
		{
			m_CoinTime = DEF.GetIngTimeFormat ( (long)((DEF.gCoinFreeTime-DEF.GetSystemTime())*0.0000001f) );

			if( m_CoinTime == null )
			{
				DEF.gCoinFreeTime = 0;
				m_UIFreeCoinTime.gameObject.SetActive(false);
				m_UIFreeCoinButton.gameObject.SetActive(true);
			}
			else
			{
				m_UIFreeCoinTime.text = m_CoinTime;
				m_UIFreeCoinTime.gameObject.SetActive(true);
				m_UIFreeCoinButton.gameObject.SetActive(false);
			}
		}
		else
		{
			m_UIFreeCoinTime.gameObject.SetActive(false);
			m_UIFreeCoinButton.gameObject.SetActive(true);
		}
	}
	// 코인 10분 갱신
	void CoinFreeRefreshTime()
	{
		// 60 × 10 gives 600 seconds, that is 10 minutes.
		long tOffset = 1;
		tOffset *= 60 * 10;
		// 600 × 10,000,000 = 6,000,000,000 units after now, so the Update countdown, which
		// multiplies by 0.0000001, shows 600 seconds. The long type keeps the product from
		// overflowing.
		DEF.gCoinFreeTime = DEF.GetSystemTime() + ( tOffset*10000000 );
	}
	// 보석 10분 갱신
	void JewelFreeRefreshTime()
	{
		long tOffset = 1;
		tOffset *= 60 * 10;
		DEF.gJewelFreeTime = DEF.GetSystemTime() + ( tOffset*10000000 );
	}
	// 캐시 10분 갱신
	void CashFreeRefreshTime()
	{
		long tOffset = 1;
		tOffset *= 60 * 10;
		DEF.gCashFreeTime = DEF.GetSystemTime() + ( tOffset*10000000 );
	}
	// 캐시 VIP 갱신
	bool CashVIPRefreshTime()
	{
		// The time base is in milliseconds: 1000 × 60 × 60 × 24 = 86,400,000 is one day and still
		// fits in an int.
		long tOffset = MyCheckTimeCheat.GetInstance().getTimeBase();
		
		// A claim is allowed when now is later than the stored time minus one day. For example, a
		// stored 0 gives a limit of -86,400,000, so the first claim passes.
		if (tOffset > DEF.gCashVIPTime - (1000 * 60 * 60 * 24))
		{
			// The next claim time is set one day after now and saved at once, so the new time is
			// kept even if the game stops right after the claim.
			DEF.gCashVIPTime = tOffset + (1000 * 60 * 60 * 24);
			DEF.SAVE();
			return true;
		}

		return false;
	}
	bool SoulVIPRefreshTime()
	{
		// Same check and save as CashVIPRefreshTime, for the soul VIP time.
		long tOffset = MyCheckTimeCheat.GetInstance().getTimeBase();
		
		if (tOffset > DEF.gSoulVIPTime - (1000 * 60 * 60 * 24))
		{
			DEF.gSoulVIPTime = tOffset + (1000 * 60 * 60 * 24);
			DEF.SAVE();
			return true;
		}

		return false;
	}
	bool RubyVIPRefreshTime()
	{
		// Same check and save again, for the ruby VIP time.
		long tOffset = MyCheckTimeCheat.GetInstance().getTimeBase();
		
		if (tOffset > DEF.gRubyVIPTime - (1000 * 60 * 60 * 24))
		{
			DEF.gRubyVIPTime = tOffset + (1000 * 60 * 60 * 24);
			DEF.SAVE();
			return true;
		}

		return false;
	}
	// 열쇠 10분 갱신
	void KeyFreeRefreshTime()
	{
		// Same 10-minute offset as the coin, jewel and cash cooldowns.
		long tOffset = 1;
		tOffset *= 60 * 10;
		DEF.gKeyFreeTime = DEF.GetSystemTime() + ( tOffset*10000000 );
	}
	void UpdateVideoResult()
	{
		// Each flag is cleared after its grant; if several are raised in one frame, they are all
		// granted in this order.
		if( gFreeCoin )
		{
			GetFreeCoin_Video();
			gFreeCoin = false;
		}
		if( gFreeJewel )
		{
			GetFreeJewel_Video();
			gFreeJewel = false;
		}
		if( gFreeCash )
		{
			GetFreeCash_Video();
			gFreeCash = false;
		}
		if( gFreeKey )
		{
			GetFreeKey_Video();
			gFreeKey = false;
		}
	}
	void Confirm()
	{
		// Polling starts only after OnClick_Buy opened the popup for indices 4 to 8.
		if( m_WaitConfirm )
		{
			// UseItem runs before the grant, so the popup's cost step comes first; after that the
			// flag is cleared so the grant happens once.
			if( m_POPConfirm.IsOK() )
			{
				m_POPConfirm.UseItem();
				
				m_WaitConfirm = false;
				// Indices 4 to 6 open the coin popup with the stored amounts, 7 grants 10 keys and
				// 8 grants 110 keys, each with a retention log entry.
				if( m_POPIndex == 4 ) { m_POPShop_Coin.Open( m_10Coin ); MyIgaw.Log_Retention( "cash_shop_gold_10" ); }
				else if( m_POPIndex == 5 ) { m_POPShop_Coin.Open( m_30Coin ); MyIgaw.Log_Retention( "cash_shop_gold_30" ); }
				else if( m_POPIndex == 6 ) { m_POPShop_Coin.Open( m_300Coin ); MyIgaw.Log_Retention( "cash_shop_gold_300" ); }
				else if( m_POPIndex == 7 ) { m_POPShop_Key.Open( 10 ); MyIgaw.Log_Retention( "cash_shop_key" ); }
				else if( m_POPIndex == 8 ) { m_POPShop_Key.Open( 110 ); MyIgaw.Log_Retention( "cash_shop_key" ); }
			}
			else if( m_POPConfirm.IsCancel() )
			{
				// Cancel only stops polling; nothing is granted or charged here.
				m_WaitConfirm = false;
			}
		}
		
		// While any reward popup or the loading panel is open, back only hides the loading panel
		// and consumes the key, so Update's tab switch does not also fire.
		if( m_POPShop_Jewel.gameObject.activeSelf || m_POPShop_Coin.gameObject.activeSelf || m_POPShop_Cash.gameObject.activeSelf || m_POPShop_CashSoul.gameObject.activeSelf || m_POPShop_RubyCash.gameObject.activeSelf || m_POPShop_SoulCashRuby.gameObject.activeSelf || m_UILoading.gameObject.activeSelf || m_POPShop_Key.gameObject.activeSelf )
		{
			if( DEF.gBACKKEY )
			{
				// 네트워크 로딩 끄기
				m_UILoading.gameObject.SetActive(false);
			
				DEF.gBACKKEY = false;
			}
		}
	}
	public void RefreshIAPGage()
	{
		// Fill = points / maximum for the current box level; for example, 30 of a maximum of 60
		// gives 0.5.
		float tIAPGage = (float)DEF.gIAPPoint;
		// The maximum is looked up twice, here and for the label; both calls use the same level.
		tIAPGage /= pop_shop_bonus.BonusMaxGage( DEF.gIAPPointBoxOpen );
		
		m_UIIAPGage.fillAmount = tIAPGage;
		
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append( DEF.gIAPPoint.ToString() );
		m_TempStr.Append( " / " );
		m_TempStr.Append( pop_shop_bonus.BonusMaxGage( DEF.gIAPPointBoxOpen ).ToString() );
		
		m_UIIAPGageText.text = m_TempStr.ToString();
		
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append( "LV." );
		// Levels 0 to 4 show as LV.1 to LV.5; level 5 and above shows MAX.
		if( DEF.gIAPPointBoxOpen < 5 )
		{
			m_TempStr.Append( (DEF.gIAPPointBoxOpen+1).ToString() );
		}
		else
		{
			m_TempStr.Append( "MAX" );
		}
		
		m_UIIAPBoxLevel.text = m_TempStr.ToString();
		
		m_UIIAPBonusRuby.text = pop_shop_bonus.BonusCount(DEF.gIAPPointBoxOpen).ToString();
		
		// A full gauge, including an overfull one above 1, switches the sprite to "button1_on",
		// which enables OnClick_Bonus.
		if( tIAPGage >= 1f )
		{
			m_UIIAPBonus.spriteName = "button1_on";
		}
		else
		{
			m_UIIAPBonus.spriteName = "button1_off";
		}

	}
	public void BonusLevelUP()
	{
		// The object is activated before Play so the effect is visible; Open hides it again the
		// next time the shop opens.
		m_UIIAPBoxEffect.gameObject.SetActive( true );
		m_UIIAPBoxEffect.Play();
	}
	#endregion
}

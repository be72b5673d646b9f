/*
 * A time-limited event package popup. The player toggles up to three rewards (0 cash, 1 soul, 2
 * ruby), sees a price that depends on how many are picked, and buys through MyIAP, with the
 * product id chosen by that count. Purchase completion arrives through the static gBuySuccess,
 * which FixedUpdate polls each step to grant the rewards, count the purchase toward a cap of 10
 * and show a result box. The event end time comes from a server call in GetDayInfo into the static
 * gEventEndDay, and once it has passed, Open only hides the entry icon. The popup also shows up to
 * two costume-set cards for sets 31 to 34 and hosts the daily bonus popup.
 */
using UnityEngine;
using System.Collections;

public class pop_event_three : MonoBehaviour {

	/// <summary>
	/// Set by GetDayInfo from the server response. FixedUpdate multiplies the difference from
	/// DEF.gServerTime by 0.001 to get seconds, so both values are in milliseconds.
	/// </summary>
	public static long gEventEndDay;

	/// <summary>
	/// True from OnClick_Buy until the grant in FixedUpdate or a cancel. While it is set, the
	/// toggles, the buy button and the back key are ignored.
	/// </summary>
	private bool m_StartBuy = false;

	/// <summary>
	/// Snapshot of m_Select taken at purchase time. FixedUpdate grants rewards from this snapshot,
	/// not from m_Select.
	/// </summary>
	bool[] m_BuyIndex = new bool[3];

	private motion_pop m_UIPOP;
	private pop_event_three_bonus m_POPBonus;

	private motion_pop m_UIPOPBuy;

	private GameObject m_UIPOPNetwork;
	private UILabel m_UIPOPNetworkText;
	private UILabel m_UIPOPNetworkRetry;

	private UILabel m_UIPOPBuyPrice;
	public UISprite m_UIIcon;

	public UISprite m_UIIconArrow;
	private UISprite m_UIBonusArrow;

	private UISprite m_UIButtonBonus;

	UISprite[] m_UISelect = new UISprite[3];
	UILabel[] m_UISelectText = new UILabel[3];

	private motion_pop m_UIPrice;
	private UILabel m_UIPriceText;

	private UILabel m_UIBuyCount;

	private UILabel m_UITime;

	private motion_pop m_POPResult;
	private UIGrid m_POPResultGrid;
	private UISprite m_POPResultCash;
	private UISprite m_POPResultSoul;
	private UISprite m_POPResultRuby;

	private UIGrid m_UIGridCostume;
	private UISprite m_Costume31;
	private UISprite m_Costume32;
	private UISprite m_Costume33;
	private UISprite m_Costume34;
	private UISprite m_POPButtonCostume31;
	private UISprite m_POPButtonCostume32;
	private UISprite m_POPButtonCostume33;
	private UISprite m_POPButtonCostume34;

	/// <summary>
	/// This class only ever clears this flag. When FixedUpdate sees it set to true, it performs the
	/// grant.
	/// </summary>
	public static bool gBuySuccess = false;

	bool[] m_Select = new bool[3];

	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	private Vector3 m_TempVec = new Vector3();


	public void Open()
	{
		// An expired event hides the icon and returns without playing the popup.
		if( DEF.gServerTime > gEventEndDay ) {
			m_UIIcon.gameObject.SetActive( false );
			return;
		}

		m_UIPOP.Play();

		// The end time is fetched again on each open, and the overlay stays up until that fetch
		// succeeds.
		StartCoroutine( GetInfo() );

		gBuySuccess = false;
		m_StartBuy = false;
		// Each open starts with only the cash option selected.
		m_Select[0] = true;
		m_Select[1] = false;
		m_Select[2] = false;

		m_Costume31.gameObject.SetActive( false );
		m_Costume32.gameObject.SetActive( false );
		m_Costume33.gameObject.SetActive( false );
		m_Costume34.gameObject.SetActive( false );
		m_POPButtonCostume31.gameObject.SetActive( true );
		m_POPButtonCostume32.gameObject.SetActive( true );
		m_POPButtonCostume33.gameObject.SetActive( true );
		m_POPButtonCostume34.gameObject.SetActive( true );
		// tValue counts the costume cards shown. A set counts as owned when its armor and helmet
		// levels are above 0 and its shirt, pants and sock LevelElse values are at least 0. An
		// owned set's buy button is hidden and its card stays hidden.
		int tValue = 0;
		if( (DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 34 ) > 0 && DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, 34 ) > 0 && DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SHIRT, 34 ) >= 0 && DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, 34 ) >= 0 && DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SOCK, 34 ) >= 0 ) ) {
			m_POPButtonCostume34.gameObject.SetActive(false);
		}
		else {
			m_Costume34.gameObject.SetActive( true );
			tValue++;
		}

		if( (DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 33 ) > 0 && DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, 33 ) > 0 && DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SHIRT, 33 ) >= 0 && DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, 33 ) >= 0 && DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SOCK, 33 ) >= 0 ) ) {
			m_POPButtonCostume33.gameObject.SetActive(false);
		}
		else {
			m_Costume33.gameObject.SetActive( true );
			tValue++;
		}
		
		if( (DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 32 ) > 0 && DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, 32 ) > 0 && DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SHIRT, 32 ) >= 0 && DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, 32 ) >= 0 && DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SOCK, 32 ) >= 0 ) ) {
			m_POPButtonCostume32.gameObject.SetActive(false);
		}
		else {
			// Sets 34 and 33 are always shown when not owned, but 32 and 31 are shown only while
			// fewer than two cards are up, so at most two cards appear. For example, with nothing
			// owned, only 34 and 33 are shown.
			if( tValue < 2 ) {
				m_Costume32.gameObject.SetActive( true );
				tValue++;
			}
		}
		
		if( (DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 31 ) > 0 && DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, 31 ) > 0 && DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SHIRT, 31 ) >= 0 && DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, 31 ) >= 0 && DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SOCK, 31 ) >= 0 ) ) {
			m_POPButtonCostume31.gameObject.SetActive(false);
		}
		else {
			if( tValue < 2 ) {
				m_Costume31.gameObject.SetActive( true );
				tValue++;
			}
		}

		// One card sits at x 0 and two cards shift to x -105. With every set owned, card 34 is
		// still shown, centered and without its buy button.
		if( tValue == 1 ) {
			m_TempVec.Set(  0, 328, 0 );
		}
		else if( tValue == 2 ) {
			m_TempVec.Set( -105, 328, 0 );
		}
		else if( tValue == 0 ) {
			m_TempVec.Set(  0, 328, 0 );
			m_Costume34.gameObject.SetActive( true );
		}

		m_UIGridCostume.transform.localPosition = m_TempVec;
		m_UIGridCostume.Reposition();

		// Each call updates the check mark of one option, so all three are called to sync them
		// with the reset m_Select.
		RefreshText(0);
		RefreshText(1);
		RefreshText(2);

		RefreshCount();
	}

	/// <summary>
	/// Shows the network overlay and waits 0.1 s before the blocking GetDayInfo call. On failure
	/// the overlay stays up with the retry label in place of the text.
	/// </summary>
	IEnumerator GetInfo()
	{
		m_UIPOPNetwork.gameObject.SetActive( true );
		m_UIPOPNetworkText.gameObject.SetActive( true );
		m_UIPOPNetworkRetry.gameObject.SetActive( false );

		yield return new WaitForSeconds( 0.1f );

		var tBaseTime = MyCheckTimeCheat.GetInstance().getTime();

		// GetDayInfo returns false both on a network error and when the event has ended, so both
		// cases show the retry state.
		if( GetDayInfo() == false ) {
			// error
			m_UIPOPNetwork.gameObject.SetActive( true );
			m_UIPOPNetworkText.gameObject.SetActive( false );
			m_UIPOPNetworkRetry.gameObject.SetActive( true );
		}
		else {
			m_UIPOPNetwork.gameObject.SetActive(false);
		}
		yield return null;
	}

	public void OpenBonusPOP()
	{
		m_POPBonus.Open();
	}

	/// <summary>
	/// Flips one option and redraws the price and check mark. The three click handlers differ only
	/// in the index they use.
	/// </summary>
	public void OnClick_First()
	{
		if( m_StartBuy ) { return; }

		int nIndex = 0;

		m_Select[nIndex] = m_Select[nIndex] ? false : true;
		
		RefreshText( nIndex );
	}

	public void OnClick_Second()
	{
		if( m_StartBuy ) { return; }

		int nIndex = 1;

		m_Select[nIndex] = m_Select[nIndex] ? false : true;
		RefreshText( nIndex );
	}

	public void OnClick_Third()
	{
		if( m_StartBuy ) { return; }

		int nIndex = 2;

		m_Select[nIndex] = m_Select[nIndex] ? false : true;
		RefreshText( nIndex );
	}

	/// <summary>
	/// Opens the confirm box only when the purchase cap of 10 has not been reached and at least one
	/// option is selected.
	/// </summary>
	public void OnClick_BuyButton()
	{
		if( m_StartBuy ) { return; }

		if( DEF.gEVENTBuyCount >= 10 ) {
			return;
		}

		int tCount = 0;
		for( int n=0; n<3; n++ ) {
			if( m_Select[n] ) { tCount++; }
		}
		if( tCount > 0 ) {
			m_UIPOPBuy.Play();
		}
	}
	
	/// <summary>
	/// Snapshots the selection and locks input with m_StartBuy before calling the store. The count
	/// picks the product: 1 option buys event_33000, 2 buys event_66000, and 3 buys event_99000.
	/// </summary>
	public void OnClick_Buy()
	{
		if( DEF.gEVENTBuyCount >= 10 ) {
			return;
		}

		gBuySuccess = false;
		m_StartBuy = true;

		int tCount = 0;
		for( int n=0; n<3; n++ ) {
			m_BuyIndex[n] = m_Select[n];
			if( m_Select[n] ) { tCount++; }
		}
		m_UIPOPBuy.OnClick_Close();

		m_UIPOPNetwork.gameObject.SetActive( true );
		m_UIPOPNetworkText.gameObject.SetActive( true );
		m_UIPOPNetworkRetry.gameObject.SetActive( false );

		if( tCount == 0 ) {
			return;
		}
		else if( tCount == 1 ) {
			MyIAP.GetInstance().BuyItem( "event_33000", "event_33000" );
		}
		else if( tCount == 2 ) {
			MyIAP.GetInstance().BuyItem( "event_66000", "event_66000" );
		}
		else {
			MyIAP.GetInstance().BuyItem( "event_99000", "event_99000" );
		}
	}

	/// <summary>
	/// This only has an effect while a purchase is pending. The overlay hides after 3 s through
	/// CloseNetwork.
	/// </summary>
	public void OnClick_Cancel_Buy()
	{
		if (m_StartBuy) {
			m_StartBuy = false;
			StartCoroutine (CloseNetwork ());
		}
	}

	IEnumerator CloseNetwork()
	{
		yield return new WaitForSeconds (3.0f);
		m_UIPOPNetwork.gameObject.SetActive( false );
		yield return null;
	}

	/// <summary>
	/// The price label depends only on how many options are selected, and Korean text gets won
	/// strings while every other language gets dollar strings. With none selected, the label shows
	/// the EVENT_ATLEAST_ONE text and the buy-box price is left unchanged. Only option nIndex gets
	/// its color and check mark updated.
	/// </summary>
	public void RefreshText( int nIndex )
	{
		m_UIPrice.Play();

		int tCount = 0;
		for( int n=0; n<3; n++ ) {
			if( m_Select[n] ) { tCount++; }
		}

		if( tCount == 0 ) {
			m_UIPriceText.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.EVENT_ATLEAST_ONE );
		}
		else if( tCount == 1 ) {
			if( RootInit.LANGUAGE == "Korean" ) {
				m_UIPriceText.text = "[ffdd00]110,000원[-]  >  33,000원";
				m_UIPOPBuyPrice.text = "33,000원";
			}
			else {
				m_UIPriceText.text = "[ffdd00]$109.99[-]   >   $33.00";
				m_UIPOPBuyPrice.text = "$33";
			}
		}
		else if( tCount == 2 ) {
			if( RootInit.LANGUAGE == "Korean" ) {
				m_UIPriceText.text = "[ffdd00]220,000원[-]  >  66,000원";
				m_UIPOPBuyPrice.text = "66,000원";
			}
			else {
				m_UIPriceText.text = "[ffdd00]$219.99[-]   >   $66.00";
				m_UIPOPBuyPrice.text = "$66";
			}
		}
		else {
			if( RootInit.LANGUAGE == "Korean" ) {
				m_UIPriceText.text = "[ffdd00]330,000원[-]  >  99,000원";
				m_UIPOPBuyPrice.text = "99,000원";
			}
			else {
				m_UIPriceText.text = "[ffdd00]$329.99[-]   >   $99.00";
				m_UIPOPBuyPrice.text = "$99";
			}
		}

		if( m_Select[nIndex] ) {
			m_UISelectText[nIndex].color = UG.COLOR( 255, 237, 0 );
			m_UISelect[nIndex].enabled = true;
		}
		else {
			m_UISelectText[nIndex].color = UG.COLOR( 255, 255, 255 );
			m_UISelect[nIndex].enabled = false;
		}

	}


	/// <summary>
	/// Shows the purchase count against the cap, for example "3 / 10".
	/// </summary>
	public void RefreshCount()
	{
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( DEF.gEVENTBuyCount.ToString() );
		m_TempStr.Append( " / 10" );
		m_UIBuyCount.text = m_TempStr.ToString();
	}


	/// <summary>
	/// Must run before Open, because it resolves every child reference by name. The entry icon is
	/// shown only when GetDayInfo succeeds. Its inner icon moves to page_field.MANAGER_CAMERA_POSX
	/// when DEF.gManagerLevel is not 0.
	/// </summary>
	public void Init()
	{
		m_UIPOP = transform.GetComponent<motion_pop>();

		m_POPBonus = transform.Find("pop_event_three_bonus").GetComponent<pop_event_three_bonus>();
		m_POPBonus.Init();

		
		m_UIGridCostume = transform.Find("Grid").GetComponent<UIGrid>();
		m_Costume31 = m_UIGridCostume.transform.Find("31_costume").GetComponent<UISprite>();
		m_Costume32 = m_UIGridCostume.transform.Find("32_costume").GetComponent<UISprite>();
		m_Costume33 = m_UIGridCostume.transform.Find("33_costume").GetComponent<UISprite>();
		m_Costume34 = m_UIGridCostume.transform.Find("34_costume").GetComponent<UISprite>();

		m_POPButtonCostume31 = m_Costume31.transform.Find("button_buy").GetComponent<UISprite>();
		m_POPButtonCostume32 = m_Costume32.transform.Find("button_buy").GetComponent<UISprite>();
		m_POPButtonCostume33 = m_Costume33.transform.Find("button_buy").GetComponent<UISprite>();
		m_POPButtonCostume34 = m_Costume34.transform.Find("button_buy").GetComponent<UISprite>();


		m_UIPOPBuy = transform.Find("pop_event_three_buy").GetComponent<motion_pop>();
		m_UIPOPBuyPrice = m_UIPOPBuy.transform.Find("button").Find("price").GetComponent<UILabel>();

		m_UIPOPNetwork = transform.Find("network").gameObject;
		m_UIPOPNetworkText = m_UIPOPNetwork.transform.Find( "text" ).GetComponent<UILabel>();
		m_UIPOPNetworkRetry = m_UIPOPNetwork.transform.Find( "retry" ).GetComponent<UILabel>();

		m_UIPrice = transform.Find("icon").Find("price").GetComponent<motion_pop>();
		m_UIPriceText = transform.Find("icon").Find("price").GetComponent<UILabel>();

		m_UISelect[0] = transform.Find("event_cash").Find("check").GetComponent<UISprite>();
		m_UISelectText[0] = transform.Find("event_cash").Find("text").GetComponent<UILabel>();

		m_UISelect[1] = transform.Find("event_soul").Find("check").GetComponent<UISprite>();
		m_UISelectText[1] = transform.Find("event_soul").Find("text").GetComponent<UILabel>();

		m_UISelect[2] = transform.Find("event_ruby").Find("check").GetComponent<UISprite>();
		m_UISelectText[2] = transform.Find("event_ruby").Find("text").GetComponent<UILabel>();

		m_UIBuyCount = transform.Find("count").GetComponent<UILabel>();
		m_UITime = transform.Find("time").GetComponent<UILabel>();

		m_POPResult = transform.Find("pop_event_three_result").GetComponent<motion_pop>();
		m_POPResultGrid = m_POPResult.transform.Find("Grid").GetComponent<UIGrid>();
		m_POPResultCash = m_POPResultGrid.transform.Find("event_cash").GetComponent<UISprite>();
		m_POPResultSoul = m_POPResultGrid.transform.Find("event_soul").GetComponent<UISprite>();
		m_POPResultRuby = m_POPResultGrid.transform.Find("event_ruby").GetComponent<UISprite>();


		m_UIButtonBonus = transform.Find("button_bonus").GetComponent<UISprite>();

		m_UIBonusArrow = transform.Find("button_bonus").Find("arrow").GetComponent<UISprite>();

		m_UIIcon.gameObject.SetActive( false );
		if( GetDayInfo() == true ) {
			m_UIIcon.gameObject.SetActive( true );

			if( DEF.gManagerLevel == 0 ) {
				m_TempVec.Set( 0, 0, 0 );
			}
			else {
				m_TempVec.Set( (float)page_field.MANAGER_CAMERA_POSX, 0, 0 );
			}
			m_UIIcon.transform.Find("icon").gameObject.transform.localPosition = m_TempVec;
		}
	}

	/// <summary>
	/// Posts a form to RootInit.SERVER_URL and spins on isDone, blocking the caller until the
	/// response arrives. The body is parsed with long.Parse, which throws on a non-numeric body.
	/// gEventEndDay is updated even when the method then returns false because the event has ended.
	/// </summary>
	private bool GetDayInfo()
	{
		string tURL = RootInit.SERVER_URL;

		WWWForm tForm = new WWWForm();
		tForm.AddField( "page", "sc_event_Info" );
		tForm.AddField( "event", "20190220_THREE" );
		tForm.AddField( "market", RootInit.MARKET );
		tForm.AddField( "language", RootInit.LANGUAGE );
		tForm.AddField( "version", DEF_DEVICE.gVERSION_CODE );
		tForm.AddField( "id", DEF.gRankingID );
		WWW tWWW = new WWW( tURL, tForm );
		while( tWWW.isDone == false ) { }
		
		if( tWWW.error == null ) {
			gEventEndDay = long.Parse(tWWW.text);
			
			if (DEF.gServerTime > gEventEndDay) {
				return false;
			}
		}
		else {
			return false;
		}
		return true;
	}



	/// <summary>
	/// Runs every physics step. It updates the bonus arrows and the remaining-time label, performs
	/// a pending purchase grant, and handles the back key.
	/// </summary>
	void FixedUpdate()
	{
		// Once DEF.gEVENTRewardCount reaches 100, the bonus button and both arrows stay hidden.
		// Below that, the arrows appear only while the bonus reports that it can be claimed.
		if( DEF.gEVENTRewardCount >= 100 ) {
			m_UIButtonBonus.gameObject.SetActive( false );
			m_UIBonusArrow.gameObject.SetActive( false );
			m_UIIconArrow.gameObject.SetActive( false );
		}
		else {
			m_UIBonusArrow.gameObject.SetActive( false );
			m_UIIconArrow.gameObject.SetActive( false );
			
			if( m_POPBonus.UpdateRewardTime() ) {
				m_UIIconArrow.gameObject.SetActive( true );
				m_UIBonusArrow.gameObject.SetActive( true );
			}
		}

		// For example, 90,000,000 ms remaining becomes 90,000 s before it is formatted.
		m_UITime.text = DEF.GetIngTimeFormat( (long)((gEventEndDay-DEF.gServerTime)*0.001f) );

		if( gBuySuccess ) {
			// The count is incremented before the flags are cleared, so each set flag grants
			// exactly once.
			DEF.gEVENTBuyCount ++;

			gBuySuccess = false;
			m_StartBuy = false;

			int tCount = 0;
			for( int n=0; n<3; n++ ) {
				if( m_BuyIndex[n] ) { tCount++; }
			}
			int tBuyCount = tCount;
			
			m_POPResult.Play();
			m_POPResultCash.gameObject.SetActive( false );
			m_POPResultSoul.gameObject.SetActive( false );
			m_POPResultRuby.gameObject.SetActive( false );
			// Each selected option grants a fixed amount: 65000 cash, 40000 soul and 6000 ruby.
			if( m_BuyIndex[0] ) {
				m_POPResultCash.gameObject.SetActive( true );

				DEF.UseCashIAP( 65000 );
			}
			if( m_BuyIndex[1] ) {
				m_POPResultSoul.gameObject.SetActive( true );

				DEF.UseSoulIAP( 40000 );
			}
			if( m_BuyIndex[2] ) {
				m_POPResultRuby.gameObject.SetActive( true );

				DEF.UseRubyIAP( 6000 );
			}
			
			DEF.SAVE();
			DEF.SAVE_DEVICE();

			m_POPResultGrid.Reposition();

			// The result grid moves up 22 units for each extra reward: one reward gives y 84, two
			// give 106 and three give 128.
			m_TempVec.Set( 0, 84+(22*(tBuyCount-1)), 0 );
			m_POPResultGrid.transform.localPosition = m_TempVec;

			m_UIPOPNetwork.gameObject.SetActive( false );

			RefreshCount();
		}

		// backkey
		if( m_StartBuy == false && 
		    m_POPBonus.gameObject.activeSelf == false &&
		    m_UIPOPBuy.gameObject.activeSelf == false &&
		    m_UIPOPNetwork.gameObject.activeSelf == false &&
		    m_POPResult.gameObject.activeSelf == false &&
		    DEF.gBACKKEY ) {
			// The back key is handled only when no purchase is pending and no sub-popup or overlay
			// is open. The key flag is cleared so other handlers do not act on the same press.
			DEF.gBACKKEY = false;
			this.gameObject.SetActive( false );
		}
	}
}

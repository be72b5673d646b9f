/*
 * Coupon entry popup that sends the typed code to a game server and shows fail or success panels.
 * OnClick_Input normalizes the code and posts it with the player's ranking id. WaitCoupon reads
 * the reply as a reward count and passes the code to a submit call. Results reach the UI through
 * the static gFailMsg and gSuccessMsg strings, which UpdateMessage checks each frame, so code
 * outside this instance can trigger either panel. Cash is granted only when the success panel is
 * closed.
 */
using UnityEngine;
using System.Collections;

public class pop_coupon : MonoBehaviour {
	public enum REWARD {
		CASH = 1,
		KEY = 2,
	};
	
	/// <summary>
	/// These are static so other code can set them; a nonempty value opens its panel on the next
	/// frame in which that panel is inactive.
	/// </summary>
	public static string gFailMsg = string.Empty;
	public static string gSuccessMsg = string.Empty;
	public static string gSuccessIcon = string.Empty;
	
	int m_RewardCount;
	REWARD m_RewardSort;
	string m_CouponText;
	
	UISprite m_UIPOP;
	UIInput m_UIInput;
	UILabel m_UICouponText;
	
	motion_pop m_UIFail;
	UILabel m_UIFailText;
	
	motion_pop m_UINeedID;
	
	motion_pop m_UISuccess;
	UILabel m_UISuccessCount;
	UISprite m_UISuccessIcon;
	
	public void Open() {
		// On iPhone, in the macOS editor, or in the Windows editor with the APPLE market set, the
		// popup stays hidden and does nothing.
		if( Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor  || (RootInit.MARKET == "APPLE" && Application.platform == RuntimePlatform.WindowsEditor) ) {
			gameObject.SetActive( false );
			return;
		}
		
		gameObject.SetActive( true );
		
		m_UICouponText.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.TEXT_INPUT_COUPON );
		m_UIInput.gameObject.SetActive( true );
		m_UIFail.gameObject.SetActive( false );
		m_UISuccess.gameObject.SetActive( false );
	}
	/// <summary>
	/// Closes whichever result panel is visible, checking fail first; if neither is visible,
	/// nothing happens.
	/// </summary>
	public void Close() {
		if( m_UIFail.gameObject.activeSelf ) {
			CloseFail();
			return;
		}
		if( m_UISuccess.gameObject.activeSelf ) {
			CloseSuccess();
			return;
		}
	}
	
	public void CloseFail() {
		m_UINeedID.gameObject.SetActive( false );
		m_UIFail.gameObject.SetActive( false );
		m_UIInput.gameObject.SetActive( true );
		gFailMsg = string.Empty;
		
		m_UICouponText.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.TEXT_INPUT_COUPON );
	}
	
	public void CloseSuccess() {
		m_UISuccess.gameObject.SetActive( false );
		
		// The reward is applied here, when the panel is dismissed, and then saved to both stores.
		if( m_RewardSort == REWARD.CASH ) {
			DEF.UseCash( m_RewardCount );
			DEF.SAVE();
			DEF.SAVE_DEVICE();
		}
		
		m_UIInput.gameObject.SetActive( true );
		gSuccessMsg = string.Empty;
		
		m_UICouponText.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.TEXT_INPUT_COUPON );
	}
	
	public void OnClick_Input() {
		gFailMsg = string.Empty;
		gSuccessMsg = string.Empty;
		// The code is uppercased and its spaces removed, so "ab 12" becomes "AB12", and the
		// cleaned code is written back into the input.
		m_CouponText = m_UICouponText.text;
		m_CouponText = m_CouponText.ToUpper();
		m_CouponText = m_CouponText.Replace( " ", string.Empty );
		m_UIInput.label.text = m_CouponText;
		
		// A ranking id of length 0 or 1 counts as missing, and the need-id prompt is shown instead
		// of sending.
		if( DEF.gRankingID.Length <= 1 ) {
			m_UINeedID.Play();
			return;
		}
		
		WWWForm wf = new WWWForm();
		wf.AddField( "page", "sc_couponinfo_cashknight_ver1" );
		wf.AddField( "rankid", DEF.gRankingID );	
		wf.AddField( "coupon", m_CouponText );
		WWW www = new WWW( "http://game-server.example/sc_gate_ver2", wf );
	
		StartCoroutine( WaitCoupon( www ) );
	}
	
	private IEnumerator WaitCoupon( WWW www ) {
		yield return www;
		
		if( www.error == null ) {
			// The reply body is read as the reward count and kept for the success panel.
			m_RewardCount = int.Parse( www.text );
			Debug.Log( "---- Coupon Gem Count : " + m_RewardCount );
			
			MyIgaw.GetInstance().Coupon_Summit( m_CouponText );
		}
		else {
			// A network error opens the fail panel directly with fixed text, without going through
			// gFailMsg.
			m_UIFail.Play();
			m_UIFailText.text = "RETRY";
		}			
	}
	
	void Awake() {
		m_UIPOP = transform.Find( "pop" ).GetComponent<UISprite>();
		m_UIInput = m_UIPOP.transform.Find( "Input" ).GetComponent<UIInput>();
		m_UICouponText = m_UIInput.transform.Find( "Label" ).GetComponent<UILabel>();
		
		m_UIFail = m_UIPOP.transform.Find( "fail_msg" ).GetComponent<motion_pop>();
		m_UIFailText = m_UIFail.transform.Find( "text" ).GetComponent<UILabel>();
		
		m_UINeedID = m_UIPOP.transform.Find( "need_rankid" ).GetComponent<motion_pop>();
		
		m_UISuccess = m_UIPOP.transform.Find( "success_msg" ).GetComponent<motion_pop>();
		m_UISuccessCount = m_UISuccess.transform.Find( "count" ).GetComponent<UILabel>();
		m_UISuccessIcon = m_UISuccessCount.transform.Find( "icon" ).GetComponent<UISprite>();
	}
	
	void Update() {
		UpdateMessage();
	}
	
	void UpdateMessage() {	
		// The activeSelf check keeps the panel from replaying every frame; the message stays set
		// until CloseFail clears it.
		if( !m_UIFail.gameObject.activeSelf && gFailMsg.Length > 0 ) {
			m_UIFail.Play();
			m_UIFailText.text = gFailMsg;
			m_UIInput.gameObject.SetActive( false );
		}

		if( !m_UISuccess.gameObject.activeSelf && gSuccessMsg.Length > 0 ) {
			m_UISuccess.gameObject.SetActive( true );
			m_UIInput.gameObject.SetActive( false );
			 
			// The reward is always cash. On Android the count is parsed from gSuccessMsg; on other
			// platforms the count from WaitCoupon is kept.
			m_RewardSort = REWARD.CASH;
			
			if( Application.platform == RuntimePlatform.Android ) {
				
				m_RewardCount = int.Parse( gSuccessMsg );
			}
			
			m_UISuccessIcon.spriteName = "cash";
			m_UISuccessCount.text = m_RewardCount.ToString();
		}
	}	
}

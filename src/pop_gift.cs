/*
 * Runs the gift popup: it asks the server for the player's gift data with a form post, stores the
 * reply in DEF.gGiftList and the shared gGiftCount, and has the gift box list redraw from that
 * data. Init must run first; it caches the child widgets and makes a blocking request with ver
 * -100. Open then shows the popup, switches to the gift box tab and repeats the request with ver 0
 * through a coroutine that shows the network panel while it waits. Update turns the back key into
 * closing the popup unless the gift box's result popup is showing.
 */
using UnityEngine;
using System.Collections;

public class pop_gift : MonoBehaviour {
	
	/// <summary>
	/// Shared by all instances and set from the server reply in SetGiftInfo, either directly from a
	/// "c_" reply or as the number of '@'-separated segments minus one.
	/// </summary>
	public static int			gGiftCount = 0;
	
	// MAIN POP
	private motion_pop			m_POP;
	private pop_friend_send		m_POPFriendSend;
	private pop_friend			m_POPFriend;
	private pop_gift_box		m_POPGift;
	
	private UISprite			m_UITap1;
	private UISprite			m_UITap2;
	
	private UISprite[]			m_UITapVer1 = new UISprite[3];
	private UISprite[]			m_UITapVer2 = new UISprite[2];
	
	private GameObject			m_UINetwork;
	private UILabel				m_UINetworkText;
	private UISprite			m_UINetworkClose;
	
	private string[]			m_List;
	private System.Text.StringBuilder	m_TempStr = new System.Text.StringBuilder();
	
	public void Open() {
		
		gameObject.SetActive(true);
		
		m_UINetwork.gameObject.SetActive( false );
		
		m_POP.Play();
		
		m_UITap1.gameObject.SetActive( false );
		m_UITap2.gameObject.SetActive( false );
		
		OnClick_Tap3();
		
		ConnectGetInfo( false );
		
	}
	
	/// <summary>
	/// nInit picks the mode: true spins in place until the request finishes and parses the reply at
	/// once, and false hands the WWW to the GetGiftList coroutine. The two requests differ only in
	/// the ver field.
	/// </summary>
	public void ConnectGetInfo( bool nInit ) {
		
		WWWForm form = new WWWForm ();
		form.AddField ("page", "sc_gift_client_info4");
		
		form.AddField ("id", DEF.gRankingID);
		
		if ( nInit ) {
			form.AddField ("ver", -100);
		} else {
			form.AddField ("ver", 0);
		}
		
		form.AddField ("market", RootInit.MARKET);
		form.AddField ("langauge", RootInit.LANGUAGE);
		
		WWW www = new WWW ( RootInit.SERVER_URL, form );
		
		if ( nInit ) {
			while (!www.isDone)
			{}
			
			string tPacket = System.Text.Encoding.UTF8.GetString (www.bytes);
			
			DEF.DEBUG("?????????????????????????????????? : " + tPacket );
			
			// An error or an empty reply is dropped here, which leaves DEF.gGiftList and
			// gGiftCount as they were.
			if (www.error == null && tPacket.Length > 0) {
				SetGiftInfo( tPacket );
			}
		} else {
			StartCoroutine( GetGiftList( www ) );
		}
		
	}
	
	/// <summary>
	/// While the network panel is active, OnClick_Tap3 returns at once. On error the panel stays up
	/// with the error text and its close sprite, and SetGiftInfo is not called.
	/// </summary>
	IEnumerator GetGiftList( WWW www ) {
		
		m_UINetwork.gameObject.SetActive(true);
		
		m_UINetworkText.text = GLOBAL.RANKING_NETWORK_ING;
		
		yield return www;
		
		string tPacket = System.Text.Encoding.UTF8.GetString (www.bytes);
		
		DEF.DEBUG("[ " + tPacket + " ]" );
		
		if (www.error == null) {
			m_UINetwork.gameObject.SetActive( false );
			
			SetGiftInfo( tPacket );
			
		} else {
			m_UINetworkText.text = GLOBAL.RANKING_NETWORK_ERROR;
			m_UINetworkClose.gameObject.SetActive( true );
		}
		
		yield return null;
		
	}
	
	/// <summary>
	/// Replies are read by prefix: "empty" clears the list, "c_" carries only a count, and anything
	/// else is taken as the list itself. For example, "c_12" sets gGiftCount to 12 without touching
	/// DEF.gGiftList. int.Parse sits outside the try block, so a non-numeric remainder throws from
	/// here.
	/// </summary>
	private void SetGiftInfo( string nPacket ) {
		
		if ( nPacket.StartsWith( "empty" ) ) {
			DEF.gGiftList = string.Empty;
		} else if ( nPacket.StartsWith( "c_" ) ) {
			// GIFT COUNT
			gGiftCount = int.Parse( nPacket.Replace( "c_", string.Empty ) );
		} else {
		
			// An empty reply returns before RefreshList, so the box keeps what it last drew.
			if ( nPacket.Length == 0 ) {
				DEF.gGiftList = string.Empty;
				
				return;
			}
		
			try {
			
				// A reply starting with '<' leaves DEF.gGiftList unchanged, though the list is
				// still redrawn. Otherwise "h@a@b" splits into 3 segments and gGiftCount becomes
				// 2, because the first segment is not counted.
				if ( !nPacket.StartsWith( "<" ) ) {
			
					DEF.gGiftList = nPacket;
					
					m_List = nPacket.Split( '@' );
					
					gGiftCount = m_List.Length - 1;
			
				}
			
			} catch( System.Exception ) {
			}
			
		}

		m_POPGift.RefreshList();
		
	}
	
	public void OnClick_Close() {
		
		gameObject.SetActive(false);
		
	}
	
	public void OnClick_Tap3() {

		// Tab switching is ignored while a request is pending or its error is showing.
		if ( m_UINetwork.gameObject.activeSelf )
			return;

		m_POPGift.Open();
		
		m_POPFriendSend.gameObject.SetActive( false );
		m_POPFriend.gameObject.SetActive( false );

	}
	
	public void Init() {
		
		m_POP			= transform.Find( "pop" ).GetComponent<motion_pop>();
		
		m_POPFriendSend	= m_POP.transform.Find( "pop_friend_send" ).GetComponent<pop_friend_send>();
		m_POPFriend		= m_POP.transform.Find( "pop_friend" ).GetComponent<pop_friend>();
		m_POPGift 		= m_POP.transform.Find( "pop_gift_box" ).GetComponent<pop_gift_box>();
		
		m_POPGift.Init();
		
		m_UITap1 		= m_POP.transform.Find( "tap_ver1" ).GetComponent<UISprite>();
		m_UITapVer1[ 0 ]= m_POP.transform.Find( "tap_ver1" ).Find( "tap1" ).GetComponent<UISprite>();
		m_UITapVer1[ 1 ]= m_POP.transform.Find( "tap_ver1" ).Find( "tap2" ).GetComponent<UISprite>();
		m_UITapVer1[ 2 ]= m_POP.transform.Find( "tap_ver1" ).Find( "tap3" ).GetComponent<UISprite>();
		
		m_UITap2 		= m_POP.transform.Find( "tap_ver2" ).GetComponent<UISprite>();
		m_UITapVer2[ 0 ]= m_POP.transform.Find( "tap_ver2" ).Find( "tap2" ).GetComponent<UISprite>();
		m_UITapVer2[ 1 ]= m_POP.transform.Find( "tap_ver2" ).Find( "tap3" ).GetComponent<UISprite>();
		
		m_UINetwork 		= m_POP.transform.Find( "network" ).gameObject;
		m_UINetworkText		= m_UINetwork.transform.Find( "text" ).GetComponent<UILabel>();
		m_UINetworkClose	= m_UINetwork.transform.Find( "close" ).GetComponent<UISprite>();
		
		ConnectGetInfo( true );
		
	}
	
	/// <summary>
	/// Valid nIndex is 0 to 2. The chosen tab gets the on sprite and depth 4 so it draws above the
	/// others at depth 1. The two-tab bar has no slot for index 0, so nIndex 2 lights its second
	/// entry and nIndex 0 lights none of it.
	/// </summary>
	private void SetTap( int nIndex ) {
		
		for ( int i = 0; i < 3; i++ ) {
			m_UITapVer1[ i ].spriteName = "tap3_off";
			m_UITapVer1[ i ].depth = 1;
		}
		
		m_UITapVer1[ nIndex ].spriteName = "tap3_on";
		m_UITapVer1[ nIndex ].depth = 4;
		
		for ( int i = 0; i < 2; i++ ) {
			m_UITapVer2[ i ].spriteName = "tap3_off";
			m_UITapVer2[ i ].depth = 1;
		}
		
		if ( nIndex > 0 ) {
			m_UITapVer2[ nIndex - 1 ].spriteName = "tap3_on";
			m_UITapVer2[ nIndex - 1 ].depth = 4;
		}
		
	}
	
	private void Update() {
		
		// The flag is cleared first so that one press is handled once; when BackKey returns true,
		// the popup stays open.
		if ( DEF.gBACKKEY ) {
			DEF.gBACKKEY = false;
			
			if ( !m_POPGift.BackKey() ) {			
				OnClick_Close();
			}
			
		}
		
	}
	
}

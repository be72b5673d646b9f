/*
 * A popup for choosing one of three event swords. Item index n (0 to 2) maps to set id 31+n, and
 * the title and costume preview follow that mapping. A sword can be bought for 50000 cash once its
 * full costume set is owned, or equipped directly through SetSwordCostume. Init must run before
 * Open, because Open and SetFocus index arrays that Init fills. The static gSword carries the
 * chosen sword index; after it changes, the field page's ChangeSword and the hero page's icon
 * refresh are called.
 */
using UnityEngine;

public class pop_event_sword : MonoBehaviour {

	/// <summary>
	/// Current item index, 0 to 2. It indexes m_UICostume directly and is offset by 31 to get the
	/// set id.
	/// </summary>
	private int m_Focus;

	/// <summary>
	/// Shared chosen sword index. A value of -1 means none is chosen, and Open then focuses item 0.
	/// </summary>
	public static int gSword = -1;
	
	private pop m_POP;
	private page_field m_PageField;

	private UILabel m_UITitle;

	private page_hero m_PageHero;
	private motion_pop m_POPConfirm;
	private UISprite m_POPConfirmIcon;

	private UISprite[] m_UICostume = new UISprite[3];

	private scroll_item_event_sword[] m_Item = new scroll_item_event_sword[3];

	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();


	public void Open()
	{
		gameObject.SetActive( true );
		Refresh();
		if( gSword < 0 ) {
			SetFocus( 0 );
		}
		else {
			// Reopening lands on the sword that was last bought or equipped.
			SetFocus( gSword );
		}
	}


	public void Refresh()
	{
		for( int n=0; n<m_Item.Length; ++n ) {
			m_Item[n].Refresh();
		}
	}

	/// <summary>
	/// nFocus must be 0 to 2, because it indexes m_UICostume. For example, focus 1 gives the title
	/// of set 32 and shows only costume_32.
	/// </summary>
	public void SetFocus( int nFocus )
	{
		m_Focus = nFocus;

		for( int n=0; n<m_Item.Length; ++n ) {
			m_Item[n].SetFocus( m_Focus );
		}

		m_UITitle.text = GLOBAL.GetSetName( 31 + m_Focus );

		for( int n=0; n<m_UICostume.Length; ++n ) {
			m_UICostume[n].gameObject.SetActive( false );
		}
		m_UICostume[m_Focus].gameObject.SetActive( true );
	}

	/// <summary>
	/// Pressing this while the confirm box is open closes only the box, so a second press is needed
	/// to close the popup.
	/// </summary>
	public void OnClick_Close()
	{
		if( m_POPConfirm.gameObject.activeSelf == true ) {
			m_POPConfirm.gameObject.SetActive( false );
			return;
		}
		gameObject.SetActive( false );
	}

	/// <summary>
	/// Works on m_Focus rather than nIndex. It gates in order on cash (at least 50000) and then on
	/// owning the full set FocusSet(m_Focus), and shows an alert for the first check that fails.
	/// </summary>
	public void OpenBuyPOP( int nIndex )
	{
		if( DEF.Cash < 50000L ) {
			GameObject.Find( "UI Root" ).transform.Find("Camera").Find("pop").GetComponent<pop>().Open( "alert_less_cash" );
			return;
		}

		if( DEF_COSTUME.CheckFullSet( FocusSet(m_Focus) ) == false ) {
			string tStr = GLOBAL.GetStringGlobal( GLOBAL.TAG.ALERT_NEED_EVENT_SET ).Replace( "[SET]", GLOBAL.GetSetName(FocusSet(m_Focus)) );
			GameObject.Find( "UI Root" ).transform.Find("Camera").Find("pop").GetComponent<pop>().OpenByString( tStr );
			return;
		}

		m_POPConfirm.gameObject.SetActive( true );
		m_POPConfirm.Play();

		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( "w_sword_event_" );
		m_TempStr.Append( m_Focus + 1 );
		// The icon name is built from focus+1, so focus 0 gives "w_sword_event_1".
		m_POPConfirmIcon.spriteName = m_TempStr.ToString();
	}

	public void OnClick_ConfirmBuy()
	{
		// Cash is not rechecked here; this relies on OpenBuyPOP having passed the 50000 check
		// before the confirm box appeared.
		DEF.UseCash( -50000L );

		DEF.gEventSword[m_Focus] = 1;
		// Saved before Refresh so the items redraw with the new ownership flag.
		DEF.SAVE();

		m_POPConfirm.gameObject.SetActive( false );

		Refresh();

		// A purchased sword is equipped at once.
		gSword = m_Focus;
		GameObject.Find( "UI Root" ).transform.Find("screen_game").Find("page_field").GetComponent<page_field>().ChangeSword(false);
		m_PageHero.RefreshEventSwordIcon();
	}
	public void OnClick_ConfirmClose()
	{
		m_POPConfirm.gameObject.SetActive( false );
	}

	/// <summary>
	/// Equips without buying. OnClick_Close may close only the confirm box if it is open.
	/// </summary>
	public void SetSwordCostume( int nIndex )
	{
		gSword = nIndex;
		OnClick_Close();
		GameObject.Find( "UI Root" ).transform.Find("screen_game").Find("page_field").GetComponent<page_field>().ChangeSword(false);
		m_PageHero.RefreshEventSwordIcon();
	}

	int FocusSet( int nFocus ) { return 31+nFocus; }

	
	/// <summary>
	/// Clones the hidden template row three times under the same grid parent, with index n passed
	/// to clone n, and then hides the template itself.
	/// </summary>
	public void Init( page_hero nPageHero )
	{
		m_PageHero = nPageHero;
		m_UITitle = transform.Find("pop").Find("text").GetComponent<UILabel>();
		m_UICostume[0] = transform.Find("pop").Find("costume_31").GetComponent<UISprite>();
		m_UICostume[1] = transform.Find("pop").Find("costume_32").GetComponent<UISprite>();
		m_UICostume[2] = transform.Find("pop").Find("costume_33").GetComponent<UISprite>();

		scroll_item_event_sword pItemOrigin = transform.Find("pop").Find("scroll").Find("Grid").Find("scroll_item_event_sword").GetComponent<scroll_item_event_sword>();
		for( int n=0; n<m_Item.Length; ++n ) {
			m_Item[n] = (scroll_item_event_sword)Instantiate( pItemOrigin, pItemOrigin.transform.position, Quaternion.identity );
			m_Item[n].transform.parent = pItemOrigin.transform.parent;
			// The scale is reset because the clones are reparented after Instantiate.
			m_Item[n].transform.localScale = new Vector3( 1, 1, 1 );
			m_Item[n].gameObject.SetActive( true );
			m_Item[n].Init( n, this );
		}
		pItemOrigin.gameObject.SetActive( false );

		m_POPConfirm = transform.Find("pop_confirm").GetComponent<motion_pop>();
		m_POPConfirmIcon = m_POPConfirm.transform.Find("icon").GetComponent<UISprite>();
	}

}

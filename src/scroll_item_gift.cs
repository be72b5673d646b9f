using UnityEngine;
using System.Collections;
using System.Text;

// Gift list entry (one '@'-separated field after the first of the sc_gift_client_info4 reply, see
// pop_gift.SetGiftInfo):
//
//     <giftId>#<kind>#<count>#<text>
//
//   giftId  the server's id of the gift, any text without '#' or '@' (sent back to take it)
//   kind    what it gives: cash, soul, ruby, emble or key
//   count   how many, a whole number
//   text    what the row says about it (sender, reason); may be empty, has no '#' or '@'
//
// e.g. "x@7#cash#100#Welcome gift@8#key#3#" is two gifts: 100 cash, then 3 keys.
//
// Taking a gift asks the server first, so a gift is taken only once:
//   page=sc_gift_client_get4, id=<ranking id>, gift=<giftId>
//   reply "OK" when the gift was still waiting (the game then gives it and drops it from its list),
//   anything else when it was not (nothing is given).

/// <summary>
/// One row of the gift box: one gift of DEF.gGiftList, with a button that takes it.
/// </summary>
public class scroll_item_gift : MonoBehaviour {

	private int				m_Index;
	private int				m_Total;
	private string			m_Entry;

	private string			m_ID;
	private string			m_Kind;
	private int				m_Count;

	private bool			m_Taking = false;

	private pop_gift_box	m_POPGiftBox;

	private UISprite		m_UIIcon;
	private UILabel			m_UICount;
	private UILabel			m_UIText;
	private UISprite		m_UIButton;

	private StringBuilder	m_TempStr = new StringBuilder();

	/// <summary>
	/// nTotal is the number of gifts in the list, nEntry this row's entry.
	/// </summary>
	public void Refresh( int nTotal, string nEntry ) {

		gameObject.SetActive( true );

		m_Total		= nTotal;
		m_Entry		= nEntry;

		string[] tField = nEntry.Split( '#' );

		m_ID		= tField[ 0 ];
		m_Kind		= tField[ 1 ];
		m_Count		= int.Parse( tField[ 2 ] );

		m_UIIcon.spriteName	= IconName( m_Kind );
		m_UICount.text		= m_Count.ToString();
		m_UIText.text		= tField.Length > 3 ? tField[ 3 ] : string.Empty;

		m_UIButton.gameObject.SetActive( true );
	}

	public void OnClick_Get() {

		if ( m_Taking )
			return;

		m_Taking = true;
		m_UIButton.gameObject.SetActive( false );

		WWWForm form = new WWWForm ();
		form.AddField ("page", "sc_gift_client_get4");
		form.AddField ("id", DEF.gRankingID);
		form.AddField ("gift", m_ID);

		WWW www = new WWW ( RootInit.SERVER_URL, form );

		StartCoroutine( GetGift( www ) );
	}

	IEnumerator GetGift( WWW www ) {

		// Kept here, because refreshing the list may give this row another entry.
		string tEntry	= m_Entry;
		string tKind	= m_Kind;
		int tCount		= m_Count;
		int tTotal		= m_Total;

		yield return www;

		DEF.DEBUG( "[ GIFT " + m_ID + " ] " + www.text );

		if ( www.error == null && www.text.StartsWith( "OK" ) ) {

			Give( tKind, tCount );

			// The entry leaves the stored list, so the box and the field's counter no longer show it.
			DEF.gGiftList = DEF.gGiftList.Replace( "@" + tEntry, string.Empty );
			pop_gift.gGiftCount = tTotal - 1;

			DEF.SAVE();

			m_POPGiftBox.RefreshList();
			OpenResult( tKind, tCount );

		} else {
			m_UIButton.gameObject.SetActive( true );
		}

		m_Taking = false;

		yield return null;
	}

	/// <summary>
	/// The Use* calls add a positive amount.
	/// </summary>
	private static void Give( string nKind, int nCount ) {

		if ( nKind == "cash" )
			DEF.UseCash( nCount );
		else if ( nKind == "soul" )
			DEF.UseSoul( nCount );
		else if ( nKind == "ruby" )
			DEF.UseRuby( nCount );
		else if ( nKind == "emble" )
			DEF.UseEmble( nCount );
		else if ( nKind == "key" )
			DEF.gKey += nCount;
	}

	private static string IconName( string nKind ) {

		if ( nKind == "cash" )			return "cash";
		else if ( nKind == "soul" )		return "magic";
		else if ( nKind == "ruby" )		return "ruby";
		else if ( nKind == "emble" )	return "emble";
		else if ( nKind == "key" )		return "key";

		return string.Empty;
	}

	/// <summary>
	/// The gift box's result popup shows what was taken.
	/// </summary>
	private void OpenResult( string nKind, int nCount ) {

		Transform tResult = m_POPGiftBox.transform.Find( "result" );
		tResult.gameObject.SetActive( true );

		motion_pop tPOP = tResult.Find( "pop" ).GetComponent<motion_pop>();
		tPOP.transform.Find( "icon" ).GetComponent<UISprite>().spriteName = IconName( nKind );
		tPOP.transform.Find( "count" ).GetComponent<UILabel>().text = nCount.ToString();
		tPOP.Play();
	}

	public void Init( int nIndex ) {

		m_Index			= nIndex;

		// Rows are cloned under the gift box's Grid, in its Scroll View.
		m_POPGiftBox	= transform.parent.parent.parent.GetComponent<pop_gift_box>();

		m_UIIcon		= transform.Find( "icon" ).GetComponent<UISprite>();
		m_UICount		= transform.Find( "count" ).GetComponent<UILabel>();
		m_UIText		= transform.Find( "text" ).GetComponent<UILabel>();
		m_UIButton		= transform.Find( "button" ).GetComponent<UISprite>();
	}
}

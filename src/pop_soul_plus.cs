/*
 * Runs the plus screen for one soul piece: Init caches the child widgets and the list popup, and
 * Open picks the piece and calls Refresh. Refresh redraws the piece and caches the cost and odds
 * for its current plus. The two try handlers check, pay for and apply a try using those cached
 * values. ShowResult then saves and calls Refresh again, so the cost, odds and buttons follow the
 * new plus. Close hides the popup and has the list popup redraw itself. Init has to run before
 * Open, because every widget field stays null until then.
 */
using UnityEngine;
using System.Text;

/// <summary>
/// Plus popup for the piece at nListIndex. One try costs DEF_Balancing_SoulMode.GetNeedCountToPlus
/// plus stones (DEF.gSoulItemPlus) and succeeds with GetNeedPercentToPlus out of 10000; a failed try
/// keeps the plus. A blessed try costs as many blessed stones (DEF.gSoulItemPlusBless) and always
/// succeeds. Plus stops at 10.
/// </summary>
public class pop_soul_plus : MonoBehaviour {

	private pop_soul_list		m_POPList;

	private DEF.SoulWeapon		m_Weapon;
	private int					m_ListIndex;
	/// <summary>
	/// Cost and odds for the piece's current plus, cached by Refresh and read by both try handlers;
	/// they stay correct only because each try ends in Refresh.
	/// </summary>
	private int					m_NeedCount;
	private int					m_Percent;

	private UISprite			m_UIIcon;
	private UILabel				m_UIPlus;
	private UILabel				m_UILevel;
	private UILabel				m_UIName;

	private UILabel				m_UIPercent;
	private UILabel				m_UIStone;		// 가진 강화석
	private UILabel				m_UIStoneBless;	// 가진 축복 강화석
	private UILabel				m_UINeed;
	private UILabel				m_UINeedBless;

	private UISprite			m_UIButtonUP;
	private UISprite			m_UIButtonBless;
	private UISprite			m_UIButtonMax;

	private UILabel				m_UISuccess;
	private UILabel				m_UIFail;

	private StringBuilder		m_TempStr = new StringBuilder();

	public void Open( DEF.SoulWeapon nWeapon, int nListIndex )
	{
		gameObject.SetActive( true );

		m_Weapon		= nWeapon;
		m_ListIndex		= nListIndex;

		// Hides the last outcome, so a reopened popup starts without a success or fail label.
		m_UISuccess.gameObject.SetActive( false );
		m_UIFail.gameObject.SetActive( false );

		Refresh();
	}

	public void Refresh()
	{
		struct_soulmode_weapon tWeapon = DEF.SoulWeaponList(m_Weapon)[m_ListIndex];

		m_UIIcon.spriteName	= DEF_Balancing_SoulMode.SpriteNameWeapon( tWeapon.Weapon, tWeapon.Grade );
		m_UIPlus.text		= DEF_Balancing_SoulMode.PlusString( tWeapon.Plus );
		m_UILevel.text		= DEF_Balancing_SoulMode.LevelString( tWeapon );
		m_UIName.text		= DEF_Balancing_SoulMode.WeaponName( tWeapon.Weapon, tWeapon.Grade );

		m_NeedCount	= DEF_Balancing_SoulMode.GetNeedCountToPlus( tWeapon.Grade, tWeapon.Plus );
		m_Percent	= DEF_Balancing_SoulMode.GetNeedPercentToPlus( tWeapon.Grade, tWeapon.Plus );

		// The odds are out of 10000, shown as a percent: 8000 reads "80%".
		m_TempStr.Remove( 0, m_TempStr.Length );
		// Integer division drops the remainder, so 7550 shows as 75%.
		m_TempStr.Append( ( m_Percent / 100 ).ToString() );
		m_TempStr.Append( "%" );
		m_UIPercent.text	= m_TempStr.ToString();

		m_UIStone.text		= DEF.gSoulItemPlus.ToString();
		m_UIStoneBless.text	= DEF.gSoulItemPlusBless.ToString();
		m_UINeed.text		= m_NeedCount.ToString();
		// Both labels show the same number, because a blessed try costs as many blessed stones as
		// a plain try costs plus stones.
		m_UINeedBless.text	= m_NeedCount.ToString();

		bool tMax = tWeapon.Plus >= 10;
		m_UIButtonUP.gameObject.SetActive( !tMax );
		m_UIButtonBless.gameObject.SetActive( !tMax );
		m_UIButtonMax.gameObject.SetActive( tMax );

		// A try the player cannot pay for is shown dimmed.
		m_UIButtonUP.alpha		= DEF.gSoulItemPlus >= m_NeedCount ? 1.0f : 0.2f;
		m_UIButtonBless.alpha	= DEF.gSoulItemPlusBless >= m_NeedCount ? 1.0f : 0.2f;
	}

	public void Close()
	{
		gameObject.SetActive( false );

		// The list popup redraws so its rows reflect the tries made here.
		m_POPList.RefreshSelf();
	}

	public void OnClick_UP()
	{
		struct_soulmode_weapon tWeapon = DEF.SoulWeaponList(m_Weapon)[m_ListIndex];

		// Dimming only lowers alpha, so a tap can still arrive here; this check is what stops a
		// try at plus 10 or one the player cannot pay for.
		if ( tWeapon.Plus >= 10 || DEF.gSoulItemPlus < m_NeedCount )
			return;

		// Stones are taken before the roll, so a failed try still spends them.
		DEF.gSoulItemPlus -= m_NeedCount;

		// One roll in [0, 10000) against the odds: 8000 succeeds on rolls 0..7999.
		bool tSuccess = Random.Range( 0, 10000 ) < m_Percent;
		if ( tSuccess )
			tWeapon.PlusUP( 1 );

		ShowResult( tSuccess );
	}

	public void OnClick_UP_Bless()
	{
		struct_soulmode_weapon tWeapon = DEF.SoulWeaponList(m_Weapon)[m_ListIndex];

		if ( tWeapon.Plus >= 10 || DEF.gSoulItemPlusBless < m_NeedCount )
			return;

		DEF.gSoulItemPlusBless -= m_NeedCount;
		tWeapon.PlusUP( 1 );

		ShowResult( true );
	}

	private void ShowResult( bool nSuccess )
	{
		// Saves before the redraw, so the spent stones and any new plus are stored whatever the
		// outcome.
		DEF.SAVE();

		m_UISuccess.gameObject.SetActive( nSuccess );
		m_UIFail.gameObject.SetActive( !nSuccess );

		Refresh();
	}

	public void Init( pop_soul_list nPOPList )
	{
		m_POPList			= nPOPList;

		m_UIIcon			= transform.Find( "pop" ).Find( "icon" ).GetComponent<UISprite>();
		m_UIPlus			= m_UIIcon.transform.Find( "plus" ).GetComponent<UILabel>();
		m_UILevel			= m_UIIcon.transform.Find( "level" ).GetComponent<UILabel>();
		m_UIName			= transform.Find( "pop" ).Find( "name" ).GetComponent<UILabel>();

		m_UIPercent			= transform.Find( "pop" ).Find( "percent" ).GetComponent<UILabel>();
		m_UIStone			= transform.Find( "pop" ).Find( "stone" ).GetComponent<UILabel>();
		m_UIStoneBless		= transform.Find( "pop" ).Find( "stone_bless" ).GetComponent<UILabel>();

		m_UIButtonUP		= transform.Find( "pop" ).Find( "button_up" ).GetComponent<UISprite>();
		m_UINeed			= m_UIButtonUP.transform.Find( "count" ).GetComponent<UILabel>();
		m_UIButtonBless		= transform.Find( "pop" ).Find( "button_bless" ).GetComponent<UISprite>();
		m_UINeedBless		= m_UIButtonBless.transform.Find( "count" ).GetComponent<UILabel>();
		m_UIButtonMax		= transform.Find( "pop" ).Find( "button_max" ).GetComponent<UISprite>();

		m_UISuccess			= transform.Find( "pop" ).Find( "success" ).GetComponent<UILabel>();
		m_UIFail			= transform.Find( "pop" ).Find( "fail" ).GetComponent<UILabel>();
	}
}

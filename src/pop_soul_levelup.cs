using UnityEngine;
using System.Text;

/// <summary>
/// Level-up popup: other pieces of the same slot are fed to the piece at nListIndex. Each fed piece
/// gives DEF_Balancing_SoulMode.CardExp experience; every CardLevelExpBounce of experience is one
/// level, up to CardLevelMax. One level-up costs CardBase soul base items, however many pieces are
/// fed, and the fed pieces are deleted.
/// </summary>
public class pop_soul_levelup : MonoBehaviour {

	private pop_soul_list		m_POPList;

	private DEF.SoulWeapon		m_Weapon;
	private int					m_ListIndex;
	private int					m_Level;
	private int					m_LevelMax;

	private int					m_SelectedIcon = -1;
	private int					m_UsedCount;	// 재료로 올려둔 카드 수
	private int					m_ExpGet;		// 재료들이 주는 경험치
	private int					m_NextLevel;	// 재료를 다 먹였을 때의 레벨
	private int					m_BaseNeedCount;

	private UILabel				m_UIBase;
	private UILabel				m_UIBaseNeed;
	private UISprite			m_UIIcon;	// 현제 카드
	private UILabel				m_UIPlus;
	private UILabel				m_UILevel;
	private UILabel				m_UIName;

	private UILabel				m_UILevelNext;
	private UILabel				m_UIExp;
	private UILabel				m_UIExpGet;
	private UILabel				m_UIUsedCount;

	private UISprite			m_UIButtonYet;	// 레벨업 불가능..
	private UISprite			m_UIButtonReady;// 레벨업 가능

	private UIScrollView		m_UIScroll;
	private UIGrid				m_UIGrid;

	private StringBuilder		m_TempStr = new StringBuilder();
	private Vector3				m_TempVec = Vector3.zero;

	private scroll_item_soulweapon_levelup[]	m_UIScrollIcon = new scroll_item_soulweapon_levelup[100];


	/// <summary>
	/// Pieces still marked ready in this slot (by an earlier popup) are released first, so the
	/// popup starts with nothing fed.
	/// </summary>
	public void Open( DEF.SoulWeapon nWeapon, int nListIndex )
	{
		gameObject.SetActive( true );

		m_Weapon		= nWeapon;
		m_ListIndex		= nListIndex;

		ReleaseAll();
		m_SelectedIcon	= -1;

		Refresh();

		// 스크롤뷰 위치 초기화
		m_UIScroll.ResetPosition();
	}

	public void Refresh()
	{
		struct_soulmode_weapon tWeapon = DEF.SoulWeaponList(m_Weapon)[m_ListIndex];

		m_Level		= tWeapon.Level;
		m_LevelMax	= DEF_Balancing_SoulMode.CardLevelMax( tWeapon );

		// 재료 경험치 합계
		m_UsedCount	= 0;
		m_ExpGet	= 0;
		for ( int i=0; i<DEF.SoulWeaponList(m_Weapon).Count; i++ )
		{
			if ( DEF.SoulWeaponList(m_Weapon)[i].IsReadyLevelUP )
			{
				m_UsedCount ++;
				m_ExpGet += DEF_Balancing_SoulMode.CardExp( DEF.SoulWeaponList(m_Weapon)[i] );
			}
		}
		m_NextLevel	= NextLevel( tWeapon, m_ExpGet );

		// 스크롤뷰 아이템 갱신
		RefreshItem();
		for ( int i=0; i<m_UIScrollIcon.Length; i++ )
		{
			m_UIScrollIcon[i].RefreshSelected( m_SelectedIcon );
		}
		m_UIGrid.Reposition();

		m_UIIcon.spriteName	= DEF_Balancing_SoulMode.SpriteNameWeapon( tWeapon.Weapon, tWeapon.Grade );
		m_UIPlus.text		= DEF_Balancing_SoulMode.PlusString( tWeapon.Plus );
		m_UILevel.text		= DEF_Balancing_SoulMode.LevelString( tWeapon );
		m_UIName.text		= DEF_Balancing_SoulMode.WeaponName( tWeapon.Weapon, tWeapon.Grade );

		m_UILevelNext.text	= m_NextLevel >= m_LevelMax ? "M" : DEF_Balancing_SoulMode.LevelStringText( m_NextLevel );

		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( tWeapon.Exp.ToString() );
		m_TempStr.Append( " / " );
		m_TempStr.Append( DEF_Balancing_SoulMode.CardLevelExpBounce( tWeapon ).ToString() );
		m_UIExp.text		= m_TempStr.ToString();

		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( "+" );
		m_TempStr.Append( m_ExpGet.ToString() );
		m_UIExpGet.text		= m_TempStr.ToString();

		m_UIUsedCount.text	= m_UsedCount.ToString();

		// 레벨업 비용 갱신
		m_BaseNeedCount		= DEF_Balancing_SoulMode.CardBase( tWeapon );
		m_UIBaseNeed.text	= m_BaseNeedCount.ToString();
		m_UIBase.text		= DEF.gSoulItemBase.ToString();

		// 레벨업 조건 갱신
		if ( m_UsedCount > 0 && m_Level < m_LevelMax )
		{
			m_UIButtonYet.gameObject.SetActive( false );
			m_UIButtonReady.gameObject.SetActive( true );
		}
		else
		{
			m_UIButtonYet.gameObject.SetActive( true );
			m_UIButtonReady.gameObject.SetActive( false );
		}
	}

	public void RefreshItem()
	{
		// 스크롤뷰 초기화
		for ( int i=0; i<m_UIScrollIcon.Length; i++ )
		{
			// Any other piece of the slot can be fed unless it is deleted, locked, worn or already
			// fed; the i < Count check must come before indexing the list.
			if ( i != m_ListIndex &&
			    i < DEF.SoulWeaponList(m_Weapon).Count &&
			    !DEF.SoulWeaponList(m_Weapon)[i].IsDelete &&
			    !DEF.SoulWeaponList(m_Weapon)[i].IsLock &&
			    !DEF.SoulWeaponList(m_Weapon)[i].IsReadyLevelUP &&
			    !DEF.SoulWeaponList(m_Weapon)[i].IsFocus )
			{
				m_UIScrollIcon[i].Refresh( m_Weapon, i );
			}
			else
			{
				m_UIScrollIcon[i].RefreshEmpty();
			}
		}
		m_UIGrid.Reposition();
	}

	/// <summary>
	/// Pieces still marked ready are released when the popup closes without a level-up.
	/// </summary>
	public void Close()
	{
		if ( gameObject.activeSelf )
			ReleaseAll();

		gameObject.SetActive( false );

		m_POPList.RefreshSelf();
	}

	/// <summary>
	/// The first tap on a card only selects it and returns false; a second tap on the same card
	/// feeds it (marks it ready) and returns true. Once the fed cards already reach the level cap,
	/// no more are taken. A negative index always clears the selection.
	/// </summary>
	public bool	RefreshSelectedItem( int nIndex )
	{
		if ( m_SelectedIcon != nIndex || nIndex < 0 )
		{
			m_SelectedIcon = nIndex;
			for ( int i=0; i<m_UIScrollIcon.Length; i++ )
			{
				m_UIScrollIcon[i].RefreshSelected( m_SelectedIcon );
			}
			m_UIGrid.Reposition();

			return false;
		}

		if ( m_NextLevel >= m_LevelMax )
			return false;

		// The card leaves the list as soon as it is fed, so the selection is cleared.
		DEF.SoulWeaponList(m_Weapon)[nIndex].ReadyLevelUP();
		m_SelectedIcon = -1;
		Refresh();

		return true;
	}

	public void OnClick_UndoCard()
	{
		ReleaseAll();
		m_SelectedIcon = -1;
		Refresh();
	}

	public void OnClick_UP()
	{
		// Needs at least one fed card and enough base items; otherwise the tap does nothing.
		if ( m_UsedCount > 0 && m_Level < m_LevelMax && DEF.gSoulItemBase >= m_BaseNeedCount )
		{
			DEF.gSoulItemBase -= m_BaseNeedCount;

			int tExp = 0;
			for ( int i=0; i<DEF.SoulWeaponList(m_Weapon).Count; i++ )
			{
				if ( DEF.SoulWeaponList(m_Weapon)[i].IsReadyLevelUP )
				{
					tExp += DEF_Balancing_SoulMode.CardExp( DEF.SoulWeaponList(m_Weapon)[i] );
					DEF.SoulWeaponList(m_Weapon)[i].Delete();
				}
			}

			AddExp( DEF.SoulWeaponList(m_Weapon)[m_ListIndex], tExp );

			DEF.SAVE();

			Close();
		}
	}

	private void ReleaseAll()
	{
		for ( int i=0; i<DEF.SoulWeaponList(m_Weapon).Count; i++ )
		{
			DEF.SoulWeaponList(m_Weapon)[i].ReadyOff();
		}
	}

	/// <summary>
	/// Experience turns into levels, one per CardLevelExpBounce; at the cap the rest is dropped.
	/// </summary>
	private static void AddExp( struct_soulmode_weapon nWeapon, int nExp )
	{
		int tMax = DEF_Balancing_SoulMode.CardLevelMax( nWeapon );
		int tBounce = DEF_Balancing_SoulMode.CardLevelExpBounce( nWeapon );

		nWeapon.Exp += nExp;
		while ( nWeapon.Level < tMax && nWeapon.Exp >= tBounce )
		{
			nWeapon.Exp -= tBounce;
			nWeapon.Level ++;
		}

		if ( nWeapon.Level >= tMax )
		{
			nWeapon.Level = tMax;
			nWeapon.Exp = 0;
		}
	}

	private static int NextLevel( struct_soulmode_weapon nWeapon, int nExp )
	{
		int tMax = DEF_Balancing_SoulMode.CardLevelMax( nWeapon );
		int tBounce = DEF_Balancing_SoulMode.CardLevelExpBounce( nWeapon );

		int tLevel = nWeapon.Level + ( nWeapon.Exp + nExp ) / tBounce;
		return tLevel > tMax ? tMax : tLevel;
	}

	// ------------------------------------------------ 최초에 이니셜.. Open하면 리프래시됨
	public void Init( pop_soul_list nPOPList )
	{
		m_POPList			= nPOPList;

		m_UIIcon			= transform.Find( "pop" ).Find( "icon" ).GetComponent<UISprite>();
		m_UIPlus			= m_UIIcon.transform.Find( "plus" ).GetComponent<UILabel>();
		m_UILevel			= m_UIIcon.transform.Find( "level" ).GetComponent<UILabel>();

		m_UIName			= transform.Find( "pop" ).Find( "name" ).GetComponent<UILabel>();

		m_UILevelNext		= transform.Find( "pop" ).Find( "level_next" ).GetComponent<UILabel>();
		m_UIExp				= transform.Find( "pop" ).Find( "exp" ).GetComponent<UILabel>();
		m_UIExpGet			= transform.Find( "pop" ).Find( "exp_get" ).GetComponent<UILabel>();
		m_UIUsedCount		= transform.Find( "pop" ).Find( "used_count" ).GetComponent<UILabel>();

		m_UIButtonYet		= transform.Find( "pop" ).Find( "button_yet" ).GetComponent<UISprite>();
		m_UIButtonReady		= transform.Find( "pop" ).Find( "button_up" ).GetComponent<UISprite>();

		m_UIBase			= transform.Find( "pop" ).Find( "base" ).GetComponent<UILabel>();
		m_UIBaseNeed		= transform.Find( "pop" ).Find( "button_up" ).Find( "base" ).GetComponent<UILabel>();

		m_UIScroll			= transform.Find( "pop" ).Find( "list" ).Find( "Scroll View" ).GetComponent<UIScrollView>();
		m_UIGrid			= m_UIScroll.transform.Find( "Grid" ).GetComponent<UIGrid>();

		scroll_item_soulweapon_levelup iconOrigin = m_UIGrid.transform.Find( "icon" ).GetComponent<scroll_item_soulweapon_levelup>();
		for ( int i=0; i<m_UIScrollIcon.Length; i++ )
		{
			m_UIScrollIcon[i] = (scroll_item_soulweapon_levelup)Object.Instantiate( iconOrigin, iconOrigin.transform.position, Quaternion.identity );
			m_UIScrollIcon[i].transform.parent = iconOrigin.transform.parent;

			m_TempVec.Set( 1, 1, 1 );

			m_UIScrollIcon[i].transform.localScale = m_TempVec;
			m_UIScrollIcon[i].gameObject.SetActive( true );
			m_UIScrollIcon[i].Init( i, this );
		}
		iconOrigin.gameObject.SetActive( false );
	}
}

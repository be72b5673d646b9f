/*
 * Runs the grade-up screen for one weapon card, where another maxed card of the same grade is
 * reserved as material and paying cash consumes it. Open stores the base card's list and index,
 * and Refresh reads that card, works out its level cap and price, and rebuilds the 100 candidate
 * slots through RefreshItem. RefreshSelectedItem highlights a slot on the first call and reserves
 * it on a repeated call for the same slot, marking the card with ReadyLevelUP so the candidate
 * filter drops it. OnClick_UndoCard releases that reservation, and OnClick_UP spends it and opens
 * the result popup. Init must run before Open, since it stores the list popup that Close
 * refreshes.
 */
using UnityEngine;
using System.Text;

public class pop_soul_gradeup : MonoBehaviour {
	
	public	pop_soul_weapon_result		m_POPResult;

	private pop_soul_list		m_POPList;

	private DEF.SoulWeapon		m_Weapon;
	private int					m_ListIndex;
	private int					m_Plus;
	private int					m_Level;
	private int					m_Grade;
	/// <summary>
	/// Taken from the base card in Refresh and reused by RefreshItem as the level a material card
	/// must reach.
	/// </summary>
	private int					m_LevelMax;	// 레벨 맥스 .. 미리만들어두기

	/// <summary>
	/// Slot highlighted by the last call to RefreshSelectedItem, or -1 for none; it doubles as a
	/// list index, because slot i shows entry i.
	/// </summary>
	private int					m_SelectedIcon;
	/// <summary>
	/// List index of the card reserved as material, meaningful only while m_UIIconUsed is active.
	/// </summary>
	private int					m_UsedIcon;
	/// <summary>
	/// True when the base card has Plus of at least 10 and its Level at the cap; a material card
	/// can be reserved only then.
	/// </summary>
	private bool				m_GradeReady;
	/// <summary>
	/// Cash price for the base card, checked against DEF.Cash by OnClick_UP.
	/// </summary>
	private int					m_CashNeedCount;

	private UILabel				m_UIBase;
	private UILabel				m_UIBaseNeed;
	private UISprite			m_UIIcon;	// 현제 카드
	private UILabel				m_UIPlus;
	private UILabel				m_UILevel;

	private UILabel				m_UIName;
	private UISprite			m_UIIconNext;	// 강화될 카드

	private UISprite			m_UIIconUsed;	// 강화할 카드
	private UILabel				m_UIPlusUsed;
	private UILabel				m_UILevelUsed;
	
	private UISprite			m_UITipButton1;
	private UISprite			m_UITipButton2;
	private UISprite			m_UITipButton3;
	
	private UILabel				m_UITip1;
	private UILabel				m_UITip2;
	private UILabel				m_UITip3;
	
	private UISprite			m_UIButtonYet;	// 승급불가능.. 
	private UISprite			m_UIButtonReady;// 승급가능

	private UIScrollView		m_UIScroll;
	private UIGrid				m_UIGrid;
	
	private StringBuilder		m_TempStr = new StringBuilder();
	private Vector3				m_TempVec = Vector3.zero;
	
	/// <summary>
	/// One slot per list entry, so entries at index 100 or higher are never offered.
	/// </summary>
	private scroll_item_soulweapon_gradeup[]	m_UIScrollIcon = new scroll_item_soulweapon_gradeup[100];
	


	public void Open( DEF.SoulWeapon nWeapon, int nListIndex )
	{
		gameObject.SetActive( true );

		m_Weapon		= nWeapon;
		m_ListIndex		= nListIndex;
		Refresh();
	}
	
	
	public void Refresh()
	{
		// Starts with the reserved-card display hidden; OnClick_UP and OnClick_UndoCard test its
		// active state to know whether a card is reserved.
		m_UIIconUsed.gameObject.SetActive( false );

		m_Plus	= DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Plus;
		m_Level	= DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Level;
		m_Grade	= DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Grade;
		m_LevelMax = DEF_Balancing_SoulMode.CardLevelMax( DEF.SoulWeaponList(m_Weapon)[m_ListIndex] );	// 레벨 맥스 .. 미리만들어두기

		// 스크롤뷰 아이템 갱신
		RefreshItem();
		// Passing -1 always takes the first branch of RefreshSelectedItem, which clears any
		// highlight left from an earlier visit.
		RefreshSelectedItem( -1 );
		m_UIGrid.Reposition();

		// 스크롤뷰 위치 초기화
		m_UIScroll.ResetPosition();


		m_UIIcon.spriteName	= DEF_Balancing_SoulMode.SpriteNameWeapon( DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Weapon, m_Grade );

		m_UIPlus.text	= DEF_Balancing_SoulMode.PlusString( m_Plus );
		m_UILevel.text	= DEF_Balancing_SoulMode.LevelString( DEF.SoulWeaponList(m_Weapon)[m_ListIndex] );
		
		m_UIName.text	= DEF_Balancing_SoulMode.WeaponName( DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Weapon, m_Grade );
		m_UIIconNext.spriteName	= DEF_Balancing_SoulMode.SpriteNameWeapon( DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Weapon, m_Grade+1 );


		// 승급 비용 갱신
		m_CashNeedCount = DEF_Balancing_SoulMode.CardGradeUPCash( DEF.SoulWeaponList(m_Weapon)[m_ListIndex] );
		m_UIBaseNeed.text	= m_CashNeedCount.ToString();

		m_UIBase.text	= DEF.gSoulItemBase.ToString();
		
		// 승급 조건 갱신
		if ( m_Plus < 10 || m_Level < m_LevelMax )
		{
			m_UIButtonYet.gameObject.SetActive( true );
			m_UIButtonReady.gameObject.SetActive( false );
			
			OnClick_Tip1();
			m_GradeReady = false;
		}
		else
		{
			m_GradeReady = true;
			m_UIButtonYet.gameObject.SetActive( false );
			m_UIButtonReady.gameObject.SetActive( true );
			
			OnClick_Tip2();
		}
	}
	
	public void RefreshItem()
	{
		// 스크롤뷰 초기화
		for ( int i=0; i<m_UIScrollIcon.Length; i++ )
		{
			// The tests stop at the first failure, so the Count check keeps the list from being
			// indexed past its end; with 12 cards, for example, slots 12 to 99 are empty. A
			// candidate must match the base card's grade, reach the base card's caps, and be
			// neither deleted, locked, already reserved nor focused.
			if ( i != m_ListIndex &&
			    i < DEF.SoulWeaponList(m_Weapon).Count &&
			    DEF.SoulWeaponList(m_Weapon)[i].Grade == m_Grade &&
			    DEF.SoulWeaponList(m_Weapon)[i].Plus >= 10 &&
			    DEF.SoulWeaponList(m_Weapon)[i].Level >= m_LevelMax &&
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
	
	public void Close()
	{
		gameObject.SetActive( false );

		m_POPList.RefreshSelf();
	}
	
	public bool	RefreshSelectedItem( int nIndex )
	{
		// A call for a slot other than the highlighted one, or with any negative index, only moves
		// the highlight and returns false; a repeated call for the same slot falls through to the
		// reservation below.
		if ( m_SelectedIcon != nIndex || nIndex < 0 )
		{
			// 스크롤뷰 초기화
			m_SelectedIcon = nIndex;
			for ( int i=0; i<m_UIScrollIcon.Length; i++ )
			{
				m_UIScrollIcon[i].RefreshSelected( m_SelectedIcon );
			}
			m_UIGrid.Reposition();
			
			return false;
		}

		// 승급 가능할 때만 실행가능
		if ( m_GradeReady )
		{
			// 먼저 선택되있던거 있으면 READY OFF
			if ( m_UIIconUsed.gameObject.activeSelf )
			{
				// Reserving a new card first releases the earlier one, so the two are not both
				// left marked.
				DEF.SoulWeaponList(m_Weapon)[m_UsedIcon].ReadyOff();
			}
			
			// 갱신되었으니..
			m_UsedIcon = m_SelectedIcon;
			// The mark makes this card fail the !IsReadyLevelUP test, so the RefreshItem call that
			// follows shows its slot empty and any card released above reappears.
			DEF.SoulWeaponList(m_Weapon)[m_UsedIcon].ReadyLevelUP();
			RefreshItem();
			
			// 위에 표시되는카드
			m_UIIconUsed.gameObject.SetActive( true );

			// 상단 카드 설정
			int nPlus	= DEF.SoulWeaponList(m_Weapon)[m_UsedIcon].Plus;
			int nGrade	= DEF.SoulWeaponList(m_Weapon)[m_UsedIcon].Grade;

			m_UIIconUsed.spriteName	= DEF_Balancing_SoulMode.SpriteNameWeapon( DEF.SoulWeaponList(m_Weapon)[m_UsedIcon].Weapon, nGrade );
			
			m_UIPlusUsed.text		= DEF_Balancing_SoulMode.PlusString( nPlus );
			m_UILevelUsed.text		= DEF_Balancing_SoulMode.LevelString( DEF.SoulWeaponList(m_Weapon)[m_UsedIcon] );

			OnClick_Tip3();

			m_UIButtonYet.gameObject.SetActive( false );
			m_UIButtonReady.gameObject.SetActive( true );
		}
		// Also returns true for a repeated call when the base card is not ready and nothing was
		// reserved.
		return true;
	}
	
	
	
	public void OnClick_UndoCard()
	{
		if ( m_UIIconUsed.gameObject.activeSelf )
		{
			// Releases the reserved card and clears the highlight, so RefreshItem lists the card
			// again and the not-ready button returns.
			m_UIIconUsed.gameObject.SetActive( false );
			DEF.SoulWeaponList(m_Weapon)[m_UsedIcon].ReadyOff();
			m_SelectedIcon = -1;
			RefreshItem();
			
			m_UIButtonYet.gameObject.SetActive( true );
			m_UIButtonReady.gameObject.SetActive( false );
			OnClick_Tip2();
		}
	}
	
	public void OnClick_Tip1()
	{
	}

	public void OnClick_Tip2()
	{
	}
	public void OnClick_Tip3()
	{
	}


	public void OnClick_UP()
	{
		// Does nothing unless a card is reserved and the player has at least the shown price;
		// reserving needs m_GradeReady, so the base card is maxed here too.
		if ( m_UIIconUsed.gameObject.activeSelf && DEF.Cash >= m_CashNeedCount )
		{
			DEF.UseCash( -m_CashNeedCount );

			// Deletes the reserved card by m_UsedIcon. This comes before OnClick_UndoCard, which
			// clears the reservation and sets m_SelectedIcon to -1.
			DEF.SoulWeaponList(m_Weapon)[m_UsedIcon].Delete();
			OnClick_UndoCard();

			// The result popup gets the base card's list and index, and Close then hides this
			// screen and has the list popup refresh.
			m_POPResult.Open( m_Weapon, m_ListIndex, pop_soul_weapon_result.RESULT.GRADE, 1 );
			DEF.SAVE();

			Close();
		}
	}

	// ------------------------------------------------ 최초에 이니셜.. 어차피 Open하면 리프래시되니까 신경안써도 됨
	public void Init( pop_soul_list nPOPList )
	{
		m_POPList			= nPOPList;
		
		m_UIIcon			= transform.Find( "pop" ).Find( "icon" ).GetComponent<UISprite>();
		m_UIPlus			= m_UIIcon.transform.Find( "plus" ).GetComponent<UILabel>();
		m_UILevel			= m_UIIcon.transform.Find( "level" ).GetComponent<UILabel>();
		
		m_UIName			= transform.Find( "pop" ).Find( "name" ).GetComponent<UILabel>();
		m_UIIconNext		= transform.Find( "pop" ).Find( "icon_next" ).GetComponent<UISprite>();
		
		m_UIIconUsed		= transform.Find( "pop" ).Find( "icon_used" ).GetComponent<UISprite>();
		m_UIPlusUsed		= m_UIIconUsed.transform.Find( "plus" ).GetComponent<UILabel>();
		m_UILevelUsed		= m_UIIconUsed.transform.Find( "level" ).GetComponent<UILabel>();
		
		m_UITipButton1		= transform.Find( "pop" ).Find( "info" ).Find( "button_tip1" ).GetComponent<UISprite>();
		m_UITipButton2		= transform.Find( "pop" ).Find( "info" ).Find( "button_tip2" ).GetComponent<UISprite>();
		m_UITipButton3		= transform.Find( "pop" ).Find( "info" ).Find( "button_tip3" ).GetComponent<UISprite>();
		
		m_UITip1			= transform.Find( "pop" ).Find( "info" ).Find( "tip1" ).GetComponent<UILabel>();
		m_UITip2			= transform.Find( "pop" ).Find( "info" ).Find( "tip2" ).GetComponent<UILabel>();
		m_UITip3			= transform.Find( "pop" ).Find( "info" ).Find( "tip3" ).GetComponent<UILabel>();
		
		m_UIButtonYet		= transform.Find( "pop" ).Find( "button_yet" ).GetComponent<UISprite>();
		m_UIButtonReady		= transform.Find( "pop" ).Find( "button_up" ).GetComponent<UISprite>();


		m_UIBase			= transform.Find( "pop" ).Find( "base" ).GetComponent<UILabel>();
		m_UIBaseNeed		= transform.Find( "pop" ).Find( "button_up" ).Find( "base" ).GetComponent<UILabel>();


		m_UIScroll			= transform.Find( "pop" ).Find( "list" ).Find( "Scroll View" ).GetComponent<UIScrollView>();
		m_UIGrid			= m_UIScroll.transform.Find( "Grid" ).GetComponent<UIGrid>();
		
		scroll_item_soulweapon_gradeup iconOrigin = m_UIGrid.transform.Find( "icon" ).GetComponent<scroll_item_soulweapon_gradeup>();
		for ( int i=0; i<m_UIScrollIcon.Length; i++ )
		{
			// Setting transform.parent keeps the world scale, so the local scale is reset to 1
			// afterwards. Each clone gets its slot number, the same index RefreshItem uses into
			// the weapon list, together with this popup.
			m_UIScrollIcon[i] = (scroll_item_soulweapon_gradeup)Object.Instantiate( iconOrigin, iconOrigin.transform.position, Quaternion.identity );
			m_UIScrollIcon[i].transform.parent = iconOrigin.transform.parent;
			
			m_TempVec.Set( 1, 1, 1 );
			
			m_UIScrollIcon[i].transform.localScale = m_TempVec;
			m_UIScrollIcon[i].gameObject.SetActive( true );
			m_UIScrollIcon[i].Init( i, this );
		}
		// The template is hidden once it has been cloned, leaving the 100 clones as the only
		// slots.
		iconOrigin.gameObject.SetActive( false );
	}
}

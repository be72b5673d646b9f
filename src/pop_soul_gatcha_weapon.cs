/*
 * Draws soul weapons, either a single weapon shown large or ten shown in a grid, adds them to the
 * weapon lists and animates the reveal. In Open, the single path rolls one weapon, shows it on its
 * own icon and returns early. The ten path sets the price label, rolls a sort, index and grade for
 * each slot, adds all ten, saves and restarts the slot timers. FixedUpdate animates whichever view
 * is active, and once m_Touch reaches 9, OnClick_Close and OnClick_Retry are unlocked; Retry asks
 * the shop for another draw of the same size. Init must run first to store the shop and build the
 * icons.
 */
using UnityEngine;

public class pop_soul_gatcha_weapon : MonoBehaviour {
	
	private	UIGrid				m_UIGrid;
	private UISprite[]			m_UIIcon;
	private UISprite			m_UIJustOneIcon;
	private UILabel				m_UICash;	// 통상가 표시용
	private UILabel				m_UISoul;	// 통상가 표시용

	private bool				m_Big;
	private int					m_Touch;
	private int					m_JustOneTimer;
	private pop_soul_shop		m_POPShop;
	
	private int[]				m_Timer = new int[10];
	private int[]				m_Index = new int[10];
	private int[]				m_Grade = new int[10];
	private int[]				m_Sort = new int[10];
	
	private Vector3				m_TempVec = Vector3.zero;


	public void Open( bool nBig, bool nOne, int nSort )
	{
		m_Big = nBig;
		m_Touch = 0;
		gameObject.SetActive( true );

		if ( nOne )
		{
			// 한개 구매일경우
			m_Touch = 9;
			// Restarting this counter replays the single icon's pop in FixedUpdate, and m_Touch
			// was set to 9 just above, so close and retry work at once.
			m_JustOneTimer = 0;


			m_UIJustOneIcon.gameObject.SetActive( true );

			// 무기뽑기
			int nTemp = UnityEngine.Random.Range(0,100000) % 10000;

			// An even roll keeps the sort as the index and an odd roll adds 6, so sort 2 gives
			// index 2 or 8; the same roll picks the grade below: 0 at 90%, 1 at 9%, 2 at 0.9% and
			// 3 at 0.1%.
			int nIndex	= nTemp%2*6 + nSort;	// 0~5 .. 한기사단
			int nGrade = 0;

			if ( nTemp < 9000 )
			{
				nGrade = 0;
			}
			else if ( nTemp < 9900 )
			{
				nGrade = 1;
			}
			else if ( nTemp < 9990 )
			{
				nGrade = 2;
			}
			else
			{
				nGrade = 3;
			}

			DEF.SoulWeaponListAdd( (DEF.SoulWeapon)nSort, new struct_soulmode_weapon( nIndex, nGrade, 0, 0, 0 ) );

			m_UIJustOneIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon( nIndex, nGrade );

			// With the grid hidden and the single icon active, FixedUpdate runs only its
			// single-icon branch.
			m_UIGrid.gameObject.SetActive( false );
			return;
		}

		m_UIJustOneIcon.gameObject.SetActive( false );
		m_UIGrid.gameObject.SetActive( true );

		for ( int i=0; i<m_Timer.Length; i++ )
		{
			m_Timer[i] = (10-i) * 5;
			m_UIIcon[i].alpha = 0;

		}

		if ( m_Big )
		{
			m_UICash.gameObject.SetActive( false );
			m_UISoul.gameObject.SetActive( true );
			// A sort of 100 shows a price of 2000 and any other sort shows 3000; in the loop
			// below, a sort of 100 or more is replaced by a random sort for each slot.
			if ( nSort == 100 )
			{
				m_UISoul.text = "2000";
			}
			else
			{
				m_UISoul.text = "3000";
			}

			// 대량 소환
			bool bHighItem = false;
			for ( int i=0; i<m_Index.Length; i++ )
			{
				int nTemp = UnityEngine.Random.Range(0,100000) % 10000;

				if ( nSort < 100 )
				{
					m_Sort[i] = nSort;
				}
				else
				{
					// Range(0, 1000) % 5 gives 0 to 4 with equal weight, so each slot gets a sort
					// from 1 to 5.
					m_Sort[i] = 1 + UnityEngine.Random.Range( 0, 1000 )%5;	// 랜덤
				}
				m_Index[i] = nTemp%2*6 + m_Sort[i];	// 0~5 .. 한기사단
	
				// Large-draw grades start at 1: grade 1 at 90%, 2 at 9%, 3 at 0.95% and 4 at
				// 0.05%, and any roll of 9000 or more counts as a high item.
				if ( nTemp < 9000 )
				{
					m_Grade[i] = 1;
				}
				else if ( nTemp < 9900 )
				{
					m_Grade[i] = 2;
					bHighItem = true;
				}
				else if ( nTemp < 9995 )
				{
					m_Grade[i] = 3;
					bHighItem = true;
				}
				else
				{
					m_Grade[i] = 4;
					bHighItem = true;
				}
			}

			if ( !bHighItem )
			{
				// When all ten came out grade 1, the last digit of a fresh roll picks the slot
				// that is raised to grade 3.
				int nRandIndex = UnityEngine.Random.Range(0,100000) % 10000;
				m_Grade[nRandIndex % 10] = 3;
			}
		}
		else
		{
			m_UICash.gameObject.SetActive( true );
			m_UISoul.gameObject.SetActive( false );
			if ( nSort == 100 )
			{
				m_UICash.text = "2000";
			}
			else
			{
				m_UICash.text = "3000";
			}

			// 일반 소환
			for ( int i=0; i<m_Index.Length; i++ )
			{
				int nTemp = UnityEngine.Random.Range(0,100000) % 10000;
				
				if ( nSort < 100 )
				{
					m_Sort[i] = nSort;
				}
				else
				{
					m_Sort[i] = 1 + UnityEngine.Random.Range( 0, 1000 )%5;	// 랜덤
				}
				m_Index[i] = nTemp%2*6 + m_Sort[i];	// 0~5 .. 한기사단

				// Normal grades are 0 at 90%, 1 at 9% and 2 at 1%, one step below the large table,
				// with no guaranteed high grade.
				if ( nTemp < 9000 )
				{
					m_Grade[i] = 0;
				}
				else if ( nTemp < 9900 )
				{
					m_Grade[i] = 1;
				}
				else
				{
					m_Grade[i] = 2;
				}
			}
		}


		// 무기 등록
		for ( int i=0; i<m_Index.Length; i++ )
		{
			// Each weapon goes into the list for its own sort, so a random-sort draw can spread
			// ten weapons over several lists.
			DEF.SoulWeaponListAdd( (DEF.SoulWeapon)m_Sort[i], new struct_soulmode_weapon( m_Index[i], m_Grade[i], 0, 0, 0 ) );

			m_UIIcon[i].spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon( m_Index[i], m_Grade[i] );
		}

		DEF.SAVE();


		// 보이기
		m_UIGrid.Reposition();
	}

	public void OnClick_Close()
	{
		if ( m_Touch == 9 )
		{
			gameObject.SetActive( false );
		}
	}
	
	public void OnClick_Retry()
	{
		if ( m_Touch == 9 )
		{
			// Closes first and then asks the shop for a draw of the size this popup was opened
			// with; m_Big keeps that size even after a single draw.
			OnClick_Close();

			if ( m_Big )
			{
				m_POPShop.OnClick_Gatcha_Weapon_Big();
			}
			else
			{
				m_POPShop.OnClick_Gatcha_Weapon_Small();
			}
		}
	}
	
	
	
	// ----------------------------------- 최초 시작
	public void Init( pop_soul_shop nPOPShop )
	{
		m_POPShop			= nPOPShop;
		
		m_UIGrid			= transform.Find( "Grid" ).GetComponent<UIGrid>();

		// The ten grid icons are clones of the template, placed under its parent; the template is
		// hidden after the loop.
		m_UIIcon			= new UISprite[10];
		UISprite moveIcon = m_UIGrid.transform.Find( "icon" ).GetComponent<UISprite>();
		for ( int i=0; i<m_UIIcon.Length; i++ )
		{
			m_UIIcon[i] = (UISprite)Object.Instantiate( moveIcon, moveIcon.transform.position, Quaternion.identity );
			m_UIIcon[i].transform.parent = moveIcon.transform.parent;
			m_UIIcon[i].gameObject.SetActive( true );
		}
		moveIcon.gameObject.SetActive( false );

		m_UIJustOneIcon		= transform.Find( "just_one_icon" ).GetComponent<UISprite>();
		m_UICash			= transform.Find( "button_cash" ).Find( "cash" ).GetComponent<UILabel>();
		m_UISoul			= transform.Find( "button_cash" ).Find( "soul" ).GetComponent<UILabel>();
	}
	

	// 매프레임 반복
	void FixedUpdate()
	{
		// The grid timers advance only while the single icon is hidden, so during a single draw
		// they stay where they were.
		if ( !m_UIJustOneIcon.gameObject.activeSelf )
		{
			for ( int i=0; i<m_Timer.Length; i++ )
			{
				m_Timer[i]++;
				if ( m_Timer[i] > 50 )
				{
					int nTemp = m_Timer[i] - 50;
					
					if ( nTemp < 10 )
					{
						m_TempVec.Set( 0.9f + 0.02f*nTemp, 0.9f + 0.02f*nTemp, 0.9f + 0.02f*nTemp );
					}
					else if ( nTemp < 20 )
					{
						m_TempVec.Set( 1.1f - 0.01f*(nTemp-10), 1.1f - 0.01f*(nTemp-10), 1.1f - 0.01f*(nTemp-10) );
					}
					else
					{
						// Slot 9 settles last and the loop runs in slot order, so m_Touch holds 9
						// from then on, about 65 ticks after Open.
						m_Touch = i;
						m_TempVec.Set( 1, 1, 1 );
					}
					
					m_UIIcon[i].transform.localScale = m_TempVec;
					m_UIIcon[i].alpha = 1.0f;
				}
				else
				{
					m_UIIcon[i].alpha = 0;
				}
			}
		}
		else
		{
			// Uses the same pop curve as the grid but without the 50-tick wait: the first tick
			// scales to 0.92, tick 10 jumps to 1.1, and from tick 20 the scale is 1.
			m_JustOneTimer++;

			if ( m_JustOneTimer < 10 )
			{
				m_TempVec.Set( 0.9f + 0.02f*m_JustOneTimer, 0.9f + 0.02f*m_JustOneTimer, 0.9f + 0.02f*m_JustOneTimer );
			}
			else if ( m_JustOneTimer < 20 )
			{
				m_TempVec.Set( 1.1f - 0.01f*(m_JustOneTimer-10), 1.1f - 0.01f*(m_JustOneTimer-10), 1.1f - 0.01f*(m_JustOneTimer-10) );
			}
			else
			{
				m_TempVec.Set( 1, 1, 1 );
			}

			m_UIJustOneIcon.transform.localScale = m_TempVec;
			m_UIJustOneIcon.alpha = 1.0f;
		}
	}
}

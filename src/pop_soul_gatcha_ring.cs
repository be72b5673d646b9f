/*
 * Draws ten soul stones at once, stores them and then plays a staggered reveal of their icons.
 * Open rolls a kind for each slot with SetRingSort and a grade from one of two tables. It then
 * adds every stone to its list, saves once, and resets the per-slot timers that FixedUpdate
 * advances to fade each icon in and pop it. m_Touch records the last slot that has finished its
 * pop, and OnClick_Close hides the popup only after slot 9 has. Init must run first, because it
 * builds the ten icon clones that the other methods index.
 */
using UnityEngine;

public class pop_soul_gatcha_ring : MonoBehaviour {
	
	private	UIGrid		m_UIGrid;
	private UISprite[]	m_UIIcon;
	private UISprite[]	m_UIIconBack;
	private bool		m_Big;
	private int			m_Touch;

	private DEF.SoulStone[]	m_Index = new DEF.SoulStone[10];
	private int[]			m_Grade = new int[10];
	private int[]			m_Timer = new int[10];

	private Vector3			m_TempVec = Vector3.zero;


	public void Open( bool nBig )
	{
		m_Big = nBig;
		m_Touch = 0;
		gameObject.SetActive( true );

		for ( int i=0; i<m_Timer.Length; i++ )
		{
			// Start times are staggered: slot 0 begins at 50 and shows on the next tick, while
			// slot 9 begins at 5 and needs 46 ticks, so icons appear five ticks apart in slot
			// order.
			m_Timer[i] = (10-i) * 5;
			m_UIIcon[i].alpha = 0;

		}

		if ( m_Big )
		{
			// 대량 소환
			bool bHighItem = false;
			for ( int i=0; i<m_Index.Length; i++ )
			{
				SetRingSort( i );

				// Range excludes its upper bound, so this gives 0 to 9999 with equal weight. The
				// bands below are 90%, 9%, 0.95% and 0.05%, and the same roll picks the grade
				// inside its band; for example, 9901 falls in the third band and 9901%3 = 1 gives
				// grade 10.
				int nTemp = UnityEngine.Random.Range(0,100000) % 10000;
				if ( nTemp < 9000 )
				{
					m_Grade[i] = 3 + nTemp%3;	// 3 ~ 5
				}
				else if ( nTemp < 9900 )
				{
					m_Grade[i] = 6 + nTemp%3;	// 6 ~ 8
					bHighItem = true;
				}
				else if ( nTemp < 9995 )
				{
					m_Grade[i] = 9 + nTemp%3;	// 9 ~ 11
					bHighItem = true;
				}
				else
				{
					m_Grade[i] = 12 + nTemp%3;	// 12 ~ 14
					bHighItem = true;
				}
			}

			// If none of the ten rolled above grade 5, one random slot is set to 9, the third of
			// the four bands, as the weapon draw raises one to its third grade.
			if ( !bHighItem )
			{
				int nRandIndex = UnityEngine.Random.Range(0,100000) % 10000;
				m_Grade[nRandIndex % 10] = 9;
			}

		}
		else
		{
			// 일반 소환
			for ( int i=0; i<m_Index.Length; i++ )
			{
				SetRingSort( i );

				// The bands are 90%, 9% and 1% over the same 0 to 9999 roll, and only the large
				// draw above has a guaranteed high grade.
				int nTemp = UnityEngine.Random.Range(0,100000) % 10000;
				if ( nTemp < 9000 )
				{
					m_Grade[i] = nTemp%3;		// 0 ~ 2
				}
				else if ( nTemp < 9900 )
				{
					m_Grade[i] = 3 + nTemp%3;	// 3 ~ 5
				}
				else
				{
					m_Grade[i] = 6 + nTemp%3;	// 6 ~ 8
				}
			}
		}


		// 반지 등록
		for ( int i=0; i<m_Index.Length; i++ )
		{
			// Each stone goes into the list for its own kind, so one draw can add to several
			// lists.
			DEF.GetSoulStoneList( m_Index[i] ).Add( new struct_soulstone( m_Grade[i] ) );

			m_UIIcon[i].spriteName		= DEF_Balancing_SoulMode.SpriteNameRing( (int)(m_Index[i]) );
			m_UIIconBack[i].spriteName	= DEF_Balancing_SoulMode.SpriteNameStoneBack( m_Grade[i] );
		}

		// Saved once, after all ten stones are in their lists.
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


	// ----------------------------------- 
	private void SetRingSort( int nIndex )
	{
		// Splits the 0 to 9999 roll into nine ranges: 9% ATT, 20% CRT, 9% PET_ATT, 10% each for
		// PET_CRT, GOLD, MONGOLD, JEWEL and EMBLE, and the remaining 12% for SUPERCRT.
		int nTemp = UnityEngine.Random.Range(0,100000) % 10000;

		if ( nTemp < 900 )
		{
			m_Index[nIndex] = DEF.SoulStone.ATT;	// 보스담당
		}
		else if ( nTemp < 2900 )
		{
			m_Index[nIndex] = DEF.SoulStone.CRT;	// 보스담당
		}
		else if ( nTemp < 3800 )
		{
			m_Index[nIndex] = DEF.SoulStone.PET_ATT;// 보스담당
		}
		else if ( nTemp < 4800 )
		{
			m_Index[nIndex] = DEF.SoulStone.PET_CRT;// 보스담당
		}
		else if ( nTemp < 5800 )
		{
			m_Index[nIndex] = DEF.SoulStone.GOLD;	// 재물담당
		}
		else if ( nTemp < 6800 )
		{
			m_Index[nIndex] = DEF.SoulStone.MONGOLD;	// 재물담당
		}
		else if ( nTemp < 7800 )
		{
			m_Index[nIndex] = DEF.SoulStone.JEWEL;	// 재물담당
		}
		else if ( nTemp < 8800 )
		{
			m_Index[nIndex] = DEF.SoulStone.EMBLE;	// 재물담당
		}
		else
		{
			m_Index[nIndex] = DEF.SoulStone.SUPERCRT;	// 보스담당
		}
	}


	// ----------------------------------- 최초 시작
	public void Init()
	{
		m_UIGrid			= transform.Find( "Grid" ).GetComponent<UIGrid>();
		
		m_UIIcon			= new UISprite[10];
		m_UIIconBack		= new UISprite[10];

		UISprite moveIcon = m_UIGrid.transform.Find( "icon" ).GetComponent<UISprite>();
		for ( int i=0; i<m_UIIcon.Length; i++ )
		{
			// The template is cloned under its own parent so the grid lays out the ten copies, and
			// it is hidden afterwards so only the clones show.
			m_UIIcon[i] = (UISprite)Object.Instantiate( moveIcon, moveIcon.transform.position, Quaternion.identity );
			m_UIIcon[i].transform.parent = moveIcon.transform.parent;
			m_UIIcon[i].gameObject.SetActive( true );
			m_UIIconBack[i]	= m_UIIcon[i].transform.Find( "back" ).GetComponent<UISprite>();
		}
		moveIcon.gameObject.SetActive( false );
	}

	// 매프레임 반복
	void FixedUpdate()
	{
		for ( int i=0; i<m_Timer.Length; i++ )
		{
			m_Timer[i]++;
			// A slot stays invisible until its timer passes 50. Over the next 20 ticks its scale
			// rises from 0.92 to 1.08, jumps to 1.1 and falls back to 1.01, then settles at 1.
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
					// Slots settle in order and the loop runs from 0 to 9, so once slot 9 settles,
					// about 65 ticks after Open, m_Touch reads 9 after every tick, which is what
					// OnClick_Close waits for.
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
}

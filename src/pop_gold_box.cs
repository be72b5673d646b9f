/*
 * Runs the gold box reward popup, with DEF.GOLDBOX as the index of the next box to hand out, one
 * box per stage tier. CheckGet opens it in reward mode once DEF.STAGE reaches that box's
 * threshold. OnClick_Make then rolls the prize in MakeReward, which applies most prizes at once,
 * advances DEF.GOLDBOX and saves. Cash, soul and ruby prizes are only displayed by MakeReward and
 * are granted later in OnClick_GetReward, which checks which reward label is active.
 * OnClick_GetReward_Double grants the shown prize a second time for 2000 cash. Init must run
 * before any of these.
 */
using UnityEngine;

public class pop_gold_box : MonoBehaviour {
	
	/// <summary>
	/// Sum of Time.deltaTime across CheckGet calls; nothing in this class resets it.
	/// </summary>
	private float				m_Frame;
	
	private motion_pop			m_Motion;
	
	private UISprite			m_UIIcon;
	private ug_arrow			m_UIStar;
	private UILabel				m_UIStageText;
	
	/// <summary>
	/// Parent of every reward label and button; shown only in reward mode.
	/// </summary>
	private GameObject			m_Reward;

	private UILabel				m_RewardCash;
	private UILabel				m_RewardSoul;
	private UILabel				m_RewardRuby;
	
	private UILabel				m_RewardOrch_1;
	private UILabel				m_RewardOrch_2;
	private UILabel				m_RewardOrch_3;
	
	private UILabel				m_RewardSoulItem;
	
	private UILabel				m_RewardJumpSkill;
	private UILabel				m_RewardShieldPoint;
	
	private UILabel				m_RewardShieldPointBless;

	private UILabel				m_RewardFatherEmblem;
	private UILabel				m_RewardFatherItem;
	
	private UILabel				m_RewardEmbleX2;
	private UILabel				m_RewardEmbleX10;
	
	private UILabel				m_RewardFatherExchange;
	
	private UISprite			m_UIButton;
	private UISprite			m_UIButtonCash;
	private UISprite			m_UIButtonOpen;
	private UILabel				m_UIButtonOpenStage;
		
	private UISprite			m_RewardFatherItemIcon;
	private ug_arrow			m_RewardFatherItemStar;
	
	private UILabel				m_RewardJumpSkillCount;
	private UILabel				m_RewardFatherExchangeCount;
	
	/// <summary>
	/// Orch amount from the last roll, kept so that OnClick_GetReward_Double can add the same
	/// amount again.
	/// </summary>
	private int					m_Orch;
	/// <summary>
	/// Father item index and star from the last roll, reused by OnClick_GetReward_Double.
	/// </summary>
	private int					m_MakeItemIndex;
	private int					m_MakeItemStar = 1;
	
	private Vector3				m_TempVec = new Vector3();
	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	
	/// <summary>
	/// With nReward false, the popup shows info mode: the icon and stage text, with no reward
	/// panel. With nReward true, it shows the reward panel with every reward label and both claim
	/// buttons hidden and only the open button visible. For example, when DEF.GOLDBOX is 2 the open
	/// button reads "7000 STAGE".
	/// </summary>
	public void Open( bool nReward ) {
		
		gameObject.SetActive( true );
		
		m_Motion.Play();
	
		int		tStage = 5000;
		
		// Maps DEF.GOLDBOX 0 to 4 onto stages 5000 to 9000 in steps of 1000 and star counts 1 to
		// 5; any other value gives stage 10000 and 6 stars.
		if ( DEF.GOLDBOX == 0 ) {
			tStage = 5000;
			m_UIStar.Show( 1, true, 16 );
		} else if ( DEF.GOLDBOX == 1 ) {
			tStage = 6000;
			m_UIStar.Show( 2, true, 16 );
		} else if ( DEF.GOLDBOX == 2 ) {
			tStage = 7000;
			m_UIStar.Show( 3, true, 16 );
		} else if ( DEF.GOLDBOX == 3 ) {
			tStage = 8000;
			m_UIStar.Show( 4, true, 16 );
		} else if ( DEF.GOLDBOX == 4 ) {
			tStage = 9000;
			m_UIStar.Show( 5, true, 16 );
		} else {
			tStage = 10000;
			m_UIStar.Show( 6, true, 16 );
		}
				
		if ( !nReward ) {
			// REWARD NOT
			m_UIIcon.gameObject.SetActive( true );
			m_UIStageText.gameObject.SetActive( true );
			
			// The [S] token in the localized text is replaced with the tier's stage.
			m_UIStageText.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.GOLD_BOX_STAGE ).Replace( "[S]", tStage.ToString() );
		
			m_Reward.gameObject.SetActive( false );
		} else {
			// REWARD
			m_UIIcon.gameObject.SetActive( true );
			m_UIStageText.gameObject.SetActive( false );
			
			// All reward labels are hidden so that the claim handlers, which choose the prize by
			// checking which label is active, see only the one the next MakeReward turns on.
			m_Reward.gameObject.SetActive( true );
			
			m_TempStr.Remove( 0, m_TempStr.Length );
			m_TempStr.Append( tStage );
			m_TempStr.Append( " STAGE" );
			
			m_UIButtonOpenStage.text = m_TempStr.ToString();
			
			// REWARD REWARD REWARD REWARD REWARD
			m_RewardCash.gameObject.SetActive( false );
			m_RewardSoul.gameObject.SetActive( false );
			m_RewardRuby.gameObject.SetActive( false );
			
			m_RewardOrch_1.gameObject.SetActive( false );
			m_RewardOrch_2.gameObject.SetActive( false );
			m_RewardOrch_3.gameObject.SetActive( false );
			
			m_RewardSoulItem.gameObject.SetActive( false );
			m_RewardJumpSkill.gameObject.SetActive( false );
			m_RewardShieldPoint.gameObject.SetActive( false );
			
			m_RewardShieldPointBless.gameObject.SetActive( false );
				
			m_RewardFatherEmblem.gameObject.SetActive( false );
			m_RewardFatherItem.gameObject.SetActive( false );
			
			m_RewardEmbleX2.gameObject.SetActive( false );
			m_RewardEmbleX10.gameObject.SetActive( false );
			
			m_RewardFatherExchange.gameObject.SetActive( false );
			
			// The claim buttons stay hidden until MakeReward places them.
			m_UIButton.gameObject.SetActive( false );
			m_UIButtonCash.gameObject.SetActive( false );
			m_UIButtonOpen.gameObject.SetActive( true );
		}
		
	}

	/// <summary>
	/// Reopens in info mode; no reward is rolled.
	/// </summary>
	public void OnClick_Open() {
		
		Open( false );
		
	}
	
	public void OnClick_Close() {
		
		gameObject.SetActive( false );
		
	}
	
	/// <summary>
	/// Grants the pending cash, soul or ruby prize from the first active label among those three,
	/// then saves and closes. Every other prize was already applied in MakeReward, so for those
	/// this only saves and closes.
	/// </summary>
	public void OnClick_GetReward() {
		
		if ( m_RewardCash.gameObject.activeSelf ) {
			// CASH
			DEF.UseCash( 500 );
		} else if ( m_RewardSoul.gameObject.activeSelf ) {
			// SOUL
			DEF.UseSoul( 300 );
		} else if ( m_RewardRuby.gameObject.activeSelf ) {
			// RUBY
			DEF.UseRuby( 50 );
		}
		
		// The saves run even when none of the three labels matched.
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		
		gameObject.SetActive( false );
		
	}
	
	/// <summary>
	/// Requires DEF.Cash of at least 2000; otherwise it opens the less-cash alert and returns. The
	/// branches mirror MakeReward's two-button prizes and add the same amount again; for example,
	/// an orch roll of 51 ends with 102 added in all. The final OnClick_GetReward saves again and
	/// closes, since none of these prizes turns on a cash, soul or ruby label.
	/// </summary>
	public void OnClick_GetReward_Double() {

		if ( DEF.Cash < 2000 ) {
			pop.GetInstance().Open( "alert_less_cash" );
			return;
		}
		
		DEF.UseCash( -2000 );
		
		if ( m_RewardOrch_1.gameObject.activeSelf ) {
			// ORCH_1
			DEF.Orch1 += m_Orch;
			DEF.DEBUG( "ORCH 1 : " + m_Orch );
			
		} else if ( m_RewardOrch_2.gameObject.activeSelf ) {
			// ORCH_2
			DEF.Orch2 += m_Orch;
			DEF.DEBUG( "ORCH 2 : " + m_Orch );
			
		} else if ( m_RewardOrch_3.gameObject.activeSelf ) {
			// ORCH_3
			DEF.Orch3 += m_Orch;
			DEF.DEBUG( "ORCH 3 : " + m_Orch );
			
		} else if ( m_RewardShieldPointBless.gameObject.activeSelf ) {
			// SHIELD POINT VIP
			DEF.ShieldPointVIP += 1000;
			
			DEF.DEBUG( "SHIELD VIP" );
		} else if ( m_RewardFatherEmblem.gameObject.activeSelf ) {
			// FATHER EMBLEM
			DEF.gFatherEmblem++;
			
			DEF.DEBUG( "FATHER EMBLEM" );
			
		} else if ( m_RewardFatherExchange.gameObject.activeSelf ) {
			// FATHER EXCHANGE
			DEF.gFatherExchangeCount--;
			// Clamped so that the count never drops below 0.
			DEF.gFatherExchangeCount = DEF.gFatherExchangeCount < 0 ? 0 : DEF.gFatherExchangeCount;
			
			DEF.DEBUG( "FATHER EXCHANGE" );
			
		} else if ( m_RewardFatherItem.gameObject.activeSelf ) {
			// FATHER ITEM
			DEF_Balancing_Emble_Father.AddNewItem( m_MakeItemIndex, m_MakeItemStar );
			
			DEF.DEBUG( "FATHER ITEM" );
			
		}
		
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		
		OnClick_GetReward();
		
	}
	
	/// <summary>
	/// Plays the popup motion again, then rolls and applies the prize.
	/// </summary>
	public void OnClick_Make() {
		
		m_Motion.Play();
		
		MakeReward();
		
	}
	
	/// <summary>
	/// Nothing happens until the summed frame time reaches 5 seconds. Each branch pairs a box index
	/// with its stage threshold: for example, DEF.STAGE 6200 with DEF.GOLDBOX 1 opens box 1, while
	/// a DEF.GOLDBOX of 4 or more is never opened from here. An already active popup is left alone
	/// so that a pending reward is not reset.
	/// </summary>
	public void CheckGet() {
		
		m_Frame += Time.deltaTime;
		
		if ( m_Frame < 5 )
			return;
		
		if ( DEF.STAGE >= 5000 && DEF.GOLDBOX == 0 ) {
			if ( !gameObject.activeSelf ) {
				
				Open( true );
				
			}
		} else if ( DEF.STAGE >= 6000 && DEF.GOLDBOX == 1 ) {
			if ( !gameObject.activeSelf ) {
			
				Open( true );
				
			}
		} else if ( DEF.STAGE >= 7000 && DEF.GOLDBOX == 2 ) {
			if ( !gameObject.activeSelf ) {
			
				Open( true );
				
			}
		} else if ( DEF.STAGE >= 8000 && DEF.GOLDBOX == 3 ) {
			if ( !gameObject.activeSelf ) {
			
				Open( true );
				
			}
		}
		
	}
	
	public void Init() {
		
		// Widgets are looked up by path under the "pop" and "reward" children, so those names must
		// match the scene hierarchy.
		m_Motion = transform.GetComponent<motion_pop>();
		
		m_UIIcon 		= transform.Find( "pop" ).Find( "icon" ).GetComponent<UISprite>();
		m_UIStageText	= m_UIIcon.transform.Find( "text" ).GetComponent<UILabel>();
		
		m_UIStar 		= m_UIIcon.transform.Find( "star" ).GetComponent<ug_arrow>();
		// Load runs on both star widgets here, before Show is called on them.
		m_UIStar.Load();

		m_Reward 		= transform.Find( "pop" ).Find( "reward" ).gameObject;

		m_RewardCash 	= transform.Find( "pop" ).Find( "reward" ).Find( "cash" ).GetComponent<UILabel>();
		m_RewardSoul	= transform.Find( "pop" ).Find( "reward" ).Find( "soul" ).GetComponent<UILabel>();
		m_RewardRuby	= transform.Find( "pop" ).Find( "reward" ).Find( "ruby" ).GetComponent<UILabel>();
		
		m_RewardOrch_1	= transform.Find( "pop" ).Find( "reward" ).Find( "orch_1" ).GetComponent<UILabel>();
		m_RewardOrch_2	= transform.Find( "pop" ).Find( "reward" ).Find( "orch_2" ).GetComponent<UILabel>();
		m_RewardOrch_3	= transform.Find( "pop" ).Find( "reward" ).Find( "orch_3" ).GetComponent<UILabel>();
		
		m_RewardSoulItem 	= transform.Find( "pop" ).Find( "reward" ).Find( "soul_item" ).GetComponent<UILabel>();
		
		m_RewardJumpSkill = transform.Find( "pop" ).Find( "reward" ).Find( "jump_skill_count" ).GetComponent<UILabel>();
		m_RewardJumpSkillCount = m_RewardJumpSkill.transform.Find( "count" ).GetComponent<UILabel>();
		m_RewardShieldPoint	= transform.Find( "pop" ).Find( "reward" ).Find( "shield_point" ).GetComponent<UILabel>();
		
		m_RewardShieldPointBless	= transform.Find( "pop" ).Find( "reward" ).Find( "shield_point_bless" ).GetComponent<UILabel>();
					
		m_RewardFatherEmblem = transform.Find( "pop" ).Find( "reward" ).Find( "father_emblem" ).GetComponent<UILabel>();
		m_RewardFatherItem = transform.Find( "pop" ).Find( "reward" ).Find( "father_item" ).GetComponent<UILabel>();
		
		m_RewardEmbleX2 = transform.Find( "pop" ).Find( "reward" ).Find( "emble_x2" ).GetComponent<UILabel>();
		m_RewardEmbleX10 = transform.Find( "pop" ).Find( "reward" ).Find( "emble_x10" ).GetComponent<UILabel>();
		
		m_RewardFatherExchange = transform.Find( "pop" ).Find( "reward" ).Find( "father_count_down" ).GetComponent<UILabel>();
		m_RewardFatherExchangeCount = m_RewardFatherExchange.transform.Find( "count" ).GetComponent<UILabel>();
		
		m_UIButton		= transform.Find( "pop" ).Find( "reward" ).Find( "button" ).GetComponent<UISprite>();
		m_UIButtonCash	= transform.Find( "pop" ).Find( "reward" ).Find( "button_cash" ).GetComponent<UISprite>();
		
		m_UIButtonOpen			= transform.Find( "pop" ).Find( "reward" ).Find( "button_open" ).GetComponent<UISprite>();
		m_UIButtonOpenStage		= m_UIButtonOpen.transform.Find( "stage" ).GetComponent<UILabel>();
		
		m_RewardFatherItemIcon = m_RewardFatherItem.transform.Find( "icon" ).GetComponent<UISprite>();
		
		m_RewardFatherItemStar = m_RewardFatherItem.transform.Find( "star" ).GetComponent<ug_arrow>();
		m_RewardFatherItemStar.Load();
		
	}
	
	/// <summary>
	/// The first roll, 0 to 9999, splits 3000/1000/1000/5000: below 3000 gives cash, below 4000
	/// soul, below 5000 ruby, and the rest goes to a second roll that picks a prize for the current
	/// tier. For example, 67234 % 10000 = 7234 goes to the tier prize. tOneBtn stays true for
	/// prizes with a single claim button and is cleared for prizes that may be doubled.
	/// </summary>
	private void MakeReward() {

		m_UIIcon.gameObject.SetActive( false );
		m_UIStageText.gameObject.SetActive( false );
		
		m_UIButtonOpen.gameObject.SetActive( false );
		
		bool	tOneBtn = true;
		
		int tRandom = Random.Range( 0, 100000 ) % 10000;
		
		// Cash, soul and ruby only set their labels here; the amounts are granted in
		// OnClick_GetReward.
		if ( tRandom < 3000 ) {
			
			// CASH +500
			m_RewardCash.text = "500";
			m_RewardCash.gameObject.SetActive( true );
			
		} else if ( tRandom < 4000)  {
			
			// SOUL +300
			m_RewardSoul.text = "300";
			m_RewardSoul.gameObject.SetActive( true );
			
		} else if ( tRandom < 5000 ) {
			
			// RUBY +50
			m_RewardRuby.text = "50";
			m_RewardRuby.gameObject.SetActive( true );
			
		} else {
			
			tRandom = Random.Range( 0, 100000 ) % 10000;
			
			if ( DEF.GOLDBOX == 0) {
				
				// The amount is 50 to 69, and thirds of the roll pick orch 1, 2 or 3. For example,
				// a roll of 4321 gives 4321 % 20 = 1, so 51, and falls in the 3300 to 6599 band,
				// so orch 2 receives it.
				m_Orch = tRandom % 20 + 50;
				
				tOneBtn = false;
				
				if ( tRandom < 3300 ) {
					
					// ORCH +50
					m_RewardOrch_1.gameObject.SetActive( true );
					m_RewardOrch_1.text = m_Orch.ToString();
					
					DEF.Orch1 += m_Orch;
					
					DEF.DEBUG( "ORCH 1" );
					
				} else if ( tRandom < 6600 ) {
					
					// ORCH +50
					m_RewardOrch_2.gameObject.SetActive( true );
					m_RewardOrch_2.text = m_Orch.ToString();
					
					DEF.Orch2 += m_Orch;
					
					DEF.DEBUG( "ORCH 2" );
					
				} else {
					
					// ORCH +50
					m_RewardOrch_3.gameObject.SetActive( true );
					m_RewardOrch_3.text = m_Orch.ToString();
					
					DEF.Orch3 += m_Orch;
					
					DEF.DEBUG( "ORCH 3" );
					
				}
				
			} else if ( DEF.GOLDBOX == 1 ) {
				
				// Adds a flat 2000. The title shows the colored skill name plus " +2000", and the
				// count label shows old and new totals, for example "1500 > [7DFF00FF]3500". The
				// old value is appended before the add so that both sides come out right.
				m_RewardJumpSkill.gameObject.SetActive( true );
				
				int	tCount = 2000;
	
				m_TempStr.Remove( 0, m_TempStr.Length );
				m_TempStr.Append( "[7DFF00FF]" );
				m_TempStr.Append( GLOBAL.GetStringGlobal( GLOBAL.TAG.FATHER_JUMPSKILL ) );
				m_TempStr.Append( "[-] +" );
				m_TempStr.Append( tCount );
				
				m_RewardJumpSkill.text = m_TempStr.ToString();
				
				m_TempStr.Remove( 0, m_TempStr.Length );
				m_TempStr.Append( DEF.gFatherJumpSkillEssense );
				m_TempStr.Append( " > [7DFF00FF]" );
				
				DEF.gFatherJumpSkillEssense += tCount;

				m_TempStr.Append( DEF.gFatherJumpSkillEssense );
				
				m_RewardJumpSkillCount.text = m_TempStr.ToString();
				
				DEF.DEBUG( "JUMP SKILL" );
				
			} else if ( DEF.GOLDBOX == 2 ) {
				
				// 80% of rolls give plain shield points with one button; the other 20% give VIP
				// shield points, which can be doubled.
				if ( tRandom < 8000 ) {
					m_RewardShieldPoint.gameObject.SetActive( true );
					m_RewardShieldPoint.text = "2000";
					
					DEF.ShieldPoint += 2000;
					
					DEF.DEBUG( "SHEILD" );
					
				} else {
					
					tOneBtn = false;
					
					m_RewardShieldPointBless.gameObject.SetActive( true );
					m_RewardShieldPointBless.text = "1000";
					
					DEF.ShieldPointVIP += 1000;
					
					DEF.DEBUG( "SHEILD VIP" );
				
				}
			
			} else if ( DEF.GOLDBOX == 3 ) {
				
				// With gFatherLevel 0, this tier pays 500 cash like the first roll, granted on
				// claim. Otherwise the second roll splits 10% emblem, 20% exchange count-down, 20%
				// x2 ticket, 20% x10 ticket and 30% father item.
				if ( DEF.gFatherLevel == 0 ) {
					// CASH +500
					m_RewardCash.text = "500";
					m_RewardCash.gameObject.SetActive( true );
					
				} else if ( tRandom < 1000 ) {

					tOneBtn = false;
					
					m_RewardFatherEmblem.gameObject.SetActive( true );
					m_RewardFatherEmblem.text = "1";
					
					DEF.gFatherEmblem++;
					
					DEF.DEBUG( "FATHER EMBLEM" );
					
				} else if ( tRandom < 3000 ) {

					tOneBtn = false;
					
					m_RewardFatherExchange.gameObject.SetActive( true );
					// [C] becomes "-1", and the count label shows the value before and after the
					// clamped decrement, for example "0 > 0".
					m_RewardFatherExchange.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.FATHER_EXCHANGE_COUNT ).Replace( "[C]", "-1" );
					
					m_TempStr.Remove( 0, m_TempStr.Length );
					m_TempStr.Append( DEF.gFatherExchangeCount );
					m_TempStr.Append( " > [7DFF00FF]" );
					
					DEF.gFatherExchangeCount--;
					DEF.gFatherExchangeCount = DEF.gFatherExchangeCount < 0 ? 0 : DEF.gFatherExchangeCount;
					
					m_TempStr.Append( DEF.gFatherExchangeCount );
					
					m_RewardFatherExchangeCount.text = m_TempStr.ToString();
					
					DEF.DEBUG( "FATHER EXCHANGE" );
					
				} else if ( tRandom < 5000 ) {
					// X2
					m_RewardEmbleX2.gameObject.SetActive( true );
					// [C] is replaced with the ticket multiplier.
					m_RewardEmbleX2.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.GOLD_BOX_EMBLE_TICKET ).Replace( "[C]", "2" );
					
					DEF.EMBLEM_x2++;
					
					DEF.DEBUG( "DEF.EMBLEM_x2" );
					
				} else if ( tRandom < 7000 ) {
					// X10
					m_RewardEmbleX10.gameObject.SetActive( true );
					m_RewardEmbleX10.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.GOLD_BOX_EMBLE_TICKET ).Replace( "[C]", "10" );
						
					DEF.EMBLEM_x10++;
					
					DEF.DEBUG( "DEF.EMBLEM_x10" );
					
				} else {

					tOneBtn = false;
					
					// FATHER ITEM
					m_RewardFatherItem.gameObject.SetActive( true );

					// A new item always starts at 1 star; the index and star are kept for
					// OnClick_GetReward_Double.
					m_MakeItemStar = 1;
					m_MakeItemIndex = DEF_Balancing_Emble_Father.GetNewItem;

					m_RewardFatherItemIcon.spriteName = DEF_Balancing_Emble_Father.ItemSprite( m_MakeItemIndex );
					m_RewardFatherItemIcon.MakePixelPerfect();

					// Scaled to 0.75 after MakePixelPerfect sets the sprite's native size.
					m_TempVec.Set( 0.75f, 0.75f, 0.75f );
					m_RewardFatherItemIcon.transform.localScale = m_TempVec;
					
					m_RewardFatherItemStar.Show( m_MakeItemStar, true, 12 );
					
					m_RewardFatherItem.text = GLOBAL.FATHER_ITEM_NAME[ m_MakeItemIndex ];
					
					DEF_Balancing_Emble_Father.AddNewItem( m_MakeItemIndex, m_MakeItemStar );
					
					DEF.DEBUG( "FATHER ITEM" );
					
				}
				
			}
			
		}
		
		// One button is centered at x 0, and two buttons sit at -85 and 85. Only x changes; y and
		// z keep their scene values.
		if ( tOneBtn ) {
			m_UIButton.gameObject.SetActive( true );
			m_TempVec = m_UIButton.transform.localPosition;
			m_TempVec.x = 0;
			m_UIButton.transform.localPosition = m_TempVec;
		} else {
			m_UIButton.gameObject.SetActive( true );
			m_TempVec = m_UIButton.transform.localPosition;
			m_TempVec.x = -85;
			m_UIButton.transform.localPosition = m_TempVec;
			
			m_UIButtonCash.gameObject.SetActive( true );
			m_TempVec = m_UIButtonCash.transform.localPosition;
			m_TempVec.x = 85;
			m_UIButtonCash.transform.localPosition = m_TempVec;
		}
		
		// Advancing the index after the roll makes the next Open and CheckGet use the next tier;
		// the save stores both the new index and the prize already applied.
		DEF.GOLDBOX++;
		
		DEF.SAVE();
		DEF.SAVE_DEVICE();
	
	}
}

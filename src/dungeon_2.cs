/*
 * Runs a timed dungeon run. Open resets the hero, the gauges and the equipment display, then
 * starts a one-second countdown; after it, Update drains the hero's HP on a 0.2-second tick and
 * mirrors the field monster's HP. When the monster's gauge empties, NextMonster plays its death
 * and spawns a new one through page_field. When the hero's gauge empties, the run ends as a clear
 * or a fail, depending on whether DEF.gDungeon2Meter has reached the goal count for the level.
 * OpenResultPOP waits out any monster swap, grants rewards and saves; CheckBackKey then times the
 * result popup and either leaves or restarts through Open for a ticket.
 */
using UnityEngine;
using System.Collections;
using ScottGarland;

public class dungeon_2 : MonoBehaviour {
	/// <summary>
	/// Set true by Fight after the start delay and by OnClick_Resume; set false on Open, hero
	/// defeat and quitting. Update only runs the damage tick while it is true, unless a monster
	/// swap is in progress.
	/// </summary>
	public static bool gStart;

	/// <summary>
	/// Number of 0.2-second damage ticks since Open; it is passed to getDungeon1_ATT, so the damage
	/// per tick depends on how long the run has lasted.
	/// </summary>
	private int m_AttackCount;
	/// <summary>
	/// Taken from DEF_Balancing.Damage on every Open.
	/// </summary>
	public static BigInteger gHeroDamage;

	private motion_pop m_POPContinue;
	private UILabel m_UIContinueTime;
	private UILabel m_UIContinueTicket;
	private motion_pop m_UIDungeon1Clear;
	private motion_pop m_UIDungeon1Fail;
	private motion_pop m_UIDungeonStop;

	private UISprite m_UIStart;
	private UILabel m_UISoul;
	private UILabel m_UIDungeon1ClearReward1;
	private UILabel m_UIDungeon1ClearReward2;

	private UILabel m_UIMonsterMaxHP;
	private UILabel m_UIMonsterCount;
	private UILabel m_UIMonsterLevel;
	private UILabel m_UIMonsterReward;
	private UISprite m_UIMonsterGage;
	private UISprite m_UIHeroGage;

	private UISprite m_UISword;
	private UISprite m_UINeckless;
	private UISprite m_UIDefense;
	private UILabel m_UISwordLevel;
	private UILabel m_UINecklessLevel;
	private UILabel m_UIDefenseLevel;
	private page_field m_PageField;
	private pop_select_dungeon m_POPDungeon;
	/// <summary>
	/// Starts at 1 and grows by one after each monster swap, so after n swaps it is n+1; it feeds
	/// the best-count record and the gate of 10 for the max-level record.
	/// </summary>
	private int m_MonsterCount = 1;
	private BigInteger m_HeroHP;
	private BigInteger m_HeroMaxHP;

	/// <summary>
	/// Shared scratch buffer for every label and sprite name; each use empties it first with
	/// Remove(0, Length).
	/// </summary>
	private System.Text.StringBuilder	m_TempStr = new System.Text.StringBuilder();
	public void Open () {
		this.gameObject.SetActive(true);
		m_UIStart.gameObject.SetActive(true);
		m_UIDungeon1Clear.gameObject.SetActive(false);
		m_UIDungeon1Fail.gameObject.SetActive(false);
		m_POPContinue.gameObject.SetActive(false);
		m_AttackCount = 0;
		m_Frame = 0;

		m_MonsterCount = 1;

		// Fills the clear popup's soul label with the reward for the current level before the run
		// starts.
		m_UISoul.text = DEF_Balancing_Monster.getDungeon2_Reward.ToString();

		m_UIHeroGage.fillAmount = 1f;

		// The monster gauge starts from page_field's current HP ratio, clamped so it never goes
		// below 0.
		float tGage= DEF_String.Gage( m_PageField.MonsterHP, m_PageField.MonsterMaxHP );
		tGage = tGage > 0 ? tGage : 0;
		m_UIMonsterGage.fillAmount = tGage;

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[ffdd00] / ");
		m_TempStr.Append( DEF_String.ShowShort(DEF_Balancing_Monster.getDungeon1_MaxHP.ToString()) );
		m_UIMonsterMaxHP.text = m_TempStr.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append( (DEF.gDungeon2LV+1).ToString() );
		m_UIMonsterLevel.text = m_TempStr.ToString();
		// The same "LV.n" text also goes to the level label on the fail popup.
		m_UILevel.text = m_TempStr.ToString();

		m_UIMonsterReward.text = DEF_Balancing_Monster.getDungeon2_Reward.ToString();

		gStart = false;
		m_Clear = false;
		m_Fail = false;
		gHeroDamage = DEF_Balancing.Damage;
		// The hero's pool of HP for this run is the weapon defense value, and it refills to full
		// on each Open, including an automatic restart.
		m_HeroMaxHP = DEF_Balancing_Weapon.getWeaponDefense();
		m_HeroHP = m_HeroMaxHP;
		
		m_TempStr.Remove(0, m_TempStr.Length);
		// Sprite names are a prefix plus level+1, e.g. a sword plus of 2 gives "w_sword_3".
		m_TempStr.Append("w_sword_");
		m_TempStr.Append( (DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD)+1).ToString() );
		m_UISword.spriteName = m_TempStr.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("neckless_");
		m_TempStr.Append( (DEF.GetHeroWeaponPlus(DEF.WEAPON.NECKLESS)+1).ToString() );
		m_UINeckless.spriteName = m_TempStr.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("defense_");
		m_TempStr.Append( (DEF.gBestDefense+1).ToString() );
		m_UIDefense.spriteName = m_TempStr.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append((DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD)+1).ToString() );
		m_UISwordLevel.text = m_TempStr.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append((DEF.GetHeroWeaponPlus(DEF.WEAPON.NECKLESS)+1).ToString() );
		m_UINecklessLevel.text = m_TempStr.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append((DEF.gBestDefense+1).ToString() );
		m_UIDefenseLevel.text = m_TempStr.ToString();

		RefreshCountInfo();

		// Open always starts the run itself, so the start sprite shows for the one-second delay in
		// Fight.
		OnClick_Start();
	}

	public void OnClick_Start() {
		StartCoroutine( Fight() );
	}

	IEnumerator Fight() {
		// gStart stays false during this wait, so no damage ticks happen while the start sprite is
		// visible.
		yield return new WaitForSeconds(1.0f);
		gStart = true;
		m_UIStart.gameObject.SetActive(false);
		yield return null;
	}

	public void Close() {
		this.gameObject.SetActive(false);
		m_UIDungeon1Clear.gameObject.SetActive(false);
		m_UIDungeon1Fail.gameObject.SetActive(false);
		m_UIDungeonStop.gameObject.SetActive(false);
	}

	public void OnClick_Resume() {
		gStart = true;
		m_UIDungeonStop.OnClick_Close();
	}

	/// <summary>
	/// Quits a run in progress: the pending reward is zeroed and saved before leaving, so nothing
	/// is granted.
	/// </summary>
	public void OnClick_IngOut() {
		gStart = false;
		DEF.gDungeon2Reward = 0;
		DEF.SAVE();
		m_POPDungeon.OnClick_Out_Dungeon();
	}

	void Awake() {
		// Every reference is found by its hierarchy path; if a child is missing, Find returns null
		// and the GetComponent call throws a NullReferenceException.
		m_PageField = 		GameObject.Find("UI Root").transform.Find ("screen_game").Find("page_field").GetComponent<page_field>();
		m_POPDungeon = 		m_PageField.transform.Find ("pop_select_dungeon").GetComponent<pop_select_dungeon>();
		m_POPContinue = 	transform.Find ("pop_continue").GetComponent<motion_pop> ();
		m_UIContinueTime = 	m_POPContinue.transform.Find ("time").GetComponent<UILabel> ();
		m_UIContinueTicket = m_POPContinue.transform.Find ("ticket").GetComponent<UILabel> ();
		m_UIDungeon1Clear = transform.Find ("pop_clear").GetComponent<motion_pop> ();
		m_UIDungeon1Fail = 	transform.Find ("pop_fail").GetComponent<motion_pop> ();
		m_UIDungeonStop =	transform.Find ("pop_stop").GetComponent<motion_pop> ();

		m_UIStart = 		transform.Find ("start").GetComponent<UISprite>();
		m_UIHeroGage =		transform.Find ("hero_gage").GetComponent<UISprite>();

		m_UIMonsterCount = 	transform.Find ("count").GetComponent<UILabel>();

		m_UIMonsterGage = 	transform.Find ("monster_gage").GetComponent<UISprite>();
		m_UIMonsterMaxHP = 	m_UIMonsterGage.transform.Find ("max_hp").GetComponent<UILabel>();
		m_UIMonsterLevel = 	m_UIMonsterGage.transform.Find ("level").GetComponent<UILabel>();
		m_UIMonsterReward = m_UIMonsterGage.transform.Find ("reward").GetComponent<UILabel>();

		m_UILevel = 		m_UIDungeon1Fail.transform.Find ("level").GetComponent<UILabel> ();		
		m_UIPercent = 		m_UIDungeon1Fail.transform.Find ("percent").GetComponent<UILabel> ();		
		m_UIGage = 			m_UIDungeon1Fail.transform.Find ("gage").GetComponent<UISprite> ();		

		m_UISoul = 			m_UIDungeon1Clear.transform.Find ("soul").GetComponent<UILabel>();

		m_UISword = 		transform.Find ("weapon").GetComponent<UISprite>();
		m_UINeckless = 		transform.Find ("neckless").GetComponent<UISprite>();
		m_UIDefense = 		transform.Find ("defense").GetComponent<UISprite>();
		m_UISwordLevel = 	m_UISword.transform.Find ("level").GetComponent<UILabel>();
		m_UINecklessLevel= 	m_UINeckless.transform.Find ("level").GetComponent<UILabel>();
		m_UIDefenseLevel = 	m_UIDefense.transform.Find ("level").GetComponent<UILabel>();

		m_UIDungeon1ClearReward1 = m_UIDungeon1Clear.transform.Find ("reward1").GetComponent<UILabel>();
		m_UIDungeon1ClearReward2 = m_UIDungeon1Clear.transform.Find ("reward2").GetComponent<UILabel>();
	}

	UILabel	m_UILevel;
	UILabel	m_UIPercent;
	UISprite	m_UIGage;

	bool m_Clear;
	bool m_Fail;
	float m_Frame;
	bool m_RefreshMonster;
	float m_ClearWaitFrame;
	// Update is called once per frame
	void Update () {
		CheckBackKey();
		bool tPOPLevel = false;

		// While the stop popup is open, the gauges, the end checks and the damage tick are all
		// skipped, which pauses the run.
		if( m_UIDungeonStop.gameObject.activeSelf ) {
			tPOPLevel = true;
		}

		// After a clear or fail, Update does nothing but the CheckBackKey timing.
		if( m_Clear == false && m_Fail == false) {
			if(tPOPLevel == false) {
				float tValue = DEF_String.Gage( m_PageField.MonsterHP, m_PageField.MonsterMaxHP );
				tValue = tValue > 0 ? tValue : 0;
				// The gauge follows the monster only while it is drawn as NORMAL, so the death
				// animation set by NextMonster is not overwritten.
				if(m_PageField.MonsterGetState() == Monster.DRAW.NORMAL) {
					m_UIMonsterGage.fillAmount = tValue;
				}

				// m_RefreshMonster makes sure only one NextMonster coroutine starts per kill, even
				// though the gauge stays at 0 for several frames.
				if(tValue <= 0 && m_RefreshMonster == false) {
					m_RefreshMonster = true;
					StartCoroutine( NextMonster() );
				}

				tValue = DEF_String.Gage( m_HeroHP, m_HeroMaxHP );
				tValue = tValue > 0 ? tValue : 0;
				m_UIHeroGage.fillAmount = tValue;

				if( tValue <= 0 ) {
					gStart = false;
					// Hero defeat is not a loss by itself: the run counts as a fail only if the
					// meter is below the goal for this level, and otherwise it is a clear with the
					// level's reward queued.
					if(DEF.gDungeon2Meter < DEF_Balancing_Monster.getDungeon2_Count(DEF.gDungeon2LV)) {
						m_Fail = true;
						StartCoroutine( OpenResultPOP( false ) );
					}
					else {
						DEF.gDungeon2Reward 		= DEF_Balancing_Monster.getDungeon2_Reward;
						m_Clear = true;
						StartCoroutine( OpenResultPOP( true ) );
					}
				}
				else {
				}
			}

			// Damage also keeps ticking during a monster swap, even if gStart is false.
			if((tPOPLevel == false && gStart == true) || m_RefreshMonster == true) {
				m_Frame += Time.deltaTime;
				// Leftover time is kept rather than reset, e.g. with m_Frame at 0.25 one tick
				// fires and 0.05 carries over.
				if(m_Frame >= 0.2f) {
					m_Frame -= 0.2f;
					m_AttackCount ++;
					m_HeroHP -= DEF_Balancing_Monster.getDungeon1_ATT(m_AttackCount);
				}
			}
		}
	}

	public static BigInteger gDungeon2MaxHP;
	/// <summary>
	/// Swaps the monster in two timed steps: 0.1 s, then the DIE state, then 0.8 s, then a new
	/// monster with gDungeon2MaxHP. Clearing m_RefreshMonster at the end lets OpenResultPOP go
	/// ahead.
	/// </summary>
	IEnumerator NextMonster() {
		yield return new WaitForSeconds(0.1f);
		m_UIMonsterGage.fillAmount = 0;
		m_PageField.MonsterSetState(Monster.DRAW.DIE);

		yield return new WaitForSeconds(0.8f);

		gDungeon2MaxHP = DEF_Balancing_Monster.getDungeon2_MaxHP;
		m_PageField.Dungeon2_NextMonster( gDungeon2MaxHP );
		m_UIMonsterGage.fillAmount = 1;
		RefreshCountInfo ();
		m_RefreshMonster = false;

		if(DEF.DUNGEON_INFO_SOUL_MONSTERCOUNT < m_MonsterCount) {
			DEF.DUNGEON_INFO_SOUL_MONSTERCOUNT = m_MonsterCount;
			// The best monster count is stored only when beaten, and it is capped at 15.
			DEF.DUNGEON_INFO_SOUL_MONSTERCOUNT = DEF.DUNGEON_INFO_SOUL_MONSTERCOUNT > 15 ? 15 : DEF.DUNGEON_INFO_SOUL_MONSTERCOUNT;
		}
		m_MonsterCount ++;
		yield return null;
	}

	void RefreshCountInfo() {
		long tLong = DEF.gDungeon2Meter;
		long tGoal = DEF_Balancing_Monster.getDungeon2_Count( DEF.gDungeon2LV );

		m_TempStr.Remove(0, m_TempStr.Length);
		// The count is yellow once the meter has reached the goal and red before; e.g. meter 7
		// with goal 10 shows red "7 / 10".
		if(tLong >= tGoal) {
			m_TempStr.Append("[ffdd00]");
		}
		else {
			m_TempStr.Append("[ff0000]");
		}

		m_TempStr.Append(tLong.ToString ());
		m_TempStr.Append("[-]");
		m_TempStr.Append(" / ");
		m_TempStr.Append(tGoal.ToString ());
		m_UIMonsterCount.text = m_TempStr.ToString();

		// The same text is shown on the fail popup and published to
		// pop_select_dungeon.gDungeon2Count.
		m_UIPercent.text = m_TempStr.ToString();
		pop_select_dungeon.gDungeon2Count = m_TempStr.ToString();
	}

	IEnumerator OpenResultPOP( bool nClear ) {

		// Waits for a monster swap to finish before showing the result, polling every 0.1 s.
		while( m_RefreshMonster == true ) {
			DEF.DEBUG( "WAIT" );
			yield return new WaitForSeconds( 0.1f );
		}

		if(nClear == true) {
			yield return new WaitForSeconds( 0.5f );

			m_UIDungeon1Clear.Play();
			m_ClearWaitFrame = 0;

			pop_select_dungeon.gDungeon2Gage = 1.0f;

			// The reward count is captured before gDungeon2LV is raised, so the label shows what
			// this clear granted.
			int tCount = DEF_Balancing_Monster.getDungeon2_Reward;
			DEF.UseSoul( DEF_Balancing_Monster.getDungeon2_Reward );
			DEF.gTotalSoul += DEF.gDungeon2Reward;
			DEF.gDungeon2LV ++;
			DEF.gDungeon2Reward = 0;

			m_UIDungeon1ClearReward1.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_GET).Replace( "[%]", tCount.ToString());

			// If the meter already meets the goal of the next level too, a second level-up is
			// granted in the same clear, and the second reward label is shown.
			if(DEF.gDungeon2Meter >= DEF_Balancing_Monster.getDungeon2_Count( DEF.gDungeon2LV ) ) {
				tCount = DEF_Balancing_Monster.getDungeon2_Reward;
				DEF.UseSoul( DEF_Balancing_Monster.getDungeon2_Reward );
				DEF.gTotalSoul += DEF.gDungeon2Reward;
				DEF.gDungeon2LV ++;
				DEF.gDungeon2Reward = 0;
				m_UIDungeon1ClearReward2.gameObject.SetActive(true);
				m_UIDungeon1ClearReward2.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_GET).Replace( "[%]", tCount.ToString());
			}
			else {
				m_UIDungeon1ClearReward2.gameObject.SetActive(false);
			}

			// The best level is recorded only when m_MonsterCount is at least 10, i.e. after at
			// least nine monster swaps.
			if(DEF.DUNGEON_INFO_SOUL_MAXLEVEL < DEF.gDungeon2LV && m_MonsterCount >= 10) {
				DEF.DUNGEON_INFO_SOUL_MAXLEVEL = DEF.gDungeon2LV;
				DEF.DEBUG("DEF.DUNGEON_INFO_SOUL_MAXLEVEL : " + DEF.DUNGEON_INFO_SOUL_MAXLEVEL);
			}

			DEF.SAVE();
		}
		else {
			yield return new WaitForSeconds( 0.8f );

			// The fail gauge shows progress within the current block of ten, e.g. meter 23 gives 3
			// / 10 = 0.3.
			float tGage = DEF.gDungeon2Meter % 10;
			tGage /= 10.0f;
			m_UIGage.fillAmount = tGage;

			// The gauge value shared with the dungeon select screen is forced full when the meter
			// has met the goal.
			if(DEF_Balancing_Monster.getDungeon2_Count( DEF.gDungeon2LV ) <= DEF.gDungeon2Meter) {
				tGage = 1.0f;
			}
			pop_select_dungeon.gDungeon2Gage = tGage;
			m_UIDungeon1Fail.Play();
			m_ClearWaitFrame = 0;
		}
		yield return null;
	}

	public void OnClick_Finish() {
		m_ClearWaitFrame = 0;
		m_POPDungeon.OnClick_Out_Dungeon();
	}


	/// <summary>
	/// Besides the back key, this drives the result timing: one second after a result popup opens,
	/// it either offers a continue or leaves the dungeon.
	/// </summary>
	void CheckBackKey() {
		if(m_UIDungeon1Clear.gameObject.activeSelf == true || m_UIDungeon1Fail.gameObject.activeSelf == true ) {
			m_ClearWaitFrame += Time.deltaTime;
			if(m_ClearWaitFrame > 1.0f) {
				m_ClearWaitFrame = 0;
				// The continue popup appears only with at least one ticket and auto-dungeon on;
				// its countdown starts from 0 because m_ClearWaitFrame was just reset.
				if(DEF.gDungeonTicket>0 && DEF.gAutoDungeon2 > 0) {
					m_UIDungeon1Fail.OnClick_Close();
					m_UIDungeon1Clear.OnClick_Close();
					m_POPContinue.Play();
					m_UIContinueTime.text = "5";

					m_TempStr.Remove(0, m_TempStr.Length);
					m_TempStr.Append( DEF.gDungeonTicket.ToString () );
					m_TempStr.Append( "/" );
					m_TempStr.Append( DEF.DungeonTicketMax.ToString () );

					m_UIContinueTicket.text = m_TempStr.ToString();
				}
				else {
					m_POPDungeon.OnClick_Out_Dungeon();
				}
			}
		}
		else {
			m_ClearWaitFrame += Time.deltaTime;
			if(m_POPContinue.gameObject.activeSelf == true) {
				// Counts down from 5 by whole seconds, e.g. 2.7 s elapsed shows "3".
				m_UIContinueTime.text = (5-(int)m_ClearWaitFrame).ToString();
				if(m_ClearWaitFrame > 5.0f) {
					m_ClearWaitFrame = 0;
					// Open restarts the run before the ticket is spent and saved.
					Open();
					DEF.UseDungeonTicket(1);
					DEF.SAVE();
					DEF.gAverageDungeon ++;
				}
			}
		}

		// The back key flag is consumed even when no popup matches, so one press never acts twice.
		if(DEF.gBACKKEY == true) {
			DEF.gBACKKEY = false;
			if(m_UIDungeon1Clear.gameObject.activeSelf == true ) {
				m_POPDungeon.OnClick_Out_Dungeon();
			}
			else if(m_UIDungeon1Fail.gameObject.activeSelf == true ) {
				m_POPDungeon.OnClick_Out_Dungeon();
			}
			else if(m_UIDungeonStop.gameObject.activeSelf == true ) {
				OnClick_Resume ();
			}
			else if(m_UIStart.gameObject.activeSelf == true ) {
				OnClick_Start();
			}
			else {
			}
		}

	}
}

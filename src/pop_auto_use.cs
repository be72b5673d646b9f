/*
 * Lets the player spend dungeon tickets to auto-clear either the soul dungeon or the boss dungeon,
 * one run at a time or up to ten in a batch. Init must run before anything else, because it
 * resolves every child UI component and the shared alert popup. Open then picks the mode and shows
 * the first panel, and OnClick_UseInFirst switches to the use panel. UseAutoTicket checks the
 * limits, changes the global DEF counters, saves, and refreshes both the dungeon select popup and
 * this popup's labels. Boss runs also start a frame counter that FixedUpdate advances to animate
 * the reward sprite.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// 무한던전/보스 자동구매
/// </summary>
public class pop_auto_use : MonoBehaviour {
	/// <summary>
	/// Mode chosen on each Open: false drives the soul path (gDungeon2Meter), true drives the boss
	/// path (gDungeon3Count).
	/// </summary>
	private bool 	m_Boss					= false;
	/// <summary>
	/// Totals for one ten-run batch, reset when the batch starts. Only the boss path adds to them,
	/// so a soul batch shows 0 and 0.
	/// </summary>
	private int 	m_RewardSoulBy10		= 0;
	private int 	m_RewardRubyBy10		= 0;
	// ====================================
	private motion_pop 			m_Motion;
	private pop_select_dungeon 	m_POPSelectDungeon;
	private pop 				m_POP;
	// ====================================
	private GameObject 		m_POPFirst;
	private GameObject 		m_POPUse;
	// ====================================
	private UILabel 		m_TextLevel;
	private UILabel 		m_InfiniteDungeonMonsterCount;
	// ====================================
	private UISprite 		m_UIReward;
	private UILabel 		m_UIRewardSoul;
	private UILabel 		m_UIRewardRuby;
	// =================================
	private UILabel 		m_UIInfoSoulMaxLevel;
	private UILabel 		m_UIInfoSoulMonsterCount;
	private UILabel 		m_UIInfoBossCount;
	// ====================================
	private Vector3 	m_TempVec		= new Vector3();
	private StringBuilder m_TempStr		= new StringBuilder();
	// ===================================
	private int 	m_EffectTimer		= 0;

	// AUTO

	/// <summary>
	/// 열기
	/// </summary>
	public void Open(bool nBoss) {
		m_Boss = nBoss;

		gameObject.SetActive(true);

		m_Motion.Play();

		// Each Open returns to the first panel, so a reopened popup starts at the choice screen.
		m_POPFirst.gameObject.SetActive(true);
		m_POPUse.gameObject.SetActive(false);

		Refresh();
	}

	/// <summary>
	/// 10회구매버튼
	/// </summary>
	public void OnClick_Use_Ten() {
		int nCount = 0;
		m_RewardSoulBy10 = 0;
		m_RewardRubyBy10 = 0;
		// Runs silently and stops at the first failed run, because later runs would hit the same
		// limit.
		for (int i = 0; i < 10; i++) {
			if (UseAutoTicket(false) == false)
				break;
			nCount++;
		}

		// Overwrites the single-run reward values that UseAutoTicket wrote, replacing them with
		// the batch sums.
		m_UIRewardSoul.text = m_RewardSoulBy10.ToString();
		m_UIRewardRuby.text = m_RewardRubyBy10.ToString();

		// If nothing succeeded, a retry with alerts on fails on the same check and only shows its
		// message; the global cap check shows nothing. A partial batch reports its count, for
		// example 4 runs putting "4" in place of [C].
		if (nCount == 0) {
			UseAutoTicket(true);
		} else if (nCount < 10) {
			m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.AUTO_KEY_ALERT_USE_COUNT).Replace("[C]", nCount.ToString()));
		}
	}

	/// <summary>
	/// 1회구매버튼
	/// </summary>
	public void OnClick_Use_One() {
		UseAutoTicket(true);
	}

	/// <summary>
	/// 자동화 구매
	/// </summary>
	public bool UseAutoTicket(bool nAlert) {
		// The global cap is checked first and fails silently, even when nAlert is true.
		if (DEF.AUTO_KEY_COUNT >= DEF.AUTO_KEY_MAX)
			return false;

		if (DEF.DungeonTicket <= 0) {
			if (nAlert)
				m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.DUNGEON_ALERT_NOTICKET));
			return false;
		}

		if (m_Boss == false) {
			// The soul level is meter/10 and its cap is the max level clamped to 100. Example:
			// meter 95 gives level 9, and with a max level of 12 the run is allowed.
			long nLevel = (DEF.gDungeon2Meter / 10);
			int 	nLevelMax = DEF.DUNGEON_INFO_SOUL_MAXLEVEL > 100 ? 100 : DEF.DUNGEON_INFO_SOUL_MAXLEVEL;
			if (nLevel >= nLevelMax) {
				if (nAlert)
					m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.DUNGEON_SKIP_ALERT_SOUL));
				return false;
			}
		} else {	// BOSS
			if (DEF.gDungeon3Count >= DEF_Balancing_Monster.getDungeon3_Max) {
				if (nAlert)
					m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.DUNGEON_SKIP_ALERT_BOSS));
				return false;
			}

			// Every check has passed by this point, so counting the boss run here cannot leave a
			// rejected run counted.
			DEF.gDungeon3Count++;
		}

		DEF.AUTO_KEY_COUNT++;

		//	화폐
		if (m_Boss == false) {
			// 티켓 사용
			DEF.UseDungeonTicket(1);

			// 몬스터 개체 수
			int nCount = DEF.DUNGEON_INFO_SOUL_MONSTERCOUNT;
			// The meter grows by at most 15 per ticket. Example: 95 + 15 = 110 moves the level
			// from 9 to 11.
			nCount = nCount > 15 ? 15 : nCount;

			// 점수 증가
			long nPrevLevel = (DEF.gDungeon2Meter / 10);
			DEF.gDungeon2Meter += nCount;
			long nNextLevel = (DEF.gDungeon2Meter / 10);

			// 레벨 달성 시
			if (DEF.gDungeon2Reward == 0 && nPrevLevel < nNextLevel) {
				// Set only when no reward is pending and a level boundary was crossed. Crossing
				// two levels at once still sets it once.
				DEF.gDungeon2Reward = DEF_Balancing_Monster.getDungeon2_Reward;
			}
		} else {
			// 티켓 사용
			DEF.UseDungeonTicket(2);

			// 이펙트
			m_EffectTimer = 1;

			int nCountSoul = 0, nCountRuby = 0;
			for (int i = 0; i < 22; i++) {
				// Range(0, 1000) yields 0–999, so %100 is uniform and ruby hits 15% of rolls.
				// Otherwise a second, independent roll gives soul 20% of the rest, which is about
				// 17% of all 22 rolls.
				if (UnityEngine.Random.Range(0, 1000) % 100 < 15) {
					nCountRuby++;
				} else if (UnityEngine.Random.Range(0, 1000) % 100 < 20) {
					nCountSoul++;
				}
			}
			nCountSoul = nCountSoul > 6 ? 6 : nCountSoul;
			nCountRuby = nCountRuby > 10 ? 10 : nCountRuby;
			// Soul is clamped to 1–6 and ruby to 1–10, so every boss run reports at least one of
			// each.
			nCountSoul = nCountSoul == 0 ? 1 : nCountSoul;
			nCountRuby = nCountRuby == 0 ? 1 : nCountRuby;

			DEF.UseSoul(nCountSoul);
			DEF.UseRuby(nCountRuby);

			m_UIRewardSoul.text = nCountSoul.ToString();
			m_UIRewardRuby.text = nCountRuby.ToString();

			m_RewardSoulBy10 += nCountSoul;
			m_RewardRubyBy10 += nCountRuby;
		}
		// State is persisted before the refreshes below, which read these same DEF values.
		DEF.SAVE();
		DEF.SAVE_DEVICE();

		// Keeps the select popup's buttons and counters in step with the new ticket and run
		// counts.
		m_POPSelectDungeon.RefreshButton();
		m_POPSelectDungeon.RefreshOnOff();
		m_POPSelectDungeon.RefreshDimentionCount();
		Refresh();

		return true;
	}

	/// <summary>
	/// 닫기
	/// </summary>
	public void OnClick_Close() {
		// Close steps back: from the use panel it returns to the first panel, and from the first
		// panel it hides the popup.
		if (m_POPFirst.gameObject.activeSelf) {
			gameObject.SetActive(false);
		} else {
			m_POPFirst.gameObject.SetActive(true);
			m_POPUse.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 바로 진입
	/// </summary>
	public void OnClick_JustDungeonTicketInFirst() {
		// Direct entry checks only tickets, not the auto cap or the per-mode limits, and then
		// hands off to the select popup.
		if (DEF.DungeonTicket <= 0) {
			m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.DUNGEON_ALERT_NOTICKET));
			return;
		}

		if (m_Boss == false) {
			m_POPSelectDungeon.OnClick_Go_Dungeon2();
		} else {
			m_POPSelectDungeon.OnClick_Go_Dungeon3();
		}

		gameObject.SetActive(false);
	}

	/// <summary>
	/// 자동화 구매 열기 버튼
	/// </summary>
	public void OnClick_UseInFirst() {
		m_POPFirst.gameObject.SetActive(false);
		m_POPUse.gameObject.SetActive(true);
	}

	/// <summary>
	/// 갱신
	/// </summary>
	private void Refresh() {

		// ====================== LABEL

		// 레벨
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(DEF.AUTO_KEY_LEVEL);
		m_TextLevel.text = m_TempStr.ToString();

		// 구입횟수
		m_TempStr.Remove(0, m_TempStr.Length);
		// NGUI colour tags render the current count in yellow and the maximum in grey parentheses.
		m_TempStr.Append("[ffdd00]");
		m_TempStr.Append(DEF.AUTO_KEY_COUNT);
		m_TempStr.Append("[-][555555] (");
		m_TempStr.Append(DEF.AUTO_KEY_MAX);
		m_TempStr.Append(")");
		m_InfiniteDungeonMonsterCount.text = m_TempStr.ToString();

		// =================================
		// 영혼석 정보 누적레벨
		long nLevel = (DEF.gDungeon2Meter / 10) + 1;
		int 	nLevelMax = DEF.DUNGEON_INFO_SOUL_MAXLEVEL + 1 > 100 ? 100 : DEF.DUNGEON_INFO_SOUL_MAXLEVEL + 1;
		nLevel = nLevel > nLevelMax ? nLevelMax : nLevel;
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[ffdd00]");
		m_TempStr.Append(nLevel);
		m_TempStr.Append("[-][555555] (");
		m_TempStr.Append(nLevelMax);
		m_TempStr.Append(")");
		m_UIInfoSoulMaxLevel.text = m_TempStr.ToString();
		// 영혼석 정보 완료한몬스터 수
		int nCount = DEF.DUNGEON_INFO_SOUL_MONSTERCOUNT;
		// Uses the same 15 clamp as the soul run, so the label matches the meter gain per ticket.
		nCount = nCount > 15 ? 15 : nCount;
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(nCount);
		m_UIInfoSoulMonsterCount.text = m_TempStr.ToString();
		// =================================
		// 차원 보스 정보 완료한몬스터 수
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[ffdd00]");
		m_TempStr.Append(DEF.gDungeon3Count);
		m_TempStr.Append("[-][555555] (");
		m_TempStr.Append(DEF_Balancing_Monster.getDungeon3_Max);
		m_TempStr.Append(")");
		m_UIInfoBossCount.text = m_TempStr.ToString();
	}

	// ================================================================================
	// initialize
	// ================================================================================

	/// <summary>
	/// 초기화
	/// </summary>
	public void Init(pop_select_dungeon nPOPSelectDungeon) {
		// ===================
		m_POPSelectDungeon = nPOPSelectDungeon;
		// ===================
		m_Motion = transform.GetComponent<motion_pop>();
		// Resolved by scene path; renaming any node on this path or the child paths below breaks
		// Init.
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		// ===================
		m_TextLevel = transform.Find("key").Find("level").GetComponent<UILabel>();
		m_InfiniteDungeonMonsterCount = transform.Find("count").GetComponent<UILabel>();
		// ===================
		m_POPFirst = transform.Find("pop_first").gameObject;
		m_POPUse = transform.Find("pop_use").gameObject;
		// ===================
		m_UIReward = m_POPUse.transform.Find("reward").GetComponent<UISprite>();
		m_UIRewardSoul = m_UIReward.transform.Find("soul").GetComponent<UILabel>();
		m_UIRewardRuby = m_UIReward.transform.Find("ruby").GetComponent<UILabel>();
		// Kept hidden until a boss run's effect shows it.
		m_UIReward.gameObject.SetActive(false);
		// ================================
		m_UIInfoSoulMaxLevel = transform.Find("info").Find("info_1").Find("value").GetComponent<UILabel>();
		m_UIInfoSoulMonsterCount = transform.Find("info").Find("info_2").Find("value").GetComponent<UILabel>();
		m_UIInfoBossCount = transform.Find("info").Find("info_3").Find("value").GetComponent<UILabel>();
	}

	// ================================================================================
	// utility
	// ================================================================================
	
	void FixedUpdate() {
		// 이펙트 보상
		EffectReward();
	}

	/// <summary>
	/// 보상 이펙트
	/// </summary>
	private void EffectReward() {
		// The timer is 0 when idle, and a boss run sets it to 1; each FixedUpdate then advances
		// it. Steps 2–7 bounce the y scale through 0.1, 0.2, 0.4, 1.2, 0.8 and 1, then the sprite
		// holds until step 40. A ten-run batch sets it to 1 several times within one call, so only
		// one animation plays, and a run during playback restarts it.
		if (m_EffectTimer > 0) {
			m_EffectTimer++;
			if (m_EffectTimer == 2) {
				m_UIReward.alpha = 1.0f;
				m_UIReward.gameObject.SetActive(true);

				m_TempVec.Set(1, 0.1f, 1);
				m_UIReward.transform.localScale = m_TempVec;
			} else if (m_EffectTimer == 3) {
				m_TempVec.Set(1, 0.2f, 1);
				m_UIReward.transform.localScale = m_TempVec;
			} else if (m_EffectTimer == 4) {
				m_TempVec.Set(1, 0.4f, 1);
				m_UIReward.transform.localScale = m_TempVec;
			} else if (m_EffectTimer == 5) {
				m_TempVec.Set(1, 1.2f, 1);
				m_UIReward.transform.localScale = m_TempVec;
			} else if (m_EffectTimer == 6) {
				m_TempVec.Set(1, 0.8f, 1);
				m_UIReward.transform.localScale = m_TempVec;
			} else if (m_EffectTimer == 7) {
				m_TempVec.Set(1, 1, 1);
				m_UIReward.transform.localScale = m_TempVec;
			} else if (m_EffectTimer >= 40) {
				// Alpha drops by 0.05 per step after 40, so the sprite hides and the timer resets
				// about 20 steps later.
				float 	nAlpha = 1.0f - ((m_EffectTimer - 40) * 0.05f);
				if (nAlpha <= 0) {
					m_EffectTimer = 0;
					m_UIReward.gameObject.SetActive(false);
				} else {
					m_UIReward.alpha = nAlpha;
				}
			}
		}
	}
}

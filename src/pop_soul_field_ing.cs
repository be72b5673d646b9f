/*
 * Runs an automatic battle between the hero and a series of monsters inside a field popup. An
 * outside caller drives it one frame at a time through BackgroundUpdate. Init must run first: it
 * caches UI references and clones pooled damage labels and loot-list rows. Open either starts a
 * run (resetting loot, copying hero stats and loading the monster skeleton) or resumes or leaves
 * an existing one. m_StartTimer holds the phase (0 idle, 1–49 ready countdown, 100 fighting);
 * while fighting, timed HeroAttack and MonsterAttack calls change HP and roll loot, and Spine
 * completion handlers then show damage numbers and step the monster through die and make
 * animations.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

public class pop_soul_field_ing : MonoBehaviour {
	/// <summary>
	/// Damage of the latest hero hit, kept so AnimationCompletedEventHandler can show it once the
	/// attack animation ends.
	/// </summary>
	private long m_DamageHero;
	private long m_DamageMonster;
	private bool m_Start;
	/// <summary>
	/// Fixed when a run starts: it halves the hero attack interval, counts each dropped item twice
	/// and is passed to the gold roll.
	/// </summary>
	private bool m_Double;
	/// <summary>
	/// Gold earned from kills in the current run, reset to zero in Open when a run starts.
	/// </summary>
	private int m_GetGold;
	//
	private long m_showHeroHP;
	private long m_maxHeroHP;
	private long m_nowHeroHP;
	private long m_nowHeroATT;
	private long m_nowHeroCRT;
	private long m_nowHeroDEF;
	private long m_nowHeroCRTRate;
	//
	private long m_showMonsterHP;
	private long m_maxMonsterHP;
	private long m_nowMonsterHP;
 	private long m_nowMonsterATT;
 	/// <summary>
 	/// Percent chance out of 100, set to 50 for every spawned monster in DrawMonsterCreate.
 	/// </summary>
 	private long m_nowMonsterCRTRate;
	private long m_nowMonsterCRT;
	//
	private pop_soul_field m_POPField;
	private Spine.Unity.SkeletonAnimation m_HeroSpine;
	private Spine.Unity.SkeletonAnimation m_MonsterSpine;
	private UISprite m_UIBackground;
	private UILabel m_UITitle;
	//
	private UISprite m_GageHero;
	private UISprite m_GageMonster;
	private UILabel m_TextHeroHP;
	private UILabel m_TextMonsterHP;
	private UILabel m_TextGold;
	//
	private motion_button m_UIPotionMotion;
	private UISprite m_UIPotionGage;
	private UILabel m_TextPotionCount;
	private UILabel m_TextPotionLevel;
	private UISprite m_UIRingGage;
	private UILabel m_TextRingCount;
	private UILabel m_TextRingLevel;
	private UISprite m_UIWeaponGage;
	private UILabel m_TextWeaponCount;
	private UILabel m_TextWeaponLevel;
	private UISprite m_UIReliceGage;
	private UILabel m_TextReliceCount;
	private UILabel m_TextReliceLevel;
	//
	private UIScrollView m_UIScroll;
	private UIGrid m_UIGrid;
	private GameObject m_GameOver;
	private GameObject m_GameReady;
	private motion_pop m_POPOut;
	/// <summary>
	/// Pools of five floating damage labels; a hit is shown by the first label whose Make accepts
	/// it.
	/// </summary>
	private effect_damage_soulfield[] m_TextDamageHero = new effect_damage_soulfield[5];
	private effect_damage_soulfield[] m_TextDamageMonster = new effect_damage_soulfield[5];
	/// <summary>
	/// Thirty loot-list rows, each created in Init with this component and its index so it can read
	/// GetRingNow and the similar getters.
	/// </summary>
	private scroll_filed_getlist[] m_Item = new scroll_filed_getlist[30];
	//
	public UILabel m_UIFieldPotionCount;
	//
	int[] m_GetRing = new int[6];
	int[] m_GetWeapon = new int[6];
	int[] m_GetRelice = new int[6];
	//
	private int m_StartTimer = 0;
	/// <summary>
	/// Seconds gathered from Time.deltaTime since the last attack of each side.
	/// </summary>
	private float m_HeroAttackFrame;
	private float m_MonterAttackFrame;
	private long m_Gold;
	/// <summary>
	/// Set by animation handlers and potion use so the HP gauges are redrawn only after the
	/// matching animation or heal.
	/// </summary>
	private bool m_RefreshHeroGage = true;
	private bool m_RefreshMonsterGage = true;
	/// <summary>
	/// 0 while a monster is present; any positive value counts frames up to 50 before the next
	/// monster spawns, and combat waits meanwhile.
	/// </summary>
	private int m_MonsterCreateTimer = 0;
	//
	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	private Vector3 m_TempVec = new Vector3();
	//
	private bool m_LoadSpine = false;
	
	//--------------------------------------------------
	
	public pop_soul_field_ing() {
		
	}
	
	/// <summary>
	/// nStart true begins a fresh run; false only shows the popup again. nDouble is read only when
	/// a run starts.
	/// </summary>
	public void Open(bool nStart, bool nDouble) {
		gameObject.SetActive(true);
		m_Start = nStart;
		m_RefreshHeroGage = true;
		m_RefreshMonsterGage = true;
		m_GameReady.gameObject.SetActive(false);
		//
		RefreshMonsterGage();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		// FIELD is zero-based, so FIELD 0 is shown as "LV.1".
		m_TempStr.Append(DEF_SOUL_RING.FIELD + 1);
		m_UITitle.text = m_TempStr.ToString();
		//
		if(!m_Start) {
			if(m_StartTimer == 0) {
				OnClick_GameOver();
			}
		}else{
			m_Double = nDouble;
			//
			m_GameReady.gameObject.SetActive(true);
			//
			DEF_SOUL_RING.COUNT_RING = 0;
			DEF_SOUL_RING.COUNT_WEAPON = 0;
			DEF_SOUL_RING.COUNT_RELICE = 0;
			m_GetGold = 0;
			for(int i = 0;i < m_GetRing.Length;i++) {
				m_GetRing[i] = 0;
			}
			for(int i = 0;i < m_GetWeapon.Length;i++) {
				m_GetWeapon[i] = 0;
			}
			for(int i = 0;i < m_GetRelice.Length;i++) {
				m_GetRelice[i] = 0;
			}
			//
			m_nowHeroHP = DEF_Balancing_SoulMode.nowHP(false);
			m_maxHeroHP = m_nowHeroHP;
			m_nowHeroATT = DEF_Balancing_SoulMode.nowATT;
			m_nowHeroCRT = DEF_Balancing_SoulMode.nowCRT;
			m_nowHeroDEF = DEF_Balancing_SoulMode.nowDEF(false);
			m_nowHeroCRTRate = DEF_Balancing_SoulMode.nowCRTRate;
			//
			RefreshInfoMonster();
			m_GageHero.fillAmount = 1.0f;
			//
			m_GageMonster.fillAmount = 1.0f;
			//
			m_TextHeroHP.text = m_nowHeroHP.ToString();
			m_TextMonsterHP.text = m_nowMonsterHP.ToString();
			//
			UpdateGageInfo();
			//
			pop_hero_soulweapon.ChangeSword(m_HeroSpine, true, -1, -1, false);
			pop_hero_soulweapon.ChangeArmor(m_HeroSpine, true, -1, -1, false);
			pop_hero_soulweapon.ChangeHelmet(m_HeroSpine, true, -1, -1, false);
			pop_hero_soulweapon.ChangeShield(m_HeroSpine, true, -1, -1, false);
			pop_hero_soulweapon.ChangeWing(m_HeroSpine, true, -1, -1, false);
			//
			m_UIBackground.color = DEF.getColor(255, 255, 255);
			// Starts the ready countdown: BackgroundUpdate adds one per call and switches to
			// fighting when the value reaches 50.
			m_StartTimer = 1;
			//
			m_HeroSpine.state.SetAnimation(0, "wait", true);
			//
			m_GageMonster.gameObject.SetActive(false);
			m_MonsterSpine.gameObject.SetActive(false);
			for(int i = 0;i < m_TextDamageHero.Length;i++) {
				m_TextDamageHero[i].Reset();
			}
			for(int i = 0;i < m_TextDamageMonster.Length;i++) {
				m_TextDamageMonster[i].Reset();
			}
			m_MonsterCreateTimer = 50;
			m_LoadSpine = false;
			//
			LoadMonsterSpine();
			RefreshGetListText();
		}
	}
	
	/// <summary>
	/// With the game-over overlay up, closing counts as confirming the loss; otherwise it only
	/// hides the popup and keeps the run state so Open(false, …) can resume it.
	/// </summary>
	public void OnClick_Close() {
		if(m_GameOver.gameObject.activeSelf) {
			OnClick_GameOver();
		}else{
			gameObject.SetActive(false);
			m_POPField.OnClick_Close();
		}
	}
	
	public void OnClick_UpgradeRingBag() {
		m_POPField.OpenPOPUpgradeRingBag();
	}
	
	/// <summary>
	/// FIELD -1, once saved, marks that no field is active; timer 0 stops combat in
	/// BackgroundUpdate before returning to the field screen.
	/// </summary>
	public void OnClick_GameOver() {
		DEF_SOUL_RING.FIELD = -1;
		DEF_SOUL_RING.SAVE();
		//
		m_StartTimer = 0;
		//
		m_GameOver.gameObject.SetActive(false);
		gameObject.SetActive(false);
		m_POPField.Open();
	}
	
	/// <summary>
	/// Damage is ATT plus CRT on a critical roll, with no monster defence. Range(0,10000)%100
	/// yields 0–99, so a CRTRate of 25 crits on 0–24. A kill schedules the next monster and rolls
	/// gold and items.
	/// </summary>
	private void HeroAttack() {
		m_DamageHero = m_nowHeroATT;
		int rand = UnityEngine.Random.Range(0, 10000) % 100;
		if(rand < m_nowHeroCRTRate) {
			m_DamageHero += m_nowHeroCRT;
		}
		m_nowMonsterHP -= m_DamageHero;
		if(m_nowMonsterHP <= 0) {
			m_nowMonsterHP = 0;
			RefreshInfoMonster();
			//
			m_GetGold += DEF_SOUL_RING.GET_ITEM_GOLD(m_Double);
			//
			rand = DEF_SOUL_RING.GET_ITEM_RING();
			if(rand > 0) {
				m_GetRing[rand-1] += 1;
				if(m_Double) {
					m_GetRing[rand-1] += 1;
				}
			}
			rand = DEF_SOUL_RING.GET_ITEM_WEAPON();
			if(rand > 0) {
				m_GetWeapon[rand-1] += 1;
				if(m_Double) {
					m_GetWeapon[rand-1] += 1;
				}
			}
			rand = DEF_SOUL_RING.GET_ITEM_RELICE();
			if(rand > 0) {
				m_GetRelice[rand-1] += 1;
				if(m_Double) {
					m_GetRelice[rand-1] += 1;
				}
			}
			//
			RefreshGetListText();
		
		}
	}
	
	/// <summary>
	/// A critical hit adds CRT and ignores DEF; a normal hit subtracts DEF, floored at 0. Example:
	/// ATT 100, DEF 30 gives 70; ATT 100 with CRT 50 gives 150.
	/// </summary>
	private void MonsterAttack() {
		m_DamageMonster = m_nowMonsterATT;
		int rand = UnityEngine.Random.Range(0, 10000) % 100;
		if(rand < m_nowMonsterCRTRate) {
			m_DamageMonster += m_nowMonsterCRT;
		}else{
			m_DamageMonster -= m_nowHeroDEF;
		}
		if(m_DamageMonster < 0) {
			m_DamageMonster = 0;
		}
		m_nowHeroHP -= m_DamageMonster;
		// Potion use needs HP above 0, so it heals only hits that leave the hero alive; a lethal
		// hit still ends the run below.
		UsePotion();
		if(m_nowHeroHP <= 0) {
			m_nowHeroHP = 0;
			// The fight loop needs hero HP above 0, so after this block no further attacks run
			// until a new run starts.
			if(gameObject.activeSelf) {
				m_HeroSpine.state.SetAnimation(0, "wait", true);
			}
			m_GameOver.gameObject.SetActive(true);
			m_UIBackground.color = DEF.getColor(100, 100, 100);
		}
	}
	
	/// <summary>
	/// Hides the monster gauge and restarts the spawn countdown from 1. The fight pauses for about
	/// 49 calls until DrawMonsterCreate builds the next monster.
	/// </summary>
	private void RefreshInfoMonster() {
		m_GageMonster.gameObject.SetActive(false);
		m_MonsterCreateTimer = 1;
		m_MonterAttackFrame = 0;
	}

	//--------------------------------------
	// for.아이템획득
	//--------------------------------------
	public int GetGoldNow {
		get {
			return m_GetGold;
		}
	}
	/// <summary>
	/// nStar is a zero-based slot from 0 to 5; values outside that range throw.
	/// </summary>
	public int GetRingNow(int nStar) {
		return m_GetRing[nStar];
	}
	public int GetWeaponNow(int nStar) {
		return m_GetWeapon[nStar];
	}
	public int GetReliceNow(int nStar) {
		return m_GetRelice[nStar];
	}
	
	//--------------------------------------
	
	public void OnClick_OpenStop() {
		// Shows the leave-confirmation popup; OnClick_GoOut carries out the leave.
		m_POPOut.gameObject.SetActive(true);
		m_POPOut.Play();
	}
	
	/// <summary>
	/// Ends the run the same way as OnClick_GameOver, after closing the confirmation popup.
	/// </summary>
	public void OnClick_GoOut() {
		m_POPOut.gameObject.SetActive(false);	
		DEF_SOUL_RING.FIELD = -1;
		DEF_SOUL_RING.SAVE();
		//
		m_StartTimer = 0;
		//
		m_GameOver.gameObject.SetActive(false);
		gameObject.SetActive(false);
		m_POPField.Open();
	}
	
	//--------------------------------------
	
	public void Init(pop_soul_field nPOPField) {
		m_POPField = nPOPField;
		m_UITitle = transform.Find("title").GetComponent<UILabel>();
		m_UIBackground = transform.Find("background").GetComponent<UISprite>();
		m_HeroSpine = transform.Find("spine_hero").GetComponent<Spine.Unity.SkeletonAnimation>();
		m_MonsterSpine = transform.Find("spine_monster").GetComponent<Spine.Unity.SkeletonAnimation>();
		//
		effect_damage_soulfield tEffectHero = transform.Find("effect_damage_hero").GetComponent<effect_damage_soulfield>();
		for(int i = 0;i < m_TextDamageHero.Length;i++) {
			// Clones go under the template's parent at unit scale so they keep the template's
			// layout.
			m_TextDamageHero[i] = (effect_damage_soulfield)GameObject.Instantiate(tEffectHero, tEffectHero.transform.position, Quaternion.identity);
			m_TextDamageHero[i].transform.parent = tEffectHero.transform.parent;
			m_TextDamageHero[i].transform.localScale = new Vector3(1f, 1f, 1f);
			m_TextDamageHero[i].gameObject.SetActive(true);
			m_TextDamageHero[i].Init();
		}
		tEffectHero.gameObject.SetActive(false);
		//
		tEffectHero = transform.Find("effect_damage_monster").GetComponent<effect_damage_soulfield>();
		for(int i = 0;i < m_TextDamageMonster.Length;i++) {
			m_TextDamageMonster[i] = (effect_damage_soulfield)GameObject.Instantiate(tEffectHero, tEffectHero.transform.position, Quaternion.identity);
			m_TextDamageMonster[i].transform.parent = tEffectHero.transform.parent;
			m_TextDamageMonster[i].transform.localScale = new Vector3(1f, 1f, 1f);
			m_TextDamageMonster[i].gameObject.SetActive(true);
			m_TextDamageMonster[i].Init();
		}
		tEffectHero.gameObject.SetActive(false);
		//
		m_GageHero = transform.Find("info").Find("gage_hp_my").GetComponent<UISprite>();
		m_GageMonster = transform.Find("info").Find("gage_hp_moneter").GetComponent<UISprite>();
		m_TextHeroHP = m_GageHero.transform.Find("hp").GetComponent<UILabel>();
		m_TextMonsterHP = m_GageMonster.transform.Find("hp").GetComponent<UILabel>();
		m_TextGold = transform.Find("soul_gold").Find("count").GetComponent<UILabel>();
		//
		m_GameOver = transform.Find("game_over").gameObject;
		m_GameReady = transform.Find("game_ready").gameObject;
		//
		m_UIPotionMotion = transform.Find("info").Find("icon_potion").GetComponent<motion_button>();
		m_UIPotionGage = m_UIPotionMotion.transform.Find("gage").GetComponent<UISprite>();
		m_TextPotionCount = m_UIPotionMotion.transform.Find("count").GetComponent<UILabel>();
		m_TextPotionLevel = m_UIPotionMotion.transform.Find("level").GetComponent<UILabel>();
		//
		m_UIRingGage = transform.Find("Grid").Find("icon_ring").Find("gage").GetComponent<UISprite>();
		m_TextRingCount = transform.Find("Grid").Find("icon_ring").Find("count").GetComponent<UILabel>();
		m_TextRingLevel = transform.Find("Grid").Find("icon_ring").Find("level").GetComponent<UILabel>();
		//
		m_UIWeaponGage = transform.Find("Grid").Find("icon_weapon").Find("gage").GetComponent<UISprite>();
		m_TextWeaponCount = transform.Find("Grid").Find("icon_weapon").Find("count").GetComponent<UILabel>();
		m_TextWeaponLevel = transform.Find("Grid").Find("icon_weapon").Find("level").GetComponent<UILabel>();
		//
		m_UIReliceGage = transform.Find("Grid").Find("icon_relice").Find("gage").GetComponent<UISprite>();
		m_TextReliceCount = transform.Find("Grid").Find("icon_relice").Find("count").GetComponent<UILabel>();
		m_TextReliceLevel = transform.Find("Grid").Find("icon_relice").Find("level").GetComponent<UILabel>();
		//
		m_POPOut = transform.Find("pop_out").GetComponent<motion_pop>();
		//
		m_UIScroll = transform.Find("info_get").Find("Scroll View").GetComponent<UIScrollView>();
		m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();
		// The template row is cloned 30 times and then hidden; the clones are refreshed through
		// RefreshGetListText.
		scroll_filed_getlist tItem = m_UIGrid.transform.Find("scroll_filed_getlist").GetComponent<scroll_filed_getlist>();
		for(int i = 0;i < m_Item.Length;i++) {
			m_Item[i] = (scroll_filed_getlist)GameObject.Instantiate(tItem, tItem.transform.position, Quaternion.identity);
			m_Item[i].transform.parent = tItem.transform.parent;
			m_Item[i].transform.localScale = new Vector3(1f, 1f, 1f);
			m_Item[i].gameObject.SetActive(true);
			m_Item[i].Init(this, i);
		}
		tItem.gameObject.SetActive(false);
		m_GameReady.gameObject.SetActive(false);
		//
		m_GameOver.gameObject.SetActive(false);
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// HeroAttack has already applied the damage, so the monster gauge and damage number catch up
	/// only when the hero's attack animation finishes. A dead monster plays its die animation
	/// instead of showing a number.
	/// </summary>
	private void AnimationCompletedEventHandler(Spine.TrackEntry nEntry) {
		if(nEntry.Animation.Name.StartsWith("attack")) {
			m_RefreshMonsterGage = true;
			RefreshMonsterGage();
			m_HeroSpine.state.SetAnimation(0, "wait", true);
			m_HeroSpine.state.TimeScale = 0.5f;
			if(m_nowMonsterHP <= 0) {
				m_MonsterSpine.state.ClearTrack(0);
				m_MonsterSpine.state.SetAnimation(0, "die", false);
				m_MonsterSpine.state.TimeScale = 1.0f;
			}else{
				for(int i = 0;i < m_TextDamageMonster.Length;i++) {
					// Make returns true once a pooled label takes the value; if all five refuse,
					// no number is shown for this hit.
					if(m_TextDamageMonster[i].Make(m_DamageHero)) {
						break;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// After a monster attack, the hero gauge is allowed to redraw and the damage is shown, but
	/// only while the monster is alive and no spawn is pending. A finished die hides the monster,
	/// and a finished make returns it to a looping idle.
	/// </summary>
	private void AnimationCompletedEventHandlerMonster(Spine.TrackEntry nEntry) {
		if(nEntry.Animation.Name.StartsWith("attack")) {
			if(m_nowMonsterHP > 0 && m_MonsterCreateTimer == 0) {
				m_MonsterSpine.state.SetAnimation(0, "wait", true);
				m_MonsterSpine.state.TimeScale = 0.5f;
				m_RefreshHeroGage = true;
				for(int i = 0;i < m_TextDamageHero.Length;i++) {
					if(m_TextDamageHero[i].Make(m_DamageMonster)) {
						break;
					}
				}
			}
		}else if(nEntry.Animation.Name.StartsWith("die")) {
			m_MonsterSpine.gameObject.SetActive(false);
		}else if(nEntry.Animation.Name.StartsWith("make")) {
			m_MonsterSpine.state.SetAnimation(0, "wait", true);
			m_MonsterSpine.state.TimeScale = 0.5f;
		}
	}
	
	/// <summary>
	/// Called once per frame from outside, whether or not the popup is visible, so a run goes on
	/// while the popup is hidden.
	/// </summary>
	public void BackgroundUpdate() {
		UpdateFieldUI();
		if(m_StartTimer < 100) {
			if(m_StartTimer > 0) {
				m_StartTimer++;
				if(m_StartTimer == 50) {
					m_GameReady.gameObject.SetActive(false);
					m_StartTimer = 100;
					// Removing before adding keeps each handler attached only once across repeated
					// runs.
					m_HeroSpine.state.Complete -= AnimationCompletedEventHandler;
					m_HeroSpine.state.Complete += AnimationCompletedEventHandler;
					m_MonsterSpine.state.Complete -= AnimationCompletedEventHandlerMonster;
					m_MonsterSpine.state.Complete += AnimationCompletedEventHandlerMonster;
				}
			}
		}else if(m_StartTimer == 100) {
			UpdateGold();
			UpdateGage();
			UpdateGageInfo();
			DrawMonsterCreate();
			//
			if(m_MonsterCreateTimer == 0 && m_nowHeroHP > 0 && m_nowMonsterHP > 0) {
				// The hero attacks every 1 s (0.5 s in double mode) and the monster every 1.5 s.
				// Timers reset to 0 instead of subtracting, so leftover time is dropped.
				const float ATTACK_SEC = 1.0f;
				float tTime = ATTACK_SEC;
				if(m_Double) {
					tTime = ATTACK_SEC * 0.5f;
				}
				m_HeroAttackFrame += Time.deltaTime;
				if(m_HeroAttackFrame > tTime) {
					m_HeroAttackFrame = 0;
					// Animations play only while visible, but damage is applied either way.
					if(gameObject.activeSelf) {
						m_HeroSpine.state.SetAnimation(0, "attack", false);
						m_HeroSpine.state.TimeScale = 1.0f;
					}
					//
					HeroAttack();
				}
				//
				float tMonsterTime = ATTACK_SEC * 1.5f;
				
				m_MonterAttackFrame += Time.deltaTime;
				if(m_MonterAttackFrame > tMonsterTime) {
					m_MonterAttackFrame = 0;
					if(gameObject.activeSelf) {
						m_MonsterSpine.state.SetAnimation(0, "attack", false);
						m_MonsterSpine.state.TimeScale = 1.5f;
					}
					//
					MonsterAttack();
				}
			}
		}
	}
	
	/// <summary>
	/// The outside potion label is visible only while fighting without a game over, and it copies
	/// the in-popup potion text.
	/// </summary>
	private void UpdateFieldUI() {
		if(m_StartTimer == 100 && !m_GameOver.gameObject.activeSelf) {
			if(!m_UIFieldPotionCount.gameObject.activeSelf) {
				m_UIFieldPotionCount.gameObject.SetActive(true);
			}
			m_UIFieldPotionCount.text = m_TextPotionCount.text;
		}else{
			if(m_UIFieldPotionCount.gameObject.activeSelf) {
				m_UIFieldPotionCount.gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Writes the label only when the shared gold value has changed since the last call.
	/// </summary>
	private void UpdateGold() {
		if(DEF_SOUL_RING.GOLD != m_Gold) {
			m_Gold = DEF_SOUL_RING.GOLD;
			m_TextGold.text = m_Gold.ToString();
		}
	}
	
	/// <summary>
	/// Fill is current over max HP: 450 of 1000 gives 0.45.
	/// </summary>
	private void UpdateGage() {
		if(m_showHeroHP != m_nowHeroHP && m_RefreshHeroGage) {
			m_RefreshHeroGage = false;
			m_showHeroHP = m_nowHeroHP;
			float tMax = m_nowHeroHP;
			tMax /= m_maxHeroHP;
			//
			m_GageHero.fillAmount = tMax;
			//
			m_TextHeroHP.text = m_nowHeroHP.ToString();
		}
	}
	
	private void RefreshMonsterGage() {
		float tMax = m_nowMonsterHP;
		tMax /= m_maxMonsterHP;
		//
		m_GageMonster.fillAmount = tMax;
		//
		m_TextMonsterHP.text = m_nowMonsterHP.ToString();
	}
	
	/// <summary>
	/// Each bag gauge is count over bag capacity at its level, so 3 items in a 10-slot bag fill 0.3
	/// and show "3(10)". Levels are shown one higher. Potion count is read for the current field.
	/// </summary>
	private void UpdateGageInfo() {
		//
		float tMax = DEF_SOUL_RING.COUNT_POTION(DEF_SOUL_RING.FIELD);
		tMax /= DEF_SOUL_RING.SIZE_BAG_POTION(DEF_SOUL_RING.LEVEL_BAG_POTION);
		m_UIPotionGage.fillAmount = tMax;
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF_SOUL_RING.COUNT_POTION(DEF_SOUL_RING.FIELD));
		m_TextPotionCount.text = m_TempStr.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(DEF_SOUL_RING.LEVEL_BAG_POTION+1);
		m_TextPotionLevel.text = m_TempStr.ToString();
		//
		tMax = DEF_SOUL_RING.COUNT_RING;
		tMax /= DEF_SOUL_RING.SIZE_BAG_RING(DEF_SOUL_RING.LEVEL_BAG_RING);
		m_UIRingGage.fillAmount = tMax;
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF_SOUL_RING.COUNT_RING);
		m_TempStr.Append("(");
		m_TempStr.Append(DEF_SOUL_RING.SIZE_BAG_RING(DEF_SOUL_RING.LEVEL_BAG_RING));
		m_TempStr.Append(")");
		m_TextRingCount.text = m_TempStr.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(DEF_SOUL_RING.LEVEL_BAG_RING+1);
		m_TextRingLevel.text = m_TempStr.ToString();
		//
		tMax = DEF_SOUL_RING.COUNT_WEAPON;
		tMax /= DEF_SOUL_RING.SIZE_BAG_WEAPON(DEF_SOUL_RING.LEVEL_BAG_WEAPON);
		m_UIWeaponGage.fillAmount = tMax;
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF_SOUL_RING.COUNT_WEAPON);
		m_TempStr.Append("(");
		m_TempStr.Append(DEF_SOUL_RING.SIZE_BAG_WEAPON(DEF_SOUL_RING.LEVEL_BAG_WEAPON));
		m_TempStr.Append(")");
		m_TextWeaponCount.text = m_TempStr.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(DEF_SOUL_RING.LEVEL_BAG_WEAPON+1);
		m_TextWeaponLevel.text = m_TempStr.ToString();
		//
		tMax = DEF_SOUL_RING.COUNT_RELICE;
		tMax /= DEF_SOUL_RING.SIZE_BAG_RELICE(DEF_SOUL_RING.LEVEL_BAG_RELICE);
		m_UIReliceGage.fillAmount = tMax;
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF_SOUL_RING.COUNT_RELICE);
		m_TempStr.Append("(");
		m_TempStr.Append(DEF_SOUL_RING.SIZE_BAG_RELICE(DEF_SOUL_RING.LEVEL_BAG_RELICE));
		m_TempStr.Append(")");
		m_TextReliceCount.text = m_TempStr.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(DEF_SOUL_RING.LEVEL_BAG_RELICE+1);
		m_TextReliceLevel.text = m_TempStr.ToString();
	}
	
	/// <summary>
	/// Below 30 % HP, while alive and holding potions, one potion is used and half of max HP is
	/// restored, capped at max. Example: max 1000, HP 250 gives 750.
	/// </summary>
	private void UsePotion() {
		float tMax = m_nowHeroHP;
		tMax /= m_maxHeroHP;
		if(tMax < 0.3f && m_nowHeroHP > 0 && DEF_SOUL_RING.COUNT_POTION(DEF_SOUL_RING.FIELD) > 0) {
			m_RefreshHeroGage = true;
			m_UIPotionMotion.Play();
			DEF_SOUL_RING.POTION_USE(DEF_SOUL_RING.FIELD, -1);
			m_nowHeroHP += (long)(m_maxHeroHP * 0.5f);
			if(m_nowHeroHP > m_maxHeroHP) {
				m_nowHeroHP = m_maxHeroHP;
			}
		}
	}
	
	/// <summary>
	/// Once the countdown reaches 50, a monster is built from the current field's tables and its
	/// make animation plays. The hero's attack timer is reset so the first hit waits a full
	/// interval.
	/// </summary>
	private void DrawMonsterCreate() {
		if(m_MonsterCreateTimer > 0) {
			m_MonsterCreateTimer++;
			if(m_MonsterCreateTimer >= 50) {
				m_MonsterCreateTimer = 0;
				m_GageMonster.gameObject.SetActive(true);
				m_nowMonsterHP = DEF_SOUL_FIELD.MONSTER_HP(DEF_SOUL_RING.FIELD);
				m_maxMonsterHP = m_nowMonsterHP;
				m_nowMonsterATT = DEF_SOUL_FIELD.MONSTER_ATT(DEF_SOUL_RING.FIELD);
				m_nowMonsterCRT = DEF_SOUL_FIELD.MONSTER_CRT(DEF_SOUL_RING.FIELD);
				m_nowMonsterCRTRate = 50;
				m_RefreshMonsterGage = true;
				RefreshMonsterGage();
				//
				m_MonsterSpine.gameObject.SetActive(true);
				m_MonsterSpine.state.SetAnimation(0, "make", false);
				m_MonsterSpine.state.TimeScale = 1.5f;
				//
				m_HeroAttackFrame = 0;
			}
		}
	}

	/// <summary>
	/// Refreshes all 30 rows, then resets the scroll and reflows the grid so the rows sit in order
	/// from the top.
	/// </summary>
	private void RefreshGetListText() {
		for(int i = 0;i < m_Item.Length;i++) {
			m_Item[i].Refresh();
		}
		m_UIScroll.ResetPosition();
		m_UIGrid.Reposition();
	}
	
	/// <summary>
	/// Applies the hero's equipment to the skeleton once, waiting until the Spine state exists.
	/// </summary>
	private void LoadSpine() {
		if(!m_LoadSpine && m_HeroSpine != null && m_HeroSpine.state != null) {
			pop_hero_soulweapon.ChangeSword(m_HeroSpine, true, -1, -1, false);
			pop_hero_soulweapon.ChangeArmor(m_HeroSpine, true, -1, -1, false);
			pop_hero_soulweapon.ChangeHelmet(m_HeroSpine, true, -1, -1, false);
			pop_hero_soulweapon.ChangeShield(m_HeroSpine, true, -1, -1, false);
			pop_hero_soulweapon.ChangeWing(m_HeroSpine, true, -1, -1, false);
			m_LoadSpine = true;
		}
	}

	/// <summary>
	/// The path uses FIELD+1; FIELD 2 loads "spine/monster_soul/3/skeleton_SkeletonData". Cached
	/// atlas and skeleton data are cleared so Initialize(true) rebuilds from the new asset.
	/// </summary>
	private void LoadMonsterSpine() {
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("spine/monster_soul/");
		m_TempStr.Append(DEF_SOUL_RING.FIELD + 1);
		m_TempStr.Append("/skeleton_SkeletonData");
		//
		m_MonsterSpine.skeletonDataAsset = (Spine.Unity.SkeletonDataAsset)Resources.Load(m_TempStr.ToString());
		if(m_MonsterSpine.skeletonDataAsset != null) {
			if(m_MonsterSpine.skeletonDataAsset.atlasAssets != null) {
				m_MonsterSpine.skeletonDataAsset.atlasAssets[0].Clear();
			}
			m_MonsterSpine.skeletonDataAsset.Clear();
		}
		m_MonsterSpine.Initialize(true);
	}
}

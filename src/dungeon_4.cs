/*
 * Runs a timed auto-battle between a hero Spine skeleton and a chain of monsters, with a kill
 * gauge and random rewards. Init must run first because it resolves every UI and scene reference
 * that Open and Update use. Open resets the run, and Update then drives the countdown, the gauge
 * animation, the auto-continue countdown and the attack ticks of both fighters. Each hit schedules
 * a coroutine that lowers HP at once and updates the HP bar after the damage effect. A kill raises
 * the shared DEF.gDungeonSoulGage counter for the focused dungeon and leads through OpenReward or
 * OnClick_Next to NextMonster, which loads another monster or ends the run.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class dungeon_4 : MonoBehaviour {
	/// <summary>
	/// Static pause flag read by both attack routines; clearing it freezes combat without touching
	/// HP or timers.
	/// </summary>
	public static bool gStart = false;

	pop_select_dungeon	m_POPDungeon;
	pop_dungeon4_result	m_POPResult;
	dungeon_4_reward_item	m_UIReward;
	motion_button	m_POPClear, m_POPFail, m_POPTimeOut;
	
	effect_damage[]	m_EffectHeroDamage;
	effect_damage[]	m_EffectMonsterDamage;
	
	UILabel		m_UIMonsterLevel;
	UILabel		m_UICount;
	UISprite	m_UIMonsterGage, m_UIHeroGage;
	UISprite	m_UIGageBest, m_UIGageNow;
	

	UILabel	m_UILevel;
	UILabel m_UIBaseCount, m_UIPlusCount, m_UIPlusBlessCount, m_UITime;
	UISprite	m_UIBaseEffect, m_UIPlusEffect, m_UIPlusBlessEffect;
	UISprite	m_UIIconBox, m_UIIconBoxBack;
	
	GameObject	m_CameraDefault;
	
	int	m_BaseCount, m_PlusCount, m_PlusBlessCount, m_CashCount, m_SoulCount, m_RubyCount;

	//pop_continue
	motion_pop	m_POPContinue;
	UILabel		m_UIContinueBase, m_UIContinueTime;

//local
	int[,]	m_Reward = new int[10,2];
	
	Spine.Unity.SkeletonAnimation	m_HeroSpine;
	Monster		m_UIMonster;

	int	m_MonsterCount;

	/// <summary>
	/// m_NowGage is the target fill (kill count / 10) and m_ShowGage the value shown, which climbs
	/// toward it.
	/// </summary>
	float m_ShowGage, m_NowGage;
	int	m_BoxCount;
	
	float m_AttackFrame;

	int	m_RewardIndex;
	
	public long m_nowHeroATT;
	public long m_nowHeroCRT;
	public long m_nowHeroDEF;
	public long m_nowHeroCRTRate;
	
	public long m_nowMonsterATT;
	public long m_nowMonsterCRT;
	public long m_nowMonsterDEF;
	public long m_nowMonsterCRTRate;
	

	float m_MonsterAttackFrame;
	
	public long m_HeroHP;
	public long m_MonsterHP;
	
	Vector3	m_TempVec = new Vector3();
	System.Text.StringBuilder	m_TempStr = new System.Text.StringBuilder();
	float	m_ClearWaitFrame;

	/// <summary>
	/// Server-time deadline of the current fight; any value of zero or below means no countdown is
	/// running and the timer label is hidden.
	/// </summary>
	long	m_StartTime = -1;

	/// <summary>
	/// Delays before an HP bar changes, so the bar moves together with the damage effect that is
	/// shown.
	/// </summary>
	float MONSTER_EFFECT_TERM = 0.30f;
	float HERO_EFFECT_TERM = 0.25f;
	
	/// <summary>
	/// Resets a run: gStart is set true so fighting begins at once, and the countdown deadline is
	/// 11000 server-time units ahead.
	/// </summary>
	public void Open(){
		DEF_MISSION.CLEAR_REPEAT( DEF_MISSION.REPEAT.MISSION_3_NACKLACE );
		
		this.gameObject.SetActive(true);
		gStart = true;
		m_POPClear.gameObject.SetActive(false);
		m_POPFail.gameObject.SetActive(false);
		m_POPTimeOut.gameObject.SetActive(false);
		
		m_MonsterAttackFrame = 0;
		m_AttackFrame = 0;
		m_MonsterCount = 0;
		
		m_RewardIndex = 0;
		
		// For example, a stored gauge of 3 gives a fill of 0.3.
		m_NowGage = DEF.gDungeonSoulGage[ DEF.gDungeonSoulFocus ] /10.0f;
		m_ShowGage = m_NowGage;
		
		m_UICount.text = "0%";
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append( (DEF.gDungeonSoulFocus+1).ToString() );
		m_UILevel.text = m_TempStr.ToString();
		
		m_HeroSpine.gameObject.SetActive(true);
		
		m_HeroHP = HeroMaxHP;
		m_nowHeroATT	= DEF_Balancing_SoulMode.nowATT;
		m_nowHeroCRT = DEF_Balancing_SoulMode.nowCRT;
		m_nowHeroDEF = DEF_Balancing_SoulMode.nowDEF( true );
		m_nowHeroCRTRate = DEF_Balancing_SoulMode.nowCRTRate;
		
		m_UIHeroGage.fillAmount = 1;
		m_HeroSpine.state.SetAnimation( 0 , "wait", true );
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus].ToString());
		m_TempStr.Append(" / ");
		m_TempStr.Append(10.ToString());
		m_UICount.text = m_TempStr.ToString();
		
		m_UIMonster.Load(3 , true );
		RefreshMonsterInfo();
		
		m_UIMonsterGage.fillAmount = 1;
		m_UIMonster.SetState( Monster.DRAW.WAIT );
		m_UIMonsterLevel.text = "LV.1";
		
		
		m_TempVec = m_UIMonster.transform.localPosition;
		// Puts the monster back at its fixed starting x offset.
		m_TempVec.x = 5.87f;
		m_UIMonster.transform.localPosition = m_TempVec;
			
		m_UIGageBest.fillAmount = 0.0f;
		
		m_BaseCount = 0;
		m_PlusCount = 0;
		m_PlusBlessCount = 0;

		m_CashCount = 0;
 	 	m_SoulCount = 0;
		m_RubyCount = 0;
		
		m_UIBaseCount.text = "0";
		m_UIPlusCount.text = "0";
		m_UIPlusBlessCount.text = "0";
		

		pop_hero_soulweapon.ChangeSword( m_HeroSpine, true );
		pop_hero_soulweapon.ChangeArmor( m_HeroSpine, true );
		pop_hero_soulweapon.ChangeHelmet( m_HeroSpine, true );
		pop_hero_soulweapon.ChangeShield( m_HeroSpine, true );
		pop_hero_soulweapon.ChangeWing( m_HeroSpine, true );
		
		// The same 11000 offset is reapplied for each new monster in NextMonster.
		m_StartTime = DEF.gServerTime + 11000;
		int	tSort = DEF.gDungeonSoulRewardSort[ DEF.gDungeonSoulFocus ];
		int	tLevel = DEF.gDungeonSoulRewardLevel[ DEF.gDungeonSoulFocus ];
		int	tGrade = DEF.gDungeonSoulRewardGrade[ DEF.gDungeonSoulFocus ];
		m_UIIconBox.spriteName = DEF_Balancing_SoulMode.SpriteNameStone( tSort );
		m_UIIconBoxBack.spriteName = DEF_Balancing_SoulMode.SpriteNameStoneBack( tGrade );
		
		if( DEF.gManagerLevel == 1 ){
			m_TempVec.Set(-60, 0, 0);
		}else{
			m_TempVec.Set(-60, 0, 0);
		}
		
		m_CameraDefault.transform.localPosition = m_TempVec;
		
		m_ClearWaitFrame = 0;
		
		
		// Closes the continue popup, which also ends the countdown in UpdateContinue when Open is
		// called from there.
		m_POPContinue.OnClick_Close();
	}
	
	public void Close(){
		this.gameObject.SetActive(false);
		m_POPResult.Close();
		m_HeroSpine.gameObject.SetActive(false);
		m_POPClear.gameObject.SetActive(false); 
		
		// Lets the dungeon selection popup update its reward icon after the run.
		m_POPDungeon.RefreshRewardIcon();
	}
	
	public void OnClick_Start(){
		gStart = true;
	}
	
	public void OnClick_Stop(){
		gStart = false;
	}
	
	/// <summary>
	/// With at least 10 base items and auto mode on, closes any result popups and starts the
	/// 5-second continue countdown; otherwise leaves the dungeon.
	/// </summary>
	public void OnClick_Out(){
		
		if( DEF.gSoulItemBase >= 10 && 0 < DEF.gAutoDungeonSoul ){
			if( m_POPResult.gameObject.activeSelf ) m_POPResult.Close();
			if( m_POPFail.gameObject.activeSelf ) m_POPFail.gameObject.SetActive(false);
			if( m_POPTimeOut.gameObject.activeSelf ) m_POPTimeOut.gameObject.SetActive(false);
			
			// Resetting this makes the continue countdown start from 5.
			m_ClearWaitFrame = 0;
			m_POPContinue.Play();
			m_UIContinueBase.text = DEF.gSoulItemBase.ToString() ;
		}else{
			m_POPDungeon.OnClick_Out_Dungeon();	
		}
	}
	
	public void OnClick_Finish(){
		m_POPDungeon.OnClick_Out_Dungeon();	
	}
	
	public void OnClick_GoHero(){
		m_POPDungeon.FastOut();
		m_POPDungeon.OnClick_GoSoulWeapon();
	}
	
	/// <summary>
	/// Runs after every kill, either directly or after a reward: it refreshes the gauge text,
	/// labels the next monster's level (kill count + 1) while fewer than 10 have died, and hands
	/// over to NextMonster.
	/// </summary>
	public void OnClick_Next(){
		m_NowGage = DEF.gDungeonSoulGage[ DEF.gDungeonSoulFocus ] /10.0f;
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus].ToString());
		m_TempStr.Append(" / ");
		m_TempStr.Append(10.ToString());
		
		m_UICount.text = m_TempStr.ToString();
		
		if(m_MonsterCount < 10){
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("LV.");
			m_TempStr.Append( (m_MonsterCount + 1).ToString() );
			m_UIMonsterLevel.text = m_TempStr.ToString();
		}
		
		StartCoroutine( NextMonster() );
		
		m_UIReward.Close();
	}
	
	public void StartEffectPlus( icon_soul_reward.SORT nReward ){
		StartCoroutine( EffectPlus( nReward ));
	}

	public void Init( pop_select_dungeon nPOPDungeon, page_field nPageField ){
		m_POPDungeon = nPOPDungeon;
		
		// All scene references are resolved by fixed hierarchy paths, so renaming these objects
		// breaks Init.
		m_CameraDefault = GameObject.Find("UI Root").transform.Find("Camera").Find("Camera").gameObject;

		m_HeroSpine = GameObject.Find("UI Root").transform.Find("field").Find("hero_soul_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
		m_UIMonster = GameObject.Find("UI Root").transform.Find("field").Find("monster").GetComponent<Monster>();
		
		m_UIHeroGage = transform.Find("hero_gage").GetComponent<UISprite>();
		m_UIMonsterGage = transform.Find("monster_gage").GetComponent<UISprite>();
		m_UIMonsterLevel = m_UIMonsterGage.transform.Find("level").GetComponent<UILabel>();
		
		
		// Both damage pools hold 20 clones of one template effect_damage; the template itself is
		// hidden once it has been cloned.
		m_EffectHeroDamage = new effect_damage[ 20 ];
		
		effect_damage	tEffect = GameObject.Find("UI Root").transform.Find("field").Find("effect_damage").GetComponent<effect_damage>();
		
		for( int i=0; i<m_EffectHeroDamage.Length; i++ ) {
			m_EffectHeroDamage[i] = GameObject.Instantiate( tEffect ,tEffect.transform.position, Quaternion.identity) as effect_damage;
			m_EffectHeroDamage[i].transform.parent = tEffect.transform.parent;
			m_EffectHeroDamage[i].transform.localScale = new Vector3(1, 1, 1);
			m_EffectHeroDamage[i].gameObject.SetActive(true);
			m_EffectHeroDamage[i].Init(i);
		}
		tEffect.gameObject.SetActive(false);


		m_EffectMonsterDamage = new effect_damage[ 20 ];
		tEffect = GameObject.Find("UI Root").transform.Find("field").Find("effect_damage").GetComponent<effect_damage>();
		
		for( int i=0; i<m_EffectMonsterDamage.Length; i++ ) {
			m_EffectMonsterDamage[i] = GameObject.Instantiate( tEffect ,tEffect.transform.position, Quaternion.identity) as effect_damage;
			m_EffectMonsterDamage[i].transform.parent = tEffect.transform.parent;
			m_EffectMonsterDamage[i].transform.localScale = new Vector3(1, 1, 1);
			m_EffectMonsterDamage[i].gameObject.SetActive(true);
			m_EffectMonsterDamage[i].Init(i);
		}
		tEffect.gameObject.SetActive(false);
		
		
		m_UIReward = transform.Find("dungeon_4_reward_item").GetComponent<dungeon_4_reward_item>();
		m_UIReward.Init(this);

		
		m_POPResult = transform.Find("pop_dungeon4_result").GetComponent<pop_dungeon4_result>();
		m_POPResult.Init();
		
			
		m_UICount = transform.Find("count").GetComponent<UILabel>();
		m_UIGageBest = m_UICount.transform.Find("gage_best").GetComponent<UISprite>();
		m_UIGageNow = m_UICount.transform.Find("gage_now").GetComponent<UISprite>();
		
		m_UILevel = transform.Find("title").Find("level").GetComponent<UILabel>();
		
		m_POPClear = transform.Find("clear").GetComponent<motion_button>();
		m_POPFail = transform.Find("fail").GetComponent<motion_button>();
		m_POPTimeOut = transform.Find("timeover").GetComponent<motion_button>();
		
		m_UIBaseCount = transform.Find("reward_base").GetComponent<UILabel>();
		m_UIPlusCount = transform.Find("reward_plus").GetComponent<UILabel>();
		m_UIPlusBlessCount = transform.Find("reward_plus_bless").GetComponent<UILabel>();
		
		m_UIBaseEffect = m_UIBaseCount.transform.Find("effect").GetComponent<UISprite>();
		m_UIPlusEffect = m_UIPlusCount.transform.Find("effect").GetComponent<UISprite>();
		m_UIPlusBlessEffect = m_UIPlusBlessCount.transform.Find("effect").GetComponent<UISprite>();
		
		m_UITime = transform.Find("time").GetComponent<UILabel>();
		m_UIIconBox = transform.Find("icon_box").GetComponent<UISprite>();
		m_UIIconBoxBack = m_UIIconBox.transform.Find("back").GetComponent<UISprite>();

		m_POPContinue = transform.Find("pop_continue").GetComponent<motion_pop>();
		m_UIContinueBase = m_POPContinue.transform.Find("base").GetComponent<UILabel>();
		m_UIContinueTime = m_POPContinue.transform.Find("time").GetComponent<UILabel>();
	}
	
	/// <summary>
	/// Attack ticks are skipped while the time-out popup is showing, so neither side deals damage
	/// after time runs out.
	/// </summary>
	void Update(){
		UpdateTime();
		UpdateIngGage();
		UpdateContinue();

		if( !m_POPTimeOut.gameObject.activeSelf ) {
			UpdateHero();
			UpdateMonster();
		}	
	}
	
	void UpdateTime(){
		if( 0 < m_StartTime ) {
			if( !m_UITime.gameObject.activeSelf ) {
				m_UITime.gameObject.SetActive(true);
			}
			
			// Example: 10500 left gives (long)(10500 * 0.001f) = 10 shown; once below zero the
			// hero dies and the time-out popup opens.
			long	tLong = m_StartTime - DEF.gServerTime;
			if( tLong < 0 ) {
				m_StartTime = -1;
				m_HeroSpine.state.SetAnimation( 0 ,"die", false );
				m_POPTimeOut.gameObject.SetActive(true);
				OnClick_Stop();
			}else{
				tLong = (long)(tLong *0.001f);
				
				m_UITime.text = DEF.GetIngTimeFormat( tLong );
			}
		}else{
			if( m_UITime.gameObject.activeSelf ) {
				m_UITime.gameObject.SetActive(false);
			}
		}
	}
	
	void UpdateIngGage(){

		// Moves the shown fill up by 0.01 per frame until it reaches the target; if the target is
		// lower, it snaps down at once.
		if( m_ShowGage < m_NowGage ) {
			m_ShowGage += 0.01f;
			m_UIGageNow.fillAmount = m_ShowGage;

		}else{
			m_UIGageNow.fillAmount = m_NowGage;
		}
	}
	
	void UpdateHero(){
		if( 0 < m_HeroHP && 0 < m_MonsterHP ) {
			HeroAttack();
		}
	}
	
	/// <summary>
	/// Hero hits once after more than 1.0 s of play time has built up.
	/// </summary>
	void HeroAttack(){
		if( gStart == false ){
			return;
		}
		
		float	tAttackSpeed = 1.0f;
		
		m_AttackFrame += Time.deltaTime;
		
		if( tAttackSpeed < m_AttackFrame ){
			m_AttackFrame = 0.0f;
			
			m_HeroSpine.state.SetAnimation( 0 ,"attack", false );
			m_HeroSpine.state.TimeScale = 1.0f;
			// Removing the handler before adding it keeps exactly one subscription no matter how
			// often this runs.
			m_HeroSpine.state.Complete -= AnimationCompletedEventHandler;
			m_HeroSpine.state.Complete += AnimationCompletedEventHandler;
			
			long	nDamage		= m_nowHeroATT;
			// Yields 0..99 evenly, because 10000 is a multiple of 100, so CRTRate works as a
			// percent: a rate of 25 crits on 25 of the 100 values.
			int		tRandomRate		= Random.Range(0, 10000) % 100;
			int		tSocket					= 0;
			
			if( tRandomRate < m_nowHeroCRTRate ){

				nDamage			+= m_nowHeroCRT;
				tSocket			= 1;
			}
			
			// Example: ATT 120, CRT 30, DEF 50 gives 70, or 100 on a crit; with DEF 200 the hit is
			// floored to 0.
			nDamage -= m_nowMonsterDEF;
			
			nDamage	= ( nDamage < 0 ) ? (0) : (nDamage) ;
			
			// The first pooled effect whose StartMotion returns true carries the hit; if none
			// does, no HP is taken for this swing.
			for( int i=0; i<m_EffectHeroDamage.Length; i++ ) {
				if( m_EffectMonsterDamage[i].StartMotion( effect_damage.SORT.HERO ,MONSTER_EFFECT_TERM, nDamage, tSocket, false, false ) ) {				
					StartCoroutine( RefreshMonsterGage( nDamage ) );
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// HP drops before the wait so the next attack tick already sees a dead monster; only the bar
	/// waits for the effect.
	/// </summary>
	IEnumerator RefreshMonsterGage( long tDamage ){
		float	tGage	= MosterHP( tDamage );
		
		yield return new WaitForSeconds( MONSTER_EFFECT_TERM);
		
		m_UIMonsterGage.fillAmount = tGage;
		
		if( m_MonsterHP <= 0 ){
			m_UIMonsterGage.fillAmount = 0;
			
			m_UIMonster.SetState( Monster.DRAW.DIE );
			
			// A kill raises both the per-run kill count and the stored gauge of the focused
			// dungeon, and stops the countdown.
			m_MonsterCount++;
			
			DEF.gDungeonSoulGage[ DEF.gDungeonSoulFocus ]++;

			m_StartTime = -1;
			
			int		tRandom = Random.Range( 0, 10000);
			if( tRandom < 2000  ){ //보상 20%
				StartCoroutine( OpenReward() );
			}else{
				OnClick_Next();
			}
		}
		
		yield return null;
	}
	
	/// <summary>
	/// Rolls a reward 0.8 s after the kill, stores it in the next row, continues the run and
	/// flashes the matching counter.
	/// </summary>
	IEnumerator OpenReward(){
		yield return new WaitForSeconds( 0.8f );
		
		int[]	tReward = MakeReward();

		
		m_Reward[m_RewardIndex,0] = tReward[0];
		m_Reward[m_RewardIndex,1] = tReward[1];

		OnClick_Next();

		StartEffectPlus( (icon_soul_reward.SORT)m_Reward[m_RewardIndex,0] );

		m_RewardIndex++;
		
		yield return null;
	}
	
	/// <summary>
	/// Returns the hero to a looping wait at half speed after an attack or hit animation; "die" is
	/// not matched, so a dead hero stays down.
	/// </summary>
	void AnimationCompletedEventHandler( Spine.TrackEntry nEntry ) {

		if( nEntry.Animation.Name.StartsWith("attack") || nEntry.Animation.Name.StartsWith("damage") ) {
			m_HeroSpine.state.SetAnimation( 0 , "wait", true );
			m_HeroSpine.state.TimeScale = 0.5f;
		}
	}
	
	void UpdateMonster(){
		if( 0 < m_MonsterHP && 0 < m_HeroHP ) {
			MonsterAttack();
		}
	}
	
	/// <summary>
	/// Monster hits after more than 0.88 s of play time, a bit faster than the hero's 1.0 s.
	/// </summary>
	void MonsterAttack() {
		if( gStart == false ){
			return;
		}
		
		float	tAttackTerm = 0.88f;
		
		m_MonsterAttackFrame += Time.deltaTime;
		
		if( tAttackTerm < m_MonsterAttackFrame ){
			m_MonsterAttackFrame = 0.0f;
			
			m_UIMonster.SetState( Monster.DRAW.ATTACK );
			
			long	nDamage		= this.m_nowMonsterATT;

			int	tRandomRate		= Random.Range(0, 10000) % 100;
			int	tSocket					= 0;
			if( tRandomRate < m_nowMonsterCRTRate ){
				nDamage			+= m_nowMonsterCRT;
				tSocket			= 1;
			}
			
			nDamage -= m_nowHeroDEF;
			
			nDamage	= ( nDamage < 0 ) ? (0) : (nDamage);
						
			for( int i=0; i<m_EffectHeroDamage.Length; i++ ) {
				if( m_EffectHeroDamage[i].StartMotion( effect_damage.SORT.MONSTER ,HERO_EFFECT_TERM, nDamage, tSocket, false, false ) ) {
					StartCoroutine( RefreshHeroGage( nDamage ) );
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Pauses the battle at once when HP reaches zero, then after the effect delay plays "die" and
	/// opens the fail popup one second later.
	/// </summary>
	IEnumerator RefreshHeroGage( long tDamage ){
		float	tGage	= HeroHP( tDamage );
	
		if( m_HeroHP <= 0 ){
			OnClick_Stop();
		}
		
		yield return new WaitForSeconds( HERO_EFFECT_TERM );
		
		m_UIHeroGage.fillAmount = tGage;
		
		if( m_HeroHP <= 0 ){
			m_HeroSpine.state.SetAnimation( 0 ,"die", false );
			m_HeroSpine.state.TimeScale = 1.0f;
			m_HeroSpine.state.Complete -= AnimationCompletedEventHandler;
			m_HeroSpine.state.Complete += AnimationCompletedEventHandler;
			
			yield return new WaitForSeconds( 1.0f );
			
			m_StartTime = -1;

			m_POPFail.gameObject.SetActive(true);
		}else if( 0 < tDamage ){
			m_HeroSpine.state.SetAnimation( 0 ,"damage", false );
			m_HeroSpine.state.TimeScale = 1.0f;
			m_HeroSpine.state.Complete -= AnimationCompletedEventHandler;
			m_HeroSpine.state.Complete += AnimationCompletedEventHandler;
		}
		
		yield return null;
	}
	
	/// <summary>
	/// After 0.8 s: a gauge of 10 or more opens the result popup with the rewards and kill count;
	/// otherwise the next monster loads while fewer than 10 have died this run, and if not, the
	/// clear popup plays.
	/// </summary>
	IEnumerator NextMonster(){
		yield return new WaitForSeconds( 0.8f );
		
		if( 10 <= DEF.gDungeonSoulGage[ DEF.gDungeonSoulFocus ] ){
			m_POPResult.Open( m_Reward, m_MonsterCount );
		}else if( m_MonsterCount < 10 ){
			m_StartTime = DEF.gServerTime + 11000;
			
			m_UIMonster.Load(3 , true );
			// Runs after m_MonsterCount has been raised, so the new monster uses the next stat
			// index.
			RefreshMonsterInfo();
			
			m_UIMonsterGage.fillAmount = 1;
			m_UIMonster.SetState( Monster.DRAW.WAIT );
		
			m_MonsterAttackFrame = 0;
			m_AttackFrame = 0;
		}else{
			m_POPClear.gameObject.SetActive(true);
			m_POPClear.Play();
			
			yield return new WaitForSeconds( 1.5f );
		}
		
		yield return null;
	}
	
	/// <summary>
	/// Flashes one counter's highlight in ten steps of 0.03 s: alpha rises 0.1 to 0.4 over steps 1
	/// to 4, peaks at 0.5 on step 5 and falls to 0 at step 10.
	/// </summary>
	IEnumerator EffectPlus( icon_soul_reward.SORT nReward ){
		int	tTimer = 0;

		do{
			float	tAlpha = 0;
			
			tTimer++;
			
			if( tTimer < 5 )	{
				tAlpha = 0.1f * tTimer;
			}else{
				tAlpha = 0.5f - 0.1f *  (tTimer-5);
			}

			if( nReward == icon_soul_reward.SORT.PLUS ){
				m_UIPlusEffect.alpha = tAlpha;
				
			}else if( nReward == icon_soul_reward.SORT.PLUS_BLESS ){
				m_UIPlusBlessEffect.alpha = tAlpha;
				
			}else{
				m_UIBaseEffect.alpha = tAlpha;
			}
			
			yield return new WaitForSeconds( 0.03f);
		}while( tTimer < 10 );
		
		// All three labels are refreshed from the counters once the flash ends, so a new value
		// appears after the effect.
		m_UIPlusCount.text = m_PlusCount.ToString();
		m_UIPlusBlessCount.text=  m_PlusBlessCount.ToString();
		m_UIBaseCount.text = m_BaseCount.ToString();
		
		yield return null;
	}
	
	/// <summary>
	/// Stats come from index focus * 10 + kills; for example, focus 2 with 2 kills gives index 22,
	/// and HP is reset to that index's maximum.
	/// </summary>
	void RefreshMonsterInfo(){
		m_MonsterHP			= MonsterMaxHP;
		m_nowMonsterATT		= DEF_Balancing_SoulMode.nowMonsterATT( DEF.gDungeonSoulFocus * 10 + m_MonsterCount );
		m_nowMonsterCRT	= DEF_Balancing_SoulMode.nowMonsterCRT( DEF.gDungeonSoulFocus * 10 + m_MonsterCount );
		m_nowMonsterDEF	= DEF_Balancing_SoulMode.nowMonsterDEF( DEF.gDungeonSoulFocus * 10 + m_MonsterCount );
		m_nowMonsterCRTRate	= DEF_Balancing_SoulMode.nowMonsterCRTRate( DEF.gDungeonSoulFocus * 10 + m_MonsterCount );
	}
	
	/// <summary>
	/// Returns remaining HP as a fraction of the maximum: a max of 500 after 100 damage gives 0.8,
	/// and overkill gives a negative value.
	/// </summary>
	float HeroHP( long nDamage ){
		m_HeroHP -= nDamage;
		
		float	tGage = m_HeroHP;
		tGage /= HeroMaxHP;
		
		return tGage;
	}
	
	float MosterHP( long nDamage ){
		m_MonsterHP -= nDamage;
		
		float	tGage = m_MonsterHP;
		tGage /= MonsterMaxHP;
		
		return tGage;
	}
	
	long MonsterMaxHP{
		get{
			return DEF_Balancing_SoulMode.nowMonsterHP( DEF.gDungeonSoulFocus * 10 + m_MonsterCount);
		}
	}
	
	long HeroMaxHP{
		get{
			return DEF_Balancing_SoulMode.nowHP(true);
		}
	}

	/// <summary>
	/// Draws 0..999 evenly (100000 is a multiple of 1000): below 800, 80% of draws, gives sort code
	/// 4 and one gSoulItemPlus; otherwise code 5 and one gSoulItemPlusBless, with the run counter
	/// raised to match.
	/// </summary>
	int[] MakeReward(){
		int[] tReward = new int[2];
		
		int	tRandom = Random.Range( 0, 100000 );
		
		tRandom = tRandom % 1000;
		
		if( tRandom < 800 ){
			tReward[0] = 4;
			tReward[1] = 1;
			DEF.gSoulItemPlus += tReward[1];
			m_PlusCount++;
		}else{
			tReward[0] = 5;
			tReward[1] = 1;
			DEF.gSoulItemPlusBless += tReward[1];
			m_PlusBlessCount++;
		}
		
		return tReward;
	}
	
	/// <summary>
	/// While the continue popup is open it counts 5 down to 0 and then starts a paid rerun;
	/// otherwise, in auto mode with at least 10 base items, any result popup triggers OnClick_Out
	/// after 1 s.
	/// </summary>
	void UpdateContinue(){
		if( m_POPContinue.gameObject.activeSelf ){
			m_ClearWaitFrame += Time.deltaTime;
			if( m_POPContinue.gameObject.activeSelf ) {
				m_UIContinueTime.text = (5-((int)m_ClearWaitFrame)).ToString();
			
				if( 5 < m_ClearWaitFrame ){
					int		tFocus = DEF.gDungeonSoulFocus;
					// A full gauge is traded in before the rerun: it is reset to 0 and one soul
					// stone of the dungeon's reward sort and level is added.
					if( DEF.gDungeonSoulGage[ tFocus ] >= 10 ){
						DEF.gDungeonSoulGage[ tFocus ] = 0;
						DEF.GetSoulStoneList( (DEF.SoulStone)DEF.gDungeonSoulRewardSort[ tFocus ] ).Add( new struct_soulstone( DEF.gDungeonSoulRewardLevel[ tFocus ] ) );
						m_POPDungeon.ChangeSoulDungeonReward( DEF.gDungeonSoulFocus, true );
					}
				
					// Each rerun costs 10 base items, and both save calls run before Open restarts
					// the battle.
					DEF.gSoulItemBase -= 10;
		
					DEF.SAVE();	
					DEF.SAVE_DEVICE();

					Open();
				}
			}
		}else if( DEF.gSoulItemBase >= 10 && 0 < DEF.gAutoDungeonSoul ){
			if( m_POPFail.gameObject.activeSelf || m_POPResult.gameObject.activeSelf || m_POPTimeOut.gameObject.activeSelf ) {
				m_ClearWaitFrame += Time.deltaTime;
				if( 1f < m_ClearWaitFrame ){
					m_ClearWaitFrame = 0;
					OnClick_Out();
				}
			}
		}
	}
}

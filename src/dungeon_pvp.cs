using UnityEngine;

/// <summary>
/// PvP (Colosseum) fight: the hero in his worn soul pieces against the opponent that
/// pop_select_dungeon_pvp fetched (its stats in gnowEnermy*, its pieces in g*Set/g*Grade). Both
/// strike once a second. In the Colosseum attack counts ten times and a critical hit is not
/// reduced by defence (the Colosseum tip): a hit does ATT*10 - DEF (never below 0), plus CRT on a
/// critical. A win adds one to the win streak; a loss keeps the streak in pop_pvp_reward.gLastWin
/// and resets it. Either way the dungeon is left a moment later, and pop_select_dungeon_pvp then
/// reports the result and shows the reward.
/// </summary>
public class dungeon_pvp : MonoBehaviour {
	/// <summary>
	/// Both attack loops do nothing while it is false, as in dungeon_4.
	/// </summary>
	public static bool gStart = false;

	const int	ATTACK_POWER = 10;		// 콜로세움 공격력 10배
	const float	ATTACK_TERM = 1.0f;
	const float	EFFECT_TERM = 0.25f;
	const float	FINISH_WAIT = 1.5f;

	pop_select_dungeon	m_POPDungeon;

	Spine.Unity.SkeletonAnimation	m_HeroSpine;
	Spine.Unity.SkeletonAnimation	m_EnermySpine;

	effect_damage[]	m_EffectHeroDamage;
	effect_damage[]	m_EffectEnermyDamage;

	UISprite	m_UIHeroGage, m_UIEnermyGage;
	UILabel		m_UIHeroName, m_UIEnermyName;
	UILabel		m_UIWinCount;
	GameObject	m_UIWin, m_UILose;

	public long m_HeroHP, m_HeroMaxHP;
	public long m_EnermyHP, m_EnermyMaxHP;

	long	m_HeroATT, m_HeroCRT, m_HeroDEF, m_HeroCRTRate;

	float	m_HeroAttackFrame;
	float	m_EnermyAttackFrame;

	/// <summary>
	/// Set when one side falls; the fight then waits FINISH_WAIT seconds and leaves once.
	/// </summary>
	bool	m_Finish;
	bool	m_Out;
	float	m_FinishFrame;

	public void Open(){
		this.gameObject.SetActive(true);
		gStart = true;

		m_Finish = false;
		m_Out = false;
		m_FinishFrame = 0;
		m_HeroAttackFrame = 0;
		m_EnermyAttackFrame = 0;

		m_UIWin.SetActive(false);
		m_UILose.SetActive(false);

		m_HeroATT		= DEF_Balancing_SoulMode.nowATT;
		m_HeroCRT		= DEF_Balancing_SoulMode.nowCRT;
		m_HeroDEF		= DEF_Balancing_SoulMode.nowDEF( true );
		m_HeroCRTRate	= DEF_Balancing_SoulMode.nowCRTRate;
		m_HeroMaxHP		= DEF_Balancing_SoulMode.nowHP( true );
		m_HeroHP		= m_HeroMaxHP;

		m_EnermyMaxHP	= pop_select_dungeon_pvp.gnowEnermyHP;
		m_EnermyHP		= m_EnermyMaxHP;

		m_UIHeroGage.fillAmount = 1;
		m_UIEnermyGage.fillAmount = 1;

		m_UIHeroName.text = DEF.gRankingID;
		m_UIEnermyName.text = DEF.gPVPUser;
		m_UIWinCount.text = GLOBAL.WIN_COUNT.Replace("[w]", DEF.gPVPWin.ToString());

		m_HeroSpine.gameObject.SetActive(true);
		m_EnermySpine.gameObject.SetActive(true);

		pop_hero_soulweapon.ChangeSword( m_HeroSpine, true, -1, -1, false );
		pop_hero_soulweapon.ChangeArmor( m_HeroSpine, true, -1, -1, false );
		pop_hero_soulweapon.ChangeHelmet( m_HeroSpine, true, -1, -1, false );
		pop_hero_soulweapon.ChangeShield( m_HeroSpine, true, -1, -1, false );
		pop_hero_soulweapon.ChangeWing( m_HeroSpine, true, -1, -1, false );

		// A negative set is an empty slot of the opponent (the sword is never empty).
		pop_hero_soulweapon.ChangeSword( m_EnermySpine, false, pop_select_dungeon_pvp.gSwordSet, pop_select_dungeon_pvp.gSwordGrade, false );
		pop_hero_soulweapon.ChangeShield( m_EnermySpine, false, pop_select_dungeon_pvp.gShieldSet, pop_select_dungeon_pvp.gShieldGrade, pop_select_dungeon_pvp.gShieldSet < 0 );
		pop_hero_soulweapon.ChangeHelmet( m_EnermySpine, false, pop_select_dungeon_pvp.gHelmetSet, pop_select_dungeon_pvp.gHelmetGrade, pop_select_dungeon_pvp.gHelmetSet < 0 );
		pop_hero_soulweapon.ChangeArmor( m_EnermySpine, false, pop_select_dungeon_pvp.gArmorSet, pop_select_dungeon_pvp.gArmorGrade, pop_select_dungeon_pvp.gArmorSet < 0 );
		pop_hero_soulweapon.ChangeWing( m_EnermySpine, false, pop_select_dungeon_pvp.gWingSet, pop_select_dungeon_pvp.gWingGrade, pop_select_dungeon_pvp.gWingSet < 0 );

		m_HeroSpine.state.SetAnimation( 0, "wait", true );
		m_EnermySpine.state.SetAnimation( 0, "wait", true );
	}

	public void Close(){
		this.gameObject.SetActive(false);
		gStart = false;

		m_HeroSpine.gameObject.SetActive(false);
		m_EnermySpine.gameObject.SetActive(false);
	}

	public void OnClick_Start(){
		gStart = true;
	}

	public void OnClick_Stop(){
		gStart = false;
	}

	/// <summary>
	/// Leaving before the end counts as a loss.
	/// </summary>
	public void OnClick_Out(){
		if( !m_Finish ){
			Lose();
		}
		m_Out = true;
		m_POPDungeon.OnClick_Out_Dungeon();
	}

	public void Init( pop_select_dungeon nPOPDungeon, page_field nPageField ){
		m_POPDungeon = nPOPDungeon;

		m_HeroSpine = GameObject.Find("UI Root").transform.Find("field").Find("hero_soul_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
		m_EnermySpine = GameObject.Find("UI Root").transform.Find("field").Find("enermy_soul_spine").GetComponent<Spine.Unity.SkeletonAnimation>();

		// Damage popups: 20 for each side, cloned from the field's template as in dungeon_4.
		effect_damage	tEffect = GameObject.Find("UI Root").transform.Find("field").Find("effect_damage").GetComponent<effect_damage>();

		m_EffectHeroDamage = new effect_damage[ 20 ];
		for( int i=0; i<m_EffectHeroDamage.Length; i++ ) {
			m_EffectHeroDamage[i] = GameObject.Instantiate( tEffect ,tEffect.transform.position, Quaternion.identity) as effect_damage;
			m_EffectHeroDamage[i].transform.parent = tEffect.transform.parent;
			m_EffectHeroDamage[i].transform.localScale = new Vector3(1, 1, 1);
			m_EffectHeroDamage[i].gameObject.SetActive(true);
			m_EffectHeroDamage[i].Init(i);
		}

		m_EffectEnermyDamage = new effect_damage[ 20 ];
		for( int i=0; i<m_EffectEnermyDamage.Length; i++ ) {
			m_EffectEnermyDamage[i] = GameObject.Instantiate( tEffect ,tEffect.transform.position, Quaternion.identity) as effect_damage;
			m_EffectEnermyDamage[i].transform.parent = tEffect.transform.parent;
			m_EffectEnermyDamage[i].transform.localScale = new Vector3(1, 1, 1);
			m_EffectEnermyDamage[i].gameObject.SetActive(true);
			m_EffectEnermyDamage[i].Init(i);
		}
		tEffect.gameObject.SetActive(false);

		m_UIHeroGage = transform.Find("hero_gage").GetComponent<UISprite>();
		m_UIEnermyGage = transform.Find("enermy_gage").GetComponent<UISprite>();
		m_UIHeroName = m_UIHeroGage.transform.Find("name").GetComponent<UILabel>();
		m_UIEnermyName = m_UIEnermyGage.transform.Find("name").GetComponent<UILabel>();
		m_UIWinCount = transform.Find("win_count").GetComponent<UILabel>();

		m_UIWin = transform.Find("win").gameObject;
		m_UILose = transform.Find("lose").gameObject;
	}

	void Update(){
		if( m_Finish ){
			m_FinishFrame += Time.deltaTime;
			// Leaves once, after the result has shown for a moment.
			if( !m_Out && FINISH_WAIT < m_FinishFrame ){
				m_Out = true;
				m_POPDungeon.OnClick_Out_Dungeon();
			}
			return;
		}

		if( gStart == false ){
			return;
		}

		m_HeroAttackFrame += Time.deltaTime;
		if( ATTACK_TERM < m_HeroAttackFrame ){
			m_HeroAttackFrame = 0.0f;
			HeroAttack();
		}

		if( m_Finish ){
			return;
		}

		m_EnermyAttackFrame += Time.deltaTime;
		if( ATTACK_TERM < m_EnermyAttackFrame ){
			m_EnermyAttackFrame = 0.0f;
			EnermyAttack();
		}
	}

	void HeroAttack(){
		int	tSocket = 0;
		long nDamage = Damage( m_HeroATT, m_HeroCRT, m_HeroCRTRate, pop_select_dungeon_pvp.gnowEnermyDEF, out tSocket );

		m_HeroSpine.state.SetAnimation( 0, "attack", false );
		ShowDamage( m_EffectEnermyDamage, effect_damage.SORT.HERO, nDamage, tSocket );

		m_EnermyHP -= nDamage;
		m_UIEnermyGage.fillAmount = Gage( m_EnermyHP, m_EnermyMaxHP );

		if( m_EnermyHP <= 0 ){
			m_EnermySpine.state.SetAnimation( 0, "die", false );
			Win();
		}
	}

	void EnermyAttack(){
		int	tSocket = 0;
		long nDamage = Damage( pop_select_dungeon_pvp.gnowEnermyATT, pop_select_dungeon_pvp.gnowEnermyCRT, pop_select_dungeon_pvp.gnowEnermyCRTRate, m_HeroDEF, out tSocket );

		m_EnermySpine.state.SetAnimation( 0, "attack", false );
		ShowDamage( m_EffectHeroDamage, effect_damage.SORT.MONSTER, nDamage, tSocket );

		m_HeroHP -= nDamage;
		m_UIHeroGage.fillAmount = Gage( m_HeroHP, m_HeroMaxHP );

		if( m_HeroHP <= 0 ){
			m_HeroSpine.state.SetAnimation( 0, "die", false );
			Lose();
		}
	}

	/// <summary>
	/// Colosseum damage: ATT*10 less the defence, never below 0, plus CRT untouched by defence on a
	/// critical. The crit roll is 0..99 against the rate, as in dungeon_4.
	/// </summary>
	static long Damage( long nATT, long nCRT, long nCRTRate, long nDEF, out int nSocket ){
		long nDamage = nATT * ATTACK_POWER - nDEF;
		nDamage = ( nDamage < 0 ) ? 0 : nDamage;

		nSocket = 0;
		int	tRandomRate = Random.Range(0, 10000) % 100;
		if( tRandomRate < nCRTRate ){
			nDamage += nCRT;
			nSocket = 1;
		}

		return nDamage;
	}

	/// <summary>
	/// The popup is only shown; the hit counts whether or not a popup is free.
	/// </summary>
	void ShowDamage( effect_damage[] nPool, effect_damage.SORT nSort, long nDamage, int nSocket ){
		for( int i=0; i<nPool.Length; i++ ) {
			if( nPool[i].StartMotion( nSort, EFFECT_TERM, nDamage, nSocket, false, false ) ) {
				break;
			}
		}
	}

	static float Gage( long nHP, long nMaxHP ){
		if( nHP <= 0 ){
			return 0;
		}
		float tGage = nHP;
		tGage /= nMaxHP;
		return tGage;
	}

	void Win(){
		m_Finish = true;
		gStart = false;

		DEF.gPVPWin ++;
		m_UIWin.SetActive(true);
		m_UIWinCount.text = GLOBAL.WIN_COUNT.Replace("[w]", DEF.gPVPWin.ToString());

		DEF.SAVE();
	}

	void Lose(){
		m_Finish = true;
		gStart = false;

		pop_pvp_reward.gLastWin = DEF.gPVPWin;
		DEF.gPVPWin = 0;
		m_UILose.SetActive(true);

		DEF.SAVE();
	}
}

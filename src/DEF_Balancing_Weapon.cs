/*
 * Computes the numbers behind equipment upgrades for three kinds (sword, necklace, defense): level
 * caps, display names, base stat curves, the final sword attack and critical values, upgrade gold
 * costs and upgrade material tables. Final stats are built by a chain of integer percent
 * multipliers, each followed by a divide, so every step truncates and the order of steps changes
 * the result. Results live in public static BigInteger fields. setWeaponSword must run before
 * setCritical, because setCritical copies gWeaponSword, and getCritical reads gCritical. Several
 * methods also reuse static scratch fields that hold only the most recent result.
 */
using System.Text;
using UnityEngine;
using ScottGarland;

public class DEF_Balancing_Weapon  {

	/// <summary>
	/// Level cap that MAX returns for a sword; getNeedWeaponUPCountBase has an explicit entry for
	/// this level and a catch-all block for every other unlisted sword level.
	/// </summary>
	public const int MAX_SWORD = 139;
	/// <summary>
	/// Besides being the necklace cap, the value 15 also serves as a costume ID and as a level
	/// match in the cost tables. Changing it therefore moves those checks as well.
	/// </summary>
	public const int MAX_NECKLESS = 15;
	/// <summary>
	/// Used as the defense clamp in setWeaponDefense, and also as the plain number 11 for costume
	/// IDs and for the level-11 entries in getNeedWeaponUPCountBase. Editing it shifts all of those
	/// places together.
	/// </summary>
	public const int MAX_DEFENSE = 11;

	public const float WEAPON_GRADE_EFFECT = 0.1f;
	/// <summary>
	/// Critical multiplier that getCritical uses when armor costume 4 is awakened; the non-awakened
	/// multiplier is 30.
	/// </summary>
	private const int tBalancing = 50;
	
	/// <summary>
	/// Scratch result for getJewelCountByEffect; each call overwrites it, so it only ever holds the
	/// latest reduced count.
	/// </summary>
	public static BigInteger m_TempBig;
	
	public static StringBuilder m_TempStr = new StringBuilder();
	//weapon level의 최대값 
	public static int MAX(DEF.WEAPON	nSort )
	{

	
		// Any kind other than SWORD or NECKLESS, DEFENCE included, gets MAX_DEFENSE.
		if( nSort == DEF.WEAPON.SWORD )		
			return	MAX_SWORD;
		else if( nSort == DEF.WEAPON.NECKLESS )		
			return	MAX_NECKLESS;
		return	MAX_DEFENSE;
		
	}
	
	
	///무기의 이름가져옴
	public static string getName(DEF.WEAPON	nSort , int nIndex )
	{
	
		// nIndex goes straight to the GLOBAL name lookup with no range check. An index past the
		// table's end fails there instead of being clamped. Unknown kinds read the defense names.
		if( nSort == DEF.WEAPON.SWORD )		
			return	GLOBAL.NAME_SWORD[nIndex];	
		else if( nSort == DEF.WEAPON.NECKLESS )		
			return	GLOBAL.NAME_NECKLACE[nIndex];	
		return	GLOBAL.NAME_DEFENSE[nIndex];	
	}
	
	public static int getWeaponNeckless( int nPlus)
	{
		// Linear value of 100 plus 10 per level, for example nPlus 3 gives 130. The float multiply
		// is exact for these small integers before the cast.
		int nValue = 100 + (int)(10f * nPlus);
		return nValue;
	}

	/// <summary>
	/// Cached defense value. It is filled only by setWeaponDefense, so getWeaponDefense returns
	/// whatever the last set call produced, or 0 before the first call.
	/// </summary>
	public static BigInteger gWeaponDefense = new BigInteger("0");
	public static BigInteger getWeaponDefense( )
	{
		
		//weapon level 실시간으로 가져오기 불편하다. - 어차피 여기에서만 쓰이니 방어구에서만 관리한다.
		return gWeaponDefense;
	}
	
	public static BigInteger gTempDefense = new BigInteger("0");
	//방어도 기본 공식 
	public static void setWeaponDefense(  )
	{
		
		// The best defense level is clamped down to MAX_DEFENSE, so 14 becomes 11. A negative
		// level is not raised; getDefenseDEF's loop then simply runs zero times and yields the
		// unscaled base.
		int dataPlus = DEF.gBestDefense;
		dataPlus = ( dataPlus > MAX_DEFENSE ) ? MAX_DEFENSE : dataPlus;

		// The cached result depends on the hero upgrade read inside getDefenseDEF at this moment.
		// A later upgrade change is not reflected until setWeaponDefense runs again.
		gWeaponDefense = getDefenseDEF( dataPlus );
	}
		
	public static BigInteger getDefenseDEF( int nPlus )
	{
		// Resets the shared scratch field to the base 2000 on every call, so results never
		// compound across calls.
		gTempDefense = 2000;
		// Each level multiplies by 110/100 with truncation: level 1 gives 2200, level 2 gives
		// 2420, level 3 gives 2662.
		for( int i=0 ;i<nPlus ;i++ )
		{
			gTempDefense *= 110;
			gTempDefense /= 100;
		}

		double fPercent = 1.0;
		// Half of hero upgrade effect 22 is added on top of 1.0. An effect of 0.2 gives a factor
		// of 1.1, which becomes 110 after the *100, and level 3 then yields 2662*110/100 = 2928.
		fPercent += DEF_Balancing_Emble.getHeroUpgradeEffect(22,DEF.getHeroUpgrade(22)) / 2f;
		fPercent *= 100d;
		// The (int) cast truncates, so a factor whose double product lands just below a whole
		// percent loses that percent.
		gTempDefense  *= (int)fPercent;
		gTempDefense /= 100;
		return gTempDefense;
	}
	
	
	public static string getSPDString( int nPlus)
	{	
		string str = "";
	
		// Returns ten times the level as text, for example nPlus 7 gives "70".
		int nValue = (int)(10f * nPlus);
		str = nValue.ToString();
		
		return str;
	}	
	
	/// <summary>
	/// Final sword attack, rebuilt from scratch by setWeaponSword. setCritical starts from this
	/// value, so it must be refreshed first.
	/// </summary>
	public static BigInteger gWeaponSword = new BigInteger("0");
	public static BigInteger getWeaponSword(   )
	{
		return gWeaponSword;
	}
	public static void setWeaponSword(  )
	{
		
		// dataPlus is also the level tested by the wing bonuses further down, which need a sword
		// level of 80 to 85.
		int dataPlus = DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD);
		gWeaponSword = getSwordATT( dataPlus );
		// Hero upgrade 7 and pet skill 21 are each turned into an integer percent. Both multiply
		// the value before a single /10000. For example, effects 0.5 and 0.2 give 150*120/10000 =
		// 1.8x.
		double fPercent = DEF_Balancing_Emble.getHeroUpgradeEffect(7,DEF.getHeroUpgrade(7)) + 1d;
		double fPercentPetSkill = Datamanager.getPetSkillAbillity(21) + 1d;

		gWeaponSword *= (int)(fPercent * 100d );
		gWeaponSword *= (int)(fPercentPetSkill * 100d );
		DEF.UPDATE_201809();
		gWeaponSword /= 10000;
		
		
		// Each point of accessory ability 21 adds 10%. Ability 5 gives (5+10)/10 = 1.5x, and
		// ability 0 leaves the value unchanged.
		gWeaponSword  *= (DEF_Accesory.getAccesoryAbillity_BigInteger(21) + 10) ;
		gWeaponSword  /= 10;


		DEF.UPDATE_20190408();
		// The soul ring percent is added as value*p/100 on top of the current value. p = 30 makes
		// it 1.3x, and p = 0 adds nothing.
		gWeaponSword += gWeaponSword * DEF_SOUL_RING.Balancing_Skill_Percent(DEF_SOUL_RING.SKILL.HERO_ATT) / 100;
		
		{
			// Shield attack bonus as a plain percent on top of 100; a bonus of 0 leaves the value
			// unchanged.
			gWeaponSword *= (pop_shield_upgrade.GetShieldBonus_ATT() + 100);
			gWeaponSword /= 100;
		}
		//명예주화 그룹 1 공격력 획득ATT
		gWeaponSword = DEF_Balancing_Emble.SetHonorEmbleEffect(gWeaponSword, DEF_Balancing_Emble.HONOR_EMBLE.ATT);

		// The soul stone attack percent is applied only when positive, so zero or negative stone
		// values are ignored rather than reducing attack.
		long soulStoneAtt = DEF.getStoneValue(DEF.SoulStone.ATT);
		if( soulStoneAtt > 0 )
		{
			gWeaponSword *= (100 + soulStoneAtt);
			gWeaponSword /= 100;
		}

		// Outside Field mode, hero upgrade 8 is applied in tenths rather than hundredths. A factor
		// of 1.25 becomes 12 and gives only 1.2x, and any effect under 0.1 is lost. fPercent is
		// reused here and overwritten.
		if( page_field.gMode != page_field.MODE.Field )
		{
			fPercent = DEF_Balancing_Emble.getHeroUpgradeEffect(8,DEF.getHeroUpgrade(8)) + 1d;
			gWeaponSword  *= (long)(fPercent * 10) ;
			gWeaponSword  /= 10;
		}

		

		{
			// Manager dress slot 0 needs three things: a positive level, enough 6-ring makes for
			// that slot, and a set check. The set check uses index nID+1 while the level check
			// uses nID.
			int nID = 0;
			if(DEF_COSTUME.LevelManagerElse(DEF_COSTUME.SORT.MANAGER_DRESS,nID)>0 && DEF_Accesory.get6RingMakeCount >= DEF_COSTUME.MANAGER_NEED_6RING_COUNT(DEF_COSTUME.SORT.MANAGER_DRESS, nID) && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.MANAGER_DRESS,nID+1))
			{
				// Multiplies by 500 and, when the matching cape set also holds, by 2 more. The
				// single /100 then yields 5x or 10x. For example, 1000 becomes 500000, then
				// 1000000, then 10000.
				gWeaponSword  *= 500;
				//망또
				if( DEF_COSTUME.LevelManagerElseSet(nID))
				{
					if( DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.MANAGER_CAPE,nID+1) )
					{
						gWeaponSword *= 2;
					}
				}
				gWeaponSword  /= 100;
				
			}
		}
		{
			// Same rule for manager dress slot 1. It stacks multiplicatively with slot 0, so both
			// slots without capes give 25x.
			int nID = 1;
			if(DEF_COSTUME.LevelManagerElse(DEF_COSTUME.SORT.MANAGER_DRESS,nID)>0 && DEF_Accesory.get6RingMakeCount >= DEF_COSTUME.MANAGER_NEED_6RING_COUNT(DEF_COSTUME.SORT.MANAGER_DRESS, nID) && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.MANAGER_DRESS,nID+1))
			{
				gWeaponSword  *= 500;
				//망또
				if( DEF_COSTUME.LevelManagerElseSet(nID))
				{
					if( DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.MANAGER_CAPE,nID+1) )
					{
						gWeaponSword *= 2;
					}
				}
				gWeaponSword  /= 100;
				
			}
		}
		
		//성물아머 
		{
			// Armor costume 5 scales attack by total pet awakening. Every pet with Skill of at
			// least 0 contributes Skill+1, and Skill -1 contributes nothing. Skills {-1, 0, 2} sum
			// to 4.
			int nID = 5;
			//성물아머 m상태
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,nID) )
			{
				//펫 각성도 
				int nPetAwake = 0;
				for( int i=0 ;i<DEF.gPetList.Length ;i++ )
				{
					int petValue = DEF.gPetList[i].Skill + 1;
					if( petValue > 0 )
					{
						nPetAwake += petValue;
					}
				}	


				DEF.UPDATE_201809();
				// With a super stage, each awakening point is worth AbilitySUPER percent; without
				// one it is worth 20%. Four points at 20% give 180/100 = 1.8x.
				if( DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,nID ) > 0 )
				{
					int nValue = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.ARMOR,nID, DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,nID ));
					gWeaponSword *= (100 + nPetAwake * nValue);
					
				}else
				{
					gWeaponSword *= (100 + nPetAwake * 20 );
				}
				gWeaponSword  /= 100;
			}
		}

		//성물강철
		{
			int nID = 6;
			//성물아머 발업
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,nID) )
			{
				// Outside Field mode this block runs even when CheckSUPER returns 0, and
				// AbilitySUPER then receives 0 as its stage. Inside Field mode it needs a super
				// stage above 0. The returned value is used as a full percent, so 100 leaves
				// attack unchanged.
				if( page_field.gMode != page_field.MODE.Field ||  DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,nID ) > 0	)
				{
					int nValue = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.ARMOR,nID, DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,nID ));
					gWeaponSword *= nValue;
					gWeaponSword  /= 100;

				}
			}
		}
		// Extra multipliers that apply only outside Field mode: pet skill 24 as a percent, then a
		// flat 3x when armor costume 5 is owned and set. The 3x stacks with the pet-awakening
		// bonus above.
		if( page_field.gMode != page_field.MODE.Field )
		{
			fPercent = Datamanager.getPetSkillAbillity(24) + 1d;
			gWeaponSword *= (int)(fPercent * 100);
			gWeaponSword  /= 100;

			//성물투구 
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 5)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,5) )
			{
				gWeaponSword *= 3;
			}
		}

#region 성물 각성보너스
			// Costume ID 25 is checked across five slots. This brace opens a block that runs only
			// in Field mode and that also encloses the wing, item-drop and event multipliers
			// below. Outside Field mode none of those apply.
			int nAwakeBonus = 25;
			//갑옷
			if(page_field.gMode == page_field.MODE.Field ){
			// Armor and helmet test Level > 0, while shirt, pants and sock below test LevelElse >=
			// 0. The two slot groups use different ownership predicates.
			if(	DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR , nAwakeBonus ) > 0 && 
				DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.ARMOR , nAwakeBonus ) 
				)
			{
				// The full 25 set doubles attack; otherwise the boost is 1.5x. The helmet block
				// repeats this, so both pieces with the full set give 4x.
				if( DEF_COSTUME.CheckFullSet_25() )
				{
					gWeaponSword  *= 200;
				}else				
				{
					gWeaponSword  *= 150;
				}
				gWeaponSword  /= 100;
			}
			//투구
			if(	DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET , nAwakeBonus ) > 0 && 
				DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.HELMET , nAwakeBonus ) 
				)
			{
				if( DEF_COSTUME.CheckFullSet_25() )
				{
					gWeaponSword  *= 200;
				}else				
				{
					gWeaponSword  *= 150;
				}
				gWeaponSword  /= 100;
			}
			//셔츠
			if(	DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SHIRT , nAwakeBonus ) >= 0 && 
				DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.SHIRT , nAwakeBonus ) 
				)
			{
				// Shirt, pants and sock each give 1.5x with the full 25 set and 1.2x without it.
				// All five pieces without the full set give roughly 1.5*1.5*1.2^3, about 3.9x,
				// slightly less after each truncating divide.
				if( DEF_COSTUME.CheckFullSet_25()  )
				{
					gWeaponSword  *= 150;
				}else				
				{
					gWeaponSword  *= 120;
				}
				gWeaponSword  /= 100;
			}
			//팬츠
			if(	DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS , nAwakeBonus ) >= 0 && 
				DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS , nAwakeBonus ) 
				)
			{
				if( DEF_COSTUME.CheckFullSet_25() )
				{
					gWeaponSword  *= 150;
				}else				
				{
					gWeaponSword  *= 120;
				}
				gWeaponSword  /= 100;
			}	
			//양말
			if(	DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SOCK , nAwakeBonus ) >=0 && 
				DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.SOCK , nAwakeBonus ) 
				)
			{
				if( DEF_COSTUME.CheckFullSet_25() )
				{
					gWeaponSword  *= 150;
				}else				
				{
					gWeaponSword  *= 120;
				}
				gWeaponSword  /= 100;
			}
			
			//후베레헤뜨
			{
				//날개
				int nWingLevel;
				// Wings 21 to 26 each need a positive wing level and a sword level of at least 80
				// to 85 respectively. Levels 1 to 9 give 150 + 10*(level-1) percent, so level 1
				// gives 1.5x and level 9 gives 2.3x. Level 10 and above jumps to a flat 4x.
				nWingLevel = DEF_COSTUME.GET_WING_LEVEL(21);
				if(	nWingLevel > 0 && dataPlus >= 80 )
				{
					if( nWingLevel < 10 )
					{
						gWeaponSword  *= (150 + 10 * (nWingLevel -1));
						gWeaponSword  /= 100;
					}else
					{
						gWeaponSword  *= 4;				
					}
				}

				nWingLevel = DEF_COSTUME.GET_WING_LEVEL(22);
				if(	nWingLevel > 0 && dataPlus >= 81 )
				{
					if( nWingLevel < 10 )
					{
						gWeaponSword  *= (150 + 10 * (nWingLevel -1));
						gWeaponSword  /= 100;
					}else
					{
						gWeaponSword  *= 4;				
					}
				}

				nWingLevel = DEF_COSTUME.GET_WING_LEVEL(23);
				if(	nWingLevel > 0 && dataPlus >= 82 )
				{
					if( nWingLevel < 10 )
					{
						gWeaponSword  *= (150 + 10 * (nWingLevel -1));
						gWeaponSword  /= 100;
					}else
					{
						gWeaponSword  *= 4;				
					}
				}
				nWingLevel = DEF_COSTUME.GET_WING_LEVEL(24);
				if(	nWingLevel > 0 && dataPlus >= 83 )
				{
					if( nWingLevel < 10 )
					{
						gWeaponSword  *= (150 + 10 * (nWingLevel -1));
						gWeaponSword  /= 100;
					}else
					{
						gWeaponSword  *= 4;				
					}
				}
				nWingLevel = DEF_COSTUME.GET_WING_LEVEL(25);
				if(	nWingLevel > 0 && dataPlus >= 84 )
				{
					if( nWingLevel < 10 )
					{
						gWeaponSword  *= (150 + 10 * (nWingLevel -1));
						gWeaponSword  /= 100;
					}else
					{
						gWeaponSword  *= 4;				
					}
				}
				nWingLevel = DEF_COSTUME.GET_WING_LEVEL(26);
				if(	nWingLevel > 0 && dataPlus >= 85 )
				{
					if( nWingLevel < 10 )
					{
						gWeaponSword  *= (150 + 10 * (nWingLevel -1));
						gWeaponSword  /= 100;
					}else
					{
						gWeaponSword  *= 4;				
					}
				}
			}
			
			
			
	//공격력 아이템드롭 
			if( DEF.STAGE % 2 == 0 )
			{
				// Even stages look up the ATT item kind and odd stages the ATT_EVEN kind. A
				// negative slot means nothing is equipped and the step is skipped.
				int pSetting = DEF_Balancing_Emble_Father.IsSettingItem(DEF_Balancing_Emble_Father.ITME_KIND_EXTENSION.ATT);
				if( pSetting >= 0 )
				{
					int nGrade		 = DEF_Balancing_Emble_Father.ItemInfoIndex(pSetting );
					int nStarLevel	= DEF_Balancing_Emble_Father.ItemInfoStar(pSetting );
					
					// Star level is converted to a zero-based index before the ability lookup. The
					// ability is then added as a percent on top of 100.
					int pAbility = DEF_Balancing_Emble_Father.Ability(nGrade, nStarLevel-1);
					gWeaponSword *= (100 + pAbility);
					gWeaponSword /= 100;
				}
			}else
			{
				// Odd-stage branch: the same percent step as the even branch, driven by the
				// ATT_EVEN kind.
				int pSetting = DEF_Balancing_Emble_Father.IsSettingItem(DEF_Balancing_Emble_Father.ITME_KIND_EXTENSION.ATT_EVEN);
				if( pSetting >= 0 )
				{
					int nGrade		 = DEF_Balancing_Emble_Father.ItemInfoIndex(pSetting );
					int nStarLevel	= DEF_Balancing_Emble_Father.ItemInfoStar(pSetting );
					
					int pAbility = DEF_Balancing_Emble_Father.Ability(nGrade, nStarLevel-1);
					gWeaponSword *= (100 + pAbility);
					gWeaponSword /= 100;
				}
			}

			// Each active event flag triples attack independently, so all three together give 27x.
			// These run last, and only in Field mode.
			if(DEF.gEventSword[0] > 0) { gWeaponSword *= 3; }
			if(DEF.gEventSword[1] > 0) { gWeaponSword *= 3; }
			if(DEF.gEventSword[2] > 0) { gWeaponSword *= 3; }
			}
#endregion


	}
	
	
	
	
	/// //////////////////// 치명타
	public static BigInteger gReCritical = new BigInteger("0");
	/// <summary>
	/// Always starts from gCritical, so repeated calls never compound; the result goes into
	/// gReCritical. The armor 4 step rolls a random number, so two calls with identical state can
	/// return different values.
	/// </summary>
	public static BigInteger getCritical(   )
	{
		
		gReCritical = gCritical;
		// Helmet costume 4 triples critical only on even stages.
		if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET,4)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,4) && DEF.STAGE % 2 == 0)
		{
			gReCritical *= 3 ;
		}
		if( DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR,4)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,4) )
		{
			//각성레벨에 따라 
			int nPercent = 30 ;
			if( DEF_COSTUME.getAwake(DEF_COSTUME.SORT.ARMOR,4) )
			{
				nPercent = tBalancing;
			}

			int nAbility = (int)DEF_COSTUME.getAbillity(DEF_COSTUME.SORT.ARMOR,4);
			// Random.Range with int bounds excludes 10000, giving 0 to 9999; taking it modulo 200
			// gives an even spread over 0 to 199. The multiplier triggers when the ability exceeds
			// the roll, so ability 50 triggers about 25% of the time and ability 200 or more
			// always triggers.
			int nRandom = UnityEngine.Random.Range(0,10000) % 200 ;
			if( nAbility > nRandom )
			{
				// The multiplier is 30 normally and tBalancing (50) when the armor is awakened.
				gReCritical *= nPercent ;
			}	
			
		}

		// Armor costume 2 applies only while the counter gCostumeAutoStatic[2] is positive. It
		// multiplies by 2 plus that counter, doubled when awakened: a counter of 3 gives 5x, or
		// 10x when awakened.
		if( DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR,2)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,2) && DEF.gCostumeAutoStatic[2] > 0 )
		{
			if( DEF_COSTUME.getAwake(DEF_COSTUME.SORT.ARMOR,2) )
			{
				gReCritical *= (( 2 + DEF.gCostumeAutoStatic[2] ) * 2 );
			}else
			{
				gReCritical *= (2 + DEF.gCostumeAutoStatic[2]);
			}
		}
		return gReCritical;
	}
	
	/// <summary>
	/// Precomputed critical base, read by getCritical. Stale until setCritical runs again after
	/// gWeaponSword changes.
	/// </summary>
	public static BigInteger gCritical = new BigInteger("0");
	public static void setCritical(  )
	{
		
		// Copies the finished sword attack, so every sword multiplier, costume and event bonuses
		// included, is already folded into critical before its own factors are applied.
		gCritical = gWeaponSword;
		double fPercentPetSkill = Datamanager.getPetSkillAbillity(23) + 1d;
		double fPercent = DEF_Balancing_Emble.getHeroUpgradeEffect(5,DEF.getHeroUpgrade(5)) + 1d;
		// Pet skill 23 and hero upgrade 5 are applied as integer percents with one /10000, the
		// same pattern setWeaponSword uses with different IDs.
		gCritical *= (int)(fPercentPetSkill * 100d );
		gCritical *= (int)(fPercent * 100d );
		DEF.UPDATE_201809();
		gCritical /= 10000;
		
		
		// Accessory ability 23 adds 10% per point; ability 0 leaves the value unchanged.
		gCritical  *= (DEF_Accesory.getAccesoryAbillity_BigInteger(23) + 10) ;
		gCritical  /= 10;


		DEF.UPDATE_20190408();
		// The soul ring critical percent is added as value*p/100 on top of the current value.
		gCritical += gCritical * DEF_SOUL_RING.Balancing_Skill_Percent(DEF_SOUL_RING.SKILL.HERO_CRT) / 100;
		//명예주화 그룹 2 치명타 획득CRT
		gCritical = DEF_Balancing_Emble.SetHonorEmbleEffect(gCritical, DEF_Balancing_Emble.HONOR_EMBLE.CRT);
	
		// Only a positive soul stone critical value raises the result.
		long soulStoneCrt = DEF.getStoneValue(DEF.SoulStone.CRT);
		if( soulStoneCrt > 0 )
		{
			gCritical *= (100 + soulStoneCrt);
			gCritical /= 100;
		}
		//성물 공격력 
		{
			// Helmet costume 5 uses the same pet-awakening rule as armor 5 does for attack:
			// Skill+1 summed over pets with Skill of at least 0, at AbilitySUPER percent per point
			// with a super stage, or 20% without one.
			int nID = 5;
			//성물투구 m상태
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,nID) )
			{
				//펫 각성도 
				int nPetAwake = 0;
				for( int i=0 ;i<DEF.gPetList.Length ;i++ )
				{
					int petValue = DEF.gPetList[i].Skill + 1;
					if( petValue > 0 )
					{
						nPetAwake += petValue;
					}
				}	
				
				DEF.UPDATE_201809();
				if( DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.HELMET,nID ) > 0 )
				{
					int nValue = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.HELMET,nID, DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.HELMET,nID ));
					gCritical *= (100 + nPetAwake * nValue);
					
				}else
				{
					gCritical *= (100 + nPetAwake * 20 );
				}
				gCritical  /= 100;
			}
		}
		//성물강철
		{
			int nID = 6;
			//성물투구 발업
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,nID) )
			{
				// As with armor 6 for attack, outside Field mode this runs even at super stage 0,
				// and the AbilitySUPER result is used as a full percent.
				if( page_field.gMode != page_field.MODE.Field ||  DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.HELMET,nID ) > 0	)
				{
					int nValue = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.HELMET,nID, DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.HELMET,nID ));
					gCritical *= nValue;
					gCritical  /= 100;
				}
			}
		}
	//치명타 아이템드롭 
			if( DEF.STAGE % 2 == 0 )
			{
				// Critical item-drop bonus, selected by stage parity like the sword one. Unlike
				// the sword version it is not limited to Field mode.
				int pSetting = DEF_Balancing_Emble_Father.IsSettingItem(DEF_Balancing_Emble_Father.ITME_KIND_EXTENSION.CRT);
				if( pSetting >= 0 )
				{
					int nGrade		 = DEF_Balancing_Emble_Father.ItemInfoIndex(pSetting );
					int nStarLevel	= DEF_Balancing_Emble_Father.ItemInfoStar(pSetting );
					
					int pAbility = DEF_Balancing_Emble_Father.Ability(nGrade, nStarLevel-1);
					gCritical *= (100 + pAbility);
					gCritical /= 100;
				}
			}else
			{
				int pSetting = DEF_Balancing_Emble_Father.IsSettingItem(DEF_Balancing_Emble_Father.ITME_KIND_EXTENSION.CRT_EVEN);
				if( pSetting >= 0 )
				{
					int nGrade		 = DEF_Balancing_Emble_Father.ItemInfoIndex(pSetting );
					int nStarLevel	= DEF_Balancing_Emble_Father.ItemInfoStar(pSetting );
					
					// Odd-stage counterpart using CRT_EVEN; same zero-based star index and
					// percent-on-100 step.
					int pAbility = DEF_Balancing_Emble_Father.Ability(nGrade, nStarLevel-1);
					gCritical *= (100 + pAbility);
					gCritical /= 100;
				}
			}
		
	}
	
	
	//weapon level에 따른 grade( 공격력 )
	//0레벨 기본 265
	public static BigInteger gWeaponSwordBaseATT = new BigInteger("265");
	/// <summary>
	/// Base sword attack curve. The shared field is reset to 265 on every call, then multiplied
	/// once per level.
	/// </summary>
	public static BigInteger getSwordATT(int nPlus)
	{
		gWeaponSwordBaseATT = 265;
		for( int i=0 ;i<nPlus ;i++ )
		{
			// This starting 290 is always replaced by the i % 5 chain. The five-step cycle is 290,
			// 310, 300, 280, 320 percent.
			int nPercent = 290;
			if( i % 5 == 0 )
			{
				nPercent = 290;
			}else if( i % 5 == 1 )
			{
				nPercent = 310;
			}else if( i % 5 == 2 )
			{
				nPercent = 300;
			}else if( i % 5 == 3 )
			{
				nPercent = 280;
			}else 
			{
				nPercent = 320;
			}

			// From step 59 on, which means levels 60 and up, each step's percent is tripled, for
			// example 290 becomes 870.
			if( i >= 59 )
			{
				nPercent *= 3; 
			}

			// Truncating after every step matters: level 2 gives 265*290/100 = 768, then
			// 768*310/100 = 2380.
			gWeaponSwordBaseATT *= nPercent;
			gWeaponSwordBaseATT /= 100;
		}
		return gWeaponSwordBaseATT;
	}
		
	//강화에 따른 비용
	public static BigInteger getWeapon_UpGold( DEF.WEAPON nWeaponSort )
	{
		
		
		// Each branch reads a property whose getter recomputes the cost on every access; an
		// unknown kind falls back to the necklace cost.
		if( nWeaponSort == DEF.WEAPON.SWORD )		//무기
		{
			return gWeaponUpGoldSword;

		}else if( nWeaponSort == DEF.WEAPON.DEFENCE )
		{
			return gWeaponUpGoldDefense;

		}else if( nWeaponSort == DEF.WEAPON.NECKLESS )		//장신구
		{
			return gWeaponUpGoldNeckless;
		}	
		return gWeaponUpGoldNeckless;


	}
		
	
	public static BigInteger gWeaponUpGoldSword
	{  get {		
		BigInteger nValue;
		// The base cost comes from the level table, then a long chain of costume reductions
		// follows. Each reduction multiplies by a small integer and divides by 10 or 100, so the
		// reductions compound and can round a small cost down to 0.
		int nPlus = DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD);
		nValue = getWeaponUpGoldSword(nPlus);
		//검강화 비용을 줄인다 ( 명예의 주화 그룹 1 )
		double fPercent = DEF_Balancing_Emble.getHeroUpgradeEffect(23,DEF.getHeroUpgrade(23)) ;
		fPercent *= 100d;
		// Hero upgrade 23 cuts cost by its percent, capped at 90%. An effect of 0.35 gives
		// *65/100, and an effect of 1.5 still leaves 10%.
		fPercent = (fPercent > 90) ? 90 : fPercent;	//90%
		nValue *= (int)( 100 - fPercent) ;
		nValue /= 100;


		{
				//감소 면류관 염주
			if( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SHIRT , (int)10 ) >=0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.SHIRT , (int)10 ))
			{
				int nEffect = 8;

				int nCount = 0;
				// Counts shirt IDs 0 to 34 that pass the LevelElse >= 0 test. Owning the shirt 10
				// set with at least ten such shirts halves the cost; with fewer it cuts cost to
				// 80%.
				for( int i=0 ;i<35 ;i++ )
				{
					if( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SHIRT , (int)i ) >=0  )
					{
						nCount++;
					}
				}
				if( nCount >= 10 )
				{
					nEffect = 5;
				}
				nValue *= nEffect;
				nValue /= 10;
			}
		}
		
			//투구
		if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, MAX_DEFENSE)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,MAX_DEFENSE))
		{
			if( DEF_COSTUME.CheckFullSet_11() )
			{
				nValue *= 3;
				nValue /= 10;
			}else
			{
				nValue *= 7;
				nValue /= 10;
			}
		}
				{
			if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 12)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,12))
			{
				if( DEF_COSTUME.CheckFullSet_12() )
				{
					nValue *= 5;
					nValue /= 10;
				}else
				{
					nValue *= 7;
					nValue /= 10;
				}
			}
		}
		{
			if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 13)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,13))
			{
				if( DEF_COSTUME.CheckFullSet_13() )
				{
					nValue *= 3;
					nValue /= 10;
				}else
				{
					nValue *= 5;
					nValue /= 10;
				}
			}
		}
		{
			int nID = 14;
			if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,nID))
			{
				// Helmet 14 leaves 50% of the cost when gManagerLevel is 0 and 40% otherwise.
				if( DEF.gManagerLevel == 0 )
				{
					nValue *= 5;
				}else
				{
					nValue *= 4;
				}
				nValue /= 10;
			}
		}
		{
			//투구
			if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, MAX_NECKLESS)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,MAX_NECKLESS))
			{
				// MAX_NECKLESS is used as helmet costume ID 15: the full set leaves 20% of the
				// cost, otherwise 50%.
				if( DEF_COSTUME.CheckFullSet(MAX_NECKLESS) )
				{
					nValue *= 2;
					nValue /= 10;
				}else
				{
					nValue *= 5;
					nValue /= 10;
				}
			}
		}
		{
			// Helmet 16 cuts cost to 20%, but only while STAGE is 1000 or lower.
			if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 16)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,16) && DEF.STAGE <= 1000)
			{
				nValue *= 2;
				nValue /= 10;
			}
		}
		{
			if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 17)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,17))
			{
				nValue *= 8;
				nValue /= 10;
			}	
		}
		{
			
			// Helmet 18 halves cost only once the sword has reached level 39.
			if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 18)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,18)&& DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) >= 39)
			{
				nValue *= 5;
				nValue /= 10;
			}
		}
		{
			if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 19)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,19))
			{
				nValue *= 8;
				nValue /= 10;
			}	
		}
		{
			if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 20)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,20))
			{
				nValue *= 5;
				nValue /= 10;
			}	
		}
		{
			//황금 사자왕의 투구
			if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 21)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,21))
			{
				// Helmet 21 leaves 10% with the full set, otherwise 20%. Multiplying by 1 keeps
				// the shape of the other steps; the divide does the work.
				if( DEF_COSTUME.CheckFullSet(21) )
				{
					nValue *= 1;
				}else
				{
					nValue *= 2;
				}
				nValue /= 10;
			}	
			//흑요용왕의 투구
			if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 22)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,22))
			{
				if( DEF_COSTUME.CheckFullSet(22) )
				{
					nValue *= 3;
				}else
				{
					nValue *= 5;
				}
				nValue /= 10;
			}	
			{
				int nID = 23;
				if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,nID))
				{
					//풀셋을 갖춘다면
					if( DEF_COSTUME.CheckFullSet(nID) )
					{
						nValue *= 1;
					}else
					{
						nValue *= 6;
					}
					nValue /= 10;
				}	
			}
			//토템 
			{
				int nID = 24;
				// Helmet 24 first leaves 10%, and the full set then takes 80% of that, for 8%
				// overall.
				if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,nID))
				{
					nValue *= 1;
					nValue /= 10;
					//풀셋을 갖춘다면
					if( DEF_COSTUME.CheckFullSet(nID) )
					{
						nValue *= 8;
						nValue /= 10;
					}
				}	
			}
			//이클립스 W
			{
				int nID = 27;
				if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,nID))
				{
						// Helmet 27 leaves 30% only when both full sets 25 and 26 are complete,
						// otherwise 90%.
						if(	DEF_COSTUME.CheckFullSet_25() && DEF_COSTUME.CheckFullSet_26())
						{
							nValue *= 3;
						}else				
						{
							nValue *= 9;
						}
						nValue /= 10;
				}	
			}
			//엘다
			{
				int nID = 28;
				if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,nID))
				{
					nValue *= 1;
					nValue /= 10;
					// Helmet 28 leaves 10%, dropping to 8% once KnightSoul reaches 10000.
					if( DEF.KnightSoul >= 10000 )
					{
						nValue *= 8;
						nValue /= 10;
					}
				}	
			}
			//루왕
			{
				int nID = 29;
				if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,nID))
				{
					nValue *= 1;
					nValue /= 10;
					// Helmet 29 leaves 10%, halved again while any of the four passive skill
					// timers is positive.
					if( DEF.gSkillPassiveTime[0] > 0 || 
						DEF.gSkillPassiveTime[1] > 0 || 
						DEF.gSkillPassiveTime[2] > 0 || 
						DEF.gSkillPassiveTime[3] > 0 )
					{
						nValue *= 5;
						nValue /= 10;
					}
				}	
			}
			//피닉스
			{
				int nID = 30;
				if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,nID))
				{
					nValue *= 1;
					nValue /= 10;
					int nCount = 0;
					// Helmet 30 leaves 10%, halved again when at least five entries of
					// gCostumeWing are positive.
					for( int i=0 ;i<DEF.gCostumeWing.Length ;i++ )
					{
						if( DEF.gCostumeWing[i] > 0 )
						{
							nCount++;	
						}
					}
					
					if( nCount >= 5 )
					{
						nValue *= 5;
						nValue /= 10;
					}
				}	
			}
			//데이몬 
			{
				int nID = 31;
				if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,nID))
				{
					nValue *= 1;
					// Helmets 31, 32 and 33 each leave 1% of the cost and helmet 34 leaves 10%;
					// owning all four multiplies the cost by 1/10000000. A base of 1580 becomes 15
					// after a single 1% step.
					nValue /= 100;
				}	
			}

			//남작
			{
				int nID = 32;
				if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,nID))
				{
					nValue *= 1;
					nValue /= 100;
				}	
			}

			//레이니
			{
				int nID = 33;
				if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,nID))
				{
					nValue *= 1;
					nValue /= 100;
				}	
			}

			//백작
			{
				int nID = 34;
				if( DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET,nID))
				{
					nValue *= 10;
					nValue /= 100;
				}	
			}
		}
		//슈퍼성물 망또 S 3단계 
		{
			//성물아머 m상태
			int ncostumeID = 7 ;
			// pPercent is fetched before the stage check, so AbilitySUPER is also called with
			// stage 0. The result is used only when the stage is above 0.
			int nExpCount = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.HELMET,ncostumeID );
			int pPercent = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.HELMET,ncostumeID, nExpCount );

			if( nExpCount  > 0 )
			{
				// The first super stage leaves 30% of the cost, and each further stage keeps (100
				// - pPercent)%. Stage 3 with pPercent 1 gives 0.3*0.99*0.99 of the cost, truncated
				// at each step.
				if( nExpCount >= 1 )
				{
					nValue *= 30;
					nValue /= 100;
				}		
				//n의 단계가 오를때마다 1프로 씩 감소
				for( int i=0 ;i< nExpCount -1 ;i++  )
				{
					nValue *= (100 - pPercent);
					nValue /= 100;
				}
			}
		}
		//슈퍼성물 16각 e
		{
			//성물투구   m상태
			int ncostumeID = 8 ;
			// Super helmet 8 follows the same stage rule; it stacks with every other super block,
			// so several of them multiply together.
			int nExpCount = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.HELMET,ncostumeID );
			int pPercent = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.HELMET,ncostumeID, nExpCount );
			if( nExpCount > 0 )
			{
				if( nExpCount >= 1 )
				{
					nValue *= 30;
					nValue /= 100;
				}		
				//n의 단계가 오를때마다 1프로 씩 감소
				for( int i=0 ;i< nExpCount -1 ;i++  )
				{
					nValue *= (100 - pPercent);
					nValue /= 100;
				}
			}
		}
		//슈퍼성물 쿠루타나 K
		{
			//성물투구   m상태
			int ncostumeID = 9 ;
			int nExpCount = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.HELMET,ncostumeID );
			int pPercent = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.HELMET,ncostumeID, nExpCount );

			if( nExpCount > 0 )
			{
				if(  nExpCount >= 1 )
				{
					nValue *= 30;
					nValue /= 100;
				}		
				//n의 단계가 오를때마다 1프로 씩 감소
				for( int i=0 ;i< nExpCount -1 ;i++  )
				{
					nValue *= (100 - pPercent);
					nValue /= 100;
				}
			}
		}
		//슈퍼성물 창 lv12
		{
			//성물투구  m상태
			int ncostumeID = 10 ;
			int nExpCount = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.HELMET,ncostumeID );
			int pPercent = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.HELMET,ncostumeID, nExpCount );

			if( nExpCount > 0 )
			{
				if( nExpCount >= 1 )
				{
					nValue *= 30;
					nValue /= 100;
				}		
				
				//n의 단계가 오를때마다 1프로 씩 감소
				for( int i=0 ;i< nExpCount -1 ;i++  )
				{
					nValue *= (100 - pPercent);
					nValue /= 100;
				}
			}
		}
		//슈퍼성물 지팡이 S 6각성도 
		{
			//성물투구  m상태
			int ncostumeID = MAX_DEFENSE ;
			// MAX_DEFENSE is again used as costume ID 11 for the last super helmet block.
			int nExpCount = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.HELMET,ncostumeID );
			int pPercent = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.HELMET,ncostumeID, nExpCount );

			if( nExpCount > 0 )
			{
				if( nExpCount >= 1 )
				{
					nValue *= 30;
					nValue /= 100;
				}		
				
				//n의 단계가 오를때마다 1프로 씩 감소
				for( int i=0 ;i< nExpCount -1 ;i++  )
				{
					nValue *= (100 - pPercent);
					nValue /= 100;
				}
			}
		}
		
		
	// The result is never clamped below, so stacked reductions on a small cost can reach 0.
	return nValue;
	} }

	public static BigInteger gWeaponUpGoldNeckless { get {		
		BigInteger nValue;
		int nPlus = DEF.GetHeroWeaponPlus(DEF.WEAPON.NECKLESS);
		// Necklace cost reuses the sword gold table at three times the necklace level, so necklace
		// level 2 costs the sword level 6 amount, 1495130400, before the reduction. No costume
		// reductions apply here.
		nValue = getWeaponUpGoldSword((nPlus * 3 ));

		double fPercent = DEF_Balancing_Emble.getHeroUpgradeEffect(24,DEF.getHeroUpgrade(24)) ;
		fPercent *= 100d;
		// Hero upgrade 24 cuts cost by its percent, capped at 90%.
		fPercent = (fPercent > 90) ? 90 : fPercent;
		nValue *= (int)( 100 - fPercent) ;
		nValue /= 100;
		
		return nValue;
	} }
	
	public static BigInteger gWeaponUpGoldDefense { get {	
		BigInteger nValue ;
		int nPlus = DEF.GetHeroWeaponPlus(DEF.WEAPON.DEFENCE);
		// Defense cost follows the same three-times-level lookup, reduced by hero upgrade 25 with
		// the same 90% cap.
		nValue = getWeaponUpGoldSword((nPlus * 3 ));
		double fPercent = DEF_Balancing_Emble.getHeroUpgradeEffect(25,DEF.getHeroUpgrade(25)) ;
		fPercent *= 100d;
		fPercent = (fPercent > 90) ? 90 : fPercent;
		nValue *= (int)( 100 - fPercent) ;
		nValue /= 100;
		return nValue;
	} }

	/// <summary>
	/// Fixed cost table for levels 0 to 39, followed by a geometric extension. Levels are matched
	/// one by one, so a negative level matches nothing and falls through to the extension.
	/// </summary>
	public static BigInteger getWeaponUpGoldSword(int nPlus)
	{
		if( nPlus == 0 )	return 		new BigInteger("1580");
		if( nPlus == 1 )  	return    new BigInteger("20590");
		if( nPlus == 2 )  	return    new BigInteger("432430");
		if( nPlus == 3 )  	return    new BigInteger("6486480");
		if( nPlus == 4 )  	return    new BigInteger("19459440");
		if( nPlus == 5 )  	return   new BigInteger("408648200");
		if( nPlus == 6 )  	return   new BigInteger("1495130400");
		if( nPlus == 7 )  	return   new BigInteger("12426956000");
		if( nPlus == 8 )  	return   new BigInteger("137134780000");
		if( nPlus == 9 )  	return   new BigInteger("1108482780000");
		if( nPlus == 10 )  	return   new BigInteger("12688175010000");
		if( nPlus == 11 )  	return   new BigInteger("251096775510000");
		if( nPlus == 12 )  	return   new BigInteger("2553290926530000");
		if( nPlus == 13 )  	return   new BigInteger("38299358897950000");
		if( nPlus == 14 )  	return  new BigInteger("344694230081550000");
		if( nPlus == 15 )  	return   new BigInteger("1034082090244700000");
		if( nPlus == 16 )  	return   new BigInteger("12408993082936000000");
		if( nPlus == 17 )  	return   new BigInteger("553751271326010000000");
		if( nPlus == 18 )  	return   new BigInteger("23732198771115000000000");
		if( nPlus == 19 )  	return   new BigInteger("751519561085300000000000");
		if( nPlus == 20 )  	return   new BigInteger("20060784443412000000000000");
		if( nPlus == 21 )  	return   new BigInteger("1003039722170600000000000000");
		if( nPlus == 22 )  	return   new BigInteger("75151956108530000000000000000");
		if( nPlus == 23 )  	return   new BigInteger("1500303972217060000000000000000");
		if( nPlus == 24 )  	return   new BigInteger("30060784443412000000000000000000");
		if( nPlus == 25 )  	return   new BigInteger("601215688868240000000000000000000");
		if( nPlus == 26 )  	return   new BigInteger("1202431577736500000000000000000000");
		if( nPlus == 27 )  	return   new BigInteger("24048621554730000000000000000000000");
		if( nPlus == 28 )	return	new BigInteger("487879884027133000000000000000000000");
		if( nPlus == 29 )	return	new BigInteger("5578798840271330000000000000000000000");
		if( nPlus == 30 )	return	new BigInteger("67787988402713300000000000000000000000");
		if( nPlus == 31 )	return	new BigInteger("587879884027133000000000000000000000000");		//31
		if( nPlus == 32 )	return	new BigInteger("6478798840271330000000000000000000000000");
		if( nPlus == 33 )	return	new BigInteger("72787988402713300000000000000000000000000");
		if( nPlus == 34 )	return	new BigInteger("617879884027133000000000000000000000000000");		//34
		if( nPlus == 35 )	return	new BigInteger("7278798840271330000000000000000000000000000");		//35	
		if( nPlus == 36 )	return	new BigInteger("61787988402713300000000000000000000000000000");		//36
		if( nPlus == 37 )	return	new BigInteger("737879884027133000000000000000000000000000000");		//37
		if( nPlus == 38 )	return	new BigInteger("6178798840271330000000000000000000000000000000");		//38
		if( nPlus == 39 )	return	new BigInteger("72787988402713300000000000000000000000000000000");		//39
	
		BigInteger nValue = new BigInteger("72787988402713300000000000000000000000000000000");//39
		// Above level 39 the level-39 value is multiplied by 10 for each of the first 19 extra
		// levels (40 to 58), then by 100 per level. Level 41 costs the level-39 value times 100,
		// and level 60 costs it times 10^19 * 100^2 = 10^23.
		int nLength = nPlus - 39;
		// A negative nLength, from any level below 0, skips the loop, so such levels return the
		// level-39 value.
		for( int i=0 ;i<nLength ;i++ )
		{
			if( i < 19 )
			{
				nValue *= 10;
			}else
			{
				nValue *= 100;
			}
		}
		return nValue;
	
	}


	//강화에 따른 비용
	public static float getWeapon_UpCrash( DEF.WEAPON nWeaponSort )
	{
		// Returns 0 for every kind, converted to float.
		int nValue = 0;
		
		
		//체련적 사용은 잠시 보류 
		return nValue;
	}
	
	public static int getWeapon_UpCash( DEF.WEAPON nWeapon )
	{
		// Sword levels cost (level+1)*10 and every other kind costs (level+1)*20. Level 4 gives 50
		// for a sword and 100 for a necklace or defense.
		int nPlus = DEF.GetHeroWeaponPlus(nWeapon);
		if( nWeapon == DEF.WEAPON.SWORD ) //무기
		{
			return (nPlus + 1 )  * 10;
		}else 
		{
			return (nPlus + 1 )  * 20;
		}

	}
	
	
	public static BigInteger[,] getNeedWeaponUPCount( DEF.WEAPON nWeapon )
	{
		// Only the sword branch changes the table, and it changes only element [0,1]; [0,0] and
		// the -1 rows are returned unchanged. Non-sword kinds get the base table as is, null
		// included.
		BigInteger[,] nValue = getNeedWeaponUPCountBase(nWeapon);
		//걍무기
		#region swordnow
		if( nWeapon == DEF.WEAPON.SWORD )
		{
			//명의장신구 
			{
				int nID = 10;
				//성물투구   m상태
				if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.PANTS,nID)>=0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.PANTS,nID ))
				{
					int nEffect = 8;

					int nCount = 0;
					// Counts pants IDs 0 to 34 passing LevelElse >= 0. Owning the pants 10 set
					// with at least ten such pants halves [0,1]; with fewer it scales [0,1] to
					// 80%.
					for( int i=0 ;i<35 ;i++ )
					{
						if( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS , (int)i ) >=0  )
						{
							nCount++;
						}
					}
					if( nCount >= 10 )
					{
						nEffect = 5;
					}
					nValue[0,1] *= nEffect;
					nValue[0,1] /= 10;
				}
			}

			//투구
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, MAX_DEFENSE)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,MAX_DEFENSE))
			{
				if( DEF_COSTUME.CheckFullSet_11() )
				{
					nValue[0,1] *= 3;
					nValue[0,1] /= 10;
				}else
				{
					nValue[0,1] *= 7;
					nValue[0,1] /= 10;
				}
			}
			{
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 12)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,12))
			{
				if( DEF_COSTUME.CheckFullSet_12() )
				{
					nValue[0,1] *= 5;
					nValue[0,1] /= 10;
				}else
				{
					nValue[0,1] *= 7;
					nValue[0,1] /= 10;
				}
			}
		}
		{
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 13)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,13))
			{
				if( DEF_COSTUME.CheckFullSet_13() )
				{
					nValue[0,1] *= 3;
					nValue[0,1] /= 10;
				}else
				{
					nValue[0,1] *= 5;
					nValue[0,1] /= 10;
				}
			}
		}
			{
				int nID = 14;
				if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,nID))
				{
					if( DEF.gManagerLevel == 0 )
					{
						nValue[0,1] *= 5;
					}else
					{
						nValue[0,1] *= 4;
					}
					nValue[0,1] /= 10;
				}
			}
			{
			//투구
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, MAX_NECKLESS)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,MAX_NECKLESS))
			{
				if( DEF_COSTUME.CheckFullSet(MAX_NECKLESS) )
				{
					nValue[0,1] *= 2;
					nValue[0,1] /= 10;
				}else
				{
					nValue[0,1] *= 5;
					nValue[0,1] /= 10;
				}
			}
		}
		{
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 16)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,16) && DEF.STAGE <= 1000 )
			{
				
				// Unlike the helmet 16 gold step, armor 16 here depends on the full set: 20% with
				// it, 90% without. It also applies only while STAGE is 1000 or lower.
				if( DEF_COSTUME.CheckFullSet(16) )
				{
					nValue[0,1] *= 2;
				}else
				{
					nValue[0,1] *= 9;
				}
				nValue[0,1] /= 10;
			}
		}
		{
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 17)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,17))
			{
				nValue[0,1] *= 8;
				nValue[0,1] /= 10;
			}	
			
		}
		{
			
			// Armor 18 halves [0,1] only once the sword has reached level 39.
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 18)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,18) && DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) >= 39)
			{
				nValue[0,1] *= 5;
				nValue[0,1] /= 10;
			}
		}
		{
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 19)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,19))
			{
				nValue[0,1] *= 8;
				nValue[0,1] /= 10;
			}	
		}
		{
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 20)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,20))
			{
				nValue[0,1] *= 5;
				nValue[0,1] /= 10;
			}	
			
		}
		{
			//황금 사자왕의 투구
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 21)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,21))
			{
				
				if( DEF_COSTUME.CheckFullSet(21) )
				{
					nValue[0,1] *= 1;
				}else
				{
					nValue[0,1] *= 2;
				}
				nValue[0,1] /= 10;
			}	
			//흑요용왕의 투구
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 22)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,22))
			{
				if( DEF_COSTUME.CheckFullSet(22) )
				{
					nValue[0,1] *= 3;
				}else
				{
					nValue[0,1] *= 5;
				}
				nValue[0,1] /= 10;
			}	
		}
		{
			
			{
				int nID = 23;
				if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,nID))
				{
					//풀셋을 갖춘다면
					if( DEF_COSTUME.CheckFullSet(nID) )
					{
						nValue[0,1] *= 1;
					}else
					{
						nValue[0,1] *= 6;
					}
					nValue[0,1] /= 10;
				}	
			}
			//토템 
			{
				int nID = 24;
				if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,nID))
				{
					// Armor 24 leaves 10% of [0,1], and the full set keeps 80% of that.
					nValue[0,1] *= 1;
					nValue[0,1] /= 10;
					//풀셋을 갖춘다면
					if( DEF_COSTUME.CheckFullSet(nID) )
					{
						nValue[0,1] *= 8;
						nValue[0,1] /= 10;
					}
				}	
			}
			//이클립스 W
			{
				int nID = 27;
				if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,nID))
				{
					if(	DEF_COSTUME.CheckFullSet_25() && DEF_COSTUME.CheckFullSet_26())
					{
						nValue[0,1] *= 3;
					}else				
					{
						nValue[0,1] *= 9;
					}
					nValue[0,1] /= 10;
				}	
			}
			//엘다
			{
				int nID = 28;
				if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,nID))
				{
					nValue[0,1] *= 1;
					nValue[0,1] /= 10;
					// Armor 28 leaves 10%, dropping to 8% once KnightSoul reaches 10000.
					if( DEF.KnightSoul >= 10000 )
					{
						nValue[0,1] *= 8;
						nValue[0,1] /= 10;
					}
				}	
			}
			//루왕
			{
				int nID = 29;
				if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,nID))
				{
					nValue[0,1] *= 1;
					nValue[0,1] /= 10;
					// Armor 29 leaves 10%, halved again while any passive skill timer is positive.
					if( DEF.gSkillPassiveTime[0] > 0 || 
						DEF.gSkillPassiveTime[1] > 0 || 
						DEF.gSkillPassiveTime[2] > 0 || 
						DEF.gSkillPassiveTime[3] > 0 )
					{
						nValue[0,1] *= 5;
						nValue[0,1] /= 10;
					}
				}	
			}
			//피닉스
			{
				int nID = 30;
				if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,nID))
				{
					nValue[0,1] *= 1;
					nValue[0,1] /= 10;
					int nCount = 0;
					for( int i=0 ;i<DEF.gCostumeWing.Length ;i++ )
					{
						if( DEF.gCostumeWing[i] > 0 )
						{
							nCount++;	
						}
					}
					
					// Armor 30 leaves 10%, halved again when five or more wing entries are
					// positive.
					if( nCount >= 5 )
					{
						nValue[0,1] *= 5;
						nValue[0,1] /= 10;
					}
				}	
			}
			//데이몬 
			{
				int nID = 31;
				if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,nID))
				{
					// Armors 31, 32 and 33 each leave 1% of [0,1] and armor 34 leaves 10%. A base
					// of 1500 drops to 15 after a single 1% step, and further steps can truncate
					// it to 0.
					nValue[0,1] *= 1;
					nValue[0,1] /= 100;
				}	
			}

			//남작
			{
				int nID = 32;
				if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,nID))
				{
					nValue[0,1] *= 1;
					nValue[0,1] /= 100;
				}	
			}

			//레이니
			{
				int nID = 33;
				if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,nID))
				{
					nValue[0,1] *= 1;
					nValue[0,1] /= 100;
				}	
			}

			//백작
			{
				int nID = 34;
				if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nID)>0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR,nID))
				{
					nValue[0,1] *= 10;
					nValue[0,1] /= 100;
				}	
			}
		}
		//슈퍼성물 망또 S 3단계 
		{
			//성물아머 m상태
			int ncostumeID = 7 ;
			int nExpCount = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,ncostumeID );
			int pPercent = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.ARMOR,ncostumeID, nExpCount );

			// Super armor stages apply the same rule as the gold cost: 30% for the first stage,
			// then (100 - pPercent)% for each further stage.
			if( nExpCount  > 0 )
			{
				if( nExpCount >= 1 )
				{
					nValue[0,1] *= 30;
					nValue[0,1] /= 100;
				}		
				//n의 단계가 오를때마다 1프로 씩 감소
				for( int i=0 ;i< nExpCount -1 ;i++  )
				{
					nValue[0,1] *= (100 - pPercent);
					nValue[0,1] /= 100;
				}
			}
		}
		//슈퍼성물 16각 e
		{
			//성물투구   m상태
			int ncostumeID = 8 ;
			int nExpCount = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,ncostumeID );
			int pPercent = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.ARMOR,ncostumeID, nExpCount );

			if( nExpCount > 0 )
			{
				if( nExpCount >= 1 )
				{
					nValue[0,1] *= 30;
					nValue[0,1] /= 100;
				}		
				//n의 단계가 오를때마다 1프로 씩 감소
				for( int i=0 ;i< nExpCount -1 ;i++  )
				{
					nValue[0,1] *= (100 - pPercent);
					nValue[0,1] /= 100;
				}
			}
		}
		//슈퍼성물 쿠루타나 K
		{
			//성물투구   m상태
			int ncostumeID = 9 ;
			int nExpCount = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,ncostumeID );
			int pPercent = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.ARMOR,ncostumeID, nExpCount );
			
			if( nExpCount > 0 )
			{
				if(  nExpCount >= 1 )
				{
					nValue[0,1] *= 30;
					nValue[0,1] /= 100;
				}		
				//n의 단계가 오를때마다 1프로 씩 감소
				for( int i=0 ;i< nExpCount -1 ;i++  )
				{
					nValue[0,1] *= (100 - pPercent);
					nValue[0,1] /= 100;
				}
			}
		}
		//슈퍼성물 창 lv12
		{
			//성물투구  m상태
			int ncostumeID = 10 ;
			int nExpCount = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,ncostumeID );
			int pPercent = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.ARMOR,ncostumeID, nExpCount );
			
			if( nExpCount > 0 )
			{
				if( nExpCount >= 1 )
				{
					nValue[0,1] *= 30;
					nValue[0,1] /= 100;
				}		

				//n의 단계가 오를때마다 1프로 씩 감소
				for( int i=0 ;i< nExpCount -1 ;i++  )
				{
					nValue[0,1] *= (100 - pPercent);
					nValue[0,1] /= 100;
				}
			}
		}
		//슈퍼성물 지팡이 S 6각성도 
		{
			//성물투구  m상태
			int ncostumeID = MAX_DEFENSE ;
			int nExpCount = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.ARMOR,ncostumeID );
			int pPercent = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.ARMOR,ncostumeID, nExpCount );
			
			if( nExpCount > 0 )
			{
				if( nExpCount >= 1 )
				{
					nValue[0,1] *= 30;
					nValue[0,1] /= 100;
				}		
				
				//n의 단계가 오를때마다 1프로 씩 감소
				for( int i=0 ;i< nExpCount -1 ;i++  )
				{
					nValue[0,1] *= (100 - pPercent);
					nValue[0,1] /= 100;
				}
			}
		}
		}
		#endregion
		
		// Returns the array built by getNeedWeaponUPCountBase; the sword reductions change its
		// [0,1] element before it is handed back.
		return nValue;
	}
	
	//강화 1단계
	public static BigInteger[,] getNeedWeaponUPCountBase( DEF.WEAPON nWeapon )
	{

		// Each case builds a 3x2 table whose first row holds two values and whose other rows are
		// -1. A fresh array is created per call, so the sword reductions in getNeedWeaponUPCount
		// touch only that caller's copy.
		int nPlus = DEF.GetHeroWeaponPlus(nWeapon);


		if( nWeapon == DEF.WEAPON.SWORD )		//무기
		{
			if( nPlus == 0 )
			{
				// For swords, the first column climbs from 0 to 8 over the early levels and stays
				// at 8 from level 32 on, while the second column grows.
				BigInteger[,] nValue = {{0, 1500},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			
			if( nPlus == 1 )
			{
				BigInteger[,] nValue = {{0, 2500},  {-1, -1},    {-1, -1} };
				return nValue;
			}

			if( nPlus == 2 )
			{
				BigInteger[,] nValue = {{0, 3500},  {-1, -1},    {-1, -1} };
				return nValue;
			}

			if( nPlus == 3 )
			{
				BigInteger[,] nValue = {{0, 5000},  {-1, -1},    {-1, -1} };
				return nValue;
			}

			if( nPlus == 4 )
			{
				BigInteger[,] nValue = {{1, 5000},  {-1, -1},    {-1, -1} };
				return nValue;
			}

			if( nPlus == 5 )
			{
				BigInteger[,] nValue = {{1, 7500},  {-1, -1},    {-1, -1} };
				return nValue;
			}

			if( nPlus == 6 )
			{
				BigInteger[,] nValue = {{1, 10000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 7 )
			{
				BigInteger[,] nValue = {{1, 15000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 8 )
			{
				BigInteger[,] nValue = {{2, 12500},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 9 )
			{
				BigInteger[,] nValue = {{2, 15000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 10 )
			{
				BigInteger[,] nValue = {{2, 17500},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			// MAX_DEFENSE stands in for level 11 in this match.
			if( nPlus == MAX_DEFENSE )
			{
				BigInteger[,] nValue = {{2, 20000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			
			if( nPlus == 12 )
			{
				BigInteger[,] nValue = {{3, 17500},  {-1, -1},    {-1, -1} };
				return nValue;
			}
		
			if( nPlus == 13 )
			{
				BigInteger[,] nValue = {{3, 20000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
		
			if( nPlus == 14 )
			{
				BigInteger[,] nValue = {{3, 22500},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == MAX_NECKLESS )
			{
				BigInteger[,] nValue = {{3, 25000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 16 )
			{
				BigInteger[,] nValue = {{4, 22500},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 17 )
			{
				BigInteger[,] nValue = {{4, 25000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 18 )
			{
				BigInteger[,] nValue = {{4, 27500},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 19 )
			{
				BigInteger[,] nValue = {{4, 30000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 20 )
			{
				BigInteger[,] nValue = {{5, 27500},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 21 )
			{
				BigInteger[,] nValue = {{5, 30000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 22 )
			{
				BigInteger[,] nValue = {{5, 32500},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 23 )
			{
				BigInteger[,] nValue = {{5, 35000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 24 )
			{
				BigInteger[,] nValue = {{6, 32500},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 25 )
			{
				BigInteger[,] nValue = {{6, 35000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 26 )
			{
				BigInteger[,] nValue = {{6, 37500},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 27 )
			{
				BigInteger[,] nValue = {{6, 40000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 28 )
			{
				BigInteger[,] nValue = {{7, 35000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 29 )
			{
				BigInteger[,] nValue = {{7, 45000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 30 )
			{
				BigInteger[,] nValue = {{7, 60000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 31 )
			{
				BigInteger[,] nValue = {{7, 75000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 32 )
			{
				BigInteger[,] nValue = {{8, 5000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 33 )
			{
				BigInteger[,] nValue = {{8, 15000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 34 )
			{
				BigInteger[,] nValue = {{8, 45000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 35 )
			{
				BigInteger[,] nValue = {{8, 135000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 36 )
			{
				BigInteger[,] nValue = {{8, 400000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 37 )
			{
				BigInteger[,] nValue = {{8, 1200000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 38 )
			{
				BigInteger[,] nValue = {{8, 6000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 39 )
			{
				BigInteger[,] nValue = {{8, 30000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}

			if( nPlus == 40 )
			{
				BigInteger[,] nValue = {{8, 150000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			
			if( nPlus == 41 )
			{
				BigInteger[,] nValue = {{8, 750000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 42 )
			{
				// From here the second value exceeds the int range; it still fits in a long
				// literal, which is converted to BigInteger.
				BigInteger[,] nValue = {{8, 3750000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 43 )
			{
				BigInteger[,] nValue = {{8, 19000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 44 )
			{
				BigInteger[,] nValue = {{8, 95000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 45 )
			{
				BigInteger[,] nValue = {{8, 470000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 46 )
			{
				BigInteger[,] nValue = {{8, 2000000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 47 )
			{
				BigInteger[,] nValue = {{8, 10000000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 48 )
			{
				BigInteger[,] nValue = {{8, 50000000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 49 )
			{
				BigInteger[,] nValue = {{8, 250000000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 50 )
			{
				BigInteger[,] nValue = {{8, 1250000000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 51 )
			{
				BigInteger[,] nValue = {{8, 6000000000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 52 )
			{
				BigInteger[,] nValue = {{8, 30000000000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 53 )
			{
				BigInteger[,] nValue = {{8, 150000000000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 54 )
			{
				BigInteger[,] nValue = {{8, 750000000000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 55 )
			{
				BigInteger[,] nValue = {{8, 4000000000000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 56 )
			{
				// Values from here exceed long.MaxValue, about 9.2e18, so they are parsed from
				// decimal strings. From level 59 each level's value is ten times the previous one.
				BigInteger[,] nValue = {{8, new BigInteger("20000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 57 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("100000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 58 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 59 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 60 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 61 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 62 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 63 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 64 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 65 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 66 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 67 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 68 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 69 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 70 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 71 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 72 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 73 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 74 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 75 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 76 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 77 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 78 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 79 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 80 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 81 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 82 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 83 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 84 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 85 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 86 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 87 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 88 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 89 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 90 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 91 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 92 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 93 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 94 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 95 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 96 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 97 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 98 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 99 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 100 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 101 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 102 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 103 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 104 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 105 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 106 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 107 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 108 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 109 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 110 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 111 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 112 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 113 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 114 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 115 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 116 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 117 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 118 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 119 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 120 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 121 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 122 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 123 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 124 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 125 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 126 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 127 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 128 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 129 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 130 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 131 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 132 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 133 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 134 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 135 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 136 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 137 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 138 )
			{
				BigInteger[,] nValue = {{8, new BigInteger("50000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			// MAX_SWORD is the last level with its own entry.
			if( nPlus == MAX_SWORD )
			{
				BigInteger[,] nValue = {{8, new BigInteger("500000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
			{
				// Every sword level not listed above ends here and gets ten times the level-139
				// value. This covers levels above MAX_SWORD and also negative levels.
				BigInteger[,] nValue = {{8, new BigInteger("5000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000") },  {-1, -1},    {-1, -1} };
				return nValue;
			}
		
		
		}
		//장신구
		if( nWeapon == DEF.WEAPON.NECKLESS ) //장신구
		{
			//v0
			if( nPlus == 0 )
			{
				// Necklace entries run only from level 0 to 14. For any other level no case
				// matches, control falls past the defense check, and the method returns null.
				BigInteger[,] nValue = {{0, 5000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 1 )
			{
				BigInteger[,] nValue = {{1, 10000},  {-1, -1},    {-1, -1} };

				return nValue;
			}
			if( nPlus == 2 )
			{
				BigInteger[,] nValue = {{2, 15000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 3 )
			{
				BigInteger[,] nValue = {{3, 20000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 4 )
			{
				BigInteger[,] nValue = {{4, 25000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 5 )
			{
				BigInteger[,] nValue = {{5, 30000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 6 )
			{
				BigInteger[,] nValue = {{6, 35000},  {-1, -1},    {-1, -1} };
				return nValue;
			}			
			if( nPlus == 7 )
			{
				BigInteger[,] nValue = {{7, 40000},  {-1, -1},    {-1, -1} };
				return nValue;
			}		
			if( nPlus == 8 )
			{
				// From necklace level 8 on, the first column stays at 8 while the second column
				// restarts at 900 and then grows.
				BigInteger[,] nValue = {{8,900},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 9 )
			{
				BigInteger[,] nValue = {{8, 1000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 10 )
			{
				BigInteger[,] nValue = {{8, 150000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}		
			if( nPlus == MAX_DEFENSE )
			{
				BigInteger[,] nValue = {{8, 3000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}		
			if( nPlus == 12 )
			{
				BigInteger[,] nValue = {{8, 60000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 13 )
			{
				BigInteger[,] nValue = {{8, 1200000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 14 )
			{
				BigInteger[,] nValue = {{8, 24000000000000},  {-1, -1},    {-1, -1} };
				return nValue;
			}

		
		}
		//데팬스
		if( nWeapon == DEF.WEAPON.DEFENCE )
		{
			//v0
			if( nPlus == 0 )
			{
				// Defense levels 0 to 13 have fixed entries that match the necklace table through
				// level 9.
				BigInteger[,] nValue = {{0, 5000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 1 )
			{
				BigInteger[,] nValue = {{1, 10000},  {-1, -1},    {-1, -1} };

				return nValue;
			}
			if( nPlus == 2 )
			{
				BigInteger[,] nValue = {{2, 15000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 3 )
			{
				BigInteger[,] nValue = {{3, 20000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 4 )
			{
				BigInteger[,] nValue = {{4, 25000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 5 )
			{
				BigInteger[,] nValue = {{5, 30000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 6 )
			{
				BigInteger[,] nValue = {{6, 35000},  {-1, -1},    {-1, -1} };
				return nValue;
			}			
			if( nPlus == 7 )
			{
				BigInteger[,] nValue = {{7, 40000},  {-1, -1},    {-1, -1} };
				return nValue;
			}		
			if( nPlus == 8 )
			{
				BigInteger[,] nValue = {{8,900},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 9 )
			{
				BigInteger[,] nValue = {{8, 1000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 10 )
			{
				BigInteger[,] nValue = {{8, 1200},  {-1, -1},    {-1, -1} };
				return nValue;
			}		
			if( nPlus == MAX_DEFENSE )
			{
				BigInteger[,] nValue = {{8, 1600},  {-1, -1},    {-1, -1} };
				return nValue;
			}		
			if( nPlus == 12 )
			{
				BigInteger[,] nValue = {{8, 2000},  {-1, -1},    {-1, -1} };
				return nValue;
			}
			if( nPlus == 13 )
			{
				BigInteger[,] nValue = {{8, 3000},  {-1, -1},    {-1, -1} };
				return nValue;
			}	
			else {
				// Defense levels above 13, and any level not matched above, use 3000 + (level -
				// 13)*1000 computed in int. Level 15 gives 5000.
				BigInteger[,] nValue = {{8, (3000+(nPlus - 13)*1000)},  {-1, -1},    {-1, -1} };
				return nValue;
			}
		}
		
		// Reached only for a kind other than SWORD, NECKLESS or DEFENCE, or for an unlisted
		// necklace level.
		return null;
	}

	//nCount : 구슬 갯수
	//nWeapon  : 무기의 종류
	public static BigInteger getJewelCountByEffect(BigInteger nCount, DEF.WEAPON nWeapon)
	{
		//(0 무기 1 장신구 2 페브리즈) 단위를 나누어서 강화비용 절감
		//기본 효과를 저장한다.
		double nPercent = 0;
		// Hero upgrades 16, 17 and 18 give the reduction for sword, necklace and defense
		// respectively. Any other kind keeps a reduction of 0, so the count is returned unchanged.
		if(				nWeapon == DEF.WEAPON.SWORD )		 //	검강화 비용감소 ( 명예의 주화 그룹 1 )
		{
			nPercent += DEF_Balancing_Emble.getHeroUpgradeEffect(16,DEF.getHeroUpgrade(16));

		}else if( nWeapon == DEF.WEAPON.NECKLESS )  //	장신구강화 비용감소
		{
			nPercent += DEF_Balancing_Emble.getHeroUpgradeEffect(17,DEF.getHeroUpgrade(17));

		}else if( nWeapon == DEF.WEAPON.DEFENCE ) 	//	방어구 강화 비용감소
		{
			nPercent += DEF_Balancing_Emble.getHeroUpgradeEffect(18,DEF.getHeroUpgrade(18));

		}
		nPercent *= 100d;
		// The reduction is capped at 90%, so at least a tenth of the count always remains,
		// truncated. An effect of 0.25 turns 5000 into 3750.
		nPercent = (nPercent > 90) ? 90 : nPercent;
		
		// The result is written to the shared m_TempBig, which the next call overwrites.
		m_TempBig = nCount;
		m_TempBig *= (int)( 100 - nPercent) ;
		m_TempBig /= 100;
		
		
		return m_TempBig;
	}
	
	///구속성 갯수
	public static int getArrowSpirit(int nLevel )
	{
		// Grows linearly from 100: level 0 gives 100 and level 4 gives 500.
		int nValue = 100 * (nLevel + 1);
		return nValue;
	}
}

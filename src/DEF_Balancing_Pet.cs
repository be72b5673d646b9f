/*
 * Computes pet numbers for the game: attack damage (base, final and critical), level-up gold cost,
 * buff time, the three-slot pet shop roll, enhance and sell prices, skill unlock checks and stone
 * sprite names. `setPet_DPS` writes a pet's stored attack, which `getPet_DPS` reads for most skill
 * sorts. `getPet_ATT` builds on `getPet_DPS` by chaining percentage multipliers from skills,
 * accessories, rings, hero upgrades, emblems, soul stones and costumes. Intermediate values live
 * in the shared static `gBigInt`, which each of these calls overwrites. `getPet_CRT` therefore
 * keeps its own result in `gBigIntCrt`, because it calls `getPet_ATT`.
 */
using UnityEngine;
using ScottGarland;

public class DEF_Balancing_Pet 
{
	/// <summary>
	/// Skill ids sit in the decade of their sort value, e.g. `PS1_SORT` is 10 and its skills are 11
	/// to 16; `SKILL_SORT` from pet info is compared against the `*_SORT` values.
	/// </summary>
	public const int PS1_SORT = 10;
	public const int PS1_PET_ATT_ME = 11;
	public const int PS1_PET_CRT_RATE_ME = 12;
	public const int PS1_PET_CRT_ME = 13;
	public const int PS1_PET_ATT_WE = 14;
	public const int PS1_PET_CRT_RATE_WE = 15;
	public const int PS1_PET_CRT_WE = 16;
	
	public const int PS2_SORT = 20;
	public const int PS2_HERO_ATT = 21;
	public const int PS2_HERO_SPD = 22;
	public const int PS2_HERO_CRT = 23;
	public const int PS2_HERO_ATT_DUNGEON = 24;
	public const int PS2_HERO_CRT_RATE = 25;
	public const int PS2_HERO_CRT_DUNGEON = 26;

	public const int PS3_SORT = 30;
	public const int PS3_EMBLE = 31;
	public const int PS3_SHOP_SELL_GOLD = 32;
	public const int PS3_SHOP_UP_GOLD = 33;
	public const int PS3_SHOP_CHANGE_GOLD = 34;
	public const int PS3_MONSTER_JEWEL = 35;
	public const int PS3_MONSTER_GOLD = 36;

	public const int PS4_SORT = 40;

	public const int PS5_SORT = 50;
	public const int PS5_3SHOP_RING = 51;
	public const int PS5_3JELWE_RING = 52;
	public const int PS5_3HEROATT_RING = 53;
	public const int PS5_4EMBLE_RING = 54;
	public const int PS5_5ALL_RING = 55;
	public const int PS5_6ALL_RING = 56;

	public const int PS6_SORT = 60;
	public const int PS6_EMBLE_PETATT = 61;
	public const int PS6_EMBLE_PETCRT = 62;
	public const int PS6_EMBLE_ATT = 63;
	public const int PS6_EMBLE_GOLD = 64;
	public const int PS6_EMBLE_JEWEL = 65;
	public const int PS6_EMBLE_MONGOLD = 66;

	public const int PS7_SORT = 70; 
	public const int PS7_SHOP_SELL_GOLD = 71; 
	public const int PS7_PET_CRT_WE = 72; 
	public const int PS7_PET_ATT_WE = 73; 
	public const int PS7_MONSTER_GOLD = 74; 
	public const int PS7_MONSTER_JEWEL = 75; 
	public const int PS7_HERO_ATT = 76;
	
	public const int PS_ALL_X2 = 1000; 
	public const int PS_ALL_X4 = 2000; 

	public const int PET_STONE_EXP_NORMAL = 0; 
	public const int PET_STONE_EXP_SUPER = 1; 
	public const int PET_STONE_CHANGE = 2; 
	public const int PET_STONE_START = 3; 
	public const int PET_STONE_COMBINE = 4; 

	/// <summary>
	/// Scratch value shared by `setPet_DPS`, `getPet_DPS`, `getPet_ATT` and `getPet_LevelUpGold`. A
	/// caller must copy a returned value before calling another of these.
	/// </summary>
	public static BigInteger gBigInt;
	public static BigInteger gBigIntCrt;
	public static BigInteger gDivide = new BigInteger();

	public const int BASE_DPS = 400; 

	public static void DEBUG(string nStr)
	{
		DEF.DEBUG( nStr );
	}

	/// <summary>
	/// Writes the pet's attack back with `setATT`. At level 1 or below it builds a fresh value from
	/// grade and skill sort. Above that it scales the current stored attack, so every call
	/// compounds on the previous result.
	/// </summary>
	public static void setPet_DPS(struct_save_pet nPet)
	{
		int pLevel = nPet.Level;
		int pGrade = nPet.Grade;
		int pPlus  = nPet.Plus;
		
		if (pLevel <= 1)
		{
			gBigInt = BASE_DPS;
			// The growth factor is kept to two decimals by scaling to a long. For grade 2, 1.5^2 =
			// 2.25 becomes 225, so 400 × 225 / 100 = 900.
			gBigInt *= (long)(Mathf.Pow(1.5f,(float)pGrade)*100f);
			gBigInt /= 100;
			int pSort = Datamanager.getPetInfo(nPet.Index).SKILL_SORT;
			
			// Per-sort percentage. With the grade 2 example and PS1, 900 × 250 / 100 = 2250. A
			// sort matching no branch gets no multiplier but is still divided by 100 below.
			if (pSort == PS1_SORT)
			{
				gBigInt *= 250;
			}
			else if (pSort == PS2_SORT)
			{
				gBigInt *= 200;
			}
			else if (pSort == PS3_SORT)
			{
				gBigInt *= 150;
			}
			else if (pSort == PS4_SORT)
			{
				gBigInt *= 250;
			}
			else if (pSort == PS5_SORT)
			{
				gBigInt *= 250;
			}
			else if (pSort == PS6_SORT)
			{
				gBigInt *= 100;
			}
			else if (pSort == PS7_SORT)
			{
				gBigInt *= 120;
			}
			
			gBigInt /= 100;
		}
		else
		{
			gBigInt = nPet.getATT;
			// The bonus shrinks as level passes each `DEF.SKILL_LEVEL` threshold: 6% below the
			// first, then 5%, 4%, and 3% at or past the third.
			int pBonus = 105;
			if (pLevel < DEF.SKILL_LEVEL[0])
			{
				pBonus = 106;
			}
			else if (pLevel < DEF.SKILL_LEVEL[1]) 
			{
				pBonus = 105;
			}
			else if (pLevel < DEF.SKILL_LEVEL[2]) 
			{
				pBonus = 104;
			}
			else
			{
				pBonus = 103;
			}
			
			gBigInt *= pBonus;
			gBigInt /= 100;
		}
		
		nPet.setATT(gBigInt);
	}

	// 펫스킬(POWER) 에 의한 순수한 딜량 (레벨, 제련, 진화, 각성에 의해 변화됨)
	public static BigInteger getPet_DPS(struct_save_pet nPet)
	{
		int pSkillSort = Datamanager.getPetInfo(nPet.Index).SKILL_SORT;
		// Sorts PS1, PS4 and PS5 scale from `DEF_Balancing.Damage` instead of stored attack. For
		// plus 0, level 1, grade 1 that is (2000 + 0 + 1) × 1 / 10000, roughly 20% of `Damage`.
		if (pSkillSort == PS1_SORT)
		{
			gBigInt = DEF_Balancing.Damage;
			gBigInt *= ((2000 + nPet.Plus * 20 + nPet.Level) * nPet.Grade);
			gBigInt /= 10000;
		}
		else if (pSkillSort == PS4_SORT)
		{
			gBigInt = DEF_Balancing.Damage;
			gBigInt *= ((2400 + nPet.Plus * 20 + nPet.Level) * nPet.Grade);
			gBigInt /= 10000;
		}
		else if (pSkillSort == PS5_SORT)
		{
			gBigInt = DEF_Balancing.Damage;
			gBigInt *= ((2000 + nPet.Plus * 20 + nPet.Level) * nPet.Grade);
			gBigInt /= 10000;
		}
		else
		{
			// Every other sort multiplies stored attack by Plus + 1, so plus 0 leaves it
			// unchanged.
			gBigInt = nPet.getATT;
			gBigInt *= (nPet.Plus + 1);
		}
		return gBigInt;
	} 

	//적현 공격력
	public static BigInteger getPet_ATT(struct_save_pet nPet)
	{
		gBigInt = getPet_DPS(nPet);
		
		// Skill bonuses are fractions turned into percentages and truncated to a long. A skill
		// value of 0.25 gives 125, i.e. +25%; anything past two decimals is dropped.
		double pValue = Datamanager.getPetSkillFind(nPet, PS1_PET_ATT_ME) + 1;
		pValue *= 100;
		gBigInt *= (long)pValue;
		gBigInt /= 100;

		pValue = Datamanager.getPetSkillAbillity(PS1_PET_ATT_WE) + 1;
		pValue *= 100;
		gBigInt *= (long)pValue;
		gBigInt /= 100;

		DEF.UPDATE_201809();
		// Accessory ability counts in tenths: value v multiplies by (v + 10) / 10, so 5 gives
		// ×1.5.
		gBigInt *= (DEF_Accesory.getAccesoryAbillity_BigInteger(PS1_PET_ATT_WE) + 10);
		gBigInt /= 10;
		DEF.UPDATE_20190408();

		int pSKill = DEF_SOUL_RING.Balancing_Skill_Percent( DEF_SOUL_RING.SKILL.PET_ATT );
		// Soul ring percent is added on top. The product is computed first so integer division
		// keeps precision.
		gBigInt += gBigInt * pSKill / 100;

		pValue = DEF_Balancing_Emble.getHeroUpgradeEffect(9, DEF.getHeroUpgrade(9)) + 1;
		pValue *= 100;
		gBigInt *= (long)pValue;
		gBigInt /= 100;

		gBigInt = DEF_Balancing_Emble.SetHonorEmbleEffect(gBigInt, DEF_Balancing_Emble.HONOR_EMBLE.PET_ATT); 

		// Soul stone percent applies only when positive; zero or negative skips it.
		long nSoul = DEF.getStoneValue(DEF.SoulStone.PET_ATT);
		if (nSoul > 0)
		{
			gBigInt *= (100 + nSoul);
			gBigInt /= 100;
		}

		
		// The hero upgrade 3 bonus applies only while `Datamanager.gPETUse` is set and the field
		// is in mode 0.
		if (Datamanager.gPETUse && page_field.gMode == 0)
		{
			gBigInt *= (long)((DEF_Balancing_Emble.getHeroUpgradeEffect(3, DEF.getHeroUpgrade(3)) + 1) * 100);
			gBigInt /= 100;
		}

		// The costume condition requires both a positive helmet level and the set check; meeting
		// it doubles the whole value computed so far.
		if (DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 2) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 2) == true)
		{
			gBigInt *= 2;
		}

		// Only pets whose `Sort` is 3 get the set-item bonus. It applies only when `IsSettingItem`
		// finds an index (0 or more), using that item's ability at its star level minus one as a
		// percent.
		if( nPet.Sort * 10 == 30 )
		{
			int pSetIndex = -1;
			pSetIndex = DEF_Balancing_Emble_Father.IsSettingItem( PS1_PET_CRT_WE );
			
			if( pSetIndex >= 0 )
			{
				int pSetEffect = DEF_Balancing_Emble_Father.Ability( DEF_Balancing_Emble_Father.ItemInfoIndex( pSetIndex ) , DEF_Balancing_Emble_Father.ItemInfoStar( pSetIndex ) - 1);
				gBigInt *= ( pSetEffect + 100 );
				gBigInt /= 100;
			}
		} 

		return gBigInt;
	} 

	public static BigInteger getPet_CRT(struct_save_pet nPet)
	{
		// Rolls 0 to 99 against a chance in whole percents: base 10, plus the hero upgrade 15
		// effect, plus both crit-rate skills scaled by 100. A chance of 100 or more always crits.
		long pV = Random.Range(0, 10000) % 100;
		long pR = (long)(10 + DEF_Balancing_Emble.getHeroUpgradeEffect(15, DEF.getHeroUpgrade(15)));
		long pV2 = (long)(Datamanager.getPetSkillFind(nPet, PS1_PET_CRT_RATE_ME) * 100); 
		pV2 += (long)(Datamanager.getPetSkillAbillity(PS1_PET_CRT_RATE_WE) * 100); 
		pR += pV2;

		if (pV < pR)
		{
			// Uses `gBigIntCrt` because `getPet_ATT` overwrites `gBigInt`. A miss returns 0 rather
			// than the normal attack.
			gBigIntCrt = getPet_ATT(nPet);
			double pValue = 1 + Datamanager.getPetSkillFind(nPet, PS1_PET_CRT_ME);
			
			pValue += Datamanager.getPetSkillAbillity(PS1_PET_CRT_WE);
			pValue *= 100;
			
			// Two percentage multipliers are applied before a single division by 10000 so the
			// intermediate keeps precision. E.g. 1.5 and 1.2 give ×150 × 120 / 10000 = ×1.8.
			gBigIntCrt *= (long)pValue;
			
			pValue = 1 + DEF_Balancing_Emble.getHeroUpgradeEffect(6, DEF.getHeroUpgrade(6));
			pValue *= 100;
			gBigIntCrt *= (long)pValue;

			DEF.UPDATE_201809();
			gBigIntCrt /= 10000;
			gBigIntCrt *= (DEF_Accesory.getAccesoryAbillity_BigInteger(PS1_PET_CRT_WE) + 10);
			gBigIntCrt /= 10;
			DEF.UPDATE_20190408();

			int pSKill = DEF_SOUL_RING.Balancing_Skill_Percent( DEF_SOUL_RING.SKILL.PET_CRT );
			gBigIntCrt += gBigIntCrt * pSKill / 100;

			gBigIntCrt = DEF_Balancing_Emble.SetHonorEmbleEffect(gBigIntCrt, DEF_Balancing_Emble.HONOR_EMBLE.PET_CRT); 

			long nSoul = DEF.getStoneValue(DEF.SoulStone.PET_CRT);
			if (nSoul > 0)
			{
				gBigIntCrt *= (100 + nSoul);
				gBigIntCrt /= 100;
			}

			return gBigIntCrt;
		}
		return 0;
	}
	
	public static BigInteger getPet_SuperCRT(struct_save_pet nPet)
	{
		
		return 0;
	}

	public static BigInteger getPet_LevelUpGold(struct_save_pet nPet)
	{
		int pLevel = nPet.Level;
		int pGrade = nPet.Grade;

		// Below level 200 the cost grows from 700 × grade. At 200 and above it restarts from a
		// fixed value for that hundred-level band, which does not depend on grade, so only the
		// levels inside the band are looped.
		gBigInt = (long)(700f * pGrade);
		if (pLevel > 1)
		{
			int pStartLevel = 0;
			if (pLevel < 200)
			{
				pStartLevel = 0;
			}
			else if (pLevel < 300)
			{
				gBigInt = new BigInteger("9213032096125");
				pStartLevel = 200;
			}
			else if (pLevel < 400)
			{
				gBigInt = new BigInteger("16837541115009266");
				pStartLevel = 300;
			}
			else if (pLevel < 500)
			{
				gBigInt = new BigInteger("30771931307943885231");
				pStartLevel = 400;
			}
			else if (pLevel < 600)
			{
				gBigInt = new BigInteger("56238125861306698312338");
				pStartLevel = 500;
			}
			else if (pLevel < 700)
			{
				gBigInt = new BigInteger("102779600303335654451898176");
				pStartLevel = 600;
			}
			else if (pLevel < 800)
			{
				gBigInt = new BigInteger("187837807123325556835352989883");
				pStartLevel = 700;
			}
			else
			{
				gBigInt = new BigInteger("343288373186586150899028237585734");
				pStartLevel = 800;
			}

			for (int i = pStartLevel; i < pLevel; ++i)
			{
				// The per-level multiplier falls by 0.05 per level and is floored at 1.078. Level
				// 0 gives ×2, level 10 gives ×1.5, and level 18 (1100) is the last above the
				// floor.
				int pRate = 2000 - i * 50;
				pRate = pRate < 1078 ? 1078 : pRate;
				gBigInt *= pRate;
				gBigInt /= 1000;
			}
		}

		double pDiscount = 0;
		pDiscount += DEF_Balancing_Emble.getHeroUpgradeEffect(19, DEF.getHeroUpgrade(19));
		pDiscount *= 100;
		// The discount is capped at 90%, so at least 10% of the cost always remains. The `(int)`
		// cast drops fractional percents.
		pDiscount = pDiscount > 90 ? 90 : pDiscount;
		gBigInt *= (int)(100 - pDiscount);
		gBigInt /= 100;
		return gBigInt;
	}

	// 펫 버프 시간
	public static float getPet_SPD(struct_save_pet nPet)
	{
		float pSept = 0;
		int pIndex = nPet.Index;
		// Indexes are grouped by tens. Indexes 11–15 and 21–25 shorten with higher last digit,
		// indexes 31–35 share 1.4, and any unlisted index gets 6.
		if (pIndex == 11)
		{
			pSept = 5;
		}
		else if (pIndex == 12)
		{
			pSept = 4.5f;
		}
		else if (pIndex == 13)
		{
			pSept = 4;
		}
		else if (pIndex == 14)
		{
			pSept = 3.5f;
		}
		else if (pIndex == 15)
		{
			pSept = 3f;
		}


		else if (pIndex == 21)
		{
			pSept = 9;
		}
		else if (pIndex == 22)
		{
			pSept = 7.5f;
		}
		else if (pIndex == 23)
		{
			pSept = 6;
		}
		else if (pIndex == 24)
		{
			pSept = 4.5f; 
		}
		else if (pIndex == 25)
		{
			pSept = 3.6f; 
		}


		else if (pIndex == 31)
		{
			pSept = 1.4f; 
		}
		else if (pIndex == 32)
		{
			pSept = 1.4f; 
		}
		else if (pIndex == 33)
		{
			pSept = 1.4f; 
		}
		else if (pIndex == 34)
		{
			pSept = 1.4f; 
		}
		else if (pIndex == 35)
		{
			pSept = 1.4f; 
		}
		else if (pIndex == 45)
		{
			pSept = 1.2f; 
		}


		else
		{
			pSept = 6;
		}
		return pSept;
	}
	
	public static void ResetPetBuyList()
	{ 
		int pTempPetNum = 0; 
		int pTempGrade  = 1;
		int pTempV      = 2;
		
		bool pCheckJewel100 = false;
		
		// Each of the three slots rolls a grade from 0–999: 70% grade 1, 20% grade 2, 7% grade 3,
		// 2% grade 4 and 1% grade 5.
		for (int i = 0; i < 3; ++i)
		{
			int pRandom = Random.Range(0, 100000) % 1000;
			if (pRandom < 700)
			{
				pRandom = 1;
			}
			else if (pRandom < 900)
			{
				pRandom = 2;
			}
			else if (pRandom < 970)
			{
				pRandom = 3;
			}
			else if (pRandom < 990)
			{
				pRandom = 4;
			}
			else
			{
				pRandom = 5;
			}

			int pRandomKind = Random.Range(0, 10000) % 100;
			// Grades 1–4 draw kind 1–3; grade 5 draws kind 1–7. The pet number is kind × 10 +
			// grade, e.g. kind 2 grade 3 is 23.
			if (pRandom < 5)
			{
				pTempPetNum = (pRandomKind % 3 + 1) * 10 + pRandom;
			}
			else
			{
				pTempPetNum = (pRandomKind % 7 + 1) * 10 + pRandom;
			}

			DEF.gPetBuyList[i, 0] = pTempPetNum; 

			int[,] pTempJ = getPetBuyListJewelSortAndCount(pTempPetNum , false);
			DEF.gPetBuyList[i, 1] = pTempJ[0,0];
			DEF.gPetBuyList[i, 2] = pTempJ[0,1];
			if (DEF.gPetBuyList[i, 1] == 100 || DEF.gPetBuyList[i, 1] == 1000)
			{
				pCheckJewel100 = true;
			}
		}

		// If no slot was priced with sort value 100 or 1000, slot 2 is re-priced with `nCash`
		// true, which guarantees sort value 100 for grades 1–4.
		if (!pCheckJewel100)
		{
			int[,] pTempJ = getPetBuyListJewelSortAndCount(DEF.gPetBuyList[2, 0] , true);
			DEF.gPetBuyList[2, 1] = pTempJ[0,0];
			DEF.gPetBuyList[2, 2] = pTempJ[0,1];
		}
	}

	/// <summary>
	/// Returns a 1×2 array of {sort value, count} picked from the grade digit and, for higher
	/// grades, the kind. `nCash` forces the sort-100 option for grades 1–4.
	/// </summary>
	public static int[,] getPetBuyListJewelSortAndCount(int nPet , bool nCash)
	{
		int pPetGrade = (nPet % 10) - 1;
		int pPetKind = ((nPet / 10)) * 10;
		
		int pRandom = Random.Range(0, 10000);
		if (pPetGrade == 0)
		{
			// `Random.Range(0, 10000)` is always below 10000, so grade 1 pets always get {100,
			// 100}.
			if (pRandom < 10000 || nCash)
			{
				int[,] pTempJ = {{100 ,100 }};
				return pTempJ;
			}
			else
			{
				int[,] pTempJ = {{200 ,1200}};
				return pTempJ;
			}
		}
		else if (pPetGrade == 1)
		{
			if (pRandom < 2000 || nCash)
			{
				int[,] pTempJ = {{100 ,300 }};
				return pTempJ;
			}
			else
			{
				int[,] pTempJ = {{200 ,2700}};
				return pTempJ;
			}
		}
		else if (pPetGrade == 2)
		{
			if (pRandom < 5000 || nCash)
			{
				int[,] pTempJ = {{100 ,600 }};
				return pTempJ;
			}
			else
			{
				int[,] pTempJ = {{200 ,8200}};
				return pTempJ;
			}
		}
		else if (pPetGrade == 3)
		{
			if (pRandom < 7000 || nCash)
			{
				int[,] pTempJ = {{100 ,1200}};
				return pTempJ;
			}
			else
			{
				int[,] pTempJ = {{200 ,32000}};
				return pTempJ;
			}
		}
		else
		{
			// The else branch covers grade 5 and any grade outside 1–4. Kinds 1–5 get {100, 2400};
			// others get {1000, 4800}.
			if (pPetKind == 10 || pPetKind == 20 || pPetKind == 30 || pPetKind == 40 || pPetKind == 50)
			{
				int[,] pTempJ = {{100 ,2400}};
				return pTempJ;
			}
			else
			{
				int[,] pTempJ = {{1000 ,4800}};
				return pTempJ;
			}
		}
	}

	public static int getPetSlotOpenGold
	{
		get
		{
			if( DEF.gPetMaxCount < 7 )
			{	
				// Cost rises by 100 per slot: a count of 2 gives 100, 6 gives 500. 7 gives 1000
				// and anything higher gives 5000.
				return 100 + (DEF.gPetMaxCount - 2) * 100;
			}
			else if( DEF.gPetMaxCount == 7 )
			{
				return 1000;
			}
			else
			{
				return 5000;
			}
		}
	}

	public static int getPetSlotOpenEmble
	{
		get
		{ 
			// Equals 1000 × (count − 1); a count of 2 gives 1000.
			return 1000 + (DEF.gPetMaxCount - 2) * 1000;
		}
	}
	
	public static long getPlusNeedEmble(struct_save_pet nPet)
	{
		
		int pGrade = nPet.Grade;
		int pPlus  = nPet.Plus;

		return getPlusEmble( pGrade , pPlus );
	}

	public static long getPlusEmble(int nGrade , int nPlus)
	{
		
		// 200 + (grade − 1) × 200 simplifies to 200 × grade. Through plus 300 the cost is linear
		// in plus.
		long pValue = (200 + (nGrade - 1) * 200) * (nPlus + 1);

		if (nPlus > 300)
		{
			// Past plus 300 the cost becomes quadratic in the excess plus a fixed linear part.
			// Grade 1, plus 301 gives 50000 × 1 + 200 × 302 = 110400.
			pValue = (nPlus - 300) * (nPlus - 300);
			pValue *= 50000; 

			pValue += (200 + (nGrade - 1) * 200) * 302;
		}
		
		return pValue;
	}
	
	public static long getSellMakeSoul(struct_save_pet nPet)
	{
		
		int pGrade = nPet.Grade;
		int pPlus  = nPet.Plus;
		
		long pValue = 0;
		
		// Sums the enhance cost of every plus step already taken, then returns 20% truncated.
		// Grade 1 at plus 2 gives (200 + 400) × 0.2 = 120; plus 0 gives 0.
		for (int i=0; i < pPlus; ++i)
		{
			pValue += (long)getPlusEmble(pGrade , i);
		}
		
		return (long)(pValue * 0.2f);
	}

	public static int getStoneListIndex(int nPetSort)
	{
		int pTempArrayNum = 0;
		if (nPetSort == 10) // PS1_SORT
		{
			pTempArrayNum = 0;
		}
		else if (nPetSort == 20) // PS2_SORT
		{
			pTempArrayNum = 1;
		}
		else if (nPetSort == 30) // PS3_SORT
		{
			pTempArrayNum = 2;
		}
		else if (nPetSort == 40) // PS4_SORT
		{
			pTempArrayNum = 3;
		}
		else if (nPetSort == 50) // PS5_SORT
		{
			pTempArrayNum = 4;
		}
		// Any sort outside 10–50 falls back to index 0, the same as PS1.
		return pTempArrayNum;
	}

	public static bool IsPetSort6SkillOpen( int nSkill )
	{
		int pCount5 = DEF_Accesory.get5RingMakeCount;
		int pCount6 = DEF_Accesory.get6RingMakeCount;
		// Skills 0–2 unlock at 3, 6 and 9 five-rings made. Skills 3–7 unlock at 3, 6, 9, 10 and 20
		// six-rings made. Other indexes are never open.
		if( nSkill == 0 && pCount5 >= 3 )
			return true;
		if( nSkill == 1 && pCount5 >= 6 )
			return true;
		if( nSkill == 2 && pCount5 >= 9 )
			return true;
		if( nSkill == 3 && pCount6 >= 3 )
			return true;
		if( nSkill == 4 && pCount6 >= 6 )
			return true; 
		if( nSkill == 5 && pCount6 >= 9 )
			return true;
		if( nSkill == 6 && pCount6 >= 10 )
			return true;
		if( nSkill == 7 && pCount6 >= 20 )
			return true;
		return false;
	}

	public static bool IsPetSort7SkillOpen( int nSkill )
	{
		// Same pattern gated on `getSuperUPCount`, which walks the whole pet list on each read.
		if( nSkill == 0 && getSuperUPCount >= 1 )
			return true;
		if( nSkill == 1 && getSuperUPCount >= 2 )
			return true;
		if( nSkill == 2 && getSuperUPCount >= 3 )
			return true;
		if( nSkill == 3 && getSuperUPCount >= 4 )
			return true;
		if( nSkill == 4 && getSuperUPCount >= 5 )
			return true; 
		if( nSkill == 5 && getSuperUPCount >= 6 )
			return true;
		if( nSkill == 6 && getSuperUPCount >= 10 )
			return true;
		if( nSkill == 7 && getSuperUPCount >= 15 )
			return true;
		return false;
	}

	public static int IsPetSort6SkillDoubleByStage( int nIndex )
	{
		if( nIndex == 0 )
			return 2000;
		if( nIndex == 1 )
			return 3000;
		if( nIndex == 2 )
			return 4000;
		if( nIndex == 3 )
			return 5000;
		if( nIndex == 4 )
			return 5500;
		if( nIndex == 5 )
			return 6000; 
		if( nIndex == 6 )
			return 6500;
		// Indexes 0–6 map to rising values; 7 and above, and any negative index, return 7000.
		return 7000;
	}

	public static int IsPetSort7SkillDoubleByCombine( int nIndex )
	{
		if( nIndex == 0 )
			return 1;
		if( nIndex == 1 )
			return 2;
		if( nIndex == 2 )
			return 3;
		if( nIndex == 3 )
			return 4;
		if( nIndex == 4 )
			return 5; 
		if( nIndex == 5 )
			return 6;
		if( nIndex == 6 )
			return 7;
		// Indexes 0–6 return index + 1; anything else, including negatives, returns 8.
		return 8;
	}

	public static int getSuperUPCount
	{
		get
		{
			int pCount = 0;
			for( int i = 0 ; i < DEF.gPetList.Length ; ++i )
			{
				// Counts occupied slots (Index 0 or more) with `IsChange` set; awakened ones count
				// twice, so one changed awakened pet gives 2.
				if( DEF.gPetList[i].Index >= 0 && DEF.gPetList[i].IsChange )
				{
					if( DEF.gPetList[i].IsAwaken )
						pCount+=2;
					else
						pCount+=1;
				}
			}
			return pCount;
		}
	}

	public static int getSuperCombineCount
	{
		get
		{
			int pCount = 0;
			for( int i = 0 ; i < DEF.gPetList.Length ; ++i )
			{
				// Counts awakened occupied slots regardless of `IsChange`.
				if( DEF.gPetList[i].Index >= 0 && DEF.gPetList[i].IsAwaken )
				{
					pCount+=1;
				}
			}
			return pCount;
		}
	}

	/// <summary>
	/// One static builder is reused and cleared on each call to avoid a new allocation per call.
	/// </summary>
	public static System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	public static string getStoneSprite(int nPetSort , int nIndex)
	{
		m_TempStr.Remove( 0,m_TempStr.Length );
		m_TempStr.Append("pet_stone_");
		m_TempStr.Append((nPetSort+1).ToString());
		m_TempStr.Append("_");
		// Both parts are shifted to start at 1, so `getStoneSprite(0, 2)` gives "pet_stone_1_3".
		m_TempStr.Append((nIndex+1).ToString());
		return m_TempStr.ToString();
	}
}

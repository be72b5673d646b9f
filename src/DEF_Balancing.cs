/*
 * Static game-balance helpers that turn stage, building, upgrade, pet and costume state into
 * currency prices, damage values, ranking buff amounts and knight-soul drop chances.
 * AllDataRefresh rebuilds values held by the other balancing classes. Damage and CriticalDamage
 * load the shared statics gDamage or gCritical first and then call CheckSkillEffect, which scales
 * whichever one its flag selects, so that load must come before the call. The coin getters share
 * gVideo as scratch space, and each getter overwrites it.
 */
using System;
using UnityEngine;

public class DEF_Balancing
{
	public static System.Text.StringBuilder m_TempString = new System.Text.StringBuilder();

	/// <summary>
	/// Scratch result shared by every coin getter; it holds only the value from the most recent
	/// call.
	/// </summary>
	public static ScottGarland.BigInteger gVideo;

	/// <summary>
	/// Working value for CriticalDamage that CheckSkillEffect(false) scales in place.
	/// </summary>
	public static ScottGarland.BigInteger gCritical;

	/// <summary>
	/// Working value for Damage that CheckSkillEffect(true) scales in place.
	/// </summary>
	public static ScottGarland.BigInteger gDamage = new ScottGarland.BigInteger("0");

	public DEF_Balancing()
	{
	}

	public static void AllDataRefresh()
	{
		DEF.DEBUG("---------------------- AllDataRefresh ----------------------");
		// Refreshes village gold for indices 0 to 24, then the monster, weapon and jewel values.
		for (int i = 0; i < 25; i++)
		{
			DEF_Balancing_Village.setVillage_GetGold(i);
		}
		DEF_Balancing_Monster.SetMonsterGold();
		DEF_Balancing_Weapon.setWeaponDefense();
		DEF_Balancing_Weapon.setWeaponSword();
		DEF_Balancing_Weapon.setCritical();
		DEF_Balancing_Jewel.setFromMonster();
		// Counts pet slots with Index above 0 and State 0, and passes that count to the shirt,
		// pants and sock level setup.
		int num = 0;
		for (int j = 0; j < DEF.gPetList.Length; j++)
		{
			if (DEF.gPetList[j].Index > 0 && DEF.gPetList[j].State == 0)
			{
				num++;
			}
		}
		DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SHIRT, 0, num);
		DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.PANTS, 0, num);
		DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SOCK, 0, num);
	}

	public static int getBankAttackCount(int nLevel)
	{
		// Level 0 gives 1000 and level 2 gives 3000.
		return (nLevel + 1) * 1000;
	}

	public static int getBankAttackSpeed(int nLevel)
	{
		// Equals 13 minus the level, so level 3 gives 10, level 13 gives 0 and higher levels give
		// negative values.
		return 10 - nLevel + 3;
	}

	public static bool CheckBankUP
	{
		get
		{
			return false;
		}
	}

	public static int BankUPEmble
	{
		get
		{
			// Half the cash price, so at bank level 1 this is 2000 / 2 = 1000.
			return DEF_Balancing.BankUPCash / 2;
		}
	}

	public static int BankUPCash
	{
		get
		{
			// Levels 0 to 3 map to 1000 to 4000; every other level, including negative ones, gives
			// 5000.
			if (DEF.gBankLevel == 0)
			{
				return 1000;
			}
			if (DEF.gBankLevel == 1)
			{
				return 2000;
			}
			if (DEF.gBankLevel == 2)
			{
				return 3000;
			}
			if (DEF.gBankLevel == 3)
			{
				return 4000;
			}
			return 5000;
		}
	}

	public static ScottGarland.BigInteger getBuyCoin10
	{
		get
		{
			int num = 0;
			// The count of built villages minus one is used as the index, regardless of which
			// indices are actually built.
			for (int i = 0; i < 25; i++)
			{
				if (DEF.VillageBuildingLevel(i) > 0)
				{
					num++;
				}
			}
			if (num > 0)
			{
				DEF_Balancing.gVideo = DEF_Balancing_Village.getVillage_GetGold(num - 1, false);
				// Converts the village time to whole minutes and clamps it to at least 1 so the
				// division cannot be by zero; for example, 600 seconds gives 10, so the price is
				// gold / 10.
				int num2 = (int)(DEF_Balancing_Village.getVillage_Time_Original(num - 1) / 60f);
				if (num2 < 1)
				{
					num2 = 1;
				}
				DEF_Balancing.gVideo /= num2;
			}
			else
			{
				// With no building above level 0, the price falls back to 5.
				DEF_Balancing.gVideo = 5;
			}
			return DEF_Balancing.gVideo;
		}
	}

	public static ScottGarland.BigInteger getBuyCoinVideo
	{
		get
		{
			// Takes the larger of 30 times monster gold and 5 times getBuyCoin10; getBuyCoin10 is
			// computed twice here.
			if (DEF_Balancing_Monster.getMonsterGold * 30 < DEF_Balancing.getBuyCoin10 * 5)
			{
				DEF_Balancing.gVideo = DEF_Balancing.getBuyCoin10 * 5;
			}
			else
			{
				DEF_Balancing.gVideo = DEF_Balancing_Monster.getMonsterGold * 30;
			}
			return DEF_Balancing.gVideo;
		}
	}

	public static ScottGarland.BigInteger getBuyCoin100
	{
		get
		{
			// Takes the larger of 150 times monster gold and 20 times getBuyCoin10.
			if (DEF_Balancing_Monster.getMonsterGold * 30 * 5 < DEF_Balancing.getBuyCoin10 * 20)
			{
				DEF_Balancing.gVideo = DEF_Balancing.getBuyCoin10 * 20;
			}
			else
			{
				DEF_Balancing.gVideo = DEF_Balancing_Monster.getMonsterGold * 30 * 5;
			}
			return DEF_Balancing.gVideo;
		}
	}

	public static ScottGarland.BigInteger getBuyCoin500
	{
		get
		{
			// Takes the larger of 1500 times monster gold and 400 times getBuyCoin10.
			if (DEF_Balancing_Monster.getMonsterGold * 30 * 5 * 10 < DEF_Balancing.getBuyCoin10 * 400)
			{
				DEF_Balancing.gVideo = DEF_Balancing.getBuyCoin10 * 400;
			}
			else
			{
				DEF_Balancing.gVideo = DEF_Balancing_Monster.getMonsterGold * 30 * 5 * 10;
			}
			return DEF_Balancing.gVideo;
		}
	}

	public static int getJewelVideo
	{
		get
		{
			// The integer Range excludes its upper bound, so the result is 400 to 590 in steps of
			// 10.
			return 400 + UnityEngine.Random.Range(0, 20) * 10;
		}
	}

	public static int getJewelVideoSort
	{
		get
		{
			return DEF_Balancing_Jewel.MakeJewel();
		}
	}

	public static ScottGarland.BigInteger Damage
	{
		get
		{
			// Wing multipliers below stack multiplicatively after the skill effect: levels 1 to 9
			// multiply by 150 + 10 × (level − 1) percent (1.5x to 2.3x), and level 10 or more
			// gives 4x; for example, wing 17 at level 3 on stage 10 gives damage × 170 / 100,
			// truncated.
			DEF_Balancing.gDamage = DEF_Balancing_Weapon.getWeaponSword();
			DEF_Balancing.CheckSkillEffect(true);
			int num = DEF_COSTUME.GET_WING_LEVEL(17);
			if (num > 0 && DEF.STAGE % 2 == 0)
			{
				if (num < 10)
				{
					DEF_Balancing.gDamage *= (150 + 10 * (num - 1));
					DEF_Balancing.gDamage /= 100;
				}
				else
				{
					DEF_Balancing.gDamage *= 4;
				}
			}
			num = DEF_COSTUME.GET_WING_LEVEL(19);
			if (num > 0 && DEF.STAGE % 2 == 1)
			{
				if (num < 10)
				{
					DEF_Balancing.gDamage *= (150 + 10 * (num - 1));
					DEF_Balancing.gDamage /= 100;
				}
				else
				{
					DEF_Balancing.gDamage *= 4;
				}
			}
			num = DEF_COSTUME.GET_WING_LEVEL(27);
			if (num > 0 && DEF.STAGE >= 3000)
			{
				if (num < 10)
				{
					DEF_Balancing.gDamage *= (150 + 10 * (num - 1));
					DEF_Balancing.gDamage /= 100;
				}
				else
				{
					DEF_Balancing.gDamage *= 4;
				}
			}
			num = DEF_COSTUME.GET_WING_LEVEL(28);
			if (num > 0 && DEF.STAGE >= 3500)
			{
				if (num < 10)
				{
					DEF_Balancing.gDamage *= (150 + 10 * (num - 1));
					DEF_Balancing.gDamage /= 100;
				}
				else
				{
					DEF_Balancing.gDamage *= 4;
				}
			}
			num = DEF_COSTUME.GET_WING_LEVEL(29);
			if (num > 0 && DEF.STAGE >= 4000)
			{
				if (num < 10)
				{
					DEF_Balancing.gDamage *= (150 + 10 * (num - 1));
					DEF_Balancing.gDamage /= 100;
				}
				else
				{
					DEF_Balancing.gDamage *= 4;
				}
			}
			return DEF_Balancing.gDamage;
		}
	}

	public static ScottGarland.BigInteger CriticalDamage
	{
		get
		{
			// Rolls 0 to 99. The crit chance is 10 plus pet skill 25 × 100 plus the effect of hero
			// upgrade 14, so a pet value of 0.05 with no upgrade gives 15 percent, and a chance of
			// 100 or more always crits.
			int num = UnityEngine.Random.Range(0, 10000) % 100;
			int num2 = (int)(10.0 + Datamanager.getPetSkillAbillity(25) * 100.0);
			num2 += (int)DEF_Balancing_Emble.getHeroUpgradeEffect(14, DEF.getHeroUpgrade(14));
			if (num < num2)
			{
				DEF_Balancing.gCritical = DEF_Balancing_Weapon.getCritical();
				DEF_Balancing.CheckSkillEffect(false);
				if (page_field.gMode != page_field.MODE.Field)
				{
					// Outside Field mode, pet skill 26 adds a percentage bonus; with 0.3 the value
					// becomes gCritical × 130 / 100.
					DEF_Balancing.gCritical *= (int)((1.0 + Datamanager.getPetSkillAbillity(26)) * 100.0);
					DEF_Balancing.gCritical /= 100;
				}
				return DEF_Balancing.gCritical;
			}
			// A failed roll deals no critical damage.
			return 0;
		}
	}

	public static void CheckSkillEffect(bool nDamage)
	{
		// The ATT skill scales by 1 + hero upgrade 1 effect as an integer percentage. The helmet
		// doubling below needs Field mode, any of the four boosts active, and helmet 3 both owned
		// and passing the set check.
		if (Datamanager.SkillUse(Datamanager.SKILL.ATT))
		{
			if (nDamage)
			{
				DEF_Balancing.gDamage *= (int)((1.0 + DEF_Balancing_Emble.getHeroUpgradeEffect(1, DEF.getHeroUpgrade(1))) * 100.0);
				DEF_Balancing.gDamage /= 100;
			}
			else
			{
				DEF_Balancing.gCritical *= (int)((1.0 + DEF_Balancing_Emble.getHeroUpgradeEffect(1, DEF.getHeroUpgrade(1))) * 100.0);
				DEF_Balancing.gCritical /= 100;
			}
		}
		if (Datamanager.gATTUse || Datamanager.gSPDUse || Datamanager.gJewelUse || Datamanager.gPETUse)
		{
			if (page_field.gMode == page_field.MODE.Field && DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 3) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 3))
			{
				if (nDamage)
				{
					DEF_Balancing.gDamage *= 2;
				}
				else
				{
					DEF_Balancing.gCritical *= 2;
				}
			}
		}
	}

	public static ScottGarland.BigInteger SuperCriticalDamage
	{
		get
		{
			// Always zero.
			return 0;
		}
	}

	/// <summary>
	/// Levels 6 to 12 share 40; level 2 and any level outside 3 to 21 give 5.
	/// </summary>
	public static int RankingBuff_ShopGold(int nLevel)
	{
		if (nLevel == 21)
		{
			return 600;
		}
		if (nLevel == 20)
		{
			return 500;
		}
		if (nLevel == 19)
		{
			return 400;
		}
		if (nLevel == 18)
		{
			return 300;
		}
		if (nLevel == 17)
		{
			return 200;
		}
		if (nLevel == 16)
		{
			return 150;
		}
		if (nLevel == 15)
		{
			return 100;
		}
		if (nLevel == 14)
		{
			return 70;
		}
		if (nLevel == 13)
		{
			return 50;
		}
		if (nLevel == 12)
		{
			return 40;
		}
		if (nLevel == 11)
		{
			return 40;
		}
		if (nLevel == 10)
		{
			return 40;
		}
		if (nLevel == 9)
		{
			return 40;
		}
		if (nLevel == 8)
		{
			return 40;
		}
		if (nLevel == 7)
		{
			return 40;
		}
		if (nLevel == 6)
		{
			return 40;
		}
		if (nLevel == 5)
		{
			return 30;
		}
		if (nLevel == 4)
		{
			return 20;
		}
		if (nLevel == 3)
		{
			return 10;
		}
		if (nLevel == 2)
		{
			return 5;
		}
		return 5;
	}

	/// <summary>
	/// Monster gold and monster jewel buffs reuse the shop gold table.
	/// </summary>
	public static int RankingBuff_MonsterGold(int nLevel)
	{
		return DEF_Balancing.RankingBuff_ShopGold(nLevel);
	}

	public static int RankingBuff_MonsterJewel(int nLevel)
	{
		return DEF_Balancing.RankingBuff_ShopGold(nLevel);
	}

	/// <summary>
	/// Only levels 13 to 21 give a bonus, from 10 to 210; all other levels give 0.
	/// </summary>
	public static int RankingBuff_Emble(int nLevel)
	{
		if (nLevel == 21)
		{
			return 210;
		}
		if (nLevel == 20)
		{
			return 180;
		}
		if (nLevel == 19)
		{
			return 150;
		}
		if (nLevel == 18)
		{
			return 120;
		}
		if (nLevel == 17)
		{
			return 90;
		}
		if (nLevel == 16)
		{
			return 70;
		}
		if (nLevel == 15)
		{
			return 50;
		}
		if (nLevel == 14)
		{
			return 30;
		}
		if (nLevel == 13)
		{
			return 10;
		}
		return 0;
	}

	public static int MAX_KNIGHT_COUNT
	{
		get
		{
			int num = 100;
			if (DEF.STAGE >= 2000)
			{
				// Adds 10 for each started block of 100 stages from 2000 onward, so stage 2000
				// adds 10 and stage 2150 adds 20.
				num += ((DEF.STAGE - 2000) / 100 + 1) * 10;
			}
			num += DEF_Balancing_Emble.getHonorEmbleNowValue(DEF_Balancing_Emble.HONOR_EMBLE.KNIGHTSOUL_COUNT);
			int num2 = DEF_COSTUME.GET_WING_LEVEL(13);
			if (num2 > 0)
			{
				// A wing 13 at level L adds 20 + 10 × (L − 1).
				num += 20 + (num2 - 1) * 10;
			}
			return num;
		}
	}

	public static bool GetKnightSoul()
	{
		if (DEF.gManagerLevel == 0)
		{
			return false;
		}
		if (DEF.gKnightOnceCount >= DEF_Balancing.MAX_KNIGHT_COUNT)
		{
			return false;
		}
		float num = 100000f;
		// Divides 100000 by the speed factor; a KNIGHTSOUL_SPEED value of 25 gives 80000, and the
		// roll is taken modulo that truncated value.
		num = 100000f / ((100f + (float)DEF_Balancing_Emble.getHonorEmbleNowValue(DEF_Balancing_Emble.HONOR_EMBLE.KNIGHTSOUL_SPEED)) / 100f);
		int num2 = UnityEngine.Random.Range(0, 10000000) % (int)num;
		int num3 = 0;
		if (DEF.STAGE < 500)
		{
			num3 = 0;
		}
		else
		{
			// A success needs the roll to be below twice the number of stages past 500. For
			// example, stage 1000 with range 80000 gives 1000 / 80000, about 1.25 percent, and
			// stages under 500 never succeed.
			num3 = (DEF.STAGE - 500) * 2;
		}
		if (num2 < num3)
		{
			return true;
		}
		return false;
	}
}

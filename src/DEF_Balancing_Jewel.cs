/*
 * Computes jewel balancing values through static methods that share static fields. JewelRate
 * decides whether a jewel drops, and MakeJewel picks its tier, rebuilding tPercentList on each
 * call. setFromMonster recomputes gJewelFromMonster by chaining bonus multipliers from many game
 * systems. getFromMonster only reads that stored value, so setFromMonster has to run first for
 * current bonuses to show. getSellCoin, getJewelBagMax, getMaxAutoTicket and the two backup-cost
 * properties derive prices, capacities and caps from a level argument or DEF.getJewelBagLevel;
 * gPrice and m_TempBig are scratch fields that each call overwrites.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class DEF_Balancing_Jewel
{
	/// <summary>
	/// Scratch weights for MakeJewel's eight tiers, rebuilt on every call. After the rebuild they
	/// add up to 100, so they line up with the 0–100 roll.
	/// </summary>
	public static float[] tPercentList = new float[8];

	/// <summary>
	/// Scratch result of getSellCoin, overwritten on each call.
	/// </summary>
	public static ScottGarland.BigInteger gPrice;
    /// <summary>
    /// Per-monster jewel amount last computed by setFromMonster. It stays at zero until that method
    /// has run once.
    /// </summary>
    public static ScottGarland.BigInteger gJewelFromMonster = new ScottGarland.BigInteger("0");

	public const long TICKET_BASE = 50L;

	/// <summary>
	/// Scratch value for the getJewelBagMax branches, overwritten on each call.
	/// </summary>
	public static ScottGarland.BigInteger m_TempBig;

	public DEF_Balancing_Jewel()
	{
	}

	/// <summary>
	/// Decides whether a jewel drops by rolling a percent against a chance that starts at 20.
	/// </summary>
	public static bool JewelRate()
	{
		// Range with int bounds excludes the upper bound, so this gives 0–9999 and the modulo
		// gives 0–99. Since 10000 is a multiple of 100, each result is equally likely.
		int num = UnityEngine.Random.Range(0, 10000) % 100;
		int num2 = 20;
		// The upgrade effect is a fraction, scaled to whole percent and truncated; an effect of
		// 0.05 adds 5, giving 25.
		num2 += (int)(DEF_Balancing_Emble.getHeroUpgradeEffect(13, DEF.getHeroUpgrade(13)) * 100.0);
		// Owning and setting helmet costume 0 doubles the chance, but only below stage 100; for
		// example, 25 becomes 50.
		if (DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 0) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 0) && DEF.STAGE < 100)
		{
			num2 *= 2;
		}
		// A chance of 100 or more makes every roll succeed.
		if (num < num2)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Picks a jewel tier index from 0 to 7 by a weighted roll whose weights shift toward higher
	/// tiers as the stage rises.
	/// </summary>
	public static int MakeJewel()
	{
		// Roll from 0 to 100 in steps of 0.001.
		float num = UnityEngine.Random.Range(0, 100001) * 0.001f;
		// Share moved up from each tier to the next; it reaches the cap of 1 around stage 1000.
		float num2 = 0.1f + (float)DEF.STAGE * 0.0009f;
		num2 = ((num2 >= 1f) ? 1f : num2);
		float num3 = 0f;
		float num4 = 100f;
		// Tiers 0 to 6 each keep (1 − share) of what remains and pass the rest on. The last tier
		// gets nothing here; the leftover is split evenly over all eight tiers afterwards, so the
		// total is exactly 100. At stage 0 (share 0.1) tier 0 gets 90, tier 1 gets 9, tier 2 gets
		// 0.9, and so on. At share 1 every tier ends at 12.5.
		for (int i = 0; i < DEF_Balancing_Jewel.tPercentList.Length; i++)
		{
			if (i == 0)
			{
				DEF_Balancing_Jewel.tPercentList[i] = num4 * (1f - num2);
				num4 = 100f - DEF_Balancing_Jewel.tPercentList[i];
			}
			else if (i == DEF_Balancing_Jewel.tPercentList.Length - 1)
			{
				// At this point num4 holds what tiers 0–6 left over, and it is divided by the tier
				// count.
				num3 = num4 / (float)DEF_Balancing_Jewel.tPercentList.Length;
				DEF_Balancing_Jewel.tPercentList[i] = 0f;
			}
			else
			{
				DEF_Balancing_Jewel.tPercentList[i] = num4 * (1f - num2);
				num4 -= DEF_Balancing_Jewel.tPercentList[i];
			}
		}
		for (int j = 0; j < DEF_Balancing_Jewel.tPercentList.Length; j++)
		{
			DEF_Balancing_Jewel.tPercentList[j] += num3;
		}
		float num5 = 0f;
		// Cumulative walk over the weights: at stage 0, a roll of 95 passes 90 and stops at 99,
		// returning tier 1.
		for (int k = 0; k < DEF_Balancing_Jewel.tPercentList.Length; k++)
		{
			num5 += DEF_Balancing_Jewel.tPercentList[k];
			if (num <= num5)
			{
				return k;
			}
		}
		// Reached only if float rounding leaves the running total below the roll.
		return 0;
	}

	/// <summary>
	/// Returns the stored amount when nPercent is true and five times it otherwise. The value is
	/// only as current as the last setFromMonster call.
	/// </summary>
	public static ScottGarland.BigInteger getFromMonster(bool nPercent)
	{
		if (!nPercent)
		{
			return DEF_Balancing_Jewel.gJewelFromMonster * 5;
		}
		return DEF_Balancing_Jewel.gJewelFromMonster;
	}

	/// <summary>
	/// Rebuilds gJewelFromMonster from a base of 50 by applying bonuses in sequence. Each percent
	/// bonus multiplies first and divides after, because BigInteger division truncates and dividing
	/// first would drop the fractions of the small running value.
	/// </summary>
	public static void setFromMonster()
	{
		DEF_Balancing_Jewel.gJewelFromMonster = 50;
		double num = DEF_Balancing_Emble.getHeroUpgradeEffect(12, DEF.getHeroUpgrade(12)) + 1.0;
		double num2 = (double)Datamanager.getPetSkillAbillity(35) + 1.0;
		double num3 = (double)(DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) * 0.01f + 1f);
		// The three factors are each scaled by 100 before truncation to long. The division by
		// 1000000 below removes all three scales, so with no bonuses 50 × 100³ / 1000000 gives
		// back 50.
		DEF_Balancing_Jewel.gJewelFromMonster *= (long)(num2 * 100.0);
		DEF_Balancing_Jewel.gJewelFromMonster *= (long)(num * 100.0);
		DEF_Balancing_Jewel.gJewelFromMonster *= (long)(num3 * 100.0);
		DEF.UPDATE_201809();
		DEF_Balancing_Jewel.gJewelFromMonster /= 1000000;
		// Accessory ability 35 adds tenths: an ability of 5 gives ×15/10, so 50 becomes 75.
		DEF_Balancing_Jewel.gJewelFromMonster *= DEF_Accesory.getAccesoryAbillity_BigInteger(35) + 10;
		DEF_Balancing_Jewel.gJewelFromMonster /= 10;
		DEF.UPDATE_20190408();
		// Adds the soul ring percent of the current value on top of it.
		DEF_Balancing_Jewel.gJewelFromMonster += DEF_Balancing_Jewel.gJewelFromMonster * (long)DEF_SOUL_RING.Balancing_Skill_Percent(DEF_SOUL_RING.SKILL.MONSTER_JEWEL) / 100;
		DEF_Balancing_Jewel.gJewelFromMonster *= pop_shield_upgrade.GetShieldBonus_METERIAL() + 100L;
		DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		DEF_Balancing_Jewel.gJewelFromMonster = DEF_Balancing_Emble.SetHonorEmbleEffect(DEF_Balancing_Jewel.gJewelFromMonster, DEF_Balancing_Emble.HONOR_EMBLE.JEWEL);
		long stoneValue = DEF.getStoneValue(DEF.SoulStone.JEWEL);
		if (stoneValue > 0L)
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 100L + stoneValue;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		// A passive jewel timer that is still running multiplies the amount by 10.
		if (Datamanager.CheckSkillPassiveTime(Datamanager.PASSIVE.JEWEL) > 0L)
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 10;
		}
		double num4 = 1.0;
		if (Datamanager.gJewelUse)
		{
			num4 = DEF_Balancing_Emble.getHeroUpgradeEffect(2, DEF.getHeroUpgrade(2)) + 1.0;
			DEF_Balancing_Jewel.gJewelFromMonster *= (long)(num4 * 100.0);
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		// Armor costume 0 gives a random chance, in whole percent taken from its ability, of ×5
		// when awakened or ×2 otherwise. Because of this roll, repeated calls can give different
		// results.
		if (DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 0) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, 0))
		{
			int num5 = (int)DEF_COSTUME.getAbillity(DEF_COSTUME.SORT.ARMOR, 0);
			int num6 = UnityEngine.Random.Range(0, 100);
			if (num6 < num5)
			{
				if (DEF_COSTUME.getAwake(DEF_COSTUME.SORT.ARMOR, 0))
				{
					DEF_Balancing_Jewel.gJewelFromMonster *= 5;
				}
				else
				{
					DEF_Balancing_Jewel.gJewelFromMonster *= 2;
				}
			}
		}
		int num7 = 0;
		// Sock slots 0–2 and 6–9 add 10 percent per level, and slots 3 and 5 add 100 percent per
		// level. Level 2 in slot 0 gives ×120/100; level 2 in slot 3 gives ×300/100.
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 100 + DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) * 10;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 1;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 100 + DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) * 10;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 2;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 100 + DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) * 10;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 3;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 100 + DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) * 100;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 5;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 100 + DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) * 100;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 6;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 100 + DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) * 10;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 7;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 100 + DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) * 10;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 8;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 100 + DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) * 10;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 9;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 100 + DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) * 10;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 10;
		// From slot 10 on, a level of 0 passes the check, so only a negative level or a failed set
		// check excludes the slot.
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			int num8 = 0;
			// Counts sock slots 0–34 whose level is not negative; ten or more gives ×3, fewer
			// gives ×2.
			for (int i = 0; i < 35; i++)
			{
				if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, i) >= 0)
				{
					num8++;
				}
			}
			if (num8 >= 10)
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 3;
			}
			else
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 2;
			}
		}
		num7 = 11;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			if (DEF_COSTUME.CheckFullSet_11())
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 4;
			}
			else
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 2;
			}
		}
		num7 = 12;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			if (DEF_COSTUME.CheckFullSet_12())
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 200;
			}
			else
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 110;
			}
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 13;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			if (DEF_COSTUME.CheckFullSet_13())
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 300;
			}
			else
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 150;
			}
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 14;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			if (DEF.gManagerLevel == 0)
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 200;
			}
			else
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 220;
			}
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 15;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			// Base of 400 percent, or 150 when gManagerLevel is 0, plus 200 with the full set. For
			// example, manager level 0 with the full set gives 350, which is ×3.5.
			int num9 = 400;
			if (DEF.gManagerLevel == 0)
			{
				num9 = 150;
			}
			if (DEF_COSTUME.CheckFullSet(num7))
			{
				num9 += 200;
			}
			DEF_Balancing_Jewel.gJewelFromMonster *= num9;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 16;
		// Slot 16 applies only up to stage 1000.
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7) && DEF.STAGE <= 1000)
		{
			if (DEF_COSTUME.CheckFullSet(num7))
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 400;
			}
			else
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 130;
			}
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 17;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			int num10 = 200;
			DEF_Balancing_Jewel.gJewelFromMonster *= num10;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 18;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			// No change unless the sword bonus is at least 39; then ×2, or ×4 with the full set.
			int num11 = 100;
			if (DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) >= 39)
			{
				num11 = 200;
				if (DEF_COSTUME.CheckFullSet(num7))
				{
					num11 = 400;
				}
			}
			DEF_Balancing_Jewel.gJewelFromMonster *= num11;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 19;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			int num12 = 100;
			int num13 = 0;
			// Each of the 14 accessory slots that holds an item of grade 3 or more adds 10
			// percent. It adds 10 more each if armor or helmet costume 19 has a level. Three such
			// items with armor only give 160, which is ×1.6.
			for (int j = 0; j < 14; j++)
			{
				int accesorySetting = DEF.getAccesorySetting(j, -1);
				if (accesorySetting >= 0 && DEF.getAccesoryGrade(DEF.AccesoryList(accesorySetting)) >= 3)
				{
					num13++;
					num12 += 10;
					if (DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, num7) > 0)
					{
						num12 += 10;
					}
					if (DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, num7) > 0)
					{
						num12 += 10;
					}
				}
			}
			DEF_Balancing_Jewel.gJewelFromMonster *= num12;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 20;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 400;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 21;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			if (DEF_COSTUME.CheckFullSet(num7))
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 400;
			}
			else
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 200;
			}
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 22;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			int num14 = 0;
			// A jewel stone value of 100 or more adds 20 percent to either branch.
			if (DEF.getStoneValue(DEF.SoulStone.JEWEL) >= 100L)
			{
				num14 = 20;
			}
			if (DEF_COSTUME.CheckFullSet(num7))
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 400 + num14;
			}
			else
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 300 + num14;
			}
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 23;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			if (DEF_COSTUME.CheckFullSet(num7))
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 400;
			}
			else
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 200;
			}
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 24;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			if (DEF_COSTUME.CheckFullSet(num7))
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 2100;
			}
			else
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 1100;
			}
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 27;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			// The larger ×4 needs both full sets 25 and 26.
			if (DEF_COSTUME.CheckFullSet_25() && DEF_COSTUME.CheckFullSet_26())
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 400;
			}
			else
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 150;
			}
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 28;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			if (DEF.KnightSoul >= 10000L)
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 2100;
			}
			else
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 1100;
			}
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 29;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			// If any of the first four passive timers is running, the bonus is ×11 instead of ×6.
			if (DEF.gSkillPassiveTime[0] > 0L || DEF.gSkillPassiveTime[1] > 0L || DEF.gSkillPassiveTime[2] > 0L || DEF.gSkillPassiveTime[3] > 0L)
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 1100;
			}
			else
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 600;
			}
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 30;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			int num15 = 0;
			// Counts owned wing costumes; five or more gives ×11.
			for (int k = 0; k < DEF.gCostumeWing.Length; k++)
			{
				if (DEF.gCostumeWing[k] > 0)
				{
					num15++;
				}
			}
			if (num15 >= 5)
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 1100;
			}
			else
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 600;
			}
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 31;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 2600;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 32;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 2600;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 33;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 2600;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 34;
		if (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, num7) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, num7))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 2100;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		// Super upgrades on sock slots 7–11 each add their ability as a percent when CheckSUPER
		// reports a positive grade.
		num7 = 7;
		int num16 = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.SOCK, num7);
		int num17 = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.SOCK, num7, num16);
		if (num16 > 0)
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 100 + num17;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 8;
		num16 = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.SOCK, num7);
		num17 = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.SOCK, num7, num16);
		if (num16 > 0)
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 100 + num17;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 9;
		num16 = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.SOCK, num7);
		num17 = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.SOCK, num7, num16);
		if (num16 > 0)
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 100 + num17;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 10;
		num16 = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.SOCK, num7);
		num17 = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.SOCK, num7, num16);
		if (num16 > 0)
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 100 + num17;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num7 = 11;
		num16 = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.SOCK, num7);
		num17 = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.SOCK, num7, num16);
		if (num16 > 0)
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 100 + num17;
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		int num18 = 0;
		// Manager shoes 0 and 1 each need a level, a get6RingMakeCount of at least
		// MANAGER_NEED_6RING_COUNT, and the set check on index + 1. Each gives ×5, or ×10 when the
		// matching cape set also holds, since ×500, ×2 and /100 combine.
		if (DEF_COSTUME.LevelManagerElse(DEF_COSTUME.SORT.MANAGER_SHOES, num18) > 0 && DEF_Accesory.get6RingMakeCount >= DEF_COSTUME.MANAGER_NEED_6RING_COUNT(DEF_COSTUME.SORT.MANAGER_SHOES, num18) && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.MANAGER_SHOES, num18 + 1))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 500;
			if (DEF_COSTUME.LevelManagerElseSet(num18) && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.MANAGER_CAPE, num18 + 1))
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 2;
			}
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		num18 = 1;
		if (DEF_COSTUME.LevelManagerElse(DEF_COSTUME.SORT.MANAGER_SHOES, num18) > 0 && DEF_Accesory.get6RingMakeCount >= DEF_COSTUME.MANAGER_NEED_6RING_COUNT(DEF_COSTUME.SORT.MANAGER_SHOES, num18) && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.MANAGER_SHOES, num18 + 1))
		{
			DEF_Balancing_Jewel.gJewelFromMonster *= 500;
			if (DEF_COSTUME.LevelManagerElseSet(num18) && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.MANAGER_CAPE, num18 + 1))
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 2;
			}
			DEF_Balancing_Jewel.gJewelFromMonster /= 100;
		}
		// Wing 20 at levels 1–9 gives 200 percent plus 50 per level above 1, so level 3 gives ×3
		// and level 9 gives ×6. Level 10 and above gives ×10.
		int num19 = DEF_COSTUME.GET_WING_LEVEL(20);
		if (num19 > 0)
		{
			if (num19 < 10)
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 200 + 50 * (num19 - 1);
				DEF_Balancing_Jewel.gJewelFromMonster /= 100;
			}
			else
			{
				DEF_Balancing_Jewel.gJewelFromMonster *= 10;
			}
		}
		// The ranking buff percent is applied last, after every other multiplier.
		DEF_Balancing_Jewel.gJewelFromMonster *= 100 + DEF_Balancing.RankingBuff_MonsterJewel(DEF.gRankingLevel);
		DEF_Balancing_Jewel.gJewelFromMonster /= 100;
	}

	public static ScottGarland.BigInteger getChangeCoin(int nJewel, int nLevel)
	{
		return 0;
	}

	/// <summary>
	/// Price is 1000 × 1000^nJewel × nLevel. nJewel 2 with level 3 gives 3,000,000,000, and nJewel
	/// of 0 or less gives 1000 × nLevel.
	/// </summary>
	public static ScottGarland.BigInteger getSellCoin(int nJewel, int nLevel)
	{
		DEF_Balancing_Jewel.gPrice = 1000;
		for (int i = 0; i < nJewel; i++)
		{
			DEF_Balancing_Jewel.gPrice *= 1000;
		}
		DEF_Balancing_Jewel.gPrice *= nLevel;
		return DEF_Balancing_Jewel.gPrice;
	}

	/// <summary>
	/// Ticket cap starts at 50 and grows by 20 per jewel bag level; bag level 2 gives 90 free or
	/// 270 otherwise.
	/// </summary>
	public static long getMaxAutoTicket(bool nFree)
	{
		long num = 50L + DEF.getJewelBagLevel * 20;
		if (nFree)
		{
			return num;
		}
		return num * 3L;
	}

	/// <summary>
	/// Bag capacity by level, in three bands: below 5, 5 to 11, and 12 and up.
	/// </summary>
	public static ScottGarland.BigInteger getJewelBagMax(int nLevel)
	{
		int num = 12;
		if (nLevel < 5)
		{
			// Levels 0–4 give 15000, 35000, 65000, 105000 and 155000.
			return 15000 + nLevel * (15000 + nLevel * 5000);
		}
		if (nLevel < num)
		{
			// Levels 5–11 start from the level-4 value and grow ×1.5 per level with truncation:
			// level 5 is 232500 and level 11 is 2648317.
			DEF_Balancing_Jewel.m_TempBig = 155000;
			for (int i = 0; i < nLevel - 4; i++)
			{
				DEF_Balancing_Jewel.m_TempBig *= 150;
				DEF_Balancing_Jewel.m_TempBig /= 100;
			}
			return DEF_Balancing_Jewel.m_TempBig;
		}
		DEF_Balancing_Jewel.m_TempBig = 155000;
		// Rebuilds the level-11 value (seven ×1.5 steps) before applying the steeper growth.
		for (int j = 0; j < num - 1 - 4; j++)
		{
			DEF_Balancing_Jewel.m_TempBig *= 150;
			DEF_Balancing_Jewel.m_TempBig /= 100;
		}
		int num2 = nLevel - (num - 1);
		for (int k = 0; k < num2; k++)
		{
			// The factor depends on the number of levels above 11, not on the loop counter, so
			// every step uses the same factor. Level 12 gives ×4 once, level 13 gives ×6 twice
			// (×36), and from level 16 on the factor is capped at 12.
			int num3 = num2 * 2 + 2;
			num3 = ((num3 > 12) ? 12 : num3);
			DEF_Balancing_Jewel.m_TempBig *= num3;
		}
		return DEF_Balancing_Jewel.m_TempBig;
	}

	/// <summary>
	/// Coin cost of the backup is half the cash cost for the same bag level: 25 at level 0 and 700
	/// at level 12.
	/// </summary>
	public static int getNeedJewelBackUPCoin
	{
		get
		{
			int jewelBagLevel = DEF.getJewelBagLevel;
			int num = 0;
			if (jewelBagLevel == 0)
			{
				num = 50;
			}
			else if (jewelBagLevel == 1)
			{
				num = 100;
			}
			else if (jewelBagLevel == 2)
			{
				num = 200;
			}
			else if (jewelBagLevel == 3)
			{
				num = 300;
			}
			else if (jewelBagLevel == 4)
			{
				num = 400;
			}
			else if (jewelBagLevel == 5)
			{
				num = 500;
			}
			else if (jewelBagLevel == 6)
			{
				num = 600;
			}
			else if (jewelBagLevel == 7)
			{
				num = 700;
			}
			else if (jewelBagLevel == 8)
			{
				num = 800;
			}
			else if (jewelBagLevel == 9)
			{
				num = 900;
			}
			else
			{
				// Above level 9 the cost grows by 200 per level from 1000 and caps at 2000 from
				// level 15 on; level 12 gives 1400.
				num = 1000 + 200 * (jewelBagLevel - 10);
				num = ((num > 2000) ? 2000 : num);
			}
			return num / 2;
		}
	}

	/// <summary>
	/// Cash cost of the backup for the current jewel bag level, using the same table as the coin
	/// cost but without halving.
	/// </summary>
	public static int getNeedJewelBackUPCash
	{
		get
		{
			int jewelBagLevel = DEF.getJewelBagLevel;
			int num = 0;
			if (jewelBagLevel == 0)
			{
				num = 50;
			}
			else if (jewelBagLevel == 1)
			{
				num = 100;
			}
			else if (jewelBagLevel == 2)
			{
				num = 200;
			}
			else if (jewelBagLevel == 3)
			{
				num = 300;
			}
			else if (jewelBagLevel == 4)
			{
				num = 400;
			}
			else if (jewelBagLevel == 5)
			{
				num = 500;
			}
			else if (jewelBagLevel == 6)
			{
				num = 600;
			}
			else if (jewelBagLevel == 7)
			{
				num = 700;
			}
			else if (jewelBagLevel == 8)
			{
				num = 800;
			}
			else if (jewelBagLevel == 9)
			{
				num = 900;
			}
			else
			{
				num = 1000 + 200 * (jewelBagLevel - 10);
				num = ((num > 2000) ? 2000 : num);
			}
			return num;
		}
	}
}

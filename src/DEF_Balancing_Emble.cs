/*
 * Holds the balance rules for emble items. Static formulas turn hero upgrade levels, the stage,
 * pet levels and emble levels into emble counts, costs and effect percentages. The class also
 * keeps a static table with ten rows of thirty honor emble levels, one row per HONOR_EMBLE value,
 * where -1 marks an empty slot. Init must run before any table method, because it creates the
 * rows. LoadData and SaveData round-trip the table as comma text, and ADD and REMOVE shift entries
 * so a row built only through them stays in non-increasing order. Slot 0 of a row feeds
 * getHonorEmbleNowValue, then getHonorEmbleValue and a base table, and SetHonorEmbleEffect applies
 * the result.
 */
using ScottGarland;
using System;
using System.Text;
using UnityEngine;

public class DEF_Balancing_Emble
{
    /// <summary>
    /// The value chosen here selects the branch in getEmbleCount; any value not listed there yields
    /// 0.
    /// </summary>
    public enum EMBLE
    {
        // 장비 엠블
        WEAPON,										    // 무기 강화
        NECKLESS,                                       // 방어구 강화
        DEFENCE,										// 보호구 강화
        STAGE, 										    // 스테이지 강화
        PET,                                            // 펫 강화
    }

    /// <summary>
    /// Each value cast to int is a row index into gEmbleNackace and DEF.gEmbleBag, and the ten
    /// values line up with the 0 to 9 results of getHonorEmbleRandomSort.
    /// </summary>
    public enum HONOR_EMBLE
    {
        PET_ATT,                                        // 펫 공격력 엠블
        PET_CRT,                                        // 펫 치명타 엠블
        ATT,                                            // 공격력 엠블
        CRT,                                            // 치명타 엠블
        EMBLE,                                          // 엠블 도둑 엠블
        GOLD,                                           // 황금 근위대 엠블
        JEWEL,                                          // 최후의 어깨 보호대 엠블
        MONGOLD,                                        // 황금석 엠블
        KNIGHTSOUL_COUNT,                               // 소환술의 기본 영혼 엠블
        KNIGHTSOUL_SPEED,                               // 소환술의 거품 엠블
    }

    /// <summary>
    /// Levels at or above this value skip the cap to 59 in EmbleNacklaceADD, getHonorEmbleBase and
    /// getHonorEmbleBaseEmble, and only such levels can be raised by EmbleNacklaceSuperLevelUP.
    /// </summary>
    public const int SUPER_LEVEL = 99;
    /// <summary>
    /// This is the length of every table row and of tTempList's intended use, and it is also reused
    /// as the literal 30 in GetPiecePercent and GetPieceCount, so changing it changes those results
    /// too.
    /// </summary>
    public const int NACKLACE_MAX_COUNT = 30;

	/// <summary>
	/// Goes up by one for each band of ten levels below 50. Above that it grows by 5 per level,
	/// with 59 fixed at 100: level 50 gives 5+1*5=10, level 55 gives 35 and level 58 gives 50. The
	/// second parameter does not affect the result.
	/// </summary>
	public static int GetPiecePercent(int nLevel, int nCount)
	{
        if (nLevel < 10)
            return 1;
        else if (nLevel < 20)
            return 2;
        else if (nLevel < NACKLACE_MAX_COUNT)
            return 3;
        else if (nLevel < 40)
            return 4;
        else if (nLevel < 50)
            return 5;
        else if (nLevel == 59)
            return 100;
        else
            return 5 + ((nLevel - 49) * 5);
	}
    /// <summary>
    /// Levels below 50 need 10, levels 50 to 59 use the per-level table, and any level of 60 or
    /// more falls through to 1.
    /// </summary>
    public static int GetPieceCount(int nLevel, int nCount)
    {
        if (nLevel < 50)
            return 10;
        else if (nLevel == 50)
            return 20;
        else if (nLevel == 51)
            return NACKLACE_MAX_COUNT;
        else if (nLevel == 52)
            return 50;
        else if (nLevel == 53)
            return 80;
        else if (nLevel == 54)
            return 150;
        else if (nLevel == 55)
            return 250;
        else if (nLevel == 56)
            return 450;
        else if (nLevel == 57)
            return 800;
        else if (nLevel == 58)
            return 1500;
        else if (nLevel == 59)
            return 3000;
        return 1;
    }
    /// <summary>
    /// From level 49 upward the cost is 500 per unit of nCount, so a count of 3 costs 1500; below
    /// 49 it is free.
    /// </summary>
    public static int NeedCash(int nLevel, int nCount)
    {
        if (nLevel >= 49)
            return nCount * 500;
        return 0;
    }

   
	/// <summary>
	/// Returns 0 for any sort without a branch. Each branch reads live game state from DEF, so the
	/// result changes as that state changes.
	/// </summary>
	public static long getEmbleCount(EMBLE nSort)
	{
        long nResult = 0;
		if (nSort == EMBLE.WEAPON)
        {
            int nLevel = DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD);
            // Quadratic in the sword plus-level: level 10 gives 10*(20+5)*2 = 500. The product is
            // formed in int arithmetic before being stored in the long.
            nResult = (nLevel * ((nLevel * 2) + 5)) * 2;
        }
        else if (nSort == EMBLE.NECKLESS)
        {
            int nLevel = DEF.GetHeroWeaponPlus(DEF.WEAPON.NECKLESS);
            // Level 10 gives 10*(40+10)*4 = 2000. The DEFENCE branch below uses the same formula.
            nResult = (nLevel * ((nLevel * 4) + 10)) * 4;
        }
        else if (nSort == EMBLE.DEFENCE)
        {
            int nLevel = DEF.GetHeroWeaponPlus(DEF.WEAPON.DEFENCE);
            nResult = (nLevel * ((nLevel * 4) + 10)) * 4;
        }
        else if (nSort == EMBLE.STAGE)
        {
            // Stage 250 gives 250*((150/10)+1) = 4000. Stage 50 gives 50*(-5+1) = -200, and the
            // next line turns that into 0.
            nResult = DEF.STAGE * ((DEF.STAGE - 100) / 10 + 1);
            nResult = nResult <= 0 ? 0 : nResult;
        }
        else if (nSort == EMBLE.PET)
        {
            // First pass: find the highest level among occupied pets (Index of 0 or more) whose
            // State is 0, and decide whether every such pet fails the sort and level test.
            int nMaxLevel = 0;
            bool bLevelAllZero = true;
            for (int i = 0; i < DEF.gPetList.Length; i++)
            {
                if (DEF.gPetList[i].Index >= 0)
                {
                    if (DEF.gPetList[i].State == 0)
                    {
                        int lv = DEF.gPetList[i].Level;
                        if (lv > nMaxLevel)
                        {
                            nMaxLevel = lv;
                        }
                        if (lv < 2000)
                        {
                            int nPetSort = DEF.gPetList[i].Sort * 10;
                            // Only pets whose Sort times ten is 10, 20, 30, 40 or 50 and whose
                            // level is under 2000 clear the flag. If none qualify, the second pass
                            // values every counted pet at the best level.
                            if (nPetSort == 10 ||
                            nPetSort == 20 ||
                            nPetSort == 30 ||
                            nPetSort == 40 ||
                            nPetSort == 50)
                            {
                                bLevelAllZero = false;
                            }
                        }
                    }
                }
            }
            if (bLevelAllZero == true)
            {
                DEF.DEBUG("Best Level : " + nMaxLevel);
            }
            // Second pass: each counted pet adds ((lv/5)+1)*((lv/50)+1) with integer division, so
            // level 120 adds 25*3 = 75 and level 0 adds 1. An empty pet list yields 0.
            for (int i = 0; i < DEF.gPetList.Length; i++)
            {
                if (DEF.gPetList[i].Index >= 0)
                {
                    if (DEF.gPetList[i].State == 0)
                    {
                        int lv = DEF.gPetList[i].Level;
                        if (bLevelAllZero == true)
                        {
                            lv = nMaxLevel;
                        }
                        nResult += ((lv / 5) + 1) * ((lv / 50) + 1);
                    }
                }
            }
        }
		return nResult;
	}
    /// <summary>
    /// Returns 500 whatever amount is passed.
    /// </summary>
    public static int getEmbleCash(BigInteger nEmble)
    {
        return 500;
    }

	/// <summary>
	/// Indexes 0 to 4 share 100 + 300 per level, so level 4 costs 1300; any other index returns -1.
	/// The level is cast to int before the multiply.
	/// </summary>
	public static int getHeroUpgradeCash(int nIndex, long nLevel)
	{
        if (nIndex == 0)
            return 100 + (300 * (int)nLevel);
        else if (nIndex == 1)
            return 100 + (300 * (int)nLevel);
        else if (nIndex == 2)
            return 100 + (300 * (int)nLevel);
        else if (nIndex == 3)
            return 100 + (300 * (int)nLevel);
        else if (nIndex == 4)
            return 100 + (300 * (int)nLevel);
		return -1;
	}
	/// <summary>
	/// Indexes 5 to 12 use banded costs of ten thousand levels each. The step per level rises by
	/// 100 per band, and each band starts where the previous one ends: level 9999 in the first band
	/// gives 1000000, and level 10000 gives 1000100. Other indexes use 100 + 300 per level in
	/// BigInteger.
	/// </summary>
	public static BigInteger getHeroUpgradeHonor(int nIndex, long nLevel)
	{
		if (nIndex >= 5 && nIndex <= 12)
		{
            if (nLevel < 10000)
                return 100 + (100 * nLevel);
            else if (nLevel < 20000)
                return 1000100 + (200 * (nLevel - 10000));
            else if (nLevel < 30000)
                return 3000100 + (300 * (nLevel - 20000));
            else if (nLevel < 40000)
                return 6000100 + (400 * (nLevel - 30000));
            else if (nLevel < 50000)
                return 10000100 + (500 * (nLevel - 40000));
            else if (nLevel < 60000)
                return 15000100 + (600 * (nLevel - 50000));
            else if (nLevel < 70000)
                return 21000100 + (700 * (nLevel - 60000));
            else if (nLevel < 80000)
                return 28000100 + (800 * (nLevel - 70000));
            else if (nLevel < 90000)
                return 36000100 + (900 * (nLevel - 80000));
            else if (nLevel < 100000)
                return 45000100 + (1000 * (nLevel - 90000));

            // At 100000 and above, ten is the band number. Level 100000 gives
            // (10 * 11 / 2) * 1000000 + 100 = 55000100.
            BigInteger ten = nLevel / 10000;
            BigInteger nValue = (1 + ten) * ten / 2;
            nValue = nValue * 1000000 + 100;
            // The band step is 100 per band number plus 100. For level 123456 the band number is
            // 12, the base is 78*1000000+100, and adding 1300*3456 = 4492800 gives 82492900.
            nValue += (100 + ten * 100) * (nLevel - (ten * 10000));
            return nValue;
		}
		return 100 + (300 * nLevel);
    }

	/// <summary>
	/// Indexes below 4, negatives included, cap at 10, and indexes above 12 cap at 30. Indexes 4 to
	/// 12 are effectively uncapped at 1000000000000.
	/// </summary>
	public static long getHeroUpgradeMax(int nIndex)
	{
		if (nIndex < 4)
		{
			return 10;
		}
		else if (nIndex > 12)
		{
			return 30;
		}
		return 1000000000000;
	}

	/// <summary>
	/// For indexes 0 to 3, the level term is scaled by a wing multiplier from DEF_COSTUME and
	/// doubled under the VIP flag. Indexes 4 to 25 are plain linear rates, and any other index
	/// returns 1. The math runs in float before widening to double, so large levels lose precision.
	/// </summary>
	public static double getHeroUpgradeEffect(int nIndex, long nLevel)
	{
        int iVip = 1;
        if (nIndex == 0 || nIndex == 1 || nIndex == 2 || nIndex == 3)
        {
            // Doubling applies only when DEF.gSkillVIP equals the exact text SKILL_VIP, and only
            // to indexes 0 to 3.
            if (DEF.gSkillVIP.Equals("SKILL_VIP"))
            {
                iVip = 2;
            }
        }
        if (nIndex == 0)
        {
            int nWingLevel = DEF_COSTUME.GET_WING_LEVEL(3);
            if (nWingLevel > 0)
            {
                if (nWingLevel < 10)
                {
                    // Wing levels 1 to 9 scale from 1.5 up to 2.3 in steps of 0.1, and level 10 or
                    // more jumps to a flat 4. For example, hero level 10 with wing level 3 gives
                    // (1+2)*1.7 = 5.1, or 10.2 with VIP.
                    return (1 + nLevel * 0.2f) * (1.5f + ((nWingLevel - 1) * 0.1f)) * iVip;
                }
                else
                {
                    return (1 + nLevel * 0.2f) * 4 * iVip;
                }
            }
			return (1 + nLevel * 0.2f) * iVip;
        }
        else if (nIndex == 1)
        {
            int nWingLevel = DEF_COSTUME.GET_WING_LEVEL(4);
            if (nWingLevel > 0)
            {
                if (nWingLevel < 10)
                {
                    // Same shape as index 0, but with 0.5 per level, so level 10 gives a base of 6
                    // before the wing multiplier.
                    return (1 + nLevel * 0.5f) * (1.5f + ((nWingLevel - 1) * 0.1f)) * iVip;
                }
                else
                {
                    return (1 + nLevel * 0.5f) * 4 * iVip;
                }
            }
            return (1 + nLevel * 0.5f) * iVip;
        }
        else if (nIndex == 2)
        {
            int nWingLevel = DEF_COSTUME.GET_WING_LEVEL(5);
            if (nWingLevel > 0)
            {
                if (nWingLevel < 10)
                {
                    return (1 + nLevel * 0.2f) * (1.5f + ((nWingLevel - 1) * 0.1f)) * iVip;
                }
                else
                {
                    return (1 + nLevel * 0.2f) * 4 * iVip;
                }
            }
            return (1 + nLevel * 0.2f) * iVip;
        }
        else if (nIndex == 3)
        {
            int nWingLevel = DEF_COSTUME.GET_WING_LEVEL(6);
            if (nWingLevel > 0)
            {
                if (nWingLevel < 10)
                {
                    return (1 + nLevel * 0.5f) * (1.5f + ((nWingLevel - 1) * 0.1f)) * iVip;
                }
                else
                {
                    return (1 + nLevel * 0.5f) * 4 * iVip;
                }
            }
            return (1 + nLevel * 0.5f) * iVip;
        }
		else if (nIndex == 4)
		{
			return 0.1f * nLevel;
		}
		else if (nIndex == 5)
		{
			return 0.2f * nLevel;
		}
		else if (nIndex == 6)
		{
			return 0.2f * nLevel;
		}
		else if (nIndex == 7)
		{
			return 0.2f * nLevel;
		}
		else if (nIndex == 8)
		{
			return 0.2f * nLevel;
		}
		else if (nIndex == 9)
		{
			return 0.2f * nLevel;
		}
		else if (nIndex == 10)
		{
			return 0.1f * nLevel;
		}
		else if (nIndex == 11)
		{
			return 0.2f * nLevel;
		}
		else if (nIndex == 12)
		{
			return 0.1f * nLevel;
		}
		else if (nIndex == 13)
		{
			return 0.02f * nLevel;
		}
		else if (nIndex == 14)
		{
			return 1.0f * nLevel;
		}
		else if (nIndex == 15)
		{
			return 1.0f * nLevel;
		}
		else if (nIndex == 16)
		{
			return 0.01f * nLevel;
		}
        else if (nIndex == 17)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 18)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 19)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 20)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 21)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 22)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 23)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 24)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 25)
        {
            return 0.01f * nLevel;
        }
		return 1;
	}

	// Inner Method
    public static void Init()
    {
        // Must run before LoadData, SaveData or any row method, since the ten rows stay null until
        // here. Every slot starts at -1, which the row methods treat as empty.
        for (int i = 0; i < 10; i++)
        {
            gEmbleNackace[i] = new int[NACKLACE_MAX_COUNT];
            for (int j = 0; j < gEmbleNackace[i].Length; j++)
            {
                gEmbleNackace[i][j] = -1;
            }
        }
    }
    /// <summary>
    /// Expects at least 300 comma-separated integers in row-major order, row 0 slots 0 to 29 first.
    /// Fewer fields throw an index error, and a non-numeric field makes int.Parse throw. Whatever
    /// loaded before the failure stays.
    /// </summary>
    public static void LoadData(string nData)
    {
        String[] tData = nData.Split(new char[] { ',' });
        for (int i = 0; i < 10; i++)
        {
            for (int j = 0; j < gEmbleNackace[i].Length; j++)
            {
                // The flat field index is row*30+slot, so row 2 slot 5 reads field 65.
                gEmbleNackace[i][j] = int.Parse(tData[i * NACKLACE_MAX_COUNT + j]);
            }
        }
    }

    /// <summary>
    /// Writes all 300 slots in the order LoadData reads them, each followed by a comma. The
    /// trailing comma leaves an empty last field after Split, which LoadData never reads.
    /// </summary>
    public static string SaveData()
    {
        // The StringBuilder is shared with getSpriteEmble, so it is emptied first. The returned
        // string from ToString is separate from the builder, so later reuse does not change it.
        m_TempStr.Remove(0, m_TempStr.Length);
        for (int i = 0; i < 10; i++)
        {
            for (int j = 0; j < gEmbleNackace[i].Length; j++)
            {
                m_TempStr.Append(gEmbleNackace[i][j].ToString());
                m_TempStr.Append(",");
            }
        }
        return m_TempStr.ToString();
    }

    /// <summary>
    /// Raises slot 0 of the row by one only when it already holds a super level (99 or more);
    /// otherwise nothing changes.
    /// </summary>
    public static void EmbleNacklaceSuperLevelUP(HONOR_EMBLE nSort)
    {
        if (gEmbleNackace[(int)nSort][0] >= SUPER_LEVEL)
        {
            gEmbleNackace[(int)nSort][0]++;
        }
    }
	/// <summary>
	/// Returns the live row array, not a copy, so writes through it change the stored table.
	/// </summary>
	public static int[] EmbleNacklace(HONOR_EMBLE nSort)
    {
        return gEmbleNackace[(int)nSort];
    }

    /// <summary>
    /// Inserts a level before the first slot holding a smaller value, shifting later entries down
    /// by one and dropping whatever sat in the last slot. Returns false when no slot is smaller,
    /// for example when a full row has no value below the level.
    /// </summary>
    public static bool EmbleNacklaceADD(HONOR_EMBLE nSort, int nLevel)
    {
        int nFirstEmptyPosition = -1;
        int nRealLevel = nLevel;
        if (nLevel < SUPER_LEVEL)
        {
            // Levels 60 to 98 are stored as 59, while super levels of 99 or more keep their value.
            nRealLevel = nRealLevel > 59 ? 59 : nRealLevel;
        }
        for (int i = 0; i < gEmbleNackace[(int)nSort].Length; i++)
        {
            // The row is snapshotted into tTempList first, because the shift below overwrites
            // entries it still needs to read.
            tTempList[i] = gEmbleNackace[(int)nSort][i];
            if (gEmbleNackace[(int)nSort][i] < nRealLevel && nFirstEmptyPosition < 0)
            {
                nFirstEmptyPosition = i;
            }
        }
        if (nFirstEmptyPosition < 0)
        {
            return false;
        }
        else
        {
            for (int i = 0; i < gEmbleNackace[(int)nSort].Length; i++)
            {
                if (i == nFirstEmptyPosition)
                {
                    gEmbleNackace[(int)nSort][nFirstEmptyPosition] = nRealLevel;
                }
				else if (i > nFirstEmptyPosition)
				{
					// Shift example: row [50,30,-1,...] with level 40 finds slot 1, writes 40
					// there, and moves 30 into slot 2, giving [50,40,30,-1,...].
					gEmbleNackace[(int)nSort][i] = tTempList[i - 1];
				}
            }
            return true;
        }
    }
    /// <summary>
    /// Removes the first slot equal to the level, with no cap applied, and pulls later entries up
    /// one place. The freed last slot is set to -1. Returns false if no slot matches.
    /// </summary>
    public static bool EmbleNacklaceREMOVE(HONOR_EMBLE nSort, int nLevel)
    {
        int nFirstPosition = -1;
        for (int i = 0; i < gEmbleNackace[(int)nSort].Length; i++)
        {
            tTempList[i] = gEmbleNackace[(int)nSort][i];
            if (gEmbleNackace[(int)nSort][i] == nLevel && nFirstPosition < 0)
            {
                nFirstPosition = i;
            }
        }
        if (nFirstPosition < 0)
        {
            return false;
        }
        else
        {
            // Example: [50,40,30,-1,...] with level 40 copies 30 into slot 1 and -1 into slot 2
            // from the snapshot, then the line after the loop clears slot 29.
            for (int i = 0; i < gEmbleNackace[(int)nSort].Length-1; i++)
            {
                if (i >= nFirstPosition)
                {
                    gEmbleNackace[(int)nSort][i] = tTempList[i + 1];
                }
            }
            gEmbleNackace[(int)nSort][gEmbleNackace[(int)nSort].Length - 1] = - 1;
            return true;
        }

    }

    /// <summary>
    /// Counts slots exactly equal to the level with no cap applied, so passing -1 counts the empty
    /// slots.
    /// </summary>
    public static int EmbleNacklaceLevelCount(HONOR_EMBLE nSort, int nLevel)
    {
        int nCount = 0;
        int nRealLevel = nLevel;
        for (int i = 0; i < gEmbleNackace[(int)nSort].Length; i++)
        {
            if (gEmbleNackace[(int)nSort][i] == nRealLevel)
            {
                nCount++;
            }
        }
        return nCount;
    }
	/// <summary>
	/// Rewrites only the first matching slot and stops. The row is not re-sorted afterward, so the
	/// order kept by EmbleNacklaceADD can change.
	/// </summary>
	public static void EmbleNacklaceLevelChange(HONOR_EMBLE nSort, int nFromLevel, int nToLevel)
	{
		for (int i = 0; i < gEmbleNackace[(int)nSort].Length; i++)
		{
			if (gEmbleNackace[(int)nSort][i] == nFromLevel)
			{
                gEmbleNackace[(int)nSort][i] = nToLevel;
                DEF.DEBUG("Change From : " + nFromLevel + " / ToLevel : " + nToLevel);
				break;
			}
		}
	}

    /// <summary>
    /// Builds a sprite name from a per-sort prefix and a tier suffix. The shared StringBuilder is
    /// cleared first, and any sort without a case gets no prefix.
    /// </summary>
    public static String getSpriteEmble(HONOR_EMBLE nSort, int nLevel)
    {
        m_TempStr.Remove(0, m_TempStr.Length);
        switch (nSort)
        {
            case HONOR_EMBLE.PET_ATT:
                m_TempStr.Append("emble_p_att_");
                break;
            case HONOR_EMBLE.PET_CRT:
                m_TempStr.Append("emble_p_crt_");
                break;
            case HONOR_EMBLE.ATT:
                m_TempStr.Append("emble_att_");
                break;
            case HONOR_EMBLE.CRT:
                m_TempStr.Append("emble_crt_");
                break;
            case HONOR_EMBLE.EMBLE:
                m_TempStr.Append("emble_honor_");
                break;
            case HONOR_EMBLE.GOLD:
                m_TempStr.Append("emble_shop_gold_");
                break;
            case HONOR_EMBLE.JEWEL:
                m_TempStr.Append("emble_material_");
                break;
            case HONOR_EMBLE.MONGOLD:
                m_TempStr.Append("emble_mon_gold_");
                break;
            case HONOR_EMBLE.KNIGHTSOUL_COUNT:
                m_TempStr.Append("emble_knight_max_");
                break;
            case HONOR_EMBLE.KNIGHTSOUL_SPEED:
                m_TempStr.Append("emble_knight_speed_");
                break;
            default:
                m_TempStr.Append(string.Empty);
                break;
        }
        // The tier is level/10+1, capped at 6. Level 37 gives emble_att_4, levels 50 to 99 all
        // give 6, and level 100 or more switches to the 6_Awaken suffix instead.
        int nNum = nLevel / 10 + 1;
        nNum = nNum > 6 ? 6 : nNum;
        if (nLevel < 100)
        {
            m_TempStr.Append(nNum.ToString());
        }
        else
        {
            m_TempStr.Append("6_Awaken");
        }
        
        return m_TempStr.ToString();
    }

    /// <summary>
    /// Levels up to 60 cost 100 per started band of ten: level 0 to 9 costs 100, level 25 costs 300
    /// and level 60 costs 700. Anything above 60 is a flat 2000.
    /// </summary>
    public static int getHonorEmbleLevelUPCash(int nLevel)
    {
        if (nLevel <= 60)
            return (nLevel/10 + 1)*100;
        else
            return 2000;
    }

    /// <summary>
    /// Stage 700 gives (200/100)-1 = 1, and stage 650 gives 0. Any stage below 600 gives 0 or less,
    /// which is clamped to 0.
    /// </summary>
    public static int getHonorEmbleLevel(int nStage)
    {
		int nLevel = ((nStage - 500) / 100) - 1;
		nLevel = nLevel < 0 ? 0 : nLevel;
		return nLevel;
    }

    public static int getHonorEmbleRandomSort()
    {
        // Range with int arguments excludes the upper bound, so values are 0 to 999. Each of the
        // ten results has a 100 in 1000 chance.
        int nPercent = UnityEngine.Random.Range(0, 1000);
        if (nPercent < 100)
        {
            return 0;
        }
        else if (nPercent < 200)
        {
            return 1;
        }
        else if (nPercent < 300)
        {
            return 2;
        }
        else if (nPercent < 400)
        {
            return 3;
        }
        else if (nPercent < 500)
        {
            return 4;
        }
        else if (nPercent < 600)
        {
            return 5;
        }
        else if (nPercent < 700)
        {
            return 6;
        }
        else if (nPercent < 800)
        {
            return 7;
        }
        else if (nPercent < 900)
        {
            return 8;
        }
        else
        {
            return 9;
        }
    }

    /// <summary>
    /// Scales by the current percent with truncating integer division: 1234 with 25 percent gives
    /// 1234*125/100 = 1542. With no active emble the percent is 0 and the value is unchanged.
    /// </summary>
    public static BigInteger SetHonorEmbleEffect(BigInteger nValue, HONOR_EMBLE nSort)
    {
        return (nValue * (100 + getHonorEmbleNowValue(nSort))) / 100;
    }

    public static int getHonorEmbleNowValue(HONOR_EMBLE nSort)
    {
        // Only slot 0 counts, which is the highest level in a row kept by EmbleNacklaceADD. It
        // counts only if the bag holds more than zero of that sort and the slot is not empty.
        if (DEF.gEmbleBag[(int)nSort] > 0 && (EmbleNacklace(nSort)[0]) >= 0)
        {
            return getHonorEmbleValue(nSort, EmbleNacklace(nSort)[0]);
        }
        return 0;
    }

    /// <summary>
    /// Most sorts multiply the base table by one plus a pet skill value from Datamanager, then
    /// truncate with the int cast. CRT takes the base table unscaled, EMBLE and the two KNIGHTSOUL
    /// sorts use the second table, and an unknown sort gives 0.
    /// </summary>
    public static int getHonorEmbleValue(HONOR_EMBLE nSort, int nLevel)
    {
        switch (nSort)
        {
            case HONOR_EMBLE.PET_ATT:
                return (int)(getHonorEmbleBase(nLevel) * (Datamanager.getPetSkillAbillity(61) +1));
            case HONOR_EMBLE.PET_CRT:
                return (int)(getHonorEmbleBase(nLevel) * (Datamanager.getPetSkillAbillity(62) +1));
            case HONOR_EMBLE.ATT:
                return (int)(getHonorEmbleBase(nLevel) * (Datamanager.getPetSkillAbillity(63) +1));
            case HONOR_EMBLE.CRT:
                return  getHonorEmbleBase(nLevel);
            case HONOR_EMBLE.EMBLE:
                return getHonorEmbleBaseEmble(nLevel);
            case HONOR_EMBLE.GOLD:
                return (int)(getHonorEmbleBase(nLevel) * (Datamanager.getPetSkillAbillity(64) +1));
            case HONOR_EMBLE.JEWEL:
                return (int)(getHonorEmbleBase(nLevel) * (Datamanager.getPetSkillAbillity(65) +1));
            case HONOR_EMBLE.MONGOLD:
                return (int)(getHonorEmbleBase(nLevel) * (Datamanager.getPetSkillAbillity(66) +1));
            case HONOR_EMBLE.KNIGHTSOUL_COUNT:
                return getHonorEmbleBaseEmble(nLevel);
            case HONOR_EMBLE.KNIGHTSOUL_SPEED:
                return getHonorEmbleBaseEmble(nLevel);
            default:
                return 0;
        }
    }

    /// <summary>
    /// Levels 60 to 98 are first capped to 59. The step between levels grows by band: +2 up to
    /// level 10, +5 to 14, +10 to 20, +20 to 30, +30 to 40, +40 to 50 and +50 to 59, reaching 1450.
    /// Negative levels return 0.
    /// </summary>
    public static int getHonorEmbleBase(int nLv)
    {
        int nLevel = nLv;
        if (nLevel < SUPER_LEVEL)
        {
            nLevel = nLevel > 59 ? 59 : nLevel;
        }

        if (nLevel == 0)
        {
            return 1;
        }
        else if (nLevel == 1)
        {
            return 2;
        }
        else if (nLevel == 2)
        {
            return 4;
        }
        else if (nLevel == 3)
        {
            return 6;
        }
        else if (nLevel == 4)
        {
            return 8;
        }
        else if (nLevel == 5)
        {
            return 10;
        }
        else if (nLevel == 6)
        {
            return 12;
        }
        else if (nLevel == 7)
        {
            return 14;
        }
        else if (nLevel == 8)
        {
            return 16;
        }
        else if (nLevel == 9)
        {
            return 18;
        }
        else if (nLevel == 10)
        {
            return 20;
        }
        else if (nLevel == 11)
        {
            return 25;
        }
        else if (nLevel == 12)
        {
            return 30;
        }
        else if (nLevel == 13)
        {
            return 35;
        }
        else if (nLevel == 14)
        {
            return 40;
        }
        else if (nLevel == 15)
        {
            return 50;
        }
        else if (nLevel == 16)
        {
            return 60;
        }
        else if (nLevel == 17)
        {
            return 70;
        }
        else if (nLevel == 18)
        {
            return 80;
        }
        else if (nLevel == 19)
        {
            return 90;
        }
        else if (nLevel == 20)
        {
            return 100;
        }
        else if (nLevel == 21)
        {
            return 120;
        }
        else if (nLevel == 22)
        {
            return 140;
        }
        else if (nLevel == 23)
        {
            return 160;
        }
        else if (nLevel == 24)
        {
            return 180;
        }
        else if (nLevel == 25)
        {
            return 200;
        }
        else if (nLevel == 26)
        {
            return 220;
        }
        else if (nLevel == 27)
        {
            return 240;
        }
        else if (nLevel == 28)
        {
            return 260;
        }
        else if (nLevel == 29)
        {
            return 280;
        }
        else if (nLevel == 30)
        {
            return 300;
        }
        else if (nLevel == 31)
        {
            return 330;
        }
        else if (nLevel == 32)
        {
            return 360;
        }
        else if (nLevel == 33)
        {
            return 390;
        }
        else if (nLevel == 34)
        {
            return 420;
        }
        else if (nLevel == 35)
        {
            return 450;
        }
        else if (nLevel == 36)
        {
            return 480;
        }
        else if (nLevel == 37)
        {
            return 510;
        }
        else if (nLevel == 38)
        {
            return 540;
        }
        else if (nLevel == 39)
        {
            return 570;
        }
        else if (nLevel == 40)
        {
            return 600;
        }
        else if (nLevel == 41)
        {
            return 640;
        }
        else if (nLevel == 42)
        {
            return 680;
        }
        else if (nLevel == 43)
        {
            return 720;
        }
        else if (nLevel == 44)
        {
            return 760;
        }
        else if (nLevel == 45)
        {
            return 800;
        }
        else if (nLevel == 46)
        {
            return 840;
        }
        else if (nLevel == 47)
        {
            return 880;
        }
        else if (nLevel == 48)
        {
            return 920;
        }
        else if (nLevel == 49)
        {
            return 960;
        }
        else if (nLevel == 50)
        {
            return 1000;
        }
        else if (nLevel == 51)
        {
            return 1050;
        }
        else if (nLevel == 52)
        {
            return 1100;
        }
        else if (nLevel == 53)
        {
            return 1150;
        }
        else if (nLevel == 54)
        {
            return 1200;
        }
        else if (nLevel == 55)
        {
            return 1250;
        }
        else if (nLevel == 56)
        {
            return 1300;
        }
        else if (nLevel == 57)
        {
            return 1350;
        }
        else if (nLevel == 58)
        {
            return 1400;
        }
        else if (nLevel == 59)
        {
            return 1450;
        }
        else if (nLevel == 60)
        {
            return 1500;
        }
        else if (nLevel == SUPER_LEVEL)
        {
            // Level 99 gives 1450*5 = 7250.
            return 1450 * (nLevel - 94);
        }
        else if (nLevel > SUPER_LEVEL)
        {
            // Each super level past 99 adds another 7250: level 100 gives 14500 and level 101
            // gives 21750.
            return 7250 * (nLevel - SUPER_LEVEL + 1);
        }
        return 0;
    }

    /// <summary>
    /// Uses the same capping and branches as getHonorEmbleBase with smaller steps: +2 up to level
    /// 10, +4 to 20, +6 to 30, +8 to 40, +10 to 50 and +20 to 59, reaching 480.
    /// </summary>
    public static int getHonorEmbleBaseEmble(int nLv)
    {
        int nLevel = nLv;
        if (nLevel < SUPER_LEVEL)
        {
            nLevel = nLevel > 59 ? 59 : nLevel;
        }

        if (nLevel == 0)
        {
            return 1;
        }
        else if (nLevel == 1)
        {
            return 2;
        }
        else if (nLevel == 2)
        {
            return 4;
        }
        else if (nLevel == 3)
        {
            return 6;
        }
        else if (nLevel == 4)
        {
            return 8;
        }
        else if (nLevel == 5)
        {
            return 10;
        }
        else if (nLevel == 6)
        {
            return 12;
        }
        else if (nLevel == 7)
        {
            return 14;
        }
        else if (nLevel == 8)
        {
            return 16;
        }
        else if (nLevel == 9)
        {
            return 18;
        }
        else if (nLevel == 10)
        {
            return 20;
        }
        else if (nLevel == 11)
        {
            return 24;
        }
        else if (nLevel == 12)
        {
            return 28;
        }
        else if (nLevel == 13)
        {
            return 32;
        }
        else if (nLevel == 14)
        {
            return 36;
        }
        else if (nLevel == 15)
        {
            return 40;
        }
        else if (nLevel == 16)
        {
            return 44;
        }
        else if (nLevel == 17)
        {
            return 48;
        }
        else if (nLevel == 18)
        {
            return 52;
        }
        else if (nLevel == 19)
        {
            return 56;
        }
        else if (nLevel == 20)
        {
            return 60;
        }
        else if (nLevel == 21)
        {
            return 66;
        }
        else if (nLevel == 22)
        {
            return 72;
        }
        else if (nLevel == 23)
        {
            return 78;
        }
        else if (nLevel == 24)
        {
            return 84;
        }
        else if (nLevel == 25)
        {
            return 90;
        }
        else if (nLevel == 26)
        {
            return 96;
        }
        else if (nLevel == 27)
        {
            return 102;
        }
        else if (nLevel == 28)
        {
            return 108;
        }
        else if (nLevel == 29)
        {
            return 114;
        }
        else if (nLevel == 30)
        {
            return 120;
        }
        else if (nLevel == 31)
        {
            return 128;
        }
        else if (nLevel == 32)
        {
            return 136;
        }
        else if (nLevel == 33)
        {
            return 144;
        }
        else if (nLevel == 34)
        {
            return 152;
        }
        else if (nLevel == 35)
        {
            return 160;
        }
        else if (nLevel == 36)
        {
            return 168;
        }
        else if (nLevel == 37)
        {
            return 176;
        }
        else if (nLevel == 38)
        {
            return 184;
        }
        else if (nLevel == 39)
        {
            return 192;
        }
        else if (nLevel == 40)
        {
            return 200;
        }
        else if (nLevel == 41)
        {
            return 210;
        }
        else if (nLevel == 42)
        {
            return 220;
        }
        else if (nLevel == 43)
        {
            return 230;
        }
        else if (nLevel == 44)
        {
            return 240;
        }
        else if (nLevel == 45)
        {
            return 250;
        }
        else if (nLevel == 46)
        {
            return 260;
        }
        else if (nLevel == 47)
        {
            return 270;
        }
        else if (nLevel == 48)
        {
            return 280;
        }
        else if (nLevel == 49)
        {
            return 290;
        }
        else if (nLevel == 50)
        {
            return 300;
        }
        else if (nLevel == 51)
        {
            return 320;
        }
        else if (nLevel == 52)
        {
            return 340;
        }
        else if (nLevel == 53)
        {
            return 360;
        }
        else if (nLevel == 54)
        {
            return 380;
        }
        else if (nLevel == 55)
        {
            return 400;
        }
        else if (nLevel == 56)
        {
            return 420;
        }
        else if (nLevel == 57)
        {
            return 440;
        }
        else if (nLevel == 58)
        {
            return 460;
        }
        else if (nLevel == 59)
        {
            return 480;
        }
        else if (nLevel == 60)
        {
            return 500;
        }
        else if (nLevel == SUPER_LEVEL)
        {
            // Level 99 gives 480*2 = 960.
            return 480 * (nLevel - 97);
        }
        else if (nLevel > SUPER_LEVEL)
        {
            // Continues from the level 99 value at 480 per level: level 100 gives 1440.
            return 960 + 480 * (nLevel - SUPER_LEVEL);
        }

        return 0;
    }

    /// <summary>
    /// Level 1 needs 10000 and each further level adds 5000, so level 3 needs 20000 and level 0
    /// gives 5000.
    /// </summary>
    public static int NEED_PIECE_SUPER_LEVELUP(int nLevel)
    {
        return 10000 + 5000 * (nLevel - 1);
    }

    /// <summary>
    /// Jagged array indexed by HONOR_EMBLE cast to int, then by slot 0 to 29. Rows are null until
    /// Init runs, and -1 marks an empty slot.
    /// </summary>
    public static int[][] gEmbleNackace = new int[10][];						// [종류][sort]

    /// <summary>
    /// Scratch snapshot shared by EmbleNacklaceADD and EmbleNacklaceREMOVE. Its length of 30
    /// matches the row length.
    /// </summary>
    public static int[] tTempList = new int[30];
    /// <summary>
    /// Reused by SaveData and getSpriteEmble, each of which clears it before building its result.
    /// </summary>
    public static StringBuilder m_TempStr = new StringBuilder();
}

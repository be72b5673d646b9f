using UnityEngine;
using ScottGarland;

/// <summary>
/// Monster HP and gold by stage, and the dungeon monsters and rewards. Like the other balancing
/// tables, values grow by a whole percent per step, multiplying before dividing so the BigInteger
/// keeps its precision; each step truncates.
/// </summary>
public class DEF_Balancing_Monster
{
	/// <summary>
	/// The stage the field values were built for. Setting -1 makes the next read build them again.
	/// </summary>
	public static int m_Stage = -1;

	// Whether the monster-gold blessing was on when the values were built; the getters rebuild
	// when it starts or ends.
	private static bool m_Blessing = false;

	private static bool MonsterGoldBlessing
	{
		get { return Datamanager.CheckSkillPassiveTime(Datamanager.PASSIVE.MONGOLD) > 0L; }
	}

	private static BigInteger gMonsterHP = new BigInteger("0");
	private static BigInteger gMonsterGold = new BigInteger("0");

	// HP and gold before bonuses, for gBaseStage. They step forward from here, so moving on a
	// stage costs one step and not a walk from stage 1 (pop_bank rebuilds after every kill).
	private static int gBaseStage = 1;
	private static BigInteger gBaseHP = 1000;
	private static BigInteger gBaseGold = 10;

	/// <summary>
	/// Field monster HP of the current stage: 1000 at stage 1, times 1.06 per stage. Stage bosses
	/// get their x3 from page_field.
	/// </summary>
	public static BigInteger getMonsterHP
	{
		get
		{
			if (m_Stage != DEF.STAGE || m_Blessing != MonsterGoldBlessing)
				SetMonsterGold();
			return gMonsterHP;
		}
	}

	/// <summary>
	/// Gold for one field monster of the current stage, with every monster-gold bonus applied.
	/// </summary>
	public static BigInteger getMonsterGold
	{
		get
		{
			if (m_Stage != DEF.STAGE || m_Blessing != MonsterGoldBlessing)
				SetMonsterGold();
			return gMonsterGold;
		}
	}

	/// <summary>
	/// Rebuilds the cached HP and gold for DEF.STAGE. It has to run again whenever a gold bonus
	/// changes, because the getters only rebuild when the stage or the monster-gold blessing
	/// changes. Gold is 10 at stage 1, times 1.15 per stage, then the monster-gold bonuses: pet
	/// skill 36 and hero upgrade 10 as percents, accessory ability 36 in tenths, soul ring, shield,
	/// honor emblem, soul stone and ranking level as added percents, and x10 while the monster-gold
	/// blessing runs.
	/// </summary>
	public static void SetMonsterGold()
	{
		m_Stage = DEF.STAGE;
		m_Blessing = MonsterGoldBlessing;

		// The same steps as StageValue(1000, 106, stage) and StageValue(10, 115, stage).
		if (m_Stage < gBaseStage)
		{
			gBaseStage = 1;
			gBaseHP = 1000;
			gBaseGold = 10;
		}
		for (; gBaseStage < m_Stage; gBaseStage++)
		{
			gBaseHP = gBaseHP * 106 / 100;
			gBaseGold = gBaseGold * 115 / 100;
		}

		gMonsterHP = gBaseHP;
		gMonsterGold = gBaseGold;

		double fPetSkill = Datamanager.getPetSkillAbillity(36) + 1.0;
		double fUpgrade = DEF_Balancing_Emble.getHeroUpgradeEffect(10, DEF.getHeroUpgrade(10)) + 1.0;
		gMonsterGold *= (long)(fPetSkill * 100.0);
		gMonsterGold *= (long)(fUpgrade * 100.0);
		gMonsterGold /= 10000;

		gMonsterGold *= DEF_Accesory.getAccesoryAbillity_BigInteger(36) + 10;
		gMonsterGold /= 10;

		gMonsterGold += gMonsterGold * (long)DEF_SOUL_RING.Balancing_Skill_Percent(DEF_SOUL_RING.SKILL.MONSTER_GOLD) / 100;

		gMonsterGold *= pop_shield_upgrade.GetShieldBonus_MONSTERGOLD() + 100L;
		gMonsterGold /= 100;

		gMonsterGold = DEF_Balancing_Emble.SetHonorEmbleEffect(gMonsterGold, DEF_Balancing_Emble.HONOR_EMBLE.MONGOLD);

		long stoneValue = DEF.getStoneValue(DEF.SoulStone.MONGOLD);
		if (stoneValue > 0L)
		{
			gMonsterGold *= 100L + stoneValue;
			gMonsterGold /= 100;
		}

		// The ranking level's bonus ("Store, Monster Gold, Material +[%]"), a percent on top.
		gMonsterGold *= 100 + DEF_Balancing.RankingBuff_MonsterGold(DEF.gRankingLevel);
		gMonsterGold /= 100;

		if (m_Blessing)
		{
			gMonsterGold *= 10;
		}
	}

	/// <summary>
	/// nBase at stage 1, times nPercent/100 for each stage after it: StageValue(1000, 106, 3) is
	/// 1000 -> 1060 -> 1123.
	/// </summary>
	private static BigInteger StageValue(int nBase, int nPercent, int nStage)
	{
		BigInteger tValue = nBase;
		for (int i = 1; i < nStage; i++)
		{
			tValue *= nPercent;
			tValue /= 100;
		}
		return tValue;
	}

	//------------------------------------------------------------------------
	// 던전 1 : time dungeon. One big monster whose HP stays between runs (DEF.gDungeon1HP).

	/// <summary>
	/// Thirty field monsters of stage (level+1)*20, so each level is about 20 stages harder.
	/// </summary>
	public static BigInteger getDungeon1_MaxHP
	{
		get { return StageValue(1000, 106, (DEF.gDungeon1LV + 1) * 20) * 30; }
	}

	/// <summary>
	/// Soul for clearing the current level: 20, plus 2 per level.
	/// </summary>
	public static int getDungeon1_Reward
	{
		get { return 20 + DEF.gDungeon1LV * 2; }
	}

	/// <summary>
	/// Damage the hero takes on hit nCount of a dungeon run (all three dungeons share it): 20 on the
	/// first hit, growing 5% a hit, so a run ends sooner the longer it lasts and a better defense
	/// lasts longer.
	/// </summary>
	public static BigInteger getDungeon1_ATT(int nCount)
	{
		return StageValue(20, 105, nCount);
	}

	//------------------------------------------------------------------------
	// 던전 2 : soul dungeon. DEF.gDungeon2Meter counts the monsters killed; a level is 10 of them.

	/// <summary>
	/// Monsters needed to clear level nLevel: 10 for level 0, 20 for level 1, so the meter
	/// reaches level meter / 10.
	/// </summary>
	public static long getDungeon2_Count(int nLevel)
	{
		return (nLevel + 1) * 10L;
	}

	/// <summary>
	/// The next monster is as strong as a field monster of stage (meter+1)*5.
	/// </summary>
	public static BigInteger getDungeon2_MaxHP
	{
		get { return StageValue(1000, 106, (int)(DEF.gDungeon2Meter + 1) * 5); }
	}

	/// <summary>
	/// Soul for clearing the current level: 10, plus 2 per level.
	/// </summary>
	public static int getDungeon2_Reward
	{
		get { return 10 + DEF.gDungeon2LV * 2; }
	}

	//------------------------------------------------------------------------
	// 던전 3 : boss dungeon.

	/// <summary>
	/// Boss runs a day: 10, one more for each 20 stages of the best stage past 1500, at most 100
	/// (GLOBAL.DUNGEON3_TIP); plus the shield bonus ("Max of boss dungeon +[P]") and the levels of
	/// the boss relics (pop_relics slots 10 to 12: "Max access of boss dungeon +1" a level).
	/// </summary>
	public static int getDungeon3_Max
	{
		get
		{
			int nMax = 10 + (DEF.gNewBestStage > 1500 ? (DEF.gNewBestStage - 1500) / 20 : 0);
			nMax = nMax > 100 ? 100 : nMax;
			return nMax + pop_shield_upgrade.GetShieldBonus_BOSS() + DEF.gRelic[10] + DEF.gRelic[11] + DEF.gRelic[12];
		}
	}
}

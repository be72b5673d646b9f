using System.Text;
using UnityEngine;

/// <summary>
/// The field missions of pop_mission and the repeat missions of the event shop. Progress lives in
/// DEF: gMission[i] counts what mission i has done, and DEF.getMissionFinish(i) tells whether its
/// reward was taken; gRepeatMission[r] is 1 once repeat mission r is done today, and
/// gRepeatMissionFinish is 1 once today's set reward was taken.
/// </summary>
public class DEF_MISSION
{
	/// <summary>
	/// Numbered as the DAILY_REPEAT_MISSION_1..5 texts: combine rings, pet stone tab, soul dungeon,
	/// shield tab, boss dungeon. The value is the gRepeatMission index.
	/// </summary>
	public enum REPEAT
	{
		MISSION_1_RING,
		MISSION_2_PET_STONE,
		MISSION_3_NACKLACE,
		MISSION_4_DEFENCE,
		MISSION_5_BOSS_DUNGEON,
	}

	private const int REPEAT_COUNT = 5;

	/// <summary>
	/// The 12 missions, named by GLOBAL.MISSION: 0 use skills, 1 buy pets, 2 buy helmets,
	/// 3 power-up pets, 4 combine rings, 5 upgrade honor item, 6..11 clear stage 500..3000. Like the
	/// DEF_EVENT table, each needs one clear.
	/// </summary>
	private static readonly int[] MISSION_NEED = { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };

	/// <summary>
	/// Soul paid by scroll_item_field_mission when the reward is taken.
	/// </summary>
	private static readonly int[] MISSION_REWARD = { 100, 100, 100, 100, 100, 100, 500, 500, 500, 1000, 1000, 1000 };

	private static readonly StringBuilder m_TempStr = new StringBuilder();

	/// <summary>
	/// Counts one clear of mission nIndex, up to what it needs. No argument is mission 0 (a skill
	/// used, as the free video skills do). A mission whose reward was taken counts no more.
	/// </summary>
	public static void MissionComplete(int nIndex = 0)
	{
		if (DEF.getMissionFinish(nIndex))
			return;

		if (DEF.gMission[nIndex] < MISSION_NEED[nIndex])
			DEF.gMission[nIndex]++;
	}

	/// <summary>
	/// True when mission nIndex is done and its reward not yet taken.
	/// </summary>
	public static bool ReadyReward(int nIndex)
	{
		return !DEF.getMissionFinish(nIndex) && DEF.gMission[nIndex] >= MISSION_NEED[nIndex];
	}

	public static int getMissionReward(int nIndex)
	{
		return MISSION_REWARD[nIndex];
	}

	public static string getStringMissionText(int nIndex)
	{
		return GLOBAL.MISSION[nIndex];
	}

	/// <summary>
	/// Progress as "count / need", e.g. "0 / 1".
	/// </summary>
	public static string getStringMissionCount(int nIndex)
	{
		int nCount = DEF.gMission[nIndex] < 0 ? 0 : DEF.gMission[nIndex];
		nCount = nCount > MISSION_NEED[nIndex] ? MISSION_NEED[nIndex] : nCount;

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(nCount);
		m_TempStr.Append(" / ");
		m_TempStr.Append(MISSION_NEED[nIndex]);
		return m_TempStr.ToString();
	}

	//------------------------------------------------------------------------
	// 반복 미션

	/// <summary>
	/// Marks repeat mission nRepeat done for today.
	/// </summary>
	public static void CLEAR_REPEAT(REPEAT nRepeat)
	{
		DEF.gRepeatMission[(int)nRepeat] = 1;
	}

	/// <summary>
	/// True when all five repeat missions are done.
	/// </summary>
	public static bool IS_REPEAT_CLEAR()
	{
		for (int i = 0; i < REPEAT_COUNT; i++)
		{
			if (DEF.gRepeatMission[i] == 0)
				return false;
		}
		return true;
	}

	/// <summary>
	/// True once today's reward for the set was taken.
	/// </summary>
	public static bool IS_REPEAT_FINISH()
	{
		return DEF.gRepeatMissionFinish == 1;
	}

	public static void FINISH_REPEAT_MISSION()
	{
		DEF.gRepeatMissionFinish = 1;
	}

	/// <summary>
	/// Starts a new day: every repeat mission and the set reward are open again.
	/// </summary>
	public static void RESET_REPEAT_MISSION()
	{
		for (int i = 0; i < DEF.gRepeatMission.Length; i++)
			DEF.gRepeatMission[i] = 0;

		DEF.gRepeatMissionFinish = 0;
	}

	/// <summary>
	/// The count label of repeat mission nRepeat, in the "done [ffdd00]/ need" form of the other
	/// daily missions.
	/// </summary>
	public static string REPEAT_TEXT(REPEAT nRepeat)
	{
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.gRepeatMission[(int)nRepeat] == 0 ? 0 : 1);
		m_TempStr.Append(" [ffdd00]/ ");
		m_TempStr.Append(1);
		return m_TempStr.ToString();
	}
}

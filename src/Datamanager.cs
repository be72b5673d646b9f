/// <summary>
/// Game data tables and the timed skills. LoadData builds the pet table at start (Story.Init);
/// getPetInfo looks a pet up by its index (kind * 10 + grade). The four timed field skills keep
/// their start time (system ticks) and length (seconds) in DEF (gATTTime/gATTTimeMax, gSPDTime,
/// gGOLDTime, gPETTime ...); the passive blessings keep their end (server ms) in
/// DEF.gSkillPassiveTime. Only the flags saying a skill is in effect on the field are held here.
/// </summary>
public class Datamanager
{
	/// <summary>
	/// Timed field skills, in the order of their icons: pop_skill and page_field index the icons
	/// by it, and the hero upgrade of the same number (0 speed, 1 attack, 2 jewel, 3 pet) is the
	/// skill's effect.
	/// </summary>
	public enum SKILL { SPEED, ATT, JEWEL, PET }

	/// <summary>
	/// Passive blessings, valued as their slot in DEF.gSkillPassiveTime (icon_skill_passive: 0
	/// quest gold, 1 monster gold, 2 monster material, 3 honor emblem).
	/// </summary>
	public enum PASSIVE { GOLD = 0, MONGOLD = 1, JEWEL = 2, EMBLE = 3 }

	// Set while a skill's icon finds it running (UseSkill) and cleared when it has ended
	// (EndSkill); the balancing reads them for the skill's effect.
	public static bool gATTUse = false;
	public static bool gSPDUse = false;
	public static bool gJewelUse = false;
	public static bool gPETUse = false;

	// One entry per pet index; the tens digit is the kind, the ones digit the grade.
	private static readonly struct_pet_info[] m_PetInfo = new struct_pet_info[100];

	// Passive time restored to the monthly VIP package (pop_event_month gives 2160000 s).
	private const long PASSIVE_RECOVERY_TIME = 2160000;

	public static void LoadData()
	{
		for (int i = 0; i < m_PetInfo.Length; i++)
		{
			m_PetInfo[i] = new struct_pet_info();
			m_PetInfo[i].SetInfo(i);
		}
	}

	//-----------------------------------------------------------
	// Pets

	public static struct_pet_info getPetInfo(int nIndex)
	{
		return m_PetInfo[nIndex];
	}

	/// <summary>
	/// A skill summed over every pet on the field (State 0); pets in storage give nothing.
	/// </summary>
	public static double getPetSkillAbillity(int nSkill)
	{
		double nResult = 0;
		for (int i = 0; i < DEF.gPetList.Length; i++)
		{
			if (DEF.gPetList[i].Index >= 0 && DEF.gPetList[i].State == 0)
			{
				nResult += getPetSkillFind(DEF.gPetList[i], nSkill);
			}
		}
		return nResult;
	}

	/// <summary>
	/// A skill summed over one pet's open slots. A slot counts once the pet has reached its level
	/// (DEF.SKILL_LEVEL) and opened it (Skill counts the opened slots from -1), as pet_skill_icon
	/// shows it lit.
	/// </summary>
	public static double getPetSkillFind(struct_save_pet nPet, int nSkill)
	{
		double nResult = 0;
		struct_pet_info nInfo = getPetInfo(nPet.Index);
		for (int i = 0; i < DEF.SKILL_LEVEL.Length; i++)
		{
			if (nInfo.SKILL_INDEX(i) == nSkill && nPet.Level >= DEF.SKILL_LEVEL[i] && i <= nPet.Skill)
			{
				nResult += nInfo.SKILL_EFFECT(nPet, i);
			}
		}
		return nResult;
	}

	//-----------------------------------------------------------
	// Timed skills

	/// <summary>
	/// True from SkillStart until an icon finds the time over and clears the length (setTimeMax 0).
	/// </summary>
	public static bool SkillUse(SKILL nSkill)
	{
		return getSkillMaxTime(nSkill) > 0;
	}

	/// <summary>
	/// Starts the skill for nTime seconds; a skill still running gets the time added on.
	/// </summary>
	public static void SkillStart(SKILL nSkill, int nTime)
	{
		long nUsed = (DEF.GetSystemTime() - getTime(nSkill)) / 10000000L;
		if (SkillUse(nSkill) && nUsed < getSkillMaxTime(nSkill))
		{
			setTimeMax(nSkill, (int)getSkillMaxTime(nSkill) + nTime);
		}
		else
		{
			setTime(nSkill, DEF.GetSystemTime());
			setTimeMax(nSkill, nTime);
		}
	}

	public static void UseSkill(SKILL nSkill)
	{
		SetUse(nSkill, true);
	}

	public static void EndSkill(SKILL nSkill)
	{
		SetUse(nSkill, false);
	}

	private static void SetUse(SKILL nSkill, bool nUse)
	{
		switch (nSkill)
		{
			case SKILL.ATT:		gATTUse = nUse;		break;
			case SKILL.SPEED:	gSPDUse = nUse;		break;
			case SKILL.JEWEL:	gJewelUse = nUse;	break;
			case SKILL.PET:		gPETUse = nUse;		break;
		}
	}

	/// <summary>
	/// Start of the skill, in system ticks (100 ns).
	/// </summary>
	public static long getTime(SKILL nSkill)
	{
		switch (nSkill)
		{
			case SKILL.ATT:		return DEF.gATTTime;
			case SKILL.SPEED:	return DEF.gSPDTime;
			case SKILL.JEWEL:	return DEF.gGOLDTime;
			default:			return DEF.gPETTime;
		}
	}

	public static void setTime(SKILL nSkill, long nTime)
	{
		switch (nSkill)
		{
			case SKILL.ATT:		DEF.gATTTime = nTime;	break;
			case SKILL.SPEED:	DEF.gSPDTime = nTime;	break;
			case SKILL.JEWEL:	DEF.gGOLDTime = nTime;	break;
			case SKILL.PET:		DEF.gPETTime = nTime;	break;
		}
	}

	/// <summary>
	/// Length of the skill in seconds; 0 when it is not running.
	/// </summary>
	public static long getSkillMaxTime(SKILL nSkill)
	{
		switch (nSkill)
		{
			case SKILL.ATT:		return DEF.gATTTimeMax;
			case SKILL.SPEED:	return DEF.gSPDTimeMax;
			case SKILL.JEWEL:	return DEF.gGOLDTimeMax;
			default:			return DEF.gPETTimeMax;
		}
	}

	public static void setTimeMax(SKILL nSkill, int nTime)
	{
		switch (nSkill)
		{
			case SKILL.ATT:		DEF.gATTTimeMax = nTime;	break;
			case SKILL.SPEED:	DEF.gSPDTimeMax = nTime;	break;
			case SKILL.JEWEL:	DEF.gGOLDTimeMax = nTime;	break;
			case SKILL.PET:		DEF.gPETTimeMax = nTime;	break;
		}
	}

	//-----------------------------------------------------------
	// Free skills (video): count of the skill selected in pop_skill, 5 at most, one back every 10 minutes

	public static int getSkillFreeCount()
	{
		switch (pop_skill.gSkill)
		{
			case SKILL.ATT:		return DEF.gSkillATTFreeCount;
			case SKILL.SPEED:	return DEF.gSkillSPDFreeCount;
			case SKILL.JEWEL:	return DEF.gSkillJEWELFreeCount;
			default:			return DEF.gSkillPETFreeCount;
		}
	}

	private static void setSkillFreeCount(int nCount)
	{
		switch (pop_skill.gSkill)
		{
			case SKILL.ATT:		DEF.gSkillATTFreeCount = nCount;	break;
			case SKILL.SPEED:	DEF.gSkillSPDFreeCount = nCount;	break;
			case SKILL.JEWEL:	DEF.gSkillJEWELFreeCount = nCount;	break;
			case SKILL.PET:		DEF.gSkillPETFreeCount = nCount;	break;
		}
	}

	public static void plusSkillFreeCount()
	{
		setSkillFreeCount(getSkillFreeCount() + 1);
	}

	/// <summary>
	/// Gives one use back. False when none is left to come back, so pop_skill stops its timer.
	/// </summary>
	public static bool minusSkillFreeCount()
	{
		int nCount = getSkillFreeCount();
		if (nCount > 0)
		{
			nCount--;
			setSkillFreeCount(nCount);
		}
		return nCount > 0;
	}

	//-----------------------------------------------------------
	// Passive skills (blessings): DEF.gSkillPassiveTime holds the end in server time (ms), 0 when none

	/// <summary>
	/// Milliseconds the blessing has left, 0 when it is not on; an ended one is cleared.
	/// </summary>
	public static long CheckSkillPassiveTime(PASSIVE nSort)
	{
		int nIndex = (int)nSort;
		if (DEF.gSkillPassiveTime[nIndex] <= 0)
		{
			return 0;
		}

		long nLeft = DEF.gSkillPassiveTime[nIndex] - DEF.gServerTime;
		if (nLeft <= 0)
		{
			DEF.gSkillPassiveTime[nIndex] = 0;
			return 0;
		}
		return nLeft;
	}

	/// <summary>
	/// Adds nTime seconds to blessing nIndex (0..3), from now when it is not on.
	/// </summary>
	public static void PlusSkillPassvieTime(int nIndex, long nTime)
	{
		if (DEF.gSkillPassiveTime[nIndex] < DEF.gServerTime)
		{
			DEF.gSkillPassiveTime[nIndex] = DEF.gServerTime;
		}
		DEF.gSkillPassiveTime[nIndex] += nTime * 1000;
	}

	/// <summary>
	/// Restores every blessing to the VIP package's full time where it has less left (after a
	/// reinstall the package is recovered from the server, the blessings are not).
	/// </summary>
	public static void RecoverySkillPassvieTime()
	{
		long nEnd = DEF.gServerTime + PASSIVE_RECOVERY_TIME * 1000;
		for (int i = 0; i < DEF.gSkillPassiveTime.Length; i++)
		{
			if (DEF.gSkillPassiveTime[i] < nEnd)
			{
				DEF.gSkillPassiveTime[i] = nEnd;
			}
		}
	}
}

/*
 * Computes the stat bonus that equipped accessories give, in both an arbitrary-precision integer
 * form and a double form, along with crafting costs and counts over the accessory list. Each
 * accessory index is first normalized, with indices above 1000 folded back to a base entry.
 * AccessorySkill then maps it to a skill id, and a switch table gives its base effect.
 * getSkillEffect and its BigInteger twin scale that base by super-level rounds, manager weapon
 * bonuses, costume set bonuses and pet skill multipliers, all read from DEF, DEF_COSTUME and
 * Datamanager state. getAccesoryAbillity and its BigInteger twin add up those effects over every
 * entry of DEF.gAccesory whose skill matches.
 */
using UnityEngine;
using ScottGarland;
public class DEF_Accesory 
{
	
	/// <summary>
	/// Sums the integer effect of every listed accessory whose skill id equals nSkill. An entry is
	/// skipped when its list index or its slot lookup is negative, and an entry whose slot type is
	/// 2 adds its effect twice. Returns 0 when nothing matches.
	/// </summary>
	public static BigInteger getAccesoryAbillity_BigInteger(int nSkill)
	{
		BigInteger nReturn = 0;
		for(int i=0;i<DEF.gAccesory.Length;++i)
		{	
			int index = DEF.AccesoryList(i);
			int nSlot = DEF.FindAccesorySetting(i, DEF.gAccesoryListSlot);
			if(index >= 0 && nSlot >= 0)
			{
				if(AccessorySkill(index) == nSkill)
				{
					if(DEF.getAccesorySlot(nSlot) == 2	)
						nReturn += getSkillEffect_BigInteger(index)*2;
					else
						nReturn += getSkillEffect_BigInteger(index);
				}
			}
			
		}
		return nReturn;
	}
	/// <summary>
	/// Builds one accessory's effect as a BigInteger, with base values ten times those in
	/// getSkillEffect's table (3 here for 0.3 there). The steps run in a fixed order: base table,
	/// super-level rounds, manager weapon bonuses, costume sets, then the pet multiplier. Each
	/// percentage bonus therefore applies to everything multiplied in before it.
	/// </summary>
	public static BigInteger getSkillEffect_BigInteger(int nnIndex)
	{
		BigInteger nReturn = 1;		
		int index=nnIndex;

		DEF.UPDATE_201809 ();
        // Indices above 1000 fold onto a base table entry using their last two digits minus 20,
        // e.g. 1025 becomes 5 and 2130 becomes 10. The unfolded nnIndex is kept for the
        // super-level rounds below, while the grade and skill lookups further down use the folded
        // index.
        if (index > 1000)
            index = index % 100 - 20;
		switch(index)
		{
			case 0:nReturn= 3;break;
			case 1:nReturn= 3;break;
			case 2:nReturn= 3;break;
			case 3:nReturn= 3;break;
			case 4:nReturn= 3;break;
			case 105:nReturn= 3;break;
			case 106:nReturn= 3;break;
			case 107:nReturn= 3;break;
			case 5:nReturn= 9;break;
			case 6:nReturn= 9;break;
			case 7:nReturn= 9;break;
			case 8:nReturn= 9;break;
			case 9:nReturn= 9;break;
			case 205:nReturn= 9;break;
			case 206:nReturn= 9;break;
			case 207:nReturn= 6;break;
			case 10:nReturn= 18;break;
			case 11:nReturn= 18;break;
			case 12:nReturn= 9;break;
			case 13:nReturn= 18;break;
			case 14:nReturn= 18;break;
			case 305:nReturn= 18;break;
			case 306:nReturn= 18;break;
			case 307:nReturn= 18;break;
			case 15:nReturn= 30;break;
			case 16:nReturn= 30;break;
			case 17:nReturn= 30;break;
			case 18:nReturn= 30;break;
			case 19:nReturn= 30;break;
			case 405:nReturn= 15;break;
			case 406:nReturn= 30;break;
			case 407:nReturn= 30;break;
			case 20:nReturn= 27;break;
			case 21:nReturn= 45;break;
			case 22:nReturn= 45;break;
			case 23:nReturn= 45;break;
			case 24:nReturn= 45;break;
			case 505:nReturn= 45;break;
			case 506:nReturn= 45;break;
			case 507:nReturn= 45;break;
			case 30:nReturn= 150;break;
			case 31:nReturn= 150;break;
			case 32:nReturn= 150;break;
			case 33:nReturn= 150;break;
			case 34:nReturn= 80;break;
			case 35:nReturn= 150;break;
			case 36:nReturn= 150;break;
			case 37:nReturn= 150;break;
			// Any index not listed, including a negative one, gets a base effect of 1.
			default:nReturn= 1;break;	
		}
		
		DEF.UPDATE_201809 ();
		if(nnIndex>1000)
		{
			// The thousands digit sets how many super-level rounds run, e.g. 2130 runs two. Each
			// round multiplies by 100, or by 5 for skill id 31. Every round but the last treats
			// the level as 9, and the last round uses the accessory's actual super level.
			int nLoopRange = nnIndex/1000;
			int nlevel = DEF.getAccesorySuperlevel(nnIndex);
			for(int i=0;i<nLoopRange;++i)
			{
				if( AccessorySkill(nnIndex) == 31)
				{
					nReturn*=5;
				}
				else
				{
					nReturn *= 100;
				}
				if(i < nLoopRange-1)
				{
					nlevel = 9;
				}
				else
				{
					nlevel = DEF.getAccesorySuperlevel(nnIndex);
				}
				
				if(nlevel > 0)
				{	if( AccessorySkill(nnIndex) == 31)
					{
						// For skill id 31 each level adds a tenth of the current value, with the
						// integer division done first, so a value under 10 gains nothing. Other
						// skills double per level, e.g. level 3 multiplies by 8.
						nReturn +=  (nReturn/10) * nlevel;
					}
					else
					{
						nReturn *= (int)Mathf.Pow(2f,nlevel);
					}
				}
			}
		}
		
		// Manager bonuses apply only while gManagerLevel is positive. Each slot k of
		// gManagerWeapon (entries 0 through 16 are read) counts when its entry is positive and
		// either gFocusManager equals k or gStoneManager is positive. Grade and skill id
		// conditions narrow most slots to specific accessories.
		if(DEF.gManagerLevel > 0)
		{
			if(DEF.gManagerWeapon[0] > 0)
			{
				if(DEF.gFocusManager == 0 || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 5)
					{
						// Multiplying before dividing keeps the 20% bonus from truncating early:
						// 150 gains 30 to reach 180, though any value below 5 gains nothing.
						nReturn += (nReturn * 20 / 100);
					}
				}
			}
			if(DEF.gManagerWeapon[1] > 0)
			{
				if(DEF.gFocusManager == 1 || DEF.gStoneManager > 0)
				{
					nReturn += ( nReturn * 50 / 100);
				}
			}
			
			if(DEF.gManagerWeapon[2] > 0)
			{
				if(DEF.gFocusManager == 2 || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 5 && AccessorySkill(index) == 32)
					{
						nReturn *= 3;
					}
				}
			}
			if(DEF.gManagerWeapon[3] > 0)
			{
				if(DEF.gFocusManager == 3 || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 5 && AccessorySkill(index) == 36)
					{
						nReturn *= 3;
					}
				}
			}
			if(DEF.gManagerWeapon[4] > 0)
			{
				if(DEF.gFocusManager == 4 || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 5 && AccessorySkill(index) == 35)
					{
						nReturn *= 3;
					}
				}
			}
			if(DEF.gManagerWeapon[5] > 0)
			{
				if(DEF.gFocusManager == 5 || DEF.gStoneManager > 0)
				{
					nReturn += nReturn;
				}
			}
			if(DEF.gManagerWeapon[6] > 0)
			{
				if(DEF.gFocusManager == 6 || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 6 && AccessorySkill(index) == 32)
					{
						nReturn *= 3;
					}
				}
			}
			if(DEF.gManagerWeapon[7] > 0)
			{
				if(DEF.gFocusManager == 7 || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 6 && AccessorySkill(index) == 36)
					{
						nReturn *= 3;
					}
				}
			}
			if(DEF.gManagerWeapon[8] > 0)
			{
				if(DEF.gFocusManager == 8 || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 6 && AccessorySkill(index) == 35)
					{
						nReturn *= 3;
					}
				}
			}
			// From slot 9 on, the slot number is held in nIndex so the same test repeats. The
			// grade test of 0 or higher admits every non-negative grade that getAccesoryGrade
			// reports.
			int nIndex = 9;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 0 && AccessorySkill(index) == 14)
					{
						nReturn *= 3;
					}
				}
			}
			nIndex = 10;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 0 && AccessorySkill(index) == 16)
					{
						nReturn *= 3;
					}
				}
			}
			nIndex = 11;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 0 && AccessorySkill(index) == 21)
					{
						nReturn *= 3;
					}
				}
			}
			nIndex = 12;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 3 && AccessorySkill(index) == 14)
					{
						nReturn *= 4;
					}
				}
			}
			nIndex = 13;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 3 && AccessorySkill(index) == 16)
					{
						nReturn *= 4;
					}
				}
			}
			nIndex = 14;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 3 && AccessorySkill(index) == 21)
					{
						nReturn *= 4;
					}
				}
			}
			nIndex = 15;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 5 && AccessorySkill(index) == 21)
					{
						nReturn *= 6;
					}
				}
			}
			nIndex = 16;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 6 && AccessorySkill(index) == 21)
					{
						nReturn *= 11;
					}
				}
			}
		}
		// Costume set bonuses are checked whatever the manager level is. Each one doubles the
		// effect of a grade 5 or higher accessory with the matching skill id, when that costume's
		// LevelElse result is non-negative and CHECK_SET passes.
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT,4) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT,4) )
		{
			if(DEF.getAccesoryGrade(index) >= 5 && AccessorySkill(index) == 32)
			{
				nReturn *= 2;
			}
		}
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.PANTS,4) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.PANTS,4) )
		{
			if(DEF.getAccesoryGrade(index) >= 5 && AccessorySkill(index) == 36)
			{
				nReturn *= 2;
			}
		}
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK,4) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK,4) )
		{
			if(DEF.getAccesoryGrade(index) >= 5 && AccessorySkill(index) == 35)
			{
				nReturn *= 2;
			}
		}
		// Pet skills add to a multiplier that starts at 1.0, some only for certain skill ids and
		// grades. A grade 6 accessory qualifies for both the grade-5 and the grade-6 terms.
		double nPetSkillEff = 1.0f;
		if(AccessorySkill(index) == 32 && DEF.getAccesoryGrade(index) >= 3)			
			nPetSkillEff += Datamanager.getPetSkillAbillity(51);
		if(AccessorySkill(index) == 35 && DEF.getAccesoryGrade(index) >= 3)
			nPetSkillEff += Datamanager.getPetSkillAbillity(52);
		if(AccessorySkill(index) == 21 && DEF.getAccesoryGrade(index) >= 3)
			nPetSkillEff += Datamanager.getPetSkillAbillity(53);
		if(AccessorySkill(index) == 31 && DEF.getAccesoryGrade(index) >= 4)
			nPetSkillEff += Datamanager.getPetSkillAbillity(54);
		if(DEF.getAccesoryGrade(index) >= 5)
			nPetSkillEff += Datamanager.getPetSkillAbillity(55);
		if(DEF.getAccesoryGrade(index) >= 6)
			nPetSkillEff += Datamanager.getPetSkillAbillity(56);
		// Scaling the multiplier by 10, truncating it to long and dividing afterwards keeps one
		// decimal of it in integer math. For example, a multiplier of 1.25 becomes 12, so 300
		// turns into 3600 and then 360.
		nReturn *= (long)(nPetSkillEff *10);
		nReturn /= 10;
		return nReturn;
	}
	/// <summary>
	/// Maps an accessory index to its skill id, folding indices above 1000 the same way the effect
	/// methods do. Unlisted indices return 21, so they cannot be told apart from entries that map
	/// to 21.
	/// </summary>
	public static int AccessorySkill(int nnIndex)
	{
		DEF.UPDATE_201809 ();
        int index = nnIndex;
        if (index > 1000)
            index = index % 100 - 20;
		switch(index)
		{
			case 0:return 14;
			case 1:return 16;
			case 2:return 21;
			case 3:return 23;
			case 4:return 31;
			case 105:return 32;
			case 106:return 35;
			case 107:return 36;
			case 5:return 32;
			case 6:return 35;
			case 7:return 36;
			case 8:return 14;
			case 9:return 16;
			case 205:return 21;
			case 206:return 23;
			case 207:return 31;
			case 10:return 21;
			case 11:return 23;
			case 12:return 31;
			case 13:return 32;
			case 14:return 35;
			case 305:return 36;
			case 306:return 14;
			case 307:return 16;
			case 15:return 36;
			case 16:return 14;
			case 17:return 16;
			case 18:return 21;
			case 19:return 23;
			case 405:return 31;
			case 406:return 32;
			case 407:return 35;
			case 20:return 31;
			case 21:return 32;
			case 22:return 35;
			case 23:return 36;
			case 24:return 14;
			case 505:return 16;
			case 506:return 21;
			case 507:return 23;
			case 30:return 14;
			case 31:return 16;
			case 32:return 21;
			case 33:return 23;
			case 34:return 31;
			case 35:return 32;
			case 36:return 35;
			case 37:return 36;
			default:return 21;
		}
	}
	
	
	/// <summary>
	/// Double counterpart of getAccesoryAbillity_BigInteger. It uses the same skip rule and the
	/// same doubling for slot type 2, but sums getSkillEffect instead.
	/// </summary>
	public static double getAccesoryAbillity(int nSkill)
	{
		double nReturn = 0;
		for(int i=0;i<DEF.gAccesory.Length;++i)
		{	
			int index = DEF.AccesoryList(i);
			int nSlot = DEF.FindAccesorySetting(i, DEF.gAccesoryListSlot);
			if(index >= 0 && nSlot >= 0)
			{
				if(AccessorySkill(index) == nSkill)
				{
					if(DEF.getAccesorySlot(nSlot) == 2	)
						nReturn += getSkillEffect(index)*2;
					else
						nReturn += getSkillEffect(index)	;
				}
			}
		
		}
		return nReturn;
	}
	/// <summary>
	/// Computes one accessory's effect as a double, following the same order of steps as
	/// getSkillEffect_BigInteger, with its base table at a tenth of that scale.
	/// </summary>
	public static double getSkillEffect(int nnIndex)
	{
		double nReturn = 0.1f;		
		int index=nnIndex;
		DEF.UPDATE_201809 ();
        if (index > 1000)
            index = index % 100 - 20;
		switch(index)
		{
		case 0:nReturn= 0.3f;break;
		case 1:nReturn= 0.3f;break;
		case 2:nReturn= 0.3f;break;
		case 3:nReturn= 0.3f;break;
		case 4:nReturn= 0.3f;break;
		case 105:nReturn= 0.3f;break;
		case 106:nReturn= 0.3f;break;
		case 107:nReturn= 0.3f;break;
		case 5:nReturn= 0.9f;break;
		case 6:nReturn= 0.9f;break;
		case 7:nReturn= 0.9f;break;
		case 8:nReturn= 0.9f;break;
		case 9:nReturn= 0.9f;break;
		case 205:nReturn= 0.9f;break;
		case 206:nReturn= 0.9f;break;
		case 207:nReturn= 0.6f;break;
		case 10:nReturn= 1.8f;break;
		case 11:nReturn= 1.8f;break;
		case 12:nReturn= 0.9f;break;
		case 13:nReturn= 1.8f;break;
		case 14:nReturn= 1.8f;break;
		case 305:nReturn= 1.8f;break;
		case 306:nReturn= 1.8f;break;
		case 307:nReturn= 1.8f;break;
		case 15:nReturn= 3.0000001192092896;break;
		case 16:nReturn= 3.0000001192092896;break;
		case 17:nReturn= 3.0000001192092896;break;
		case 18:nReturn= 3.0000001192092896;break;
		case 19:nReturn= 3.0000001192092896;break;
		case 405:nReturn= 1.5f;break;
		case 406:nReturn= 3.0000001192092896;break;
		case 407:nReturn= 3.0000001192092896;break;
		case 20:nReturn= 2.7f;break;
		case 21:nReturn= 4.500000178813934;break;
		case 22:nReturn= 4.500000178813934;break;
		case 23:nReturn= 4.500000178813934;break;
		case 24:nReturn= 4.500000178813934;break;
		case 505:nReturn= 4.500000178813934;break;
		case 506:nReturn= 4.500000178813934;break;
		case 507:nReturn= 4.500000178813934;break;
		case 30:nReturn= 15.000000596046448;break;
		case 31:nReturn= 15.000000596046448;break;
		case 32:nReturn= 15.000000596046448;break;
		case 33:nReturn= 15.000000596046448;break;
		case 34:nReturn= 8f;break;
		case 35:nReturn= 15.000000596046448;break;
		case 36:nReturn= 15.000000596046448;break;
		case 37:nReturn= 15.000000596046448;break;
		// Unlisted indices get 0.1.
		default:nReturn= 0.1f;break;		
		}
		DEF.UPDATE_201809 ();
		if(nnIndex>1000)
		{
			// Super-level rounds here always multiply by 100 and then by 1.5 to the level, with no
			// special case for skill id 31. For example, two rounds with an actual level of 2 give
			// 100 × 1.5^9 × 100 × 2.25.
			int nLoopRange = nnIndex/1000;
			int nlevel = DEF.getAccesorySuperlevel(nnIndex);
			for(int i=0;i<nLoopRange;++i)
			{
				nReturn *= 100;
				if(i < nLoopRange-1)
				{
					nlevel = 9;
				}
				else
				{
					nlevel = DEF.getAccesorySuperlevel(nnIndex);
				}
				
				if(nlevel > 0)
				{
					nReturn *= Mathf.Pow(1.5f,nlevel);
				}
			}
		}
		
		if(DEF.gManagerLevel > 0)
		{
			if(DEF.gManagerWeapon[0] > 0)
			{
				if(DEF.gFocusManager == 0 || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 5)
					{
						nReturn += (nReturn * 0.2f);
					}
				}
			}
			if(DEF.gManagerWeapon[1] > 0)
			{
				if(DEF.gFocusManager == 1 || DEF.gStoneManager > 0)
				{
					nReturn += ( nReturn * 0.5f);
				}
			}
			
			if(DEF.gManagerWeapon[2] > 0)
			{
				if(DEF.gFocusManager == 2 || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 5 && AccessorySkill(index) == 32)
					{
						nReturn *= 3;
					}
				}
			}
			if(DEF.gManagerWeapon[3] > 0)
			{
				if(DEF.gFocusManager == 3 || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 5 && AccessorySkill(index) == 36)
					{
						nReturn *= 3;
					}
				}
			}
			if(DEF.gManagerWeapon[4] > 0)
			{
				if(DEF.gFocusManager == 4 || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 5 && AccessorySkill(index) == 35)
					{
						nReturn *= 3;
					}
				}
			}
			if(DEF.gManagerWeapon[5] > 0)
			{
				if(DEF.gFocusManager == 5 || DEF.gStoneManager > 0)
				{
					nReturn += nReturn;
				}
			}
			if(DEF.gManagerWeapon[6] > 0)
			{
				if(DEF.gFocusManager == 6 || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 6 && AccessorySkill(index) == 32)
					{
						nReturn *= 3;
					}
				}
			}
			if(DEF.gManagerWeapon[7] > 0)
			{
				if(DEF.gFocusManager == 7 || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 6 && AccessorySkill(index) == 36)
					{
						nReturn *= 3;
					}
				}
			}
			if(DEF.gManagerWeapon[8] > 0)
			{
				if(DEF.gFocusManager == 8 || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 6 && AccessorySkill(index) == 35)
					{
						nReturn *= 3;
					}
				}
			}
			int nIndex = 9;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 0 && AccessorySkill(index) == 14)
					{
						nReturn *= 3;
					}
				}
			}
			nIndex = 10;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 0 && AccessorySkill(index) == 16)
					{
						nReturn *= 3;
					}
				}
			}
			nIndex = 11;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 0 && AccessorySkill(index) == 21)
					{
						nReturn *= 3;
					}
				}
			}
			nIndex = 12;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 3 && AccessorySkill(index) == 14)
					{
						nReturn *= 4;
					}
				}
			}
			nIndex = 13;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 3 && AccessorySkill(index) == 16)
					{
						nReturn *= 4;
					}
				}
			}
			nIndex = 14;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 3 && AccessorySkill(index) == 21)
					{
						nReturn *= 4;
					}
				}
			}
			nIndex = 15;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 5 && AccessorySkill(index) == 21)
					{
						nReturn *= 6;
					}
				}
			}
			nIndex = 16;
			if(DEF.gManagerWeapon[nIndex] > 0)
			{
				if(DEF.gFocusManager == nIndex || DEF.gStoneManager > 0)
				{
					if(DEF.getAccesoryGrade(index) >= 6 && AccessorySkill(index) == 21)
					{
						nReturn *= 11;
					}
				}
			}
		}
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT,4) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT,4) )
		{
			if(DEF.getAccesoryGrade(index) >= 5 && AccessorySkill(index) == 32)
			{
				nReturn *= 2;
			}
		}
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.PANTS,4) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.PANTS,4) )
		{
			if(DEF.getAccesoryGrade(index) >= 5 && AccessorySkill(index) == 36)
			{
				nReturn *= 2;
			}
		}
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK,4) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK,4) )
		{
			if(DEF.getAccesoryGrade(index) >= 5 && AccessorySkill(index) == 35)
			{
				nReturn *= 2;
			}
		}

		double nPetSkillEff = 1.0f;
		if(AccessorySkill(index) == 32 && DEF.getAccesoryGrade(index) >= 3)			
			nPetSkillEff += Datamanager.getPetSkillAbillity(51);
		if(AccessorySkill(index) == 35 && DEF.getAccesoryGrade(index) >= 3)
			nPetSkillEff += Datamanager.getPetSkillAbillity(52);
		if(AccessorySkill(index) == 21 && DEF.getAccesoryGrade(index) >= 3)
			nPetSkillEff += Datamanager.getPetSkillAbillity(53);
		if(AccessorySkill(index) == 31 && DEF.getAccesoryGrade(index) >= 4)
			nPetSkillEff += Datamanager.getPetSkillAbillity(54);
		if(DEF.getAccesoryGrade(index) >= 5)
			nPetSkillEff += Datamanager.getPetSkillAbillity(55);
		if(DEF.getAccesoryGrade(index) >= 6)
			nPetSkillEff += Datamanager.getPetSkillAbillity(56);
		// Unlike the BigInteger path, the pet multiplier applies in full, without being cut to one
		// decimal.
		nReturn *= (nPetSkillEff);

		return nReturn;
	}
	
	
	public static string getSkillText(int nIndex)
	{
		
		// The skill id is resolved first, so folded indices above 1000 share the text of their
		// base entry.
		return DEF.getSkillText(AccessorySkill(nIndex));
	}	
	public static string getSkillEffectString(int nIndex)
	{
		DEF.UPDATE_201809 ();
		// Formats the integer effect times ten through DEF_String.GetMoneyText. Before bonuses,
		// that figure is a hundred times the double table value.
		return DEF_String.GetMoneyText((getSkillEffect_BigInteger(nIndex)*10).ToString());
	}
	
	public static int getMakeCash(int nGrade)
	{
		if(nGrade == 5)
			return 2000;
		// Grade 5 has a fixed price of 2000. Other grades rise by 200 per grade from 100 at grade
		// 1, e.g. grade 4 costs 700.
		return 100+(nGrade-1)*200;
	}
	public static int getMakeSoul(int nGrade)
	{
		if(nGrade == 5)
			return 1000;
		// Grade 5 costs 1000. Other grades rise by 100 per grade from 50 at grade 1, e.g. grade 3
		// costs 250.
		return 50+(nGrade-1)*100;
	}
	
	public static int getSlotUPCash(int nLevel, int nIndex)
	{
		// The cash cost is twice the soul cost for the same level and slot index.
		return getSlotUPSoul(nLevel, nIndex)*2;
	}
	public static int getSlotUPSoul(int nLevel, int nIndex)
	{
		// At level 0 the cost depends on the slot index, e.g. index 2 costs 800. Any other level
		// costs a flat 3000.
		if(nLevel == 0)
			return 500+(nIndex+1)*100;
		return 3000;
	}
	public static int get5RingMakeCount
	{
		get
		{
			int count = 0;
			for (int i=0; i<DEF.gAccesory.Length; ++i)
		    {
				// A grade 5 entry counts once, and an entry of grade g at 6 or more counts 5 × (g
				// − 5), so grade 7 adds 10.
				if(DEF.getAccesoryGrade(DEF.AccesoryList(i)) == 5  )
					count++;
				else if(DEF.getAccesoryGrade(DEF.AccesoryList(i)) >= 6 )
				{
					int nGrade = DEF.getAccesoryGrade(DEF.AccesoryList(i));
					count +=(5*(nGrade-5));
				}
		    }
			return count;
		}
	}
	public static int get6RingMakeCount
	{
		get
		{
			int count = 0;
			for (int i=0; i<DEF.gAccesory.Length; ++i)
		    {
				// Only grades 6 and up count, each adding g − 5, so grade 6 adds 1 and grade 8
				// adds 3.
				if(DEF.getAccesoryGrade(DEF.AccesoryList(i)) >= 6  )
				{
					int nGrade = DEF.getAccesoryGrade(DEF.AccesoryList(i));
					count +=(nGrade-5);
				}
		    }
			return count;
		}
	}		
	public static int getHaveCount
	{
		get
		{
			int count = 0;
			for (int i=0; i<DEF.gAccesory.Length; ++i)
		    {
				// Counts every list entry whose value is non-negative. A negative value is the
				// same case the ability sums skip.
				if(DEF.AccesoryList(i) >= 0)
					count++;
		    }
			return count;
		}
	}

}

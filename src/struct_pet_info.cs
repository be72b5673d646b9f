/*
 * Holds one pet kind's skill table and computes a saved pet's effective skill strength. SetInfo
 * fills eight slots from the kind index, whose tens digit selects the family and ones digit the
 * grade. SKILL_EFFECT reads a struct_save_pet's plus, level, skill count and experience, and
 * multiplies the slot's base percent through plus, unlock, super level, dimension and wing-costume
 * bonuses. SetInfo must run first, or every slot reads 0.
 */
using System;
using UnityEngine;

public class struct_pet_info
{
	public struct_pet_info()
	{
	}

	public void SetInfo(int nIndex)
	{
		m_Index = nIndex;

		// Families 1 to 4 scale every base percent by this grade. For example, index 23 gives
		// grade 3, so slot 0 becomes 0.2 × 3 = 0.6.
		int nSort = m_Index % 10;

		// An index that matches no branch leaves m_SkillSort and slots 0 to 5 untouched, but slots
		// 6 and 7 are still set.
		if (m_Index == 11 || m_Index == 12 || m_Index == 13 || m_Index == 14 || m_Index == 15)
		{
			m_SkillSort = 30;
			SetSkill(0, 32, 0.1f * nSort);
			SetSkill(1, 36, 0.2f * nSort);
			SetSkill(2, 35, 0.2f * nSort);
			SetSkill(3, 35, 0.5f * nSort);
			SetSkill(4, 32, 0.5f * nSort);
			SetSkill(5, 31, 0.1f * nSort);
		}
		else if (m_Index == 21 || m_Index == 22 || m_Index == 23 || m_Index == 24 || m_Index == 25)
		{
			m_SkillSort = 20;
			SetSkill(0, 21, 0.2f * nSort);
			SetSkill(1, 25, 0.01f * nSort);
			SetSkill(2, 23, 0.5f * nSort);
			SetSkill(3, 24, 0.2f * nSort);
			SetSkill(4, 26, 0.4f * nSort);
			SetSkill(5, 21, 1.0f * nSort);
		}
		else if (m_Index == 31 || m_Index == 32 || m_Index == 33 || m_Index == 34 || m_Index == 35)
		{
			m_SkillSort = 10;
			SetSkill(0, 11, 0.2f * nSort);
			SetSkill(1, 12, 0.02f * nSort);
			SetSkill(2, 16, 0.3f * nSort);
			SetSkill(3, 13, 0.5f * nSort);
			SetSkill(4, 11, 0.6f * nSort);
			SetSkill(5, 14, 1.2f * nSort);
		}
		else if (m_Index == 45)
		{
			m_SkillSort = 40;
			SetSkill(0, 35, 0.2f * nSort);
			SetSkill(1, 32, 0.4f * nSort);
			SetSkill(2, 16, 0.5f * nSort);
			SetSkill(3, 23, 1.0f * nSort);
			SetSkill(4, 23, 2.0f * nSort);
			SetSkill(5, 14, 1.5f * nSort);
		}
	
		else if (m_Index == 55)
		{
			m_SkillSort = 50;
			SetSkill(0, 51, 0.2f);
			SetSkill(1, 52, 0.2f);
			SetSkill(2, 53, 0.2f);
			SetSkill(3, 54, 0.1f);
			SetSkill(4, 55, 0.2f);
			SetSkill(5, 56, 0.2f);
		}
		else if (m_Index == 65)
		{
			m_SkillSort = 60;
			SetSkill(0, 61, 1.0f);
			SetSkill(1, 62, 1.0f);
			SetSkill(2, 63, 1.0f);
			SetSkill(3, 64, 1.0f);
			SetSkill(4, 65, 1.0f);
			SetSkill(5, 66, 1.0f);
		}
		else if (m_Index == 75)
		{
			m_SkillSort = 70;
			SetSkill(0, 71, 2.0f);
			SetSkill(1, 72, 2.0f);
			SetSkill(2, 73, 2.0f);
			SetSkill(3, 74, 2.0f);
			SetSkill(4, 75, 2.0f);
			SetSkill(5, 76, 2.0f);
		}

		SetSkill(6, 1000, 2.0f);
		SetSkill(7, 2000, 2.0f);
	}

	public int SKILL_INDEX(int nIndex)
	{
		return m_SkillIndex[nIndex];
	}

	public int SKILL_SORT
	{
		get
		{
			return m_SkillSort;
		}
	}

	
	/// <summary>
	/// Example: a base of 0.5 with its plus threshold met becomes 1.0. The slot 6 unlock with its
	/// own plus threshold met makes it 4.0. A pet at super level 0 gets no further factor before
	/// the wing steps.
	/// </summary>
	public double SKILL_EFFECT(struct_save_pet nPet, int nIndex)
	{
		double nResult = 0;
		bool is_pet_plus = false;

		if (DEF.SKILL_PLUS[nIndex] <= nPet.Plus)
		{
			nResult = m_SkillEffect[nIndex] * 2.0f;
			is_pet_plus = true;
		}
		else
		{
			nResult = m_SkillEffect[nIndex];
		}

		if (nIndex < 6)
	  	{
			// The unlock needs a level of at least DEF.SKILL_LEVEL[6] and Skill of at least 6.
			// With plus at or above DEF.SKILL_PLUS[6] it multiplies by 4, then by 2 for super
			// level above 6 and by 2 more if awakened; otherwise it multiplies only by 2.
			if (nPet.Level >= DEF.SKILL_LEVEL[6] && 6 <= nPet.Skill)
		  	{
				if (DEF.SKILL_PLUS[6] <= nPet.Plus)
				{
					nResult *= 4;
					is_pet_plus = true;

					if (nPet.SuperLevel(nPet.Exp) > 6)
					{
						nResult *= 2;

						if (nPet.IsAwaken == true)
						{
							nResult *= 2;
						}
					}
				}
				else
				{
					nResult *= 2;
				}
			}
			// This is checked separately from slot 6, so each unlock gives up to ×16 and both
			// together up to ×256.
			if (nPet.Level >= DEF.SKILL_LEVEL[7] && 7 <= nPet.Skill)
			{
				if (DEF.SKILL_PLUS[7] <= nPet.Plus)
				{
					nResult *= 4;
					is_pet_plus = true;

					if (nPet.SuperLevel(nPet.Exp) > 7)
					{
						nResult *= 2;

						if (nPet.IsAwaken == true)
						{
							nResult *= 2;
						}
					}
				}
				else
				{
					nResult *= 2;
				}
			}
		}

		// These doublings need at least one plus threshold above to have been met, including the
		// slot's own.
		if (is_pet_plus == true)
		{
			if (nIndex < nPet.SuperLevel(nPet.Exp))
			{
				nResult *= 2;
			}

			if (nPet.IsChange == true)
			{
				nResult *= 2;
			}

			if (nPet.IsAwaken == true)
			{
				nResult *= 2;
			}
		}


		// 날개
		if (nIndex < 6)
		{
			// The family is read from the saved pet's own kind via Datamanager, not from this
			// instance's m_SkillSort.
			int nSort = Datamanager.getPetInfo(nPet.Index).SKILL_SORT;
			if (nSort == 10)
			{
				// 스킬 효과 증가
				int nPet_Wing = pop_dimention.GetValue(5);

				// The dimension value acts as a percent; for example, 25 adds a quarter of the
				// current result.
				if (nPet_Wing > 0)
				{
					nResult += nResult * 0.01f * nPet_Wing;
				}
			}
			else if (nSort == 20)
			{
				// 출타
				int nPet_Wing = pop_dimention.GetValue(4);
				if (nPet_Wing > 0)
				{
					nResult += nResult * 0.01f * nPet_Wing;
				}
			}
			else if (nSort == 30)
			{
				// 지진
				int nPet_Wing = pop_dimention.GetValue(3);
				if (nPet_Wing > 0)
				{
					nResult += nResult * 0.01f * nPet_Wing;
				}
			}	

			// Wing levels 1 to 9 multiply by 1.5 up to 2.3 in 0.1 steps, and level 10 or more
			// gives ×4. For example, level 3 gives 170 / 100 = ×1.7. Families 40, 60 and 70 get no
			// wing step, and family 50 gets only this one.
			if (nSort == 10)
			{
				int nWing = DEF_COSTUME.GET_WING_LEVEL(9);
				if (nWing > 0)
				{
					// 전체 스킬 1.50% ~ 4.00%
					if (nWing < 10)
					{
						nResult *= 150 + (nWing - 1) * 10;
						nResult /= 100;
					}
					else
					{
						nResult *= 4;
					}
				}
			}
			else if (nSort == 20)
			{
				int nWing = DEF_COSTUME.GET_WING_LEVEL(10);
				if (nWing > 0)
				{
					// 전체 스킬 1.50% ~ 4.00%
					if (nWing < 10)
					{
						nResult *= 150 + (nWing - 1) * 10;
						nResult /= 100;
					}
					else
					{
						nResult *= 4;
					}
				}
			}
			else if (nSort == 30)
			{
				int nWing = DEF_COSTUME.GET_WING_LEVEL(11);
				if (nWing > 0)
				{
					// 전체 스킬 1.50% ~ 4.00%
					if (nWing < 10)
					{
						nResult *= 150 + (nWing - 1) * 10;
						nResult /= 100;
					}
					else
					{
						nResult *= 4;
					}
				}
			}
			else if (nSort == 50)
			{
				int nWing = DEF_COSTUME.GET_WING_LEVEL(12);
				if (nWing > 0)
				{
					// 전체 스킬 1.50% ~ 4.00%
					if (nWing < 10)
					{
						nResult *= 150 + (nWing - 1) * 10;
						nResult /= 100;
					}
					else
					{
						nResult *= 4;
					}
				}
			}
		}
			
		return nResult;
	}

	public string Name
	{
		get
		{
			return "PET";
		}
	}

	public int Grade
	{
		get
		{
			return m_Index % 10;
		}
	}

	public int Sort
	{
		get
		{
			return m_Index / 10;
		}
	}
	/// <summary>
	/// Families 1, 2, 3 and 4 map to 2, 1, 0 and 3; any other family maps to 4.
	/// </summary>
	public int StoneSort()
	{
		if(Sort == 1)
			return 2;
		else if(Sort == 2)
			return 1;
		else if(Sort == 3)
			return 0;
		else if(Sort == 4)
			return 3;
		else 
			return 4;
	}
	private void SetSkill(int nIndex, int nSkill, float nPercent)
	{
		m_SkillIndex[nIndex] = nSkill;
		m_SkillEffect[nIndex] = nPercent;
	}

	private int m_Index;
	private string m_Name;
	private int m_SkillSort;
	private int[] m_SkillIndex = new int[8];
	private float[] m_SkillEffect = new float[8];


}

/*
 * Records one pet's saved progress: kind index, level, plus, state, skill count and experience,
 * plus an attack value. Experience drives a super level through fixed thresholds. Crossing a
 * threshold raises a ready flag that stays set until LevelUPFinish. Grade, family and stone
 * mapping are looked up from the kind's struct_pet_info through Datamanager.
 */
using UnityEngine;
using ScottGarland;
public class struct_save_pet
{
	public ScottGarland.BigInteger gATT = new ScottGarland.BigInteger(400);
	public struct_save_pet()
	{
	}

	public void Init(int nIndex)
	{
		// 기본적인 정보들 셋팅
		mIndex = nIndex;
		mLevel = 1;
		mPlus = 0;
		mState = 0;
		mExp = 0;
		// Skill starts at -1, so the first SkillUP brings it to 0.
		mSkill = -1;
	}

	//Load
	public void LoadPlus (int nPlus)
	{
		mPlus = nPlus;
	}
	
	public void LoadLevel (int nLevel)
	{
		mLevel = nLevel;
	}

	public void LoadState (int nState)
	{
		mState = nState;
	}
	
	public void LoadSkill (int nSkill)
	{
		mSkill = nSkill;
	}

	//Get
	public int Level
	{
		get
		{
			return mLevel;
		}
	}
	
	public int Plus
	{
		get
		{
			return mPlus;
		}
	}
	
	public int State
	{
		get
		{
			return mState;
		}
	}

	public int Skill
	{
		get
		{
			return mSkill;
		}
	}

	// Action
	public void LevelUP ()
	{
		mLevel++;
	}

	public void MoveToField ()
	{
		mState = 0;
		mLevel = 1;
		mSkill = -1;
	}

	public void MoveToSave ()
	{
		mState = 1;
		mLevel = 1;
		mSkill = -1;
	}

	public void SkillUP ()
	{
		mSkill++;
	}

	public void PlusUP ()
	{
		mPlus++;

		// This is only true when stepping up from -1, and that step also resets the level to 1.
		if (mPlus == 0)
		{
			mLevel = 1;
		}
	}

	public void PlusJump(int nPlus)
	{
		mPlus = nPlus;
	}

	public void Load(int nIndex)
	{
		mIndex = nIndex;
	}

	public void LoadExp (int nExp)
	{
		mExp = nExp;
	}

	public int Index
	{
		get
		{
			return mIndex;
		}
	}

	public int Exp
	{
		get
		{
			return mExp;
		}
	}

	public void ExpUP (int nExp)
	{
		int nSavedExp = mExp;

		mExp += nExp;

		// Super levels are compared before and after, so a gain that crosses several thresholds
		// still raises the flag once.
		if (SuperLevel(mExp) > SuperLevel(nSavedExp))
		{
			m_ReadyButton = true;
		}
	}

	public int ExpByLevelUpReady
	{
		get
		{
			int nLevel = SuperLevel(Exp);
			// Returns experience gained since the previous threshold. For example, exp 12 is super
			// level 4, giving 12 − 6 = 6.
			int nReadyExp = SuperLevelExpBounce(nLevel - 1);

			return Exp - nReadyExp;
		}
	}
	
	public int ExpByLevelUpAfter
	{
		get
		{
			int nLevel = SuperLevel(Exp);
			// Returns exp minus the current level's threshold; for exp 12 that is 12 − 10 = 2.
			int nAfterExp = SuperLevelExpBounce(nLevel);

			return Exp - nAfterExp;
		}
	}

	public bool LevelUPReady
	{
		get
		{
			return m_ReadyButton;
		}
	}

	public void LevelUPFinish ()
	{
		m_ReadyButton = false;
	}

	/// <summary>
	/// Setting exp to the change threshold makes IsChange true and SuperLevel 100. SuperAwaken's
	/// value makes both IsChange and IsAwaken true.
	/// </summary>
	public void SuperChange ()
	{
		mExp = SUPER_CHANGE_EXP;
	}

	public void SuperAwaken ()
	{
		mExp = SUPER_COMBINE_EXP;
	}
		
	public int SuperLevel(int nExp)
	{
		// Thresholds are triangular numbers up to level 8 (1, 3, 6 … 36), so exp 40 gives 8. From
		// 1000 the result jumps to 100, and from 10000 to 1000.
		if (nExp >= SuperLevelExpBounce(10))
			return SUPER_CHANGE_EXP;
		else if (nExp >= SuperLevelExpBounce(9))
			return 100;
		else if (nExp >= SuperLevelExpBounce(8))
			return 8;
		else if (nExp >= SuperLevelExpBounce(7))
			return 7;
		else if (nExp >= SuperLevelExpBounce(6))
			return 6;
		else if (nExp >= SuperLevelExpBounce(5))
			return 5;
		else if (nExp >= SuperLevelExpBounce(4))
			return 4;
		else if (nExp >= SuperLevelExpBounce(3))
			return 3;
		else if (nExp >= SuperLevelExpBounce(2))
			return 2;
		else if (nExp >= SuperLevelExpBounce(1))
			return 1;

		return 0;
	}
	
	public int SuperLevelExpBounce(int nLevel)
	{
		if (nLevel == 0)
			return 0;

		else if (nLevel == 1)
			return 1;
		else if (nLevel == 2)
			return 3;
		else if (nLevel == 3)
			return 6;
		else if (nLevel == 4)
			return 10;
		else if (nLevel == 5)
			return 15;
		else if (nLevel == 6)
			return 21;
		else if (nLevel == 7)
			return 28;
		else if (nLevel == 8)
			return 36;
		else if (nLevel == 9)
			return SUPER_CHANGE_EXP;

		// Any level above 9, or a negative one, maps to the awaken threshold.
		return SUPER_COMBINE_EXP;	
	}

	public bool IsChange
	{
		get
		{
			if (Exp >= SUPER_CHANGE_EXP)
				return true;

			return false;
		}
	}

	public bool IsAwaken
	{
		get
		{
			if (Exp >= SUPER_COMBINE_EXP)
				return true;

			return false;
		}
	}

	public Color SpeedGageColor
	{
		get
		{
			return UG.COLOR(255, 150, 0);
		}
	}

	public int Grade
	{
		get
		{
			return Datamanager.getPetInfo(Index).Grade;
		}
	}

	public int Sort
	{
		get
		{
			return Datamanager.getPetInfo(Index).Sort;
		}
	}
	public int StoneSort
	{
		get
		{
			return Datamanager.getPetInfo(Index).StoneSort();
		}
	}

	
	public void setATT(ScottGarland.BigInteger nATT) {
		gATT = nATT;
	}
	
	public ScottGarland.BigInteger getATT {
		get {
			return gATT;
		}
	}

	


	private int mIndex;
	private int mLevel;
	private int mPlus;
	private int mState;
	private int mSkill;
	private int mExp;
	private bool m_ReadyButton;

	public const int SUPER_CHANGE_EXP = 1000;
	public const int SUPER_COMBINE_EXP = 10000;
}

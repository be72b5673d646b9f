/*
 * Holds the soul-mode balance tables and the formulas and display strings built on them. Init
 * fills the static grade, weapon and monster arrays and then the localized grade and weapon names,
 * so it must run before any other member is read. The stat getters take each equipped piece from
 * DEF.GetFocusSoulWeapon, find its base value in WEAPON_INFO through MainValue_Get, add a set
 * bonus when all six slots share one set, then add DEF.OPTION_VALUE. Most string helpers share the
 * static m_TempStr buffer, clearing it on entry and returning a copy through ToString.
 */
using UnityEngine;
using System.Text;

public class DEF_Balancing_SoulMode : MonoBehaviour
{

	#region 변수

	/// <summary>
	/// Indexed by grade 0..5 and filled by SetGradeInfo. A Grade outside that range throws
	/// IndexOutOfRangeException in CardExp, CardLevelExpBounce and CardLevelMax.
	/// </summary>
	public static int[] GRADE_EXP = new int[6];
	public static int[] GRADE_LEVEL_EXP = new int[6];
	public static int[] GRADE_LEVEL_MAX = new int[6];
	
	public const int PART_COUNT = 6;
	public const int WEAPON_COUNT = 18;
	public const int GRADE_MAX = 6;
	
	public const int WEAPON_SET = 4;
	
	/// <summary>
	/// One row per weapon index, 24 rows with 18 filled by Init. Columns are 0 ATT, 1 CRT, 2 DEF, 3
	/// HP, which is not the order of the OPTION enum (DEF is 1 and CRT is 3 there).
	/// </summary>
	public static int[,] WEAPON_INFO = new int[WEAPON_SET * PART_COUNT, 4];
	
	#region	MONSTER
	
	public const int MONSTER_MAX = 30;
	/// <summary>
	/// One row per monster number 0..29, with columns in the same ATT, CRT, DEF, HP order as
	/// WEAPON_INFO.
	/// </summary>
	public static int[,] MONSTER = new int[MONSTER_MAX, 4];

	#endregion

	/// <summary>
	/// Shared scratch buffer for the string helpers. Each helper clears it before use, so a helper
	/// must not call another m_TempStr user in the middle of its own build.
	/// </summary>
	static public StringBuilder 	m_TempStr = new StringBuilder();

	/// <summary>
	/// Stays null until InitText runs, and GradeName throws NullReferenceException before then.
	/// </summary>
	public static string[]			m_TextGrade;
	/// <summary>
	/// Indexed [set, part] with part = weapon % PART_COUNT. InitText fills only rows 0 and 1,
	/// columns 0..5.
	/// </summary>
	public static string[,]			m_NameWeapon = new string[WEAPON_SET + 1, PART_COUNT + 2];

	/// <summary>
	/// Option slot ids passed to DEF.OPTION_VALUE. SetOption writes slots by raw number 0..4.
	/// </summary>
	public enum OPTION
	{
		ATT = 0,
		DEF = 1,
		HP = 2,
		CRT = 3,
		LUK = 4,
		SPD = 5,
	}

	#endregion

	#region Init

	/// <summary>
	/// Order matters only in that InitText comes last. The numeric tables have no dependencies on
	/// each other, and calling Init again just overwrites the same entries.
	/// </summary>
	public static void Init ()
	{
		// Arguments are grade index, base card exp, level exp and maximum level.
		SetGradeInfo ( 0, 20 + 2, 10, 10 );
		SetGradeInfo ( 1, 100 + 5, 40, 15 );
		SetGradeInfo ( 2, 270 + 10, 150, 20 );
		SetGradeInfo ( 3, 800, 420, 25 );											// 상급 
		SetGradeInfo ( 4, 1800, 1050, MONSTER_MAX );								// 최상급 
		SetGradeInfo ( 5, 3500, 2200, 40 );
		
		// Arguments are weapon index, ATT, CRT, DEF and HP. Zero columns are skipped when
		// MainValue_Get counts positive columns, so the position of each nonzero stat decides
		// which offset reads it.
		SetSoulWeaponInfo ( 0, 120, 0, 0, 0 );										// 영혼 검 1
		SetSoulWeaponInfo ( 1, 0, 0, 10, 0 );										// 영혼 방패 1
		SetSoulWeaponInfo ( 2, 0, 0, 0, 4000 );										// 영혼 투구 1
		SetSoulWeaponInfo ( 3, 0, 0, 20, 8000 );									// 영혼 갑옷 1
		SetSoulWeaponInfo ( 4, 0, 60, 0, 0 );										// 영혼 날개 1
		SetSoulWeaponInfo ( 5, 20, 0, 0, 0 );										// 영혼 악세서리1

		SetSoulWeaponInfo ( 6, 80, 0, 0, 0 );										// 영혼 검 2
		SetSoulWeaponInfo ( 7, 0, 0, 20, 0 );										// 영혼 방패 2
		SetSoulWeaponInfo ( 8, 0, 0, 0, 8000 );										// 영혼 투구 2
		SetSoulWeaponInfo ( 9, 0, 0, 40, 15000 );									// 영혼 갑옷 2
		SetSoulWeaponInfo ( 10, 0, 40, 0, 0 );										// 영혼 날개 2
		SetSoulWeaponInfo ( 11, 20, 0, 0, 0 );										// 영혼 악세서리2
		
		SetSoulWeaponInfo ( 12, 100, 0, 0, 0 );
		SetSoulWeaponInfo ( 13, 0, 0, 20, 0 );
		SetSoulWeaponInfo ( 14, 0, 0, 0, 5000 );
		SetSoulWeaponInfo ( 15, 0, 0, MONSTER_MAX, 10000 );
		SetSoulWeaponInfo ( 16, 0, 200, 0, 0 );
		SetSoulWeaponInfo ( 17, 0, 0, 0, 0 );
			
		// 몬스터 정보
		SetSoulMonsterInfo ( 0, 3000, 30, 50, 300 );
		SetSoulMonsterInfo ( 1, 10800, 108, 60, 1080 );
		SetSoulMonsterInfo ( 2, 13500, 135, 72, 1404 );
		SetSoulMonsterInfo ( 3, 16875, 169, 86, 1825 );
		SetSoulMonsterInfo ( 4, 21094, 211, 104, 2373 );
		SetSoulMonsterInfo ( 5, 26367, 264, 124, 3085 );
		SetSoulMonsterInfo ( 6, 32959, 330, 149, 4010 );
		SetSoulMonsterInfo ( 7, 41199, 412, 179, 5213 );
		SetSoulMonsterInfo ( 8, 51498, 515, 215, 6777 );
		SetSoulMonsterInfo ( 9, 64373, 644, 258, 8810 );
		SetSoulMonsterInfo ( 10, 80466, 805, 310, 11453 );
		SetSoulMonsterInfo ( 11, 100583, 1006, 372, 14889 );
		SetSoulMonsterInfo ( 12, 125729, 1257, 446, 19355 );
		SetSoulMonsterInfo ( 13, 157161, 1572, 535, 25162 );
		SetSoulMonsterInfo ( 14, 196451, 1965, 642, 32711 );
		SetSoulMonsterInfo ( 15, 245564, 2456, 770, 42524 );
		SetSoulMonsterInfo ( 16, 306954, 3070, 924, 55281 );
		SetSoulMonsterInfo ( 17, 383693, 3837, 1109, 71865 );
		SetSoulMonsterInfo ( 18, 479616, 4796, 1331, 93424 );
		SetSoulMonsterInfo ( 19, 599520, 5995, 1597, 121452 );
		SetSoulMonsterInfo ( 20, 749401, 7494, 1917, 157887 );
		SetSoulMonsterInfo ( 21, 936751, 9368, 2300, 205254 );
		SetSoulMonsterInfo ( 22, 1170938, 11709, 2760, 266830 );
		SetSoulMonsterInfo ( 23, 1463673, 14637, 3312, 346879 );
		SetSoulMonsterInfo ( 24, 1829591, 18296, 3975, 450942 );
		SetSoulMonsterInfo ( 25, 2286989, 22870, 4770, 586225 );
		SetSoulMonsterInfo ( 26, 2858736, 28587, 5724, 762092 );
		SetSoulMonsterInfo ( 27, 3573420, 35734, 6869, 990720 );
		SetSoulMonsterInfo ( 28, 4466775, 44668, 8242, 1287936 );
		SetSoulMonsterInfo ( 29, 5583469, 55835, 9891, 1674317 );

		InitText();
	}
	
	/// <summary>
	/// Copies the localized words from GLOBAL into the lookup arrays. It must run after GLOBAL's
	/// words are loaded, or the arrays keep whatever values GLOBAL held at that time.
	/// </summary>
	public static void InitText ()
	{
		// 레벨 계급 1~6단계 이름
		m_TextGrade = new string[6];
		m_TextGrade[0] = GLOBAL.WORD_GRADE_1;
		m_TextGrade[1] = GLOBAL.WORD_GRADE_2;
		m_TextGrade[2] = GLOBAL.WORD_GRADE_3;
		m_TextGrade[3] = GLOBAL.WORD_GRADE_4;
		m_TextGrade[4] = GLOBAL.WORD_GRADE_5;
		m_TextGrade[5] = GLOBAL.WORD_GRADE_6;
		
		m_NameWeapon[0, 0] = GLOBAL.WORD_SOUL_SET1_NAME_SWORD;
		m_NameWeapon[0, 1] = GLOBAL.WORD_SOUL_SET1_NAME_SHIELD;
		m_NameWeapon[0, 2] = GLOBAL.WORD_SOUL_SET1_NAME_HELMET;
		m_NameWeapon[0, 3] = GLOBAL.WORD_SOUL_SET1_NAME_ARMOR;
		m_NameWeapon[0, 4] = GLOBAL.WORD_SOUL_SET1_NAME_WING;
		m_NameWeapon[0, 5] = GLOBAL.WORD_SOUL_SET1_NAME_ACCESSORY;
		
		m_NameWeapon[1, 0] = GLOBAL.WORD_SOUL_SET2_NAME_SWORD;
		m_NameWeapon[1, 1] = GLOBAL.WORD_SOUL_SET2_NAME_SHIELD;
		m_NameWeapon[1, 2] = GLOBAL.WORD_SOUL_SET2_NAME_HELMET;
		m_NameWeapon[1, 3] = GLOBAL.WORD_SOUL_SET2_NAME_ARMOR;
		m_NameWeapon[1, 4] = GLOBAL.WORD_SOUL_SET2_NAME_WING;
		m_NameWeapon[1, 5] = GLOBAL.WORD_SOUL_SET2_NAME_ACCESSORY;
	}

	#endregion

	#region	카드정보 - 기본
	
	/// <summary>
	/// Writes one grade's entries into the three parallel GRADE arrays. nIndex must be 0..5.
	/// </summary>
	public static void SetGradeInfo ( int nIndex, int nGradeExp, int nGradeLevelExp, int nGradeMaxLevel  )
	{
		GRADE_EXP[nIndex] = nGradeExp;
		GRADE_LEVEL_EXP[nIndex] = nGradeLevelExp;
		GRADE_LEVEL_MAX[nIndex] = nGradeMaxLevel;
	}

	#endregion

	#region 카드정보 - 수치	

	/// <summary>
	/// Grades 0 through 4 each have their own value, and any other grade, negative ones included,
	/// falls to the final 500.
	/// </summary>
	public static int CardBase ( struct_soulmode_weapon nWeapon )
	{
		if ( nWeapon.Grade == 0 )			
			return 20;
		else if ( nWeapon.Grade == 1 )		
			return 50;
		else if ( nWeapon.Grade == 2 )		
			return 100;
		else if ( nWeapon.Grade == 3 )		
			return 200;
		else if ( nWeapon.Grade == 4 )		
			return 300;
		else 								
			return 500;
	}
	
	/// <summary>
	/// Same shape as CardBase: grades 0..4 are listed, and every other grade returns 5000.
	/// </summary>
	public static int CardGradeUPCash ( struct_soulmode_weapon nWeapon )
	{
		if ( nWeapon.Grade == 0 )			
			return 300;
		else if ( nWeapon.Grade == 1 )		
			return 500;
		else if ( nWeapon.Grade == 2 )		
			return 1000;
		else if ( nWeapon.Grade == 3 )		
			return 1500;
		else if ( nWeapon.Grade == 4 )		
			return 2000;
		else 							
			return 5000;
	}
	
	/// <summary>
	/// The exp a card gives is its grade's base plus a sixth of that base per level and a third per
	/// plus. Both bonuses are floored to at least 1 so low bases still grow. Example: grade 0 has
	/// base 22, so bonus1 is 3 and bonus2 is 7; at level 2 and plus 1 that gives 22 + 6 + 7 = 35.
	/// </summary>
	public static int CardExp ( struct_soulmode_weapon nWeapon )
	{
		int bonus1 = GRADE_EXP[nWeapon.Grade] / 6;
		bonus1 = (bonus1 < 1 ) ? 1 : bonus1;
		int bonus2 = GRADE_EXP[nWeapon.Grade] / 3;
		bonus2 = (bonus2 < 1 ) ? 1 :bonus2;
		return GRADE_EXP[nWeapon.Grade] + bonus1 * nWeapon.Level + bonus2 * nWeapon.Plus;
	}
	
	public static int CardLevelExpBounce ( struct_soulmode_weapon nWeapon )
	{
		return GRADE_LEVEL_EXP[nWeapon.Grade];
	}
	
	public static int CardLevelMax ( struct_soulmode_weapon nWeapon )
	{
		return GRADE_LEVEL_MAX[nWeapon.Grade];
	}

	/// <summary>
	/// Grows by 2 per grade: grade 0 needs 10 and grade 5 needs 20. nPlus does not affect the
	/// result.
	/// </summary>
	public static int GetNeedCountToPlus ( int nGrade, int nPlus  )
	{
		return 10 + (nGrade * 2);
	}

	/// <summary>
	/// Each grade starts 1000 lower than the one before (9000 at grade 0, 4000 at grade 5 and
	/// above) and drops 1000 per plus until it reaches 1000. The next plus returns 800, and every
	/// later or negative plus returns 500. Example: grade 2 gives 7000 at plus 0, 1000 at plus 6,
	/// 800 at plus 7 and 500 at plus 8.
	/// </summary>
	public static int GetNeedPercentToPlus ( int nGrade, int nPlus  )
	{
		if ( nGrade == 0 )
		{
			switch ( nPlus )
			{
				case 0: return 9000;
				case 1: return 8000;
				case 2: return 7000;
				case 3: return 6000;
				case 4: return 5000;
				case 5: return 4000;
				case 6: return 3000;
				case 7: return 2000;
				case 8: return 1000;
				case 9: DEF.UPDATE_201809(); return 800;
				default: 
					DEF.UPDATE_201809();
					return 500;
			}
		}
		else if ( nGrade == 1 )
		{
			switch ( nPlus )
			{
				case 0: return 8000;
				case 1: return 7000;
				case 2: return 6000;
				case 3: return 5000;
				case 4: return 4000;
				case 5: return 3000;
				case 6: return 2000;
				case 7: return 1000;
				case 8: DEF.UPDATE_201809(); return 800;
				default: 
					DEF.UPDATE_201809();
					return 500;
			}
		}
		else if ( nGrade == 2 )
		{
			switch ( nPlus )
			{
				case 0: return 7000;
				case 1: return 6000;
				case 2: return 5000;
				case 3: return 4000;
				case 4: return 3000;
				case 5: return 2000;
				case 6: return 1000;
				case 7: DEF.UPDATE_201809(); return 800;
				default: 	
					DEF.UPDATE_201809();
					return 500;
			}
		}
		else if ( nGrade == 3 )
		{
			switch ( nPlus )
			{
				case 0: return 6000;
				case 1: return 5000;
				case 2: return 4000;
				case 3: return 3000;
				case 4: return 2000;
				case 5: return 1000;
				case 6: DEF.UPDATE_201809(); return 800;
				default: 	
					DEF.UPDATE_201809();
					return 500;
			}
		}
		else if ( nGrade == 4 )
		{
			switch ( nPlus )
			{
				case 0: return 5000;
				case 1: return 4000;
				case 2: return 3000;
				case 3: return 2000;
				case 4: return 1000;
				case 5: DEF.UPDATE_201809(); return 800;
				default: 	
					DEF.UPDATE_201809();
					return 500;
			}
		}
		else
		{
			switch ( nPlus )
			{
				case 0: return 4000;
				case 1: return 3000;
				case 2: return 2000;
				case 3: return 1000;
				case 4: 
					DEF.UPDATE_201809();
					return 800;
				default: 	
					DEF.UPDATE_201809();
					return 500;
			}
		}
	}
	
	#endregion

	#region 카드정보 - 능력	
	
	///<summary>
	/// 사용 방법 
	/// 변수[ 웨폰넘버 ][ 능력치 종류 ] 
	///</summary>
	public static void SetSoulWeaponInfo ( int nIndex, int nATT, int nCRT, int nDEF, int nHP  )
	{
		// Stores one weapon row of WEAPON_INFO; nIndex must be below WEAPON_SET * PART_COUNT. Note
		// the parameter order ATT, CRT, DEF, HP.
		WEAPON_INFO[nIndex, 0] = nATT;
		WEAPON_INFO[nIndex, 1] = nCRT;
		WEAPON_INFO[nIndex, 2] = nDEF;
		WEAPON_INFO[nIndex, 3] = nHP;	
	}
		
	/// <summary>
	/// Counts the equipped slots whose piece belongs to nSet. An empty slot is stored as -1, so it
	/// never matches a non-negative set number. The result ranges from 0 to 6.
	/// </summary>
	public static int GetSetCount ( int nSet )
	{
		int[] nCount = new int[6];
		for ( int i = 0; i < nCount.Length; i++ )
		{
			if ( DEF.GetFocusSoulWeapon ( (DEF.SoulWeapon)i ) != null )
				nCount[i] = DEF.GetFocusSoulWeapon ( (DEF.SoulWeapon)i ).Set;
			else
				nCount[i] = -1;
		}
			
		int nReturn = 0;
		for ( int i = 0; i < nCount.Length; i++ )
			if ( nCount[i] == nSet )
				nReturn++;
		
		return nReturn;
	}
		
	/// <summary>
	/// The set bonus applies only when all six slots hold pieces of nSet. Otherwise it returns 0,
	/// which makes MainValue_Get skip its percentage step. nSort is not used.
	/// </summary>
	public static int GetSetValue ( DEF.SoulWeapon nSort, int nSet, int nGrade )	
	{
		if ( GetSetCount ( nSet ) >= 6 )
		{			
			return GetSetValueData ( nSet, nGrade );
		}
		
		return 0;
	}
	
	/// <summary>
	/// Both branches give 50, so a full set always adds 50 percent.
	/// </summary>
	public static int GetSetValueData ( int nSet, int nGrade )
	{
		if ( nSet == 0 )			{ return 50; }
		else						{ return 50; }
	}
	
	/// <summary>
	/// Shares the offset lookup of MainValue_Get. nValueSortOffset is 1-based among the weapon's
	/// positive columns. If no column matches, nSort stays 0 and the ATT title is shown.
	/// </summary>
	public static void MainValue_Title ( UILabel nUIText, int nValueSortOffset, int nWeapon )
	{		
		int nSort = 0;
		int nOffset = 0;
		// Example: weapon 3 is stored as 0, 0, 20, 8000. Offset 1 stops at column 2 (DEF) and
		// offset 2 stops at column 3 (HP).
		for ( int i = 0; i < 4; i++ )
		{
			if ( WEAPON_INFO[nWeapon, i] > 0 )
			{
				nOffset++;
				if ( nOffset == nValueSortOffset )
				{
					nSort = i;
					break;
				}
			}	
		}
		
		if ( nSort == 0 )			nUIText.text =  GLOBAL.WORD_SOUL_TITLE_ATT;
		else if ( nSort == 1 )		nUIText.text =  GLOBAL.WORD_SOUL_TITLE_CRT;
		else if ( nSort == 2 )		nUIText.text =  GLOBAL.WORD_SOUL_TITLE_DEF;
		else if ( nSort == 3 )		nUIText.text =  GLOBAL.WORD_SOUL_TITLE_HP;
	}
		
	/// <summary>
	/// Picks the weapon's nValueSortOffset-th positive stat, doubles it per grade and scales it by
	/// plus and level. An unmatched offset yields 0.
	/// </summary>
	public static long MainValue_Get ( int nValueSortOffset, int nWeapon, int nGrade, int nPlus, int nLevel, int nSetValue )
	{		
		int nSort = 0;
		int nOffset = 0;
		
		for ( int i = 0; i < 4; i++ )
		{
			if ( WEAPON_INFO[nWeapon, i] > 0 )
			{
				nOffset++;
				if ( nOffset == nValueSortOffset )
				{
					nSort = WEAPON_INFO[nWeapon, i];
					break;
				}
			}	
		}
		
		// The value is stat × 2^grade × (1 + 0.2·plus + 0.1·level), truncated toward zero.
		// Example: stat 120 at grade 2, plus 0 and level 5 gives 480 × 1.5 = 720.
		long nReturn = (long)((float)(nSort * Mathf.Pow ( 2, (float)nGrade )) * ( 1.0f + ((float)nPlus * 0.2f) + ((float)nLevel * 0.1f) ));
		// Applies the set bonus as a whole-number percentage with integer division. Continuing the
		// example, 720 × 150 / 100 = 1080.
		if ( nSetValue > 0 ) 
		{
			nReturn = nReturn * ( 100 + nSetValue );
			nReturn = nReturn / 100;
		}
		
		return nReturn;
	}
	
	#endregion
		
	#region 카드옵션
	
	/// <summary>
	/// Rolls one option per grade step, so grade 0 gets none and grade 5 gets five. Existing
	/// options are reset first, so rerolling replaces them rather than stacking.
	/// </summary>
	public static void SetOption ( struct_soulmode_weapon nWeapon )
	{
		int option_count = (int)(nWeapon.Grade);
		int option_value = 0;
		
		nWeapon.ReSetOption ();
		for ( int i = 0; i < option_count; i++ )
		{
			// Random.Range with int bounds excludes the maximum, so nRand falls in 0..999. The
			// same nRand decides both the amount and the slot, so the two are linked within one
			// roll.
			int nRand = (int)((Random.Range ( 0, 100000 ))%1000);
			if ( nWeapon.Grade == 1 )
			{
				option_value = 1 + nRand % 3;		
			}
			else if ( nWeapon.Grade == 2 )
			{
				option_value = 2 + nRand % 4;	
			}
			else if ( nWeapon.Grade == 3 )
			{
				option_value = 4 + nRand % 4;	
			}
			else if ( nWeapon.Grade == 4 )
			{
				option_value = 6 + nRand % 5;	
			}
			else if ( nWeapon.Grade == 5 )
			{
				option_value = 9 + nRand % 12;	
			}
			
			// Slots 0 and 1 each cover 120 of the 1000 values, slots 2 and 3 each cover 320, and
			// slot 4 takes the remaining 120 with the grade as its value. Example: grade 1 with
			// nRand 500 gives value 1 + 500 % 3 = 3, placed in slot 2.
			if ( nRand < 120 )
			nWeapon.SetOption ( 0, option_value );	
			else if ( nRand < 240 )
			nWeapon.SetOption ( 1, option_value );	
			else if ( nRand < 560 )
			nWeapon.SetOption ( 2, option_value );	
			else if ( nRand < 880 )
			nWeapon.SetOption ( 3, option_value );	
			else
			nWeapon.SetOption ( 4, nWeapon.Grade );	
		}
	}
	
	#endregion

	#region 장착 카드

	#region 플레이어	

	/// <summary>
	/// Attack is the base 5 plus the first positive stat of the sword and of the accessory, each
	/// with its own set bonus.
	/// </summary>
	public static long nowATT
	{
		get
		{	
			long nATT = 5;
			
			if ( DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.SWORD ) != null )
			{	
				int weapon_index = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.SWORD ).Weapon;
				int nGrade = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.SWORD ).Grade;
				int nPlus = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.SWORD ).Plus;
				int nLevel = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.SWORD ).Level;
				int nSetValue = GetSetValue ( DEF.SoulWeapon.SWORD, DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.SWORD ).Set, nGrade );
		
				nATT += MainValue_Get ( 1, weapon_index, nGrade, nPlus, nLevel, nSetValue );
			}
				
			if ( DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ACCESSORY ) != null )
			{	
				int weapon_index = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ACCESSORY ).Weapon;
				int nGrade = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ACCESSORY ).Grade;
				int nPlus = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ACCESSORY ).Plus;
				int nLevel = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ACCESSORY ).Level;
				int nSetValue = GetSetValue ( DEF.SoulWeapon.ACCESSORY, DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ACCESSORY ).Set, nGrade );
		
				nATT += MainValue_Get ( 1, weapon_index, nGrade, nPlus, nLevel, nSetValue );
			}
			
			// DEF.OPTION_VALUE receives the running total, so it must be called after the gear
			// values are added to see them.
			nATT += DEF.OPTION_VALUE ( nATT, DEF_Balancing_SoulMode.OPTION.ATT );		
			
			return nATT;
		}
	}

	/// <summary>
	/// Critical is the base 10 plus the wing's first positive stat, followed by the CRT option
	/// applied to that sum.
	/// </summary>
	public static long nowCRT
	{
		get
		{	
			long nCRT = 10;
			
			if ( DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.WING ) != null )
			{	
				int weapon_index = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.WING ).Weapon;
				int nGrade = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.WING ).Grade;
				int nPlus = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.WING ).Plus;
				int nLevel = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.WING ).Level;
				int nSetValue = GetSetValue ( DEF.SoulWeapon.WING, DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.WING ).Set, nGrade );
		
				nCRT += MainValue_Get ( 1, weapon_index, nGrade, nPlus, nLevel, nSetValue );
			}
						
			nCRT += DEF.OPTION_VALUE ( nCRT, DEF_Balancing_SoulMode.OPTION.CRT );		
			
			return nCRT;
		}
	}

	/// <summary>
	/// Defense is the base 5 plus the first positive stat of the shield and of the armor, then the
	/// DEF option.
	/// </summary>
	public static long nowDEF ( bool nOnlyDungeon )
	{
		long nDEF = 5;

		int weapon_index;
		int nGrade;
		int nPlus;
		int nLevel;			
		
		if ( DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.SHIELD ) != null )
		{	
			weapon_index = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.SHIELD ).Weapon;
			nGrade = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.SHIELD ).Grade;
			nPlus = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.SHIELD ).Plus;
			nLevel = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.SHIELD ).Level;
			int nSetValue = GetSetValue ( DEF.SoulWeapon.SHIELD, DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.SHIELD ).Set, nGrade );
	
			nDEF += MainValue_Get ( 1, weapon_index, nGrade, nPlus, nLevel, nSetValue );
		}
				
		if ( DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ARMOR ) != null )
		{	
			weapon_index = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ARMOR ).Weapon;
			nGrade = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ARMOR ).Grade;
			nPlus = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ARMOR ).Plus;
			nLevel = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ARMOR ).Level;
			int nSetValue = GetSetValue ( DEF.SoulWeapon.ARMOR, DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ARMOR ).Set, nGrade );
			
			nDEF += MainValue_Get ( 1, weapon_index, nGrade, nPlus, nLevel, nSetValue );
			// With nOnlyDungeon, the armor's second positive stat is added as well. For armor rows
			// holding DEF and HP, that second stat is the HP column.
			if ( nOnlyDungeon )
			nDEF += MainValue_Get ( 2, weapon_index, nGrade, nPlus, nLevel, nSetValue );
		}
		
		nDEF += DEF.OPTION_VALUE ( nDEF, DEF_Balancing_SoulMode.OPTION.DEF );		
		
		return nDEF;
	}

	/// <summary>
	/// HP is the base 16000 plus the helmet's first positive stat and the armor's second positive
	/// stat, then the HP option.
	/// </summary>
	public static long nowHP ( bool nOnlyDungeon )
	{
		long nHP = 16000;
		
		int weapon_index;
		int nGrade;
		int nPlus;
		int nLevel;			
		
		if ( DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.HELMET ) != null )
		{	
			weapon_index = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.HELMET ).Weapon;
			nGrade = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.HELMET ).Grade;
			nPlus = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.HELMET ).Plus;
			nLevel = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.HELMET ).Level;
			int nSetValue = GetSetValue ( DEF.SoulWeapon.HELMET, DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.HELMET ).Set, nGrade );
	
			nHP += MainValue_Get ( 1, weapon_index, nGrade, nPlus, nLevel, nSetValue );
		}
				
		if ( DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ARMOR ) != null )
		{	
			weapon_index = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ARMOR ).Weapon;
			nGrade = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ARMOR ).Grade;
			nPlus = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ARMOR ).Plus;
			nLevel = DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ARMOR ).Level;
			int nSetValue = GetSetValue ( DEF.SoulWeapon.ARMOR, DEF.GetFocusSoulWeapon ( DEF.SoulWeapon.ARMOR ).Set, nGrade );
			
			// Only with nOnlyDungeon is the armor's first positive stat also added here.
			if ( nOnlyDungeon )
			nHP += MainValue_Get ( 1, weapon_index, nGrade, nPlus, nLevel, nSetValue );
			
			nHP += MainValue_Get ( 2, weapon_index, nGrade, nPlus, nLevel, nSetValue );
		}
		
		nHP += DEF.OPTION_VALUE ( nHP, DEF_Balancing_SoulMode.OPTION.HP );		
		
		return nHP;
	}
		
	public static int nowCRTRate 		{ get { return 10; }}
	public static float nowATTACK_SPEED 
	{ 
		get 
		{ 
			float n = 1.0f / (1.0f + (float)DEF.OPTION_VALUE ( 1, DEF_Balancing_SoulMode.OPTION.SPD ));
			n = n < 0.5f ? 0.5f : n;
			return 1.0f;
		} 
	}

	#endregion
	
	#region 몬스터	
	
	///<summary>
	/// 사용 방법
	///- 변수[ 몬스터 번호 ][ 정보종류 ]
	///</summary>
	public static void SetSoulMonsterInfo ( int nIndex, int nATT, int nCRT, int nDEF, int nHP  )
	{
		// Stores one monster row; nIndex must be below MONSTER_MAX. The getters below read these
		// columns directly, without any scaling.
		MONSTER[nIndex, 0] = nATT;
		MONSTER[nIndex, 1] = nCRT;
		MONSTER[nIndex, 2] = nDEF;
		MONSTER[nIndex, 3] = nHP;	
	}
	
	public static long nowMonsterATT ( int nMonster )
	{
		return MONSTER[nMonster, 0];
	}
		
	public static long nowMonsterCRT ( int nMonster )
	{
		return MONSTER[nMonster, 1];
	}
		
	public static long nowMonsterDEF ( int nMonster )
	{
		return MONSTER[nMonster, 2];
	}
		
	public static long nowMonsterHP ( int nMonster )
	{
		return MONSTER[nMonster, 3];
	}
		
	/// <summary>
	/// Rises by 2 per monster number, unlike the table lookups above. Example: monster 29 gives 10
	/// + 58 = 68.
	/// </summary>
	public static long nowMonsterCRTRate ( int nMonster )
	{
		return 10 + (nMonster * 2);
	}

	#endregion	
	#endregion
	
	#region 출력-문자열
	
	/// <summary>
	/// Returns an NGUI colour tag for inline label markup. Any grade other than 0..4, negative ones
	/// included, gets the red tag.
	/// </summary>
	public static string GradeColor ( int nGrade )
	{
		if ( nGrade == 0 )			return "[FFFFFF]";		// 하급
		else if ( nGrade == 1 )		return "[FFDD00]";		// 중급
		else if ( nGrade == 2 )		return "[0080FF]";		// 고급
		else if ( nGrade == 3 )		return "[5DFF00]";		// 상급
		else if ( nGrade == 4 )		return "[F100FF]";		// 최상급
		else						return "[FF0000]";		// 전용		
	}

	/// <summary>
	/// Uses the same RGB values as GradeColor, as a Color for direct assignment.
	/// </summary>
	public static Color UGGradeColor ( int nGrade )
	{
		if ( nGrade == 0 )			return UG.COLOR ( 255, 255, 255 );		// 하급
		else if ( nGrade == 1 )		return UG.COLOR ( 255, 221, 0 );		// 중급
		else if ( nGrade == 2 )		return UG.COLOR ( 0, 128, 255 );		// 고급
		else if ( nGrade == 3 )		return UG.COLOR ( 93, 255, 0 );			// 상급
		else if ( nGrade == 4 )		return UG.COLOR ( 241, 0, 255 );		// 최상급
		else						return UG.COLOR ( 255, 0, 0 );			// 전용		
	}
		
	/// <summary>
	/// Builds the name in a local StringBuilder rather than m_TempStr. That is why PieceName and
	/// WeaponName can call it without losing their own text in the shared buffer.
	/// </summary>
	public static string GradeName ( int nGrade, bool nColor )
	{
		StringBuilder nStr = new StringBuilder();
		nStr.Remove ( 0, nStr.Length );
		if ( nColor ) 
		{
			nStr.Append ( GradeColor ( nGrade ) );
		}
			
		nStr.Append ( m_TextGrade[nGrade] );
		
		return nStr.ToString ();
	}

	/// <summary>
	/// Produces "&lt;part&gt;_&lt;set&gt;-&lt;grade&gt;", where part = nWeapon % 6, set = nWeapon /
	/// 6 + 1 and grade is shown 1-based. Example: weapon 9 at grade 2 gets suffix "2-3" after part
	/// 3's prefix.
	/// </summary>
	public static string SpriteNameWeapon ( int nWeapon, int nGrade )
	{
		m_TempStr.Remove ( 0, m_TempStr.Length );
			
		// Casting the remainder relies on DEF.SoulWeapon's members having the values 0..5. A part
		// that matches no branch gets no prefix.
		DEF.SoulWeapon n = (DEF.SoulWeapon)(nWeapon % PART_COUNT);
		int nSort = (nWeapon / PART_COUNT) + 1;
		
		if ( n == DEF.SoulWeapon.SWORD )			m_TempStr.Append( "sword_" );
		else if ( n == DEF.SoulWeapon.SHIELD )		m_TempStr.Append( "shield_" );
		else if ( n == DEF.SoulWeapon.HELMET )		m_TempStr.Append( "helmet_" );
		else if ( n == DEF.SoulWeapon.ARMOR )		m_TempStr.Append( "armor_" );
		else if ( n == DEF.SoulWeapon.WING )		m_TempStr.Append( "wing_" );
		else if ( n == DEF.SoulWeapon.ACCESSORY )	m_TempStr.Append( "accesory_" );
		
		m_TempStr.Append ( nSort.ToString () );
		m_TempStr.Append ( "-" );
		m_TempStr.Append ( (nGrade + 1).ToString () );
		
		return m_TempStr.ToString (); 
	}
				
	/// <summary>
	/// GradeName is evaluated before m_TempStr is cleared. The result is a grade colour tag, the
	/// bracketed grade name, then the name from m_NameWeapon[set, part].
	/// </summary>
	public static string WeaponName ( int nWeapon, int nGrade )
	{
		string n = GradeName ( nGrade, false );
		int p = nWeapon % PART_COUNT;
		int s = nWeapon / PART_COUNT;
		
		m_TempStr.Remove ( 0, m_TempStr.Length );
		m_TempStr.Append ( GradeColor ( nGrade ) );
		m_TempStr.Append ( "[" );
		m_TempStr.Append ( n );
		m_TempStr.Append ( "] ");
		m_TempStr.Append ( m_NameWeapon[s, p] );
		
		return m_TempStr.ToString (); 
	}
	
	public static string PlusString ( int nPlus )
	{
		m_TempStr.Remove ( 0, m_TempStr.Length );
		m_TempStr.Append ( nPlus.ToString () );
		return m_TempStr.ToString ();
	}
	
	public static string LevelStringText ( int nLevel )		
	{ 
		return nLevel.ToString (); 
	}
	
	/// <summary>
	/// Shows "M" once the level reaches or passes the grade's maximum from GRADE_LEVEL_MAX.
	/// </summary>
	public static string LevelString ( struct_soulmode_weapon nWeapon )
	{
		if ( CardLevelMax ( nWeapon ) > nWeapon.Level )
		{
			return nWeapon.Level.ToString (); 
		}
		else
		{
			return "M";
		}
	}
	
	/// <summary>
	/// Wraps the value in a yellow tag. A full set of 6 or more shows the bonus as "+50%";
	/// otherwise it shows progress, for example "3[-]/6", where [-] closes the colour before "/6".
	/// </summary>
	public static string SetCountString ( int nCount, int nSet, int nGrade )
	{
		m_TempStr.Remove ( 0, m_TempStr.Length );
		m_TempStr.Append ( "SET " );
		m_TempStr.Append ( "[ffdd00]" );
		
		if ( nCount >= PART_COUNT )
		{
			m_TempStr.Append ( "+" );
			m_TempStr.Append ( GetSetValueData ( nSet, nGrade ).ToString () );
			m_TempStr.Append ( "%" );
		}
		else
		{
			m_TempStr.Append ( nCount.ToString () );
			m_TempStr.Append ( "[-]/6" );
		}
		
		return m_TempStr.ToString (); 
	}
	
	/// <summary>
	/// Set 1 gets the second text, and every other set number, including 0, gets the first. nGrade
	/// is not used.
	/// </summary>
	public static string SetTextString ( int nSet, int nGrade )
	{
		string n = GLOBAL.WORD_SOUL_SET_TEXT_1;		
		if ( nSet == 1 )
		n = GLOBAL.WORD_SOUL_SET_TEXT_2;
	
		return n;
	}

	/// <summary>
	/// Maps sort 0..8 to "necklace_1".."necklace_9"; any other value returns an empty string.
	/// </summary>
	public static string SpriteNameRing ( int nSort )
	{
		if ( nSort == 0 )			return "necklace_1";	
		else if ( nSort == 1 )		return "necklace_2";	
		else if ( nSort == 2 )		return "necklace_3";	
		else if ( nSort == 3 )		return "necklace_4";	
		else if ( nSort == 4 )		return "necklace_5";	
		else if ( nSort == 5 )		return "necklace_6";	
		else if ( nSort == 6 )		return "necklace_7";	
		else if ( nSort == 7 )		return "necklace_8";	
		else if ( nSort == 8 )		return "necklace_9";	
	
		return string.Empty;
	}
	
	/// <summary>
	/// Maps sort 0..8 to "piece_1".."piece_9"; any other value returns an empty string.
	/// </summary>
	public static string SpriteNameStone ( int nSort )
	{
		if ( nSort == 0 )			return "piece_1";	
		else if ( nSort == 1 )		return "piece_2";	
		else if ( nSort == 2 )		return "piece_3";	
		else if ( nSort == 3 )		return "piece_4";	
		else if ( nSort == 4 )		return "piece_5";	
		else if ( nSort == 5 )		return "piece_6";	
		else if ( nSort == 6 )		return "piece_7";	
		else if ( nSort == 7 )		return "piece_8";	
		else if ( nSort == 8 )		return "piece_9";	
	
		return string.Empty;
	}
	
	/// <summary>
	/// Grades 0..4 map to boxes 1..5, and every other grade uses box 6.
	/// </summary>
	public static string SpriteNameStoneBack ( int nGrade )
	{
		m_TempStr.Remove ( 0, m_TempStr.Length );

		if ( nGrade == 0 )				m_TempStr.Append ( "stone_box_1" );
		else if ( nGrade == 1 )			m_TempStr.Append ( "stone_box_2" );
		else if ( nGrade == 2 )			m_TempStr.Append ( "stone_box_3" );
		else if ( nGrade == 3 )			m_TempStr.Append ( "stone_box_4" );
		else if ( nGrade == 4 )			m_TempStr.Append ( "stone_box_5" );
		else							m_TempStr.Append ( "stone_box_6" );		// 전용

		return m_TempStr.ToString ();
	}

	public static string NecklaceName ( int nSort )
	{
		return GLOBAL.NAME_SOUL_NECKLACE[nSort];
	}
	
	public static string NecklaceText ( int nSort )
	{
		return GLOBAL.TEXT_SOUL_NECKLACE[nSort];
	}
	
	/// <summary>
	/// A grade of 0 or more replaces the "{G}" token with the coloured, bracketed grade name. A
	/// negative grade removes "{G} " together with its trailing space, so no double space is left.
	/// </summary>
	public static string PieceName ( int nSort, int nGrade )
	{
		if ( nGrade >= 0 )
		{
			m_TempStr.Remove ( 0, m_TempStr.Length );
			m_TempStr.Append ( GradeColor ( nGrade ) );
			m_TempStr.Append ( "[" );
			m_TempStr.Append ( GradeName ( nGrade, false ) );
			m_TempStr.Append ( "]" );	
			
			return GLOBAL.NAME_SOUL_STONE[nSort].Replace ( "{G}", m_TempStr.ToString () );	
		}
		else
		{
			return GLOBAL.NAME_SOUL_STONE[nSort].Replace ( "{G} ", string.Empty );	
		}
	}
	
	/// <summary>
	/// Fills "{C}" with a white colour tag and "{P}" with getStoneValue for this sort and level.
	/// nSort is cast to DEF.SoulStone, so the numbering must match.
	/// </summary>
	public static string PieceText ( int nSort, int nLevel )
	{
		return GLOBAL.TEXT_SOUL_STONE[nSort].Replace ( "{C}", "[FFFFFF]" ).Replace ( "{P}", getStoneValue ( (DEF.SoulStone)nSort, nLevel ).ToString () );
	}

	/// <summary>
	/// Shows levels 1-based: nLevel 0 displays "LV.1".
	/// </summary>
	public static string RingLevelName ( int nGrade, int nLevel )
	{
		m_TempStr.Remove ( 0, m_TempStr.Length );
		m_TempStr.Append ( GradeColor ( nGrade ) );
		m_TempStr.Append ( "LV." );
		m_TempStr.Append ( (nLevel + 1 ).ToString () );
		return m_TempStr.ToString ();
	}
		
	public static int getNeedBaseUpgradeRing ( int nGrade )
	{
		return 0;
	}
	
	/// <summary>
	/// Grades 4 and 5 cost the same. Grades above 8, and negative grades, fall to 50000.
	/// </summary>
	public static int getNeedCashUpgradeRing ( int nGrade )
	{
		if ( nGrade == 0 )					return 500;
		else if ( nGrade == 1 )				return 1000;
		else if ( nGrade == 2 )				return 2000;
		else if ( nGrade == 3 )				return 3000;
		else if ( nGrade == 4 )				return 5000;
		else if ( nGrade == 5 )				return 5000;
		else if ( nGrade == 6 )				return 10000;
		else if ( nGrade == 7 )				return 20000;
		else if ( nGrade == 8 )				return 30000;
		else return 50000;
	}
	
	// 스톤수치 단위형 변환 출력
	public static string getStoneValueString ( DEF.SoulStone nSort, long nValue )
	{
		// Appends a percent sign for every stone except SUPERCRT, which is shown as a plain
		// number.
		m_TempStr.Remove ( 0, m_TempStr.Length );
		m_TempStr.Append ( nValue.ToString () );
		if ( nSort != DEF.SoulStone.SUPERCRT  ) 	m_TempStr.Append ( "%" );

		return m_TempStr.ToString ();
	}
	
	// 스톤수치 계산 리턴
	public static int getStoneValue ( DEF.SoulStone nSort, int nLevel )
	{
		// Values step up every 3 levels. SUPERCRT and EMBLE share one scale, and all other stones
		// use a larger one. Example: level 7 gives 10 for those two and 100 for the rest.
		if ( nSort == DEF.SoulStone.SUPERCRT )
		{
			if ( nLevel < 3 )			return 1;
			else if ( nLevel < 6 ) 		return 5;
			else if ( nLevel < 9 ) 		return 10;
			else if ( nLevel < 12 )		return 20;
			else if ( nLevel < 15 )		return 40;
			else if ( nLevel < 18 )		return 50;
		}
		else if ( nSort == DEF.SoulStone.EMBLE )
		{
			if ( nLevel < 3 )			return 1;
			else if ( nLevel < 6 ) 		return 5;
			else if ( nLevel < 9 ) 		return 10;
			else if ( nLevel < 12 )		return 20;
			else if ( nLevel < 15 )		return 40;
			else if ( nLevel < 18 )		return 50;
		}
		else
		{
			if ( nLevel < 3 )			return 3;		
			else if ( nLevel < 6 ) 		return 20;	
			else if ( nLevel < 9 ) 		return 100;     
			else if ( nLevel < 12 )		return 200;		
			else if ( nLevel < 15 )		return 400;      
			else if ( nLevel < 18 )		return 500;		
		}

		// Reached for level 18 and above, where no tier applies, so such levels give 0.
		return  0;
	}	
	
	#endregion
}

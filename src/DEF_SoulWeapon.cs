/*
 * Static tables and formulas for the soul-weapon mode: costs, percentages, random shop rolls,
 * sprite names and timers. Item ids are grouped in bands of 100: 0–99 are swords, 100–199 defense,
 * and so on up to 700–799 in SORT order. The _OLD helpers choose the band with chains of
 * comparisons. Swords delegate to struct_soulweapon_sword, while the other bands return fixed
 * defaults or empty strings. The focused item of each band lives in static DEF fields:
 * SetFocus_OLD and OffFocus_OLD write them, and SortFocusIndex_OLD and GetShopElseRefreshCount
 * read them.
 */
using UnityEngine;
using System;

using ScottGarland;

/// <summary>
/// Derives from MonoBehaviour, yet every member shown is static, so nothing here needs an instance.
/// </summary>
public class DEF_SoulWeapon : MonoBehaviour
{
    /// <summary>
    /// Scratch builder shared by every string-building method here. Each method clears it first and
    /// returns ToString(), so earlier results don't change when the builder is reused.
    /// </summary>
    public static System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    // 0~불멸검 1~ 부술백도 ... 21 먼지가루 ...

#region SOUL_ITEM    // 아이템 인벤토리 전체에 영향을 준다.

    // 검의 기본 공격력 증가(상점에서만 구매.)
    public static int GetMaxBase()
    {
        return 100;
    }
    public static string MaxBaseString()
    {
        // Produces text such as "37[ffdd00]/100" when DEF.gSoulItemBase is 37.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(DEF.gSoulItemBase.ToString());
        m_TempStr.Append("[ffdd00]/");
        m_TempStr.Append(DEF_SoulWeapon.GetMaxBase().ToString());
        return m_TempStr.ToString();
    }

    /// <summary>
    /// A nPlus outside the listed cases keeps the default 2. Any grade other than 1 to 4, including
    /// 0 and 5, uses the last table. Example: grade 3 with plus 4 gives 6, and grade 3 with plus 6
    /// gives 2.
    /// </summary>
    public static int GetNeedPercentToPlusShow(int nGrade, int nPlus)
    {
        int nRet = 2;
        if ( nGrade == 1 )  // 전설 사냥개
        {
            switch(nPlus)
            {
                case 0: nRet = 90; break;
                case 1: nRet = 80; break;
                case 2: nRet = 70; break;
                case 3: nRet = 60; break;
                case 4: nRet = 50; break;
                case 5: nRet = 40; break;
                case 6: nRet = 30; break;
                case 7: nRet = 20; break;
                case 8: nRet = 10; break;
                case 9: nRet = 8; break;
                case 10: nRet = 6; break;
                case 11: nRet = 4; break;
            }                
        }
        else if ( nGrade == 2 )
        {
            switch(nPlus)
            {
                case 0: nRet = 50; break;
                case 1: nRet = 40; break;
                case 2: nRet = 30; break;
                case 3: nRet = 20; break;
                case 4: nRet = 10; break;
                case 5: nRet = 8; break;
                case 6: nRet = 6; break;
                case 7: nRet = 4; break;
            }
        }
        else if ( nGrade == 3 )
        {
            switch(nPlus)
            {
                case 0: nRet = 30; break;
                case 1: nRet = 20; break;
                case 2: nRet = 10; break;
                case 3: nRet = 8; break;
                case 4: nRet = 6; break;
                case 5: nRet = 4; break;
            }
        }
        else if ( nGrade == 4 )
        {
            switch(nPlus)
            {
                case 0: nRet = 20; break;
                case 1: nRet = 10; break;
                case 2: nRet = 8; break;
                case 3: nRet = 6; break;
                case 4: nRet = 4; break;
            }
        }
        else
        {
            switch(nPlus)
            {
                case 0: nRet = 10; break;
                case 1: nRet = 8; break;
                case 2: nRet = 6; break;
                case 3: nRet = 4; break;
            }
        }
        
        return nRet;
    }
    public static int GetBlessBySell(int nWeapon, int nPlus, int nLevel)
    {
        // The grade comes from the weapon id. Non-sword ids always report grade 1 in GetGrade_OLD,
        // so they yield 7.
        int nGrade = DEF_SoulWeapon.GetGrade_OLD(nWeapon);   
        // Grades 1 to 6 give 7 times the grade (grade 4 gives 28). Any other grade keeps 10.
        int value = 10;
        if (nGrade == 1)
        {
            value = 7;
        }
        else if (nGrade == 2)
        {
            value = 14;
        }
        else if (nGrade == 3)
        {
            value = 21;
        }
        else if (nGrade == 4)
        {
            value = 28;
        }
        else if (nGrade == 5)
        {
            value = 35;
        }
        else if (nGrade == 6)
        {
            value = 42;
        }
                
        return value;
    }

    //      블레싱력 총 %를 검의 강화수치에 따라 단순계산 하기
    public static int GetNeedCountToBless(int nGrade, int nLevel)
    {
        // Equals nGrade * (nLevel + 10). Example: grade 2 at level 5 gives 10 + 20 = 30.
        int nRet = nGrade * nLevel + (10 * nGrade);
    
        return nRet;
    }
    public static int GetNeedCountToBless2(int nGrade)
    {
        // Twice the grade-up count. Grade 3 gives 3 * 100 * 2 = 600.
        int nRet = nGrade*GetMaxBase() * 2;
        return nRet;
    }
    public static int GetNeedCount1ToGradeUP(int nGrade)
    {
        // Grade times GetMaxBase(), so grade 2 needs 200. GetNeedCount2ToGradeUP uses the same
        // formula.
        int nRet = nGrade*GetMaxBase();
        return nRet;
    }
    public static int GetNeedCount2ToGradeUP(int nGrade)
    {
        int nRet = nGrade*GetMaxBase();
        return nRet;
    }
    // 스워드 슈퍼 
    public static bool GetNowSwordSuperPercent(int nRandom)
    {
        // The chance depends on the caller's range. With a roll from 0 to 99, values 0 to 19
        // succeed, which is 20 out of 100.
        if ( nRandom < 20 )
        {
            return true;
        }
        return false;
    }
    // 공격력 : 적의최대 체력의 5% 
    public static BigInteger GetNowSwordSuperDamage(BigInteger nEnemyMaxHP)
    {
        // A max HP of 1000 gives 50.
        return nEnemyMaxHP / 20;
    }

    /// <summary>
    /// The member order matches the hundred bands of item ids used by SortFocusIndex_OLD and
    /// SetFocus_OLD.
    /// </summary>
    public enum SORT
    {
        SWRORD,
        DEFENSE,
        ARMOR,
        HELMET,
        SHIRT,
        PANTS,
        RING,
        NECKLESS

        

    }
    /// <summary>
    /// Only the first two bands are told apart. Ids of 200 and above also come back as SWRORD.
    /// </summary>
    public static DEF_SoulWeapon.SORT GetWeaponSort(int nWeapon)
    {
        if ( nWeapon < 100 )
        {
            return DEF_SoulWeapon.SORT.SWRORD;
        }
        else if ( nWeapon < 200 )
        {
            return DEF_SoulWeapon.SORT.DEFENSE;
        }
    
        return DEF_SoulWeapon.SORT.SWRORD;
    }
    
    public static string OldSpriteName(int nWeapon)
    {
        // Example: 7 gives "soul_sword_7". 105 gives "soul_defense_5", because the band base of
        // 100 is subtracted. Ids of 200 and above give an empty string.
        if ( nWeapon < 100 )
        {
            m_TempStr.Remove(0, m_TempStr.Length);    
            m_TempStr.Append( "soul_sword_" );
		    m_TempStr.Append( nWeapon.ToString() );
    	    
            return m_TempStr.ToString();
        }
        else if ( nWeapon < 200 )
        {
            m_TempStr.Remove(0, m_TempStr.Length);    
            m_TempStr.Append( "soul_defense_" );
		    m_TempStr.Append( (nWeapon-100).ToString() );
    	    
            return m_TempStr.ToString();
        }
    
        return string.Empty;
    }
    /// <summary>
    /// Only sword ids get a name. Defense and higher ids return an empty string.
    /// </summary>
    public static string OldWeaponName(int nWeapon)
    {
        if ( nWeapon < 100 )
        {
            return struct_soulweapon_sword.Name(nWeapon);
        }
        else if ( nWeapon < 200 ) // 아머
        {
            return string.Empty;
        }
        return string.Empty;
    }
    /// <summary>
    /// The id only selects a band, and the stored focus of that band is returned. Example: 350
    /// returns DEF.gSoulFocusHelmet. Ids of 800 and above return -1.
    /// </summary>
    public static int SortFocusIndex_OLD(int nWeapon)
    {
        if ( nWeapon < 100 )
        {
            return DEF.gSoulFocusSword;
        }
        else if ( nWeapon < 200 )
        {
            return DEF.gSoulFocusDefense;
        }
        else if ( nWeapon < 300 )
        {
            return DEF.gSoulFocusArmor;
        }
        else if ( nWeapon < 400 )
        {
            return DEF.gSoulFocusHelmet;
        }
        else if ( nWeapon < 500 )
        {
            return DEF.gSoulFocusShirts;
        }
        else if ( nWeapon < 600 )
        {
            return DEF.gSoulFocusPants;
        }
        else if ( nWeapon < 700 )
        {
            return DEF.gSoulFocusRing;
        }
        else if ( nWeapon < 800 )
        {
            return DEF.gSoulFocusNeckless;
        }
    
        return -1;
    }
    /// <summary>
    /// The value stored is the argument itself, so it also picks the band. Passing -1 falls into
    /// the first branch and clears the sword focus. Values of 800 or more change nothing.
    /// </summary>
    public static void SetFocus_OLD(int nFocus)
    {
        if ( nFocus < 100 )
        {
            DEF.gSoulFocusSword = nFocus;
        }
        else if ( nFocus < 200 )
        {
            DEF.gSoulFocusDefense = nFocus;
        }
        else if ( nFocus < 300 )
        {
            DEF.gSoulFocusArmor = nFocus;
        }
        else if ( nFocus < 400 )
        {
            DEF.gSoulFocusHelmet = nFocus;
        }
        else if ( nFocus < 500 )
        {
            DEF.gSoulFocusShirts = nFocus;
        }
        else if ( nFocus < 600 )
        {
            DEF.gSoulFocusPants = nFocus;
        }
        else if ( nFocus < 700 )
        {
            DEF.gSoulFocusRing = nFocus;
        }
        else if ( nFocus < 800 )
        {
            DEF.gSoulFocusNeckless = nFocus;
        }
    }    
    /// <summary>
    /// Writes -1, which GetShopElseRefreshCount reads as nothing focused, since it only looks up a
    /// sword when the focus is 0 or more.
    /// </summary>
    public static void OffFocus_OLD(DEF_SoulWeapon.SORT nSort)
    {
        if( nSort == DEF_SoulWeapon.SORT.SWRORD )
        {
            DEF.gSoulFocusSword = -1;
        }
        else if( nSort == DEF_SoulWeapon.SORT.DEFENSE )
        {
            DEF.gSoulFocusDefense = -1;
        }
        else if( nSort == DEF_SoulWeapon.SORT.ARMOR )
        {
            DEF.gSoulFocusArmor = -1;
        }
        else if( nSort == DEF_SoulWeapon.SORT.HELMET )
        {
            DEF.gSoulFocusHelmet = -1;
        }
        else if( nSort == DEF_SoulWeapon.SORT.SHIRT )
        {
            DEF.gSoulFocusShirts = -1;
        }
        else if( nSort == DEF_SoulWeapon.SORT.PANTS )
        {
            DEF.gSoulFocusPants = -1;
        }
        else if( nSort == DEF_SoulWeapon.SORT.RING )
        {
            DEF.gSoulFocusRing = -1;
        }
        else if( nSort == DEF_SoulWeapon.SORT.NECKLESS )
        {
            DEF.gSoulFocusNeckless = -1;
        }
    }
	/// <summary>
	/// Only sword ids produce a title. Every other band, and ids of 800 and above, give an empty
	/// string.
	/// </summary>
	public static string StringTitle_OLD( int nTitle, int nWeapon )
	{
		if ( nWeapon < 100 )
		{
		    return struct_soulweapon_sword.Title(nTitle, nWeapon);
        }
        else if ( nWeapon < 200 ) // 아머
        {
            return string.Empty;
        }
        else if ( nWeapon < 300 )
        {
            return string.Empty;
        }
        else if ( nWeapon < 400 )
        {
            return string.Empty;
        }
        else if ( nWeapon < 500 )
        {
            return string.Empty;
        }
        else if ( nWeapon < 600 )
        {
            return string.Empty;
        }
        else if ( nWeapon < 700 )
        {
            return string.Empty;
        }
        else if ( nWeapon < 800 )
        {
            return string.Empty;
        }
		return string.Empty;
	}
    // 등급 계산
    public static int GetGrade_OLD(int nWeapon)
    {
        // Only swords have a real grade. All other ids, including ids outside the bands, are grade
        // 1.
        if ( nWeapon < 100 )
        {
            return struct_soulweapon_sword.GRADE(nWeapon);
        }
        else if ( nWeapon < 200 ) // 아머
        {
            return 1;
        }
        else if ( nWeapon < 300 )
        {
            return 1;
        }
        else if ( nWeapon < 400 )
        {
            return 1;
        }
        else if ( nWeapon < 500 )
        {
            return 1;
        }
        else if ( nWeapon < 600 )
        {
            return 1;
        }
        else if ( nWeapon < 700 )
        {
            return 1;
        }
        else if ( nWeapon < 800 )
        {
            return 1;
        }
		return 1;
    }

    // 스트링 밸류
	public static string StringTitleVaule_OLD( int nTitle, int nWeapon, int nPlus, int nLevel )
	{
		// Sword ids pass all four arguments to struct_soulweapon_sword.TitleVaule. Everything else
		// gives an empty string.
		if ( nWeapon < 100 )
		{
		    return struct_soulweapon_sword.TitleVaule(nTitle, nWeapon, nPlus, nLevel);
        }
        else if ( nWeapon < 200 ) // 아머
        {
            return string.Empty;
        }
        else if ( nWeapon < 300 )
        {
            return string.Empty;
        }
        else if ( nWeapon < 400 )
        {
            return string.Empty;
        }
        else if ( nWeapon < 500 )
        {
            return string.Empty;
        }
        else if ( nWeapon < 600 )
        {
            return string.Empty;
        }
        else if ( nWeapon < 700 )
        {
            return string.Empty;
        }
        else if ( nWeapon < 800 )
        {
            return string.Empty;
        }
		return string.Empty;
	}
	public static string StringTitleBaseLevel_OLD( int nWeapon )
	{
	    // The prefix is appended before the band check. Ids 100 to 799 return empty, but ids of
	    // 800 and above skip every branch and get the prefix and suffix with no level between
	    // them.
	    m_TempStr.Remove(0, m_TempStr.Length);    
		m_TempStr.Append( "최고 검 레벨 " );
		if ( nWeapon < 100 )
		{
		    m_TempStr.Append( BaseLevel_OLD(nWeapon).ToString() );
        }
        else if ( nWeapon < 200 ) // 아머
        {
            return string.Empty;
        }
        else if ( nWeapon < 300 )
        {
            return string.Empty;
        }
        else if ( nWeapon < 400 )
        {
            return string.Empty;
        }
        else if ( nWeapon < 500 )
        {
            return string.Empty;
        }
        else if ( nWeapon < 600 )
        {
            return string.Empty;
        }
        else if ( nWeapon < 700 )
        {
            return string.Empty;
        }
        else if ( nWeapon < 800 )
        {
            return string.Empty;
        }
		m_TempStr.Append( " 이상 착용" );
		return m_TempStr.ToString();
	}
	public static int BaseLevel_OLD(int nWeapon)
	{
		// Swords use struct_soulweapon_sword.BestLevel. Every other id requires level 100.
		if ( nWeapon < 100 )
		{
		    return struct_soulweapon_sword.BestLevel( nWeapon );
        }
        else if ( nWeapon < 200 ) // 아머
        {
            return 100;
        }
        else if ( nWeapon < 300 )
        {
            return 100;
        }
        else if ( nWeapon < 400 )
        {
            return 100;
        }
        else if ( nWeapon < 500 )
        {
            return 100;
        }
        else if ( nWeapon < 600 )
        {
            return 100;
        }
        else if ( nWeapon < 700 )
        {
            return 100;
        }
        else if ( nWeapon < 800 )
        {
            return 100;
        }
		return 100;
	}

	/// <summary>
	/// Always 0.
	/// </summary>
	public static int GetFieldATT
	{
		get 
		{ 
		    return 0; 
        }
	}
	
	public static int GetNewWeapon(DEF_SoulWeapon.SORT nSort, int nMaxGrade)
	{
	    if( nSort == DEF_SoulWeapon.SORT.SWRORD )
	    {
	        // Range(0, 1000) gives 0 to 999, and the modulo keeps 0 to 3*nMaxGrade-1. Example:
	        // nMaxGrade 2 gives swords 0 to 5. nMaxGrade must not be 0, or the modulo throws
	        // DivideByZeroException.
	        int nWeapon = UnityEngine.Random.Range(0, 1000) % (3*nMaxGrade);
	        return nWeapon;
	    }
	    else if( nSort == DEF_SoulWeapon.SORT.DEFENSE )
	    {
	        // Same roll shifted into the defense band: nMaxGrade 2 gives 100 to 105. Any other
	        // sort returns 0.
	        int nWeapon = 100+UnityEngine.Random.Range(0, 1000) % (3*nMaxGrade);
	        return nWeapon;
	    }
	    
	    return 0;
	}
	/// <summary>
	/// Only SWRORD is handled, and 0 is both the fallback and a valid sword id. Example: if ids 2
	/// and 5 have the wanted grade and nTarget is 3, the matches come in the order 2, 5, 2, 5, so
	/// the fourth returns 5.
	/// </summary>
	public static int GetNewWeaponEqualGrade(DEF_SoulWeapon.SORT nSort, int nGrade)
	{
	    if( nSort == DEF_SoulWeapon.SORT.SWRORD )
	    {
	        int nCounter = 0;
	        // nTarget falls in 0 to 29. The loop cycles through sword ids 0 to 8 and counts each
	        // one whose grade matches, returning match number nTarget + 1, so nTarget counts from 0. If
	        // no match count reaches it within 1000 steps, the method falls through and returns 0.
	        int nTarget = UnityEngine.Random.Range(0, 30);
	        
	        for(int i=0; i<1000; ++i)
	        {
	            // If GRADE gives a stable result per id and at least one of ids 0 to 8 matches,
	            // each pass of nine adds at least one match. The highest target of 30 is then
	            // reached within 270 steps, well inside 1000.
	            int nSword = i%9;
	            int nSwordGrade = struct_soulweapon_sword.GRADE(nSword);
	            if( nSwordGrade == nGrade )
	            {
	                nCounter++;
	                if( nCounter == nTarget + 1 )
	                {
	                    return nSword;
	                }
	            }
	        }
	    }
	    
	    return 0;
	}
	
	public static string GetShopElseSprite(int nIndex)
	{
	    m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("soul_item_");
	    // Indices 0 to 6 follow the ELSE order. Any other index returns just "soul_item_".
	    if( nIndex == 0 )
	    {
	        m_TempStr.Append("base");
	    }
	    else if( nIndex == 1 )
	    {
	        m_TempStr.Append("bless");
	    }
	    else if( nIndex == 2 )
	    {
	        m_TempStr.Append("bless2");
	    }
	    else if( nIndex == 3 )
	    {
	        m_TempStr.Append("weapon");
	    }
	    else if( nIndex == 4 )
	    {
	        m_TempStr.Append("weapon2");
	    }
	    else if( nIndex == 5 )
	    {
	        m_TempStr.Append("armor");
	    }
	    else if( nIndex == 6 )
	    {
	        m_TempStr.Append("armor2");
	    }
	    
	    return m_TempStr.ToString();
	}
	
	/// <summary>
	/// Values 0 to 6 are the shop indices used by GetShopElseSprite and GetShopElseName, and are
	/// compared with DEF.gSoulItemELSE_Index.
	/// </summary>
	public enum ELSE
	{
	    BASE,
	    BLESS,
	    BLESS2,
	    WEAPON,
	    WEAPON2,
	    ARMOR,
	    ARMOR2
	}
	
	public static string GetShopElseName(int nIndex)
	{
	    // Index i reads GLOBAL.SOUL_ITEM_ELSE[i]. Indices outside 0 to 6 return "ERROR" instead of
	    // reading the array.
	    if( nIndex == 0 )
	    {
	        return GLOBAL.SOUL_ITEM_ELSE[0];
	    }
	    else if( nIndex == 1 )
	    {
	        return GLOBAL.SOUL_ITEM_ELSE[1];
	    }
	    else if( nIndex == 2 )
	    {
	        return GLOBAL.SOUL_ITEM_ELSE[2];
	    }
	    else if( nIndex == 3 )
	    {
	        return GLOBAL.SOUL_ITEM_ELSE[3];    
	    }
	    else if( nIndex == 4 )
	    {
	        return GLOBAL.SOUL_ITEM_ELSE[4];
	    }
	    else if( nIndex == 5 )
	    {
	        return GLOBAL.SOUL_ITEM_ELSE[5];
	    }
	    else if( nIndex == 6 )
	    {
	        return GLOBAL.SOUL_ITEM_ELSE[6];
	    }  
	    
	    return "ERROR";
	}
    // 좋은거 나올 확률과 귀한거 나올 확률 100개 기준 보면 85~75
    public static int GetShopElseRefreshIndex
    {
        get
        {
            // Because 1000 is a multiple of 25, the remainder 0 to 24 is even. After adding 50 the
            // roll lies in 50 to 74.
            int nRamdom = UnityEngine.Random.Range(0, 1000);
            nRamdom %= 25;
            nRamdom += 50;	// 좋은거 50빼서 확률 조정
        
            if( nRamdom < 25 )
            {
                if( nRamdom%2 == 0  )
                {
                    return 1;
                }
                else
                {
                    return 3;
                }
            }
            else if( nRamdom < 50 )
            {
                if( nRamdom < 47 )
                {
                    return 1;
                }
                else
                {
                    return 2;
                }       
            }
            else if( nRamdom <= 75 )
            {			
                // 50 to 69 return 3 and 70 to 74 return 4, so 20 rolls in 25 give 3 and 5 give 4.
                if( nRamdom < 70 )
                {
                    return 3;
                }			
                else
                {
                    return 4;
                }
            }
            else if( nRamdom < 97 )
            {
                return 5;
            }
            else
            {
                return 6;
            }
        }
    }

    public static int GetShopElseRefreshSoul
    {
        get
        {
            // The remainder 0 to 20 times 100 plus 3000 gives 3000 to 5000 in steps of 100.
            // Example: a remainder of 7 gives 3700.
            int nRamdom = UnityEngine.Random.Range(0, 1000);
            nRamdom %= 21;
            nRamdom *= 100;
            nRamdom += 3000;
        
            return nRamdom;
        }
    }
    // 갯수 계산
    public static int GetShopElseRefreshCount
    {
        get
        {
            // The roll lies in 10 to 39. Only its remainders are used below to pick the
            // multiplier.
            int nRamdom = UnityEngine.Random.Range(0, 1000);
            nRamdom %= 30;
            nRamdom += 10;	// 좋은거 빼서 확률 조정
            // With no sword focused, grade 1 is used. Otherwise the grade of the sword found
            // through the focus value in DEF.GetSoulWeaponInList_OLD is used.
            int nLevel = 1;
            if( DEF.gSoulFocusSword >= 0 )  // 장비중?
            {
                nLevel = DEF_SoulWeapon.GetGrade_OLD( DEF.GetSoulWeaponInList_OLD(DEF.gSoulFocusSword) );
            }
        
            if( DEF.gSoulItemELSE_Index == (int)DEF_SoulWeapon.ELSE.WEAPON )
            {
                // For the WEAPON item the base count is multiplied by 4, 5 or 6. For other items
                // it is multiplied by 3 or 4. Example: a roll of 14 gives 14 % 3 = 2, so the
                // multiplier is 6.
                nRamdom = DEF_Balancing_SoulMode.GetNeedCountToPlus(nLevel, 0) *(4+nRamdom%3);
            }
            else
            {
                nRamdom = DEF_Balancing_SoulMode.GetNeedCountToPlus(nLevel, 0) *(3+nRamdom%2);
            }

            return nRamdom;
        }
    }
#endregion


    // 소울 박스
    public const int SOUL_BOX_EMPTY = 0;
    /// <summary>
    /// SOUL_BOX_EMPTY gets an empty sprite, a 24 h time and 3000 soul from the fallbacks of the
    /// methods below.
    /// </summary>
    public const int SOUL_BOX_GOLD = 1;
    public const int SOUL_BOX_SILVER = 2;
    public const int SOUL_BOX_IRON = 3;

    // 빈칸
    // 황금
    // 백금
    // 철
	public static string GetSoulBoxSprite( int nIndex )
	{
	    if( nIndex == SOUL_BOX_GOLD )
	    {
	        return "soul_result1";
	    }
	    else if( nIndex == SOUL_BOX_SILVER )
	    {
	        return "soul_result2";
	    }
	    else if( nIndex == SOUL_BOX_IRON )
	    {
	        return "soul_result3";
	    }
	    return string.Empty;
	}
	public static long GetSoulBoxTime( int nIndex )
	{
	    if( nIndex == SOUL_BOX_GOLD )
	    {
	        // Milliseconds. The L suffix makes the product a long, so 24 h is 86,400,000 ms.
	        return 24L * 60 * 60 * 1000;    // 24h
	    }
	    else if( nIndex == SOUL_BOX_SILVER )
	    {
	        return 8L * 60 * 60 * 1000;    // 8h
	    }
	    else if( nIndex == SOUL_BOX_IRON )
	    {
	        return 3L * 60 * 60 * 1000;     // 3h
	    }

	    // SOUL_BOX_EMPTY and unknown indices get the 24 h duration.
	    return 24L * 60 * 60 * 1000;
	}
	public static int GetSoulBoxOpenSoul( int nIndex )
	{
	    if( nIndex == SOUL_BOX_GOLD )
	    {
	        return 2000;    // 24h + 2000
	    }
	    else if( nIndex == SOUL_BOX_SILVER )
	    {
	        return 1000;    // 8h + 1000
	    }
	    else if( nIndex == SOUL_BOX_IRON )
	    {
	        return 500;     // 3h + 500
	    }

	    // The fallback for empty or unknown indices is larger than any real box's amount.
	    return 3000;
	}

    /// <summary>
    /// Reads and writes DEF.gSOUL_OPT_CHANGE_COUT directly, with no range check.
    /// </summary>
    public static int SOUL_OPT_CHANGE_COUT
    {
        get { return DEF.gSOUL_OPT_CHANGE_COUT; }
        set { DEF.gSOUL_OPT_CHANGE_COUT = value; }
    }

}

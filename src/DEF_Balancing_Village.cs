/*
 * Holds the balancing tables and formulas for village buildings, with all state static and shared.
 * Init fills fixed cost and income tables, getVillage_UpgradeGold prices a building's next level,
 * and setVillage_GetGold turns a building's table income plus many player bonuses into cached
 * per-level and total values. getVillage_GetGold reads those caches, getVillage_Time gives each
 * building's cycle time, and getVillage_Total_Second sums cached totals divided by cycle times.
 * Init must run first, and setVillage_GetGold must run for a building before its income is read,
 * or the caches still hold the zeros Init put there.
 */
using UnityEngine;

public class DEF_Balancing_Village {

	/// <summary>
	/// Per-building income caches for buildings 0 to 24, written only by setVillage_GetGold:
	/// gVillageTotalGold is the fully boosted income, gVillageUpGold the boosted amount that one
	/// level adds.
	/// </summary>
	public static ScottGarland.BigInteger[] gVillageTotalGold = new ScottGarland.BigInteger[25];
	public static ScottGarland.BigInteger[] gVillageUpGold = new ScottGarland.BigInteger[25];
	/// <summary>
	/// Display copies of the same two values before any player bonus; these are also written only
	/// in setVillage_GetGold.
	/// </summary>
	public static ScottGarland.BigInteger[] gVillageBaseShow = new ScottGarland.BigInteger[25];
	public static ScottGarland.BigInteger[] gVillageBaseUpShow = new ScottGarland.BigInteger[25];

	/// <summary>
	/// Fixed tables indexed by building, 30 slots each. MANAGER_GOLD and VILLAGE_OPEN_GOLD are
	/// filled for all 30, VILLAGE_UP_GOLD for 0 to 25, and the two income tables for 0 to 24;
	/// unfilled slots stay null.
	/// </summary>
	public static ScottGarland.BigInteger[] MANAGER_GOLD      = new ScottGarland.BigInteger[30];
	public static ScottGarland.BigInteger[] VILLAGE_OPEN_GOLD = new ScottGarland.BigInteger[30];
	public static ScottGarland.BigInteger[] VILLAGE_UP_GOLD   = new ScottGarland.BigInteger[30];
	public static ScottGarland.BigInteger[] VILLAGE_GET_GOLD  = new ScottGarland.BigInteger[30];
	public static ScottGarland.BigInteger[] VILLAGE_BASE_GET_GOLD = new ScottGarland.BigInteger[30];


	/// <summary>
	/// Scratch result of getVillage_UpgradeGold, reassigned by every call to it.
	/// </summary>
	public static ScottGarland.BigInteger gBigInt;
	public static ScottGarland.BigInteger gBigInt2;


	//-----------------------------------------------------------
	// 마을 데미지, 업그레이드 데이터 초기화

	public static void Init()
	{
		// Fresh zero values for every cache slot, so getVillage_GetGold returns zero rather than
		// null for a building not yet computed; calling Init again resets all caches.
		for(int i=0;i<gVillageTotalGold.Length;i++)
			gVillageTotalGold[i] = new ScottGarland.BigInteger("0");

		for(int i=0;i<gVillageUpGold.Length;i++)
			gVillageUpGold[i] = new ScottGarland.BigInteger("0");

		for(int i=0;i<gVillageBaseShow.Length;i++)
			gVillageBaseShow[i] = new ScottGarland.BigInteger("0");

		for(int i=0;i<gVillageBaseUpShow.Length;i++)
			gVillageBaseUpShow[i] = new ScottGarland.BigInteger("0");


		// Values are written as decimal strings because many of them, from index 14 on, are beyond
		// the maximum of long (about 9.22e18).
		MANAGER_GOLD[0] = new ScottGarland.BigInteger("200");
		MANAGER_GOLD[1] = new ScottGarland.BigInteger("1584");
		MANAGER_GOLD[2] = new ScottGarland.BigInteger("14256");
		MANAGER_GOLD[3] = new ScottGarland.BigInteger("144144");
		MANAGER_GOLD[4] = new ScottGarland.BigInteger("2918916");
		MANAGER_GOLD[5] = new ScottGarland.BigInteger("32432400"); 
		MANAGER_GOLD[6] = new ScottGarland.BigInteger("1313512200"); 
		MANAGER_GOLD[7] = new ScottGarland.BigInteger("20432412000"); 
		MANAGER_GOLD[8] = new ScottGarland.BigInteger("303421318200");
		MANAGER_GOLD[9] = new ScottGarland.BigInteger("3371347980000");
		MANAGER_GOLD[10] = new ScottGarland.BigInteger("227565988650000");
		MANAGER_GOLD[11] = new ScottGarland.BigInteger("1854241389000000");	
		MANAGER_GOLD[12] = new ScottGarland.BigInteger("112645164381750000");	
		MANAGER_GOLD[13] = new ScottGarland.BigInteger("4255483987755000000");	
		MANAGER_GOLD[14] = new ScottGarland.BigInteger("172347101504077000000");	
		MANAGER_GOLD[15] = new ScottGarland.BigInteger("1914967794489750000000");	
		MANAGER_GOLD[16] = new ScottGarland.BigInteger("23266858703050500000000");	
		MANAGER_GOLD[17] = new ScottGarland.BigInteger("517041304512232000000000");	
		MANAGER_GOLD[18] = new ScottGarland.BigInteger("8376069133098170000000000");	
		MANAGER_GOLD[19] = new ScottGarland.BigInteger("316429278361486000000000000");	
		MANAGER_GOLD[20] = new ScottGarland.BigInteger("8543590515760130000000000000");	
		MANAGER_GOLD[21] = new ScottGarland.BigInteger("360729377332094000000000000000");
		MANAGER_GOLD[22] = new ScottGarland.BigInteger("22545586083255900000000000000000");
		MANAGER_GOLD[23] = new ScottGarland.BigInteger("150303907221706000000000000000000");
		MANAGER_GOLD[24] = new ScottGarland.BigInteger("1503039072217060000000000000000000");
		// Slots 25 to 29 all hold the same value, as do the last five slots of VILLAGE_OPEN_GOLD.
		MANAGER_GOLD[25] = new ScottGarland.BigInteger("1000000000000000000000000000000000");
		MANAGER_GOLD[26] = new ScottGarland.BigInteger("1000000000000000000000000000000000");
		MANAGER_GOLD[27] = new ScottGarland.BigInteger("1000000000000000000000000000000000");
		MANAGER_GOLD[28] = new ScottGarland.BigInteger("1000000000000000000000000000000000");
		MANAGER_GOLD[29] = new ScottGarland.BigInteger("1000000000000000000000000000000000");


		// Price to open each building, used by getVillage_UpgradeGold at level 0; index 0 costs
		// nothing.
		VILLAGE_OPEN_GOLD[0] = new ScottGarland.BigInteger("0");				// 1001 groove guard
		VILLAGE_OPEN_GOLD[1] = new ScottGarland.BigInteger("100");		        // 1002 ent
		VILLAGE_OPEN_GOLD[2] = new ScottGarland.BigInteger("1980");				// 1003 lufsman
		VILLAGE_OPEN_GOLD[3] = new ScottGarland.BigInteger("15840");			// 1004 blacksmith
		VILLAGE_OPEN_GOLD[4] = new ScottGarland.BigInteger("180180");			// 1005 dekarat
		VILLAGE_OPEN_GOLD[5] = new ScottGarland.BigInteger("3243240");			// 1006 dragon skeleton
		VILLAGE_OPEN_GOLD[6] = new ScottGarland.BigInteger("40540500");			// 1007 kraken
		VILLAGE_OPEN_GOLD[7] = new ScottGarland.BigInteger("1459458000");		// 1008 skeleton archer
		VILLAGE_OPEN_GOLD[8] = new ScottGarland.BigInteger("25540515000");		// 1009 hydra
		VILLAGE_OPEN_GOLD[9] = new ScottGarland.BigInteger("337134798000");		// 1010 dyroid
		VILLAGE_OPEN_GOLD[10] = new ScottGarland.BigInteger("4214184975000");	// 1011 alien
		VILLAGE_OPEN_GOLD[11] = new ScottGarland.BigInteger("252851098500000");	// 1012 mountain king
		VILLAGE_OPEN_GOLD[12] = new ScottGarland.BigInteger("2317801736250000");	// 1013 rake
		VILLAGE_OPEN_GOLD[13] = new ScottGarland.BigInteger("125161293757500000");	// 1014 thunder dragon
		VILLAGE_OPEN_GOLD[14] = new ScottGarland.BigInteger("5319354984693750000");	// 1015 catsanova
		VILLAGE_OPEN_GOLD[15] = new ScottGarland.BigInteger("191496779448975000000");	// 1016 undead
		VILLAGE_OPEN_GOLD[16] = new ScottGarland.BigInteger("2393709743112190000000");	// 1017 ghost
		VILLAGE_OPEN_GOLD[17] = new ScottGarland.BigInteger("25852065225611600000000");	// 1018 dog
		VILLAGE_OPEN_GOLD[18] = new ScottGarland.BigInteger("646301630640291000000000");	// 1019 cyborg cat
		VILLAGE_OPEN_GOLD[19] = new ScottGarland.BigInteger("9306743481220180000000000");	// 1020 ant
		VILLAGE_OPEN_GOLD[20] = new ScottGarland.BigInteger("395536597951858000000000000"); // 1021
		VILLAGE_OPEN_GOLD[21] = new ScottGarland.BigInteger("9492878350844590000000000000"); // 1022
		VILLAGE_OPEN_GOLD[22] = new ScottGarland.BigInteger("300607814443412000000000000000"); // 1023
		VILLAGE_OPEN_GOLD[23] = new ScottGarland.BigInteger("2254558608325590000000000000000"); // 1024
		VILLAGE_OPEN_GOLD[24] = new ScottGarland.BigInteger("32030390722170600000000000000000"); // 1025
		VILLAGE_OPEN_GOLD[25] = new ScottGarland.BigInteger("1000000000000000000000000000000000");
		VILLAGE_OPEN_GOLD[26] = new ScottGarland.BigInteger("1000000000000000000000000000000000");
		VILLAGE_OPEN_GOLD[27] = new ScottGarland.BigInteger("1000000000000000000000000000000000");
		VILLAGE_OPEN_GOLD[28] = new ScottGarland.BigInteger("1000000000000000000000000000000000");
		VILLAGE_OPEN_GOLD[29] = new ScottGarland.BigInteger("1000000000000000000000000000000000");


		// Per-level upgrade base that getVillage_UpgradeGold scales by level.
		VILLAGE_UP_GOLD[0] = new ScottGarland.BigInteger("2");					// 1001 groove guard
		VILLAGE_UP_GOLD[1] = new ScottGarland.BigInteger("12");					// 1002 ent
		VILLAGE_UP_GOLD[2] = new ScottGarland.BigInteger("106");				// 1003 lufsman
		VILLAGE_UP_GOLD[3] = new ScottGarland.BigInteger("1351");				// 1004 blacksmith
		VILLAGE_UP_GOLD[4] = new ScottGarland.BigInteger("28829");				// 1005 dekarat
		VILLAGE_UP_GOLD[5] = new ScottGarland.BigInteger("434363");				// 1006 dragon skeleton
		VILLAGE_UP_GOLD[6] = new ScottGarland.BigInteger("13097700");			// 1007 kraken
		VILLAGE_UP_GOLD[7] = new ScottGarland.BigInteger("278623800");			// 1008 skeleton archer
		VILLAGE_UP_GOLD[8] = new ScottGarland.BigInteger("3411483075");			// 1009 hydra
		VILLAGE_UP_GOLD[9] = new ScottGarland.BigInteger("49165491375");		// 1010 dyroid
		VILLAGE_UP_GOLD[10] = new ScottGarland.BigInteger("2528510985000");		// 1011 alien
		VILLAGE_UP_GOLD[11] = new ScottGarland.BigInteger("28393071269063");	// 1012 mountain king
		VILLAGE_UP_GOLD[12] = new ScottGarland.BigInteger("1303763476640620");	// 1013 rake
		VILLAGE_UP_GOLD[13] = new ScottGarland.BigInteger("79790324770406200"); // 1014 thunder dragon
		VILLAGE_UP_GOLD[14] = new ScottGarland.BigInteger("1914967794489750000"); // 1015 catsanova
		VILLAGE_UP_GOLD[15] = new ScottGarland.BigInteger("28126089481568200000"); // 1016 undead
		VILLAGE_UP_GOLD[16] = new ScottGarland.BigInteger("253733232769892000000"); // 1017 ghost
		VILLAGE_UP_GOLD[17] = new ScottGarland.BigInteger("7755619567683490000000"); // 1018 dog
		VILLAGE_UP_GOLD[18] = new ScottGarland.BigInteger("92097982366241400000000"); // 1019 cyborg cat
		VILLAGE_UP_GOLD[19] = new ScottGarland.BigInteger("5273821306024770000000000"); // 1020 ant
		VILLAGE_UP_GOLD[20] = new ScottGarland.BigInteger("23484985503391600000000000"); // 1021
		VILLAGE_UP_GOLD[21] = new ScottGarland.BigInteger("1002026048144710000000000000"); // 1022
		VILLAGE_UP_GOLD[22] = new ScottGarland.BigInteger("5904796355138450000000000000"); // 1023
		VILLAGE_UP_GOLD[23] = new ScottGarland.BigInteger("205304811544090000000000000000"); // 1024
		VILLAGE_UP_GOLD[24] = new ScottGarland.BigInteger("4228139859175804000000000000000"); // 1025
		VILLAGE_UP_GOLD[25] = new ScottGarland.BigInteger("1000000000000000000000000000000000");


		// Income one level adds before bonuses; setVillage_GetGold doubles it before applying
		// bonuses.
		VILLAGE_GET_GOLD[0] = new ScottGarland.BigInteger("2");					// 1001 groove guard
		VILLAGE_GET_GOLD[1] = new ScottGarland.BigInteger("18");				// 1002 ent
		VILLAGE_GET_GOLD[2] = new ScottGarland.BigInteger("132");				// 1003 lufsman
		VILLAGE_GET_GOLD[3] = new ScottGarland.BigInteger("1287");				// 1004 blacksmith
		VILLAGE_GET_GOLD[4] = new ScottGarland.BigInteger("36036");				// 1005 dekarat
		VILLAGE_GET_GOLD[5] = new ScottGarland.BigInteger("579150");			// 1006 dragon skeleton
		VILLAGE_GET_GOLD[6] = new ScottGarland.BigInteger("18711000");			// 1007 kraken
		VILLAGE_GET_GOLD[7] = new ScottGarland.BigInteger("464373000");			// 1008 skeleton archer
		VILLAGE_GET_GOLD[8] = new ScottGarland.BigInteger("2027019000");			// 1009 hydra
		VILLAGE_GET_GOLD[9] = new ScottGarland.BigInteger("93648555000");		// 1010 dyroid
		VILLAGE_GET_GOLD[10] = new ScottGarland.BigInteger("2428369950000");		// 1011 alien
		VILLAGE_GET_GOLD[11] = new ScottGarland.BigInteger("17945043406250");	// 1012 mountain king
		VILLAGE_GET_GOLD[12] = new ScottGarland.BigInteger("1215053906562500");	// 1013 rake
		VILLAGE_GET_GOLD[13] = new ScottGarland.BigInteger("131935498469375000"); // 1014 thunder dragon
		VILLAGE_GET_GOLD[14] = new ScottGarland.BigInteger("1383225981632500000"); // 1015 catsanova
		VILLAGE_GET_GOLD[15] = new ScottGarland.BigInteger("19842743577804700000"); // 1016 undead
		VILLAGE_GET_GOLD[16] = new ScottGarland.BigInteger("178741948622437000000"); // 1017 ghost
		VILLAGE_GET_GOLD[17] = new ScottGarland.BigInteger("15852065225611600000000"); // 1018 dog
		VILLAGE_GET_GOLD[18] = new ScottGarland.BigInteger("193890489192087000000000"); // 1019 cyborg cat
		VILLAGE_GET_GOLD[19] = new ScottGarland.BigInteger("9636910653012390000000000"); // 1020 ant
		VILLAGE_GET_GOLD[20] = new ScottGarland.BigInteger("49442074743982200000000000"); // 1021
		VILLAGE_GET_GOLD[21] = new ScottGarland.BigInteger("501013024072353000000000000"); // 1022
		VILLAGE_GET_GOLD[22] = new ScottGarland.BigInteger("6735993372979000000000000000"); // 1023
		VILLAGE_GET_GOLD[23] = new ScottGarland.BigInteger("36969971006783100000000000000"); // 1024
		VILLAGE_GET_GOLD[24] = new ScottGarland.BigInteger("768399834324475000000000000000"); // 1025


		// First-level income before bonuses; setVillage_GetGold builds the total from here.
		VILLAGE_BASE_GET_GOLD[0] = new ScottGarland.BigInteger("20");				// 1001 groove guard
		VILLAGE_BASE_GET_GOLD[1] = new ScottGarland.BigInteger("220");				// 1002 ent
		VILLAGE_BASE_GET_GOLD[2] = new ScottGarland.BigInteger("1980");				// 1003 lufsman
		VILLAGE_BASE_GET_GOLD[3] = new ScottGarland.BigInteger("25740");			// 1004 blacksmith
		VILLAGE_BASE_GET_GOLD[4] = new ScottGarland.BigInteger("540540");			// 1005 dekarat
		VILLAGE_BASE_GET_GOLD[5] = new ScottGarland.BigInteger("8108100");			// 1006 dragon skeleton
		VILLAGE_BASE_GET_GOLD[6] = new ScottGarland.BigInteger("243243000");		// 1007 kraken
		VILLAGE_BASE_GET_GOLD[7] = new ScottGarland.BigInteger("5108103000");		// 1008 skeleton archer
		VILLAGE_BASE_GET_GOLD[8] = new ScottGarland.BigInteger("56189133000");		// 1009 hydra
		VILLAGE_BASE_GET_GOLD[9] = new ScottGarland.BigInteger("842836995000");		// 1010 dyroid
		VILLAGE_BASE_GET_GOLD[10] = new ScottGarland.BigInteger("42141849750000");	// 1011 alien
		VILLAGE_BASE_GET_GOLD[11] = new ScottGarland.BigInteger("463560347250000");	// 1012 mountain king
		VILLAGE_BASE_GET_GOLD[12] = new ScottGarland.BigInteger("20860215626250000");	// 1013 rake
		VILLAGE_BASE_GET_GOLD[13] = new ScottGarland.BigInteger("1063870996938750000"); // 1014 thunder dragon
		VILLAGE_BASE_GET_GOLD[14] = new ScottGarland.BigInteger("31916129908162500000"); // 1015 catsanova
		VILLAGE_BASE_GET_GOLD[15] = new ScottGarland.BigInteger("478741948622437000000"); // 1016 undead
		VILLAGE_BASE_GET_GOLD[16] = new ScottGarland.BigInteger("4308677537601940000000"); // 1017 ghost
		VILLAGE_BASE_GET_GOLD[17] = new ScottGarland.BigInteger("129260326128058000000000"); // 1018 dog
		VILLAGE_BASE_GET_GOLD[18] = new ScottGarland.BigInteger("1551123913536700000000000"); // 1019 cyborg cat
		VILLAGE_BASE_GET_GOLD[19] = new ScottGarland.BigInteger("79107319590371600000000000"); // 1020 ant
		VILLAGE_BASE_GET_GOLD[20] = new ScottGarland.BigInteger("395536597951858000000000000"); // 1021
		VILLAGE_BASE_GET_GOLD[21] = new ScottGarland.BigInteger("15030390722170600000000000000"); // 1022
		VILLAGE_BASE_GET_GOLD[22] = new ScottGarland.BigInteger("75151953610853000000000000000"); // 1023
		VILLAGE_BASE_GET_GOLD[23] = new ScottGarland.BigInteger("825759768054265000000000000000"); // 1024
		VILLAGE_BASE_GET_GOLD[24] = new ScottGarland.BigInteger("5278798840271330000000000000000"); // 1025
	}



	//-----------------------------------------------------------
	// 마을 매니저 캐쉬

	public static long getVillage_ManagerCash(int nIndex)
	{
		// Cash price grows by 20 per index and uses no table, so any index gives a value: index 0
		// costs 10, index 1 costs 30, index 4 costs 90.
		return (10 * ( nIndex * 2 + 1 ));
	}

	public static ScottGarland.BigInteger getVillage_ManagerGold(int nIndex)
	{
		// Plain table read; indexes 0 to 29 are valid and any other throws.
		return MANAGER_GOLD[nIndex];
	}



	//-----------------------------------------------------------
	// 마을 레벨업 비용

	public static ScottGarland.BigInteger getVillage_UpgradeGold(int nIndex, int nLevel)
	{
		// Level 0 charges the open price from VILLAGE_OPEN_GOLD; any other level uses the upgrade
		// formula.
		int nUpStep = nLevel;

		if(nUpStep == 0)
		{
			gBigInt = VILLAGE_OPEN_GOLD[nIndex];
		}
		else
		{
			gBigInt = VILLAGE_UP_GOLD[nIndex];

			// Cost = VILLAGE_UP_GOLD × (level + 1) × (6 + level / 5), where the last factor uses
			// integer division and so steps up every five levels. For index 2 (106), level 4 gives
			// 106 × 5 × 6 = 3180 and level 5 gives 106 × 6 × 7 = 4452.
			gBigInt *= nUpStep+1;
			
			gBigInt *= 6 + (nUpStep / 5);
			
		}

		// Discount fraction from pet skill 33 plus hero upgrade 20, turned into a percent and
		// capped at 90, so at least 10% of the cost remains.
		double nSkillEffect = Datamanager.getPetSkillAbillity(33);
		nSkillEffect += DEF_Balancing_Emble.getHeroUpgradeEffect(20, DEF.getHeroUpgrade(20));
		nSkillEffect *=  100;
		nSkillEffect = nSkillEffect > 90 ? 90 : nSkillEffect;

		// The remaining percent is truncated to int. Multiplying before dividing keeps small costs
		// from dropping to zero: a discount of 25.5 gives (int)74.5 = 74, so 3180 becomes 3180 ×
		// 74 / 100 = 2353.
		gBigInt *= (int)(100 - nSkillEffect);
		gBigInt /= 100;

		// Returns the static gBigInt, which the next call reassigns.
		return gBigInt;
	}



	//-----------------------------------------------------------
	// 마을 데미지 증가비

	public static ScottGarland.BigInteger getVillage_GetGold(int nIndex, bool nJustUpValue)
	{
		// True gives the boosted gain of one level, false the full boosted income; before
		// setVillage_GetGold runs for this index both are the zeros from Init.
		if(nJustUpValue == true)
			return gVillageUpGold[nIndex];

		return gVillageTotalGold[nIndex];
	}
	
	public static void setVillage_GetGold(int nIndex)
	{
		// First pass builds gVillageUpGold, the boosted income one level adds, starting from twice
		// the table value (2 × 2 = 4 for index 0).
		gVillageUpGold[nIndex] = VILLAGE_GET_GOLD[nIndex];
		gVillageUpGold[nIndex] *= 2;

		// Keeps the doubled value before any bonus, for display.
		gVillageBaseUpShow[nIndex] = gVillageUpGold[nIndex];

		// Each of the three bonuses becomes a factor of 100 plus its bonus percent. Together they
		// carry a scale of 100 × 100 × 100 = 1,000,000, which the division below removes; with no
		// bonuses the factors are 100, 100 and 100 and the value is unchanged. The long casts drop
		// any fractional part of each factor.
		double nSkillEffect = (Datamanager.getPetSkillAbillity(32) + 1) * 100;
		double nEmbleEffect = (DEF_Balancing_Emble.getHeroUpgradeEffect(11, DEF.getHeroUpgrade(11)) + 1) * 100;
		double nSoulstoneValue = DEF.getStoneValue(DEF.SoulStone.GOLD) + 100 ;
				
		gVillageUpGold[nIndex] *= (long)nSkillEffect;
		gVillageUpGold[nIndex] *= (long)nEmbleEffect;
		gVillageUpGold[nIndex] *= (long)nSoulstoneValue;

		DEF.UPDATE_201809();
		// Dividing only after all three multiplications means integer truncation happens once;
		// dividing earlier would lose small values entirely.
		gVillageUpGold[nIndex] /= 1000000;

		// Accessory ability 32 works in tenths: 0 leaves the amount unchanged, and 5 multiplies it
		// by 15/10 = 1.5.
		gVillageUpGold[nIndex] *= DEF_Accesory.getAccesoryAbillity_BigInteger(32) +10;
		gVillageUpGold[nIndex] /= 10;

		DEF.UPDATE_20190408();
		// Adds the soul-ring shop percent on top: with 30, 1000 becomes 1000 + 1000 × 30 / 100 =
		// 1300.
		gVillageUpGold[nIndex] += gVillageUpGold[nIndex] * DEF_SOUL_RING.Balancing_Skill_Percent(DEF_SOUL_RING.SKILL.SHOP) / 100;
		// 상점골드
		gVillageUpGold[nIndex] *= pop_shield_upgrade.GetShieldBonus_SHOPGOLD()+100;
		// The shield bonus and the honor emblem below are applied only in this first pass, so they
		// reach the total only through the per-level term added later, not through its base part.
		gVillageUpGold[nIndex] /= 100; 

		// The honor emblem call returns the adjusted value, which replaces the cache entry.
		gVillageUpGold[nIndex] = DEF_Balancing_Emble.SetHonorEmbleEffect(gVillageUpGold[nIndex], DEF_Balancing_Emble.HONOR_EMBLE.GOLD);


		// Second pass builds the total from first-level table income. It reuses the skill, emblem
		// and soul-stone factors computed above, and fetches the accessory and soul-ring bonuses
		// again.
		gVillageTotalGold[nIndex] = VILLAGE_BASE_GET_GOLD[nIndex];

		// Unboosted display base; the unboosted per-level values are added to it further down.
		gVillageBaseShow[nIndex] = gVillageTotalGold[nIndex];

		gVillageTotalGold[nIndex] *= (long)nSkillEffect;
		gVillageTotalGold[nIndex] *= (long)nEmbleEffect;
		gVillageTotalGold[nIndex] *= (long)nSoulstoneValue;

		// Same order as the first pass, with all three factors applied before the single division.
		DEF.UPDATE_201809();
		gVillageTotalGold[nIndex] /= 1000000;

		gVillageTotalGold[nIndex] *= DEF_Accesory.getAccesoryAbillity_BigInteger(32) +10;
		gVillageTotalGold[nIndex] /= 10;

		DEF.UPDATE_20190408();
		gVillageTotalGold[nIndex] += gVillageTotalGold[nIndex] * DEF_SOUL_RING.Balancing_Skill_Percent(DEF_SOUL_RING.SKILL.SHOP) / 100;

		// Each level above the first adds one per-level increment; after the clamp, level 1 and an
		// unbuilt level 0 both add nothing. For index 0 with no bonuses, level 5 gives 20 + 4 × 4
		// = 36, and the display total is the same 36.
		int nUpgradeLevel = DEF.VillageBuildingLevel(nIndex) - 1;
		nUpgradeLevel = nUpgradeLevel < 0 ? 0 : nUpgradeLevel;

		// The per-level term reads gVillageUpGold, so the first pass must stay before this line.
		gVillageTotalGold[nIndex] += gVillageUpGold[nIndex] * nUpgradeLevel;
		gVillageBaseShow[nIndex] += gVillageBaseUpShow[nIndex] * nUpgradeLevel;

		#region /// 현재 코스튬 효과

		// From here each costume and buff effect changes only the total, not the per-level cache
		// or the display values, and each one compounds on those before it. Most multiply by a
		// percent and then divide by 100; this helmet set gives 150/100 = 1.5×.
		if(DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 1) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 1))
		{
			gVillageTotalGold[nIndex] *= 150;
			gVillageTotalGold[nIndex] /= 100;
		}

		if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 8) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, 8))
		{
			// The bonus rises 10 points per full hundred of hero upgrade 11 and is capped at 300:
			// upgrade 1234 gives 12 × 10 + 100 = 220, or 2.2×, and from 2000 up it stays at 3×.
			long nUpValue = (DEF.getHeroUpgrade(11) / 100) * 10 + 100;
			nUpValue = nUpValue > 300 ? 300 : nUpValue;

			gVillageTotalGold[nIndex] *= nUpValue;
			gVillageTotalGold[nIndex] /= 100;
		}

		if(DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 10) > 0)
		{
			// Multiplies by one plus DEF.gCheckHelmet11 with no division, so that value acts as a
			// whole-number step, not a percent.
			gVillageTotalGold[nIndex] *= (1 + DEF.gCheckHelmet11);
		}

		int nSortIndex = 0;
		// Shirt sets 0 to 9 scale with their level at 10% per level, so level 3 gives 130/100 =
		// 1.3×. Sets 3 and 5 use 100% per level, so level 2 there gives 3×.
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			gVillageTotalGold[nIndex] *= 100 + (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) * 10);
			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 1;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			gVillageTotalGold[nIndex] *= 100 + (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) * 10);
			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 2;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			gVillageTotalGold[nIndex] *= 100 + (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) * 10);
			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 3;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			gVillageTotalGold[nIndex] *= 100 + (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) * 100);
			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 5;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			//special 5
			gVillageTotalGold[nIndex] *= 100 + (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) * 100);
			gVillageTotalGold[nIndex] /= 100;
		}


		nSortIndex = 6;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			gVillageTotalGold[nIndex] *= 100 + (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) * 10);
			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 7;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			gVillageTotalGold[nIndex] *= 100 + (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) * 10);
			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 8;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			gVillageTotalGold[nIndex] *= 100 + (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) * 10);
			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 9;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			gVillageTotalGold[nIndex] *= 100 + (DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) * 10);
			gVillageTotalGold[nIndex] /= 100;
		}


		nSortIndex = 11;
		// From set 11 on the level test also accepts zero, so whether an effect applies rests on
		// CHECK_SET. Here a full set gives 4× and otherwise 2×, with no division.
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			if(DEF_COSTUME.CheckFullSet_11())
				gVillageTotalGold[nIndex] *= 4;
			else
				gVillageTotalGold[nIndex] *= 2;
		}

		nSortIndex = 12;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			// Full set gives 2×, otherwise 1.1×; the division follows either branch.
			if(DEF_COSTUME.CheckFullSet_12())
				gVillageTotalGold[nIndex] *= 200;
			else
				gVillageTotalGold[nIndex] *= 110;

			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 13;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			if(DEF_COSTUME.CheckFullSet_13())
				gVillageTotalGold[nIndex] *= 300;
			else
				gVillageTotalGold[nIndex] *= 150;

			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 14;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			// Set 14 gives 2× while DEF.gManagerLevel is 0 and 2.2× at any other manager level.
			if(DEF.gManagerLevel == 0)
				gVillageTotalGold[nIndex] *= 200;
			else
				gVillageTotalGold[nIndex] *= 220;

			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 15;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			// Set 15 starts at 4×, or 1.5× at manager level 0, and a full set adds 200 points:
			// manager level 0 with a full set gives 350/100 = 3.5×.
			int nAdd = 400;

			if(DEF.gManagerLevel == 0)
			{
				nAdd = 150;
			}

			if(DEF_COSTUME.CheckFullSet(nSortIndex))
				nAdd += 200;

			gVillageTotalGold[nIndex] *= nAdd;
			gVillageTotalGold[nIndex] /= 100;
		}



		nSortIndex = 16;
		// Set 16 applies only while DEF.STAGE is at most 1000, giving 4× with a full set and 1.3×
		// without.
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex) 
			&& DEF.STAGE <= 1000)
		{
			if(DEF_COSTUME.CheckFullSet(nSortIndex))
				gVillageTotalGold[nIndex] *= 400;
			else
				gVillageTotalGold[nIndex] *= 130;

			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 17;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))	// 특성 효과 + 200
		{
			// Set 17 gives a flat 2×, and set 20 below a flat 4×, once their check passes.
			int nAdd = 200;
			
			gVillageTotalGold[nIndex] *= nAdd;
			gVillageTotalGold[nIndex] /= 100;
		}


		nSortIndex = 18;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			int nAdd = 100;
			
			// Set 18 leaves income unchanged (100/100) unless the sword plus value is 39 or more,
			// which gives 2×, or 4× with the full set.
			if(DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) >= 39)
			{
				nAdd = 200;
				
				if(DEF_COSTUME.CheckFullSet(nSortIndex))
					nAdd = 400;
			}

			gVillageTotalGold[nIndex] *= nAdd;
			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 19;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			// Set 19 adds 10 points for each of the 14 accessory slots whose item has grade 3 or
			// more, plus 10 more per such slot for each of armor 19 and helmet 19 that has a
			// level. Slots that report a negative value are skipped. Five qualifying slots with
			// both armor and helmet give 100 + 5 × 30 = 250, or 2.5×.
			int nAddFull = 100;

			for (int i = 0; i < 14; i++)
			{
				var acc = DEF.getAccesorySetting(i,-1);
				if (acc >= 0 && DEF.getAccesoryGrade(DEF.AccesoryList(acc)) >= 3)
				{
					nAddFull += 10;

					if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nSortIndex) > 0)
						nAddFull += 10;

					if(DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, nSortIndex) > 0)
						nAddFull += 10;
				}
			}
			
			gVillageTotalGold[nIndex] *= nAddFull;
			gVillageTotalGold[nIndex] /= 100;
		}


		nSortIndex = 20;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))	// 특성 효과 + 400
		{
			gVillageTotalGold[nIndex] *= 400;
			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 21;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))	// 특성 효과 + 200
		{
			// Sets 21 and 23 each give 4× with a full set and 2× without.
			if(DEF_COSTUME.CheckFullSet(nSortIndex))
				gVillageTotalGold[nIndex] *= 400;
			else
				gVillageTotalGold[nIndex] *= 200;

			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 22;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))	// 특성 효과 + 300
		{

			int nAdd = 0;

			// A gold soul-stone value of 100 or more adds 20 points to either branch, so a full
			// set then gives 420/100 = 4.2×.
			if (DEF.getStoneValue(DEF.SoulStone.GOLD) >= 100)
				nAdd = 20;

			if(DEF_COSTUME.CheckFullSet(nSortIndex))
				gVillageTotalGold[nIndex] *= 400 + nAdd;
			else
				gVillageTotalGold[nIndex] *= 300 + nAdd;

			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 23;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))	// 특성 효과 + 200
		{
			if(DEF_COSTUME.CheckFullSet(nSortIndex))
				gVillageTotalGold[nIndex] *= 400;
			else
				gVillageTotalGold[nIndex] *= 200;

			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 24;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))	// 특성 효과 + 1100
		{
			// Set 24 gives 21× with a full set and 11× without.
			if(DEF_COSTUME.CheckFullSet(nSortIndex))
				gVillageTotalGold[nIndex] *= 2100;
			else
				gVillageTotalGold[nIndex] *= 1100;
			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 27;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			// Set 27 gives 4× only when both full sets 25 and 26 hold; otherwise it gives 1.5×.
			if(DEF_COSTUME.CheckFullSet_25() && DEF_COSTUME.CheckFullSet_26())
				gVillageTotalGold[nIndex] *= 400;
			else
				gVillageTotalGold[nIndex] *= 150;

			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 28;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			// Set 28 gives 21× once DEF.KnightSoul reaches 10000, else 11×.
			if(DEF.KnightSoul >= 10000)
				gVillageTotalGold[nIndex] *= 2100;
			else
				gVillageTotalGold[nIndex] *= 1100;
			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 29;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			// Set 29 gives 11× while any of the first four passive-skill timers is above zero,
			// else 6×.
			if(DEF.gSkillPassiveTime[0] > 0 || DEF.gSkillPassiveTime[1] > 0 || DEF.gSkillPassiveTime[2] > 0 || DEF.gSkillPassiveTime[3] > 0)
				gVillageTotalGold[nIndex] *= 1100;
			else
				gVillageTotalGold[nIndex] *= 600;

			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 30;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))
		{
			// Counts the positive entries in DEF.gCostumeWing; five or more gives 11×, fewer gives
			// 6×.
			int nCostumeWing = 0;
			for(int j=0; j<DEF.gCostumeWing.Length; j++)
				if (DEF.gCostumeWing[j] > 0)
					nCostumeWing++;

			if(nCostumeWing >= 5)
				gVillageTotalGold[nIndex] *= 1100;
			else
				gVillageTotalGold[nIndex] *= 600;

			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 31;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))	// 특성 효과 + 2500
		{
			// Sets 31 to 33 each give 26× and set 34 gives 21×. Stacked with the sets before them,
			// the total can grow by many orders of magnitude, which BigInteger holds without
			// overflow.
			gVillageTotalGold[nIndex] *= 2600;
			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 32;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))	// 특성 효과 + 2500
		{
			gVillageTotalGold[nIndex] *= 2600;
			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 33;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))	// 특성 효과 + 2500
		{
			gVillageTotalGold[nIndex] *= 2600;
			gVillageTotalGold[nIndex] /= 100;
		}
		nSortIndex = 34;
		if(DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, nSortIndex) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nSortIndex))	// 특성 효과 + 2000
		{
			gVillageTotalGold[nIndex] *= 2100;
			gVillageTotalGold[nIndex] /= 100;
		}


		int nIndexSuper = 7;
		// Super shirts 7 to 11 each read a level and a percent bonus. The bonus is fetched even at
		// level 0 but applied only above it, as (100 + bonus)/100, so a bonus of 50 gives 1.5×.
		int nLevelSuper = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.SHIRT, nIndexSuper);
		int nAddSuper = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.SHIRT, nIndexSuper, nLevelSuper);

		if(nLevelSuper > 0)
		{
			gVillageTotalGold[nIndex] *= (100 + nAddSuper);
			gVillageTotalGold[nIndex] /= 100;
		}

		nIndexSuper = 8;
		nLevelSuper = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.SHIRT, nIndexSuper);
		nAddSuper = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.SHIRT, nIndexSuper, nLevelSuper);
		
		if(nLevelSuper > 0)
		{
			gVillageTotalGold[nIndex] *= (100 + nAddSuper);
			gVillageTotalGold[nIndex] /= 100;
		}

		nIndexSuper = 9;
		nLevelSuper = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.SHIRT, nIndexSuper);
		nAddSuper = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.SHIRT, nIndexSuper, nLevelSuper);

		if(nLevelSuper > 0)
		{
			gVillageTotalGold[nIndex] *= (100 + nAddSuper);
			gVillageTotalGold[nIndex] /= 100;
		}

		nIndexSuper = 10;
		nLevelSuper = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.SHIRT, nIndexSuper);
		nAddSuper = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.SHIRT, nIndexSuper, nLevelSuper);

		if(nLevelSuper > 0)
		{
			gVillageTotalGold[nIndex] *= (100 + nAddSuper);
			gVillageTotalGold[nIndex] /= 100;
		}

		nIndexSuper = 11;
		nLevelSuper = DEF_COSTUME.CheckSUPER(DEF_COSTUME.SORT.SHIRT, nIndexSuper);
		nAddSuper = DEF_COSTUME.AbilitySUPER(DEF_COSTUME.SORT.SHIRT, nIndexSuper, nLevelSuper);

		if(nLevelSuper > 0)
		{
			gVillageTotalGold[nIndex] *= (100 + nAddSuper);
			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 0;
		// Manager glove sets 0 and 1 need a level, enough six-ring crafts and a set check looked
		// up at index + 1. Each gives 5×, and the cape set doubles it before the division, so 500
		// × 2 / 100 = 10×.
		if (DEF_COSTUME.LevelManagerElse(DEF_COSTUME.SORT.MANAGER_GLOVE, nSortIndex) > 0 && DEF_Accesory.get6RingMakeCount >= DEF_COSTUME.MANAGER_NEED_6RING_COUNT(DEF_COSTUME.SORT.MANAGER_GLOVE, nSortIndex) && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.MANAGER_GLOVE, nSortIndex + 1))
		{
			gVillageTotalGold[nIndex] *= (500);

			if ( DEF_COSTUME.LevelManagerElseSet(nSortIndex) && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.MANAGER_CAPE, nSortIndex + 1))
			{
				gVillageTotalGold[nIndex] *= 2;
			}

			gVillageTotalGold[nIndex] /= 100;
		}

		nSortIndex = 1;
		if (DEF_COSTUME.LevelManagerElse(DEF_COSTUME.SORT.MANAGER_GLOVE, nSortIndex) > 0 && DEF_Accesory.get6RingMakeCount >= DEF_COSTUME.MANAGER_NEED_6RING_COUNT(DEF_COSTUME.SORT.MANAGER_GLOVE, nSortIndex) && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.MANAGER_GLOVE, nSortIndex + 1))
		{
			gVillageTotalGold[nIndex] *= (500);

			if ( DEF_COSTUME.LevelManagerElseSet(nSortIndex) && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.MANAGER_CAPE, nSortIndex + 1))
			{
				gVillageTotalGold[nIndex] *= 2;
			}

			gVillageTotalGold[nIndex] /= 100;
		}
		
		// 트리톤의 각반 특성 스킬 10배
		var setting = DEF_COSTUME.GET_WING_LEVEL(16);
		// Wing level 16 from 1 to 9 gives (200 + 50 × (level − 1))/100, so level 1 is 2× and level
		// 9 is 6×; level 10 and above jump to a flat 10×.
		if (setting > 0)
		{
			if (setting < 10)
			{
				gVillageTotalGold[nIndex] *= (200 + (50 * (setting - 1)));
				gVillageTotalGold[nIndex] /= 100;
			}
			else
			{
				gVillageTotalGold[nIndex] *= 10;
			}
		}

		// The ranking buff for DEF.gRankingLevel is added as percent points, so 20 gives 1.2×.
		gVillageTotalGold[nIndex] *= 100 + DEF_Balancing.RankingBuff_ShopGold(DEF.gRankingLevel);
		gVillageTotalGold[nIndex] /= 100;

		#endregion

		// An active gold passive multiplies the finished total by 10 as the last step, after the
		// ranking buff.
		if(Datamanager.CheckSkillPassiveTime(Datamanager.PASSIVE.GOLD) > 0)
			gVillageTotalGold[nIndex] *= 10;
	}
	
	
	
	//-----------------------------------------------------------
	// 마을 시간비
	
	public static double getVillage_Time(int nIndex)
	{
		double nTime;
		// Cycle time is the fixed value from getVillage_Time_Original, shortened by the effect of
		// hero upgrade 21. That effect is capped at 0.3, so at least 70% of the time remains:
		// index 9 has 300, and an effect of 0.2 gives 300 − 60 = 240.
		nTime = getVillage_Time_Original(nIndex);
		
		double nSkillEffect = DEF_Balancing_Emble.getHeroUpgradeEffect(21, DEF.getHeroUpgrade(21));
		nSkillEffect = nSkillEffect > 0.3f ? 0.3f : nSkillEffect;
		
		nTime = nTime - (nTime * (nSkillEffect));
		
		// Falls back to the unreduced time if the result is zero or negative; since every base
		// time is at least 1, the returned time stays positive.
		if(nTime <= 0)
			nTime = getVillage_Time_Original(nIndex);
		
		return nTime;
	}
	
	public static float getVillage_Time_Original(int nIndex)
	{
		// Starts at 1 and multiplies by the building's value, so the result equals that value.
		// Indexes 0 to 24 have their own entry, and any other index, negative ones included, gets
		// 1800.
		float nTime = 1;

		switch(nIndex)
		{
		case 0:
			nTime *= 1;
			break;
		case 1:
			nTime *= 3;
			break;
		case 2:
			nTime *= 5;
			break;
		case 3:
			nTime *= 7;
			break;
		case 4:
			nTime *= 5;
			break;
		case 5:
			nTime *= 10;
			break;
		case 6:
			nTime *= 20;
			break;
		case 7:
			nTime *= 30;
			break;
		case 8:
			nTime *= 120;
			break;
		case 9:
			nTime *= 300;
			break;
		case 10:
			nTime *= 1200;
			break;
		case 11:
			nTime *= 30;
			break;
		case 12:
			nTime *= 600;
			break;
		case 13:
			nTime *= 1800;
			break;
		case 14:
			nTime *= 600;
			break;
		case 15:
			nTime *= 600;
			break;
		case 16:
			nTime *= 1800;
			break;
		case 17:
			nTime *= 3600;
			break;
		case 18:
			nTime *= 300;
			break;
		case 19:
			nTime *= 1800;
			break;
		case 20:
			nTime *= 600;
			break;
		case 21:
			nTime *= 60;
			break;
		case 22:
			nTime *= 600;
			break;
		case 23:
			nTime *= 600;
			break;
		case 24:
			nTime *= 600;
			break;

		default:
			nTime *= 1800;
			break;
		}

		return nTime;
	}
	
		
	//-----------------------------------------------------------
	// 초당 총 데미지

	public static ScottGarland.BigInteger gVillageTotalSecond = new ScottGarland.BigInteger("0");

	public static ScottGarland.BigInteger getVillage_Total_Second()
	{
		// Starts from a base of 100 rather than 0, then adds each built building's cached total
		// divided by its cycle time.
		gVillageTotalSecond = 100;

		// Covers buildings 0 to 24 and skips those at level 0. The cached total is read as it
		// stands, so setVillage_GetGold must already have run for each building counted.
		for(int i=0;i<25;i++)
		{			
			if(DEF.VillageBuildingLevel(i) > 0)
			{
				// Time is truncated to a whole number and raised to at least 1, which prevents
				// division by zero: 2.1 becomes 2 and 0.7 becomes 1. BigInteger division also
				// drops the remainder, so a total of 10 over a time of 3 adds 3.
				int nTime = (int)getVillage_Time(i);
				nTime = nTime < 1 ? 1 : nTime;

				gVillageTotalSecond += getVillage_GetGold(i, false) / nTime;
			}
		}

		// Returns the static gVillageTotalSecond, which each call rebuilds from its base of 100.
		return gVillageTotalSecond;
	}



}

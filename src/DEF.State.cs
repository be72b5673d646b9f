/*
 * Holds the program's shared runtime state as public static fields on DEF: link and identifier
 * strings, counters, timestamps, and fixed-size arrays and lists of records. There are no methods
 * here, so other code reads and writes these fields directly. No field is const or readonly, so
 * each one is a single process-wide value that any code can overwrite. Arrays are created at fixed
 * lengths when the class is initialised and lists start empty, so every index must stay below the
 * declared length. Values that can grow very large use BigInteger, which goes past the range of
 * long.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using LitJson;

using ScottGarland;
using Random = UnityEngine.Random;

public partial class DEF
{
    /// <summary>
    /// Because this is static but not const or readonly, this string and the other link strings
    /// below can be reassigned at runtime, and readers get whatever value was stored last.
    /// </summary>
    public static string FACEBOOK_URL = "https://community.example/page";

    /// <summary>
    /// Uses a custom URI scheme rather than http or https, so opening it depends on the device
    /// having a handler registered for that scheme.
    /// </summary>
    public static string TSTORE_URL = "onestore://common/product/ONESTORE_PRODUCT_ID?view_type=1";

    public static string ANDROID_URL = "https://play.google.com/store/apps/details?id=com.example.game";

    public static string ANDROID_ORIGINAL_URL = "https://links.example/original";

    public static string IOS_URL = "https://itunes.apple.com/us/app/idAPP_STORE_ID?mt=8";

    public static string ANDROID_MOREGAME_URL = "https://play.google.com/store/apps/developer?id=Example+Studio";

    /// <summary>
    /// The itms-apps scheme is opened by iOS in the App Store app rather than in a browser, unlike
    /// the https form used for IOS_URL.
    /// </summary>
    public static string IOS_MOREGAME_URL = "itms-apps://itunes.apple.com/us/artist/example-studio/idARTIST_ID";

    /// <summary>
    /// Each identifier is stored twice, once for Android and once for iOS, so the caller must pick
    /// the field that matches the running platform.
    /// </summary>
    public static string ANDROID_ADMOB_BIG = "YOUR_ANDROID_ADMOB_AD_UNIT_ID";
    public static string IOS_ADMOB_BIG = "YOUR_IOS_ADMOB_AD_UNIT_ID";

    public static string ANDROID_UNITY_AD = "YOUR_ANDROID_UNITY_ADS_GAME_ID";
    public static string IOS_UNITY_AD = "YOUR_IOS_UNITY_ADS_GAME_ID";
    
    /// <summary>
    /// The iOS and Android leaderboard identifiers are different strings, so a score submission has
    /// to use the field for the current platform.
    /// </summary>
    public static string LEADER_BOARD_IOS = "best_score";
    public static string LEADER_BOARD_ANDROID = "YOUR_ANDROID_LEADERBOARD_ID";

    public static string ANDROID_SMART_CHECK_URL = "http://app-control.example/No2DigHero";
    public static string IOS_SMART_CHECK_URL = "http://app-control.example/No2DigHero_IOS";

    public static string LICENSE = "http://app-control.example/license_check";
    public static string UPDATE = "http://app-control.example/update_check/force_update_";

    public static bool gBACKKEY = false;

    public static bool LOAD = false;

    /// <summary>
    /// SKILL_LEVEL and SKILL_PLUS have 8 entries each, so valid indices are 0 to 7, and anything
    /// outside that range throws IndexOutOfRangeException.
    /// </summary>
    public static int[] SKILL_LEVEL = new int[8];
	public static int[] SKILL_PLUS = new int[8];

    public static bool gMonsterNew = false;

    public static int gDamageDepth = 1;

    public static string gGift = string.Empty;

    /// <summary>
    /// Both timestamps start at 0 and stay there until code assigns them. Nothing here links one to
    /// the other.
    /// </summary>
    public static long gServerTime = 0;
    public static long gServerTimeBase = 0;

    public static string gCafe = string.Empty;

    /// <summary>
    /// BigInteger lets this value go past long's maximum of 9,223,372,036,854,775,807 without
    /// wrapping. The int literal 0 converts to BigInteger implicitly.
    /// </summary>
    public static BigInteger gCoin = 0;


    public static int gSound_ON = 1;


    public static BigInteger gEmble = 0;

    public static BigInteger gResetEmble = 0;

    public static int gBankTutorial = 0;


    /// <summary>
    /// Kept as BigInteger like gCoin, so hit-point values are not limited by the range of long.
    /// </summary>
    public static BigInteger gDungeon1HP = 0;	
	
	
	public static BigInteger gMonsterHP = 0;
	
    /// <summary>
    /// Starts at -1 rather than 0, so its initial value is different from every non-negative value.
    /// </summary>
    public static int gEvent = -1;

	/// <summary>
	/// gWeaponLock, gWeaponPlus and gWeaponBonus each have 5 entries, so they share the index range
	/// 0 to 4. WEAPON below has only four members, 0 to 3.
	/// </summary>
	public static int [] gWeaponLock = new int[5];
	public static int [] gWeaponPlus = new int[5];

	/// <summary>
	/// A rectangular array of 25 rows by 2 columns, read as gVillage[row, column]. gVillageTime has
	/// 25 entries, the same as gVillage's first dimension.
	/// </summary>
	public static int [,] gVillage = new int[25, 2];
	public static long [] gVillageTime = new long[25];

	public static int [] gWeaponBonus = new int[5];

    /// <summary>
    /// The 200 slots are not filled here, so each one holds the default value of struct_save_pet
    /// until code writes it.
    /// </summary>
    public static struct_save_pet[] gPetList = new struct_save_pet[200];

    public static int[] gSetAccesory = new int[30];

    public static int[] gAccesory = new int[150];

    /// <summary>
    /// The nine elements get no initializer, unlike gCoin, so each starts at the default for
    /// BigInteger until assigned.
    /// </summary>
    public static BigInteger[] gJewel = new BigInteger[9];

    /// <summary>
    /// With no explicit values, GOLD is 0 and CASH is 1. The semicolon after the closing brace is
    /// legal C# and has no effect.
    /// </summary>
    public enum MONEY
    {
        GOLD,
        CASH,
    };
    /// <summary>
    /// Numbered in declaration order from ATT = 0 to WIZ = 4.
    /// </summary>
    public enum HERO_STATE { ATT, HP, LUK, CRT, WIZ }

	/// <summary>
	/// 26 entries, indices 0 to 25.
	/// </summary>
	public static long [] gHeroUpgrade = new long[26];

	
    /// <summary>
    /// SWORD = 0, NECKLESS = 1, DEFENCE = 2 and ALL_ARMOR = 3, by default numbering.
    /// </summary>
    public enum WEAPON
    {
        SWORD, NECKLESS, DEFENCE, ALL_ARMOR,
    };

    /// <summary>
    /// gMission, gTemp1 and gTemp2 all have 17 entries, so the same index is valid in all three.
    /// </summary>
    public static int[] gMission = new int[17];
    public static int[] gTemp1 = new int[17];
    public static int[] gTemp2 = new int[17];

    /// <summary>
    /// 4 rows by 3 columns, indexed as gPetBuyList[row, column].
    /// </summary>
    public static int[,] gPetBuyList = new int[4, 3];
	public static long gPetRefreshTime = 0;

    public static int[] gArmorAwake = new int[10];

    public static long gJewelFreeTime = 0;
    public static long gCoinFreeTime = 0;
    public static long gCashFreeTime = 0;
    public static long gKeyFreeTime = 0;


    /// <summary>
    /// All three costume tables have 3 rows. gCostumeAuto has 10 columns while gCostumeCash and
    /// gCostumeEmble have 30, so a column index that fits the last two can overflow gCostumeAuto.
    /// </summary>
    public static int[,] gCostumeAuto = new int[3, 10];
    public static int[,] gCostumeCash = new int[3, 30];
    public static int[,] gCostumeEmble = new int[3, 30];
    /// <summary>
    /// -1 can never be an array index, so this starting value stays distinct from slot 0.
    /// gFocusManager, by contrast, starts at 0.
    /// </summary>
    public static int gFocusArmor = -1;
    public static int gFocusHelmet = -1;

    public static int gFocusManager = 0;

    /// <summary>
    /// The stone selections start at -1 as well, the same value the focus fields use before
    /// anything is chosen.
    /// </summary>
    public static int gStoneArmor = -1;
    public static int gStoneHelmet = -1;
    public static int gStoneManager = -1;
    public static int gResetCount = 0;
    public static int gPlayCount = 0;


    /// <summary>
    /// Its 10 entries match the second dimension of gCostumeAuto.
    /// </summary>
    public static int[] gCostumeAutoStatic = new int[10];
    public static int gBestStage = 0;
    public static int gBestSword = 0;
    public static int gManagerLevel = 0;
    public static int gTotalStage = 0;
    public static int[] gTreasure = new int[30];
    public static int gShopJewel = 0;
    /// <summary>
    /// BigInteger, while the neighbouring shop fields are int, so this count is not limited by int
    /// or long.
    /// </summary>
    public static BigInteger gShopJewelCount = 0;
    public static int gShopJewelCash = 0;
    public static int gAccesorySetMax = 3;

    /// <summary>
    /// There is no initializer, so it starts at 0 like any static long. gSaveTime behaves the same
    /// way.
    /// </summary>
    public static long gKeyTime;
    public static int gTimeDungeonReward = 0;

    public static int gInfoShow = 0;


    public static int gBestNeckless = 0;
    public static int gBestDefense = 0;

    public static long gDungeon2Meter = 0;
    public static int gDungeon2Reward = 0;

    public static long gTotalSoul = 0;
    public static long gTotalCash = 0;
    public static int gAutoStart = 0;
    public static int gJewelTarget = 0;

    public static long gJewelAutoTicket = 0;
    public static long gJewelAutoFreeTime = 0;
    /// <summary>
    /// Held as a string that starts as "SKILL_NO", not as a bool, so checks on it compare text.
    /// </summary>
    public static string gSkillVIP = "SKILL_NO";

    public static int gNewBestStage = 0;
    public static int[] gSlotAccesory = new int[30];
    public static int gBlackList = 0;
    public static int gEventVideoBonusNewUser = 0;

    public static int gDungeon3LV = 0;
    public static int gDungeon3Count = 0;
    public static long gDungeon3Time = 0;


    public static long gRuby = 0;

    /// <summary>
    /// The manager and costume arrays in this group have 50 entries each, indices 0 to 49.
    /// </summary>
    public static int[] gManagerWeapon = new int[50];
    public static int[] gManagerArmor = new int[50];
    public static int gCheckArmor11 = 0;
    public static int gCheckHelmet11 = 0;
    public static int[] gCostumeShirt = new int[50];
    public static int[] gCostumePants = new int[50];
    public static int[] gCostumeSock = new int[50];

    public static int gStoneShirt = -1;
    public static int gStonePants = -1;
    public static int gStoneSock = -1;

    public static int gFocusShirt = -1;
    public static int gFocusPants = -1;
    public static int gFocusSock = -1;

    /// <summary>
    /// Starts as an empty string rather than null, so appending to it or reading its Length works
    /// before any assignment.
    /// </summary>
    public static string gLog = string.Empty;

    /// <summary>
    /// The ranking fields use -1, 0 and 1000 as starting values. Code testing for "unset" has to
    /// use the value that belongs to each field.
    /// </summary>
    public static int gRankingLevel = -1;
	public static int gRankingVer = 0;
	public static int gRankingListVer = -1;

	public static int gRankingBeforeStage = -1;
	public static int gRankingNowStage = -1;
	public static string gRankingMaxLevel = string.Empty;
	public static long gRankingServerTime = -1;
	public static string gRankingReward = string.Empty;
	public static string gRankingID = string.Empty;
	public static int gRankingPoint = 0;
	public static int gRankPacket = 0;
	public static int gMyRank = 1000;
	public static long gRankClientTime = 0;

	/// <summary>
	/// 20 entries, the same length as gRankingItem_vip, so an index valid in one is valid in the
	/// other.
	/// </summary>
	public static int[] gRankingItem = new int[20];
	public static int gResetPower = 0;

    public static long gAverageCash = 0;
    public static long gAverageRuby = 0;
    public static long gAverageSoul = 0;

    public static long gDungeonServerTime = 0;
    public static long gAverResetPower = 0;
    /// <summary>
    /// BigInteger, unlike the surrounding long averages.
    /// </summary>
    public static BigInteger gAverLastEmble = 0;


    public static long gAverageTicket = 0;
    public static long gAverageDungeon = 0;
    public static long gAverageReset = 0;
    public static long gAverageBox = 0;
    public static long gAverageUnity = 0;
    public static long gAver3Min = 0;

    public static int gPackageCash = 0;
    public static int gPackageEmble = 0;
    public static int gPackageMonth = 0;
    public static long gMonthStartTime = 0;

    public static int gRankBonus = 0;

    public static int gTutorialTalkBox = -1;

    public static long gSaveTime;
    public static string gGiftList = string.Empty;
	
	/// <summary>
	/// 20 entries, indices 0 to 19.
	/// </summary>
	public static int [] gRelic = new int[20];
		
	public static int gPushGiftCount = 0;

    public static long gSkillATTFreeTime = 0;
    public static long gSkillSPDFreeTime = 0;
    public static long gSkillPETFreeTime = 0;
    public static long gSkillJEWELFreeTime = 0;

    public static string gGooglePlayGameID = string.Empty;

    /// <summary>
    /// 100 entries. The three fields after it are single values, not per-entry arrays.
    /// </summary>
    public static int[] gDimention = new int[100];
    public static long gDimentionStone = 0;
    public static long gDimentionTime = 0;
    public static int gDimentionCount = 0;

    public static int gPlusButton = 0;
    public static int gVIP = 0;
    public static long gPurchaseMoney = 0;
    public static long gCashVIPTime = 0;
    public static int gPackageCashBig = 0;

    public static long gIOSEventGiftTimer = 0;
    public static long gIOSEventGift = 0;

    /// <summary>
    /// Four boxes, indices 0 to 3. gSoulBoxOpenIndex starts at -1, which cannot index this array.
    /// </summary>
    public static int[] gSoulBox = new int[4];
    public static long gSoulBoxTime = 0;
    public static int gSoulBoxOpenIndex = -1;

    public static long gSoulItemBase = 0;
    public static long gSoulItemBlessStone = 0;
    public static long gSoulItemBless2Stone = 0;
    public static long gSoulItemPlus = 0;
    public static long gSoulItemPlusBless = 0;
    public static long gSoulItemArmorPlus = 0;
    public static long gSoulItemArmorPlus2 = 0;

    /// <summary>
    /// The four soul weapon arrays each have 100 entries, so one index is in range for all of them.
    /// </summary>
    public static int[] gSoulWeaponList = new int[100];
    public static int[] gSoulWeaponLevel = new int[100];
    public static int[] gSoulWeaponPlus = new int[100];
    public static int[] gSoulWeaponCount = new int[100];

    public static int gSuperCrtCount = 0;

    public static string gPromotionCode = string.Empty;
    public static string gGooglePlayMail = string.Empty;


    /// <summary>
    /// Nine members, ATT = 0 to SUPERCRT = 8. The nine gSoulStone lists below are declared in the
    /// same order as these members.
    /// </summary>
    public enum SoulStone
    {
        ATT,
        CRT,
        PET_ATT,
        PET_CRT,
        GOLD,
        MONGOLD,
        JEWEL,
        EMBLE,
        SUPERCRT,
    }

    /// <summary>
    /// Six members, SWORD = 0 to ACCESSORY = 5. The six lists below are declared in a different
    /// order (sword, helmet, armor, shield, wing, accessory), so pairing a member with a list must
    /// go by name, not by position.
    /// </summary>
    public enum SoulWeapon
    {
        SWORD,
        SHIELD,
        HELMET,
        ARMOR,
        WING,
        ACCESSORY,
    }
    /// <summary>
    /// Each list is created empty, so Count is 0 and iteration is safe before anything is added.
    /// </summary>
    public static List<struct_soulmode_weapon> gSoulWeaponSword = new List<struct_soulmode_weapon>();
    public static List<struct_soulmode_weapon> gSoulWeaponHelmet = new List<struct_soulmode_weapon>();
    public static List<struct_soulmode_weapon> gSoulWeaponArmor = new List<struct_soulmode_weapon>();
    public static List<struct_soulmode_weapon> gSoulWeaponShield = new List<struct_soulmode_weapon>();
    public static List<struct_soulmode_weapon> gSoulWeaponWing = new List<struct_soulmode_weapon>();
    public static List<struct_soulmode_weapon> gSoulWeaponAccessory = new List<struct_soulmode_weapon>();

    /// <summary>
    /// Empty at start, like the weapon lists above.
    /// </summary>
    public static List<struct_soulstone> gSoulStoneAtt = new List<struct_soulstone>();
    public static List<struct_soulstone> gSoulStoneCrt = new List<struct_soulstone>();
    public static List<struct_soulstone> gSoulStonePet = new List<struct_soulstone>();
    public static List<struct_soulstone> gSoulStonePetCrt = new List<struct_soulstone>();
    public static List<struct_soulstone> gSoulStoneGold = new List<struct_soulstone>();
    public static List<struct_soulstone> gSoulStoneMonGold = new List<struct_soulstone>();
    public static List<struct_soulstone> gSoulStoneJewel = new List<struct_soulstone>();
    public static List<struct_soulstone> gSoulStoneEmble = new List<struct_soulstone>();
    public static List<struct_soulstone> gSoulStoneSuperCrt = new List<struct_soulstone>();

    public static int gDungeonSoulFocus = -1;
    public static int[] gDungeonSoulGage = new int[10];
    public static int[] gDungeonSoulRewardLevel = new int[10];
    public static int[] gDungeonSoulRewardSort = new int[10];
    public static int[] gDungeonSoulRewardGrade = new int[10];

    public static long[] gSkillPassiveTime = new long[4];

    /// <summary>
    /// Because these fields can be set to null, struct_soulmode_weapon is a reference type despite
    /// its name. Storing a list element here shares the same object, so a change made through
    /// either reference is visible through both. Reading a member while a field is still null
    /// throws NullReferenceException.
    /// </summary>
    public static struct_soulmode_weapon gFocusSoulSword = null;
    public static struct_soulmode_weapon gFocusSoulHelmet = null;
    public static struct_soulmode_weapon gFocusSoulArmor = null;
    public static struct_soulmode_weapon gFocusSoulShield = null;
    public static struct_soulmode_weapon gFocusSoulWing = null;

    public static long gIAPPoint = 0;
    public static long gIAPPointBoxOpen = 0;

    public static string gPVPUser = "E";
    public static long gPVPTime = 0;

    /// <summary>
    /// Starts at 5 rather than 0.
    /// </summary>
    public static int gPVPTicket = 5;
    public static int gPVPWin = 0;

    public static int gPackageRing = 0;

    public static int gLastShopSuccess = 0;


    public static int[] gBoxOff = new int[4];
    public static int gAutoDungeon2 = 0;
    public static int gAutoDungeonBoss = 0;
    public static int gAutoWeapon = 0;
    public static long gPetStoneRefreshTime = 0;

    /// <summary>
    /// gPetBuyStoneIndex, gPetBuyStoneSort and gPetBuyStonePrice each hold 2 entries.
    /// </summary>
    public static int[] gPetBuyStoneIndex = new int[2];
    public static int[] gPetBuyStoneSort = new int[2];

    public static int[] gPetStoneList = new int[50];
    public static int gAccesoryListSlot = 0;
    /// <summary>
    /// The second and third sets have 30 entries each, the same as gSetAccesory.
    /// </summary>
    public static int[] gSetAccesory2nd = new int[30];
    public static int[] gSetAccesory3rd = new int[30];

    public static int gPackage3 = 0;

    public static int[] gPetBuyStonePrice = new int[2];

    public static long gKnightSoul = 0;

    public static long gKnightOnceCount = 0;

    public static int gMonthPackageCash = 0;
    public static int gMonthPackageSoul = 0;
    public static int gMonthPackageRuby = 0;

    public static int gMonthPackageCashDay = 0;
    public static int gMonthPackageSoulDay = 0;
    public static int gMonthPackageRubyDay = 0;

    public static int gVIPSoul = 0;
    public static long gSoulVIPTime = 0;

    public static int gVIPRuby = 0;
    public static long gRubyVIPTime = 0;

    public static int gRankingItem_No4_Count = 0;

    public static int gFocusWing = -1;
    public static int[] gCostumeWing = new int[50];


    public static int gRankingBeforeBest = 0;

    public static int gRankingPoint_vip = 0;
    public static int[] gRankingItem_vip = new int[20];

    public static int gStoneWing = -1;

    public static int gMissionLv16 = 0;
    public static int gMissionManager = 0;

    /// <summary>
    /// Starts at 10 rather than 0.
    /// </summary>
    public static long gEmbleUPStep = 10;

    public static int gAutoDungeonSoul = 0;
    public static int gVideoVIP = 0;

    /// <summary>
    /// 0x0F is 15 entries, indices 0 to 14.
    /// </summary>
    public static int[] gEmbleBag = new int[0x0F];
    
    public static int gEVENTBuyCount = 0;
    public static int gEVENTRewardCount = 0;
    public static int gEVENTDayNewYear = 0;
    public static long gEVENTRewardGetTime = 0;

    //매일 미션
    public static int gDayMissionIndex = 0;
    public static int gDayMissionBest = 0;
    public static int gDayMissionSort = 0;
    public static long gDayMissionTime = 0;

    public static string gBoosterParser = "B";
    /// <summary>
    /// gBoosterPackageCount and gBoosterPackageGet both have 30 entries.
    /// </summary>
    public static int[] gBoosterPackageCount = new int[30];
    public static string gBoosterEndParser = "E";
    public static int[] gBoosterPackageGet = new int[30];

    public static int gDayMission3Level = 0;
    //장비
    public static int gShieldPoint = 0;
    public static int gShieldPointVIP = 0;
    public static int gShieldNumber = 11;
    public static int gShieldLevel = 0;    //방패 강화 레벨 
    public static int gShieldExp = 0;
    public static int gShieldStarOrigin = 0;
    public static int gShieldValue_Gold_Shop = 0;
    public static int gShieldValue_Gold_Monster = 0;
    public static int gShieldValue_Meterial_Monster = 0;
    public static int gShieldValue_Sword = 0;
    public static int gShieldValue_DungeonTicket = 1;
    public static int gShieldValue_BossDungeon = 1;
    /// <summary>
    /// 100 entries, indices 0 to 99.
    /// </summary>
    public static int[] gShieldHaveList = new int[100];
    public static int gShieldCostume = 0;
    public static int gShieldPlus = 0;

    //월VIP기능에 변경
    public static int gMonthSmallCountCash = 0;
    public static int gMonthSmallCountSoul = 0;
    public static int gMonthSmallCountRuby = 0;
    public static int gMonthSmallDay = 0;

    //iOS RankingID 저장용 (복원구매 관련)
    public static string gIOSRestoreRankingID = string.Empty;

    /// <summary>
    /// Each SUPER costume array has 50 entries, the same length as the matching non-SUPER costume
    /// arrays.
    /// </summary>
    public static int[] gCostumeHelmetSUPER = new int[50];
    public static int[] gCostumeArmorSUPER = new int[50];
    public static int[] gCostumeShirtSUPER = new int[50];
    public static int[] gCostumePantsSUPER = new int[50];
    public static int[] gCostumeSockSUPER = new int[50];

    public static int gEMBLE_PIECE = 0;  //에메랄드 검 조각
    public static int gEMBLE_TICKET = 0;

    public static int gMANAGER_TICKET = 0;

    public static int gCOSTUME_SUPER_TICKET = 0;

    public static int gSkillJEWELFreeCount = 0;
    public static int gSkillATTFreeCount = 0;
    public static int gSkillSPDFreeCount = 0;
    public static int gSkillPETFreeCount = 0;
    
    //추출 이벤트
    public static string gRewardDailyParser = "D";
    public static int gRewardDaily = 20180914;
    public static int gRewardDailyIndex = 0;
    public static long gRewardDailyVIP = 0;

    public static int gFocusManagerDress = 0;
    public static int gFocusManagerTiara = 0;
    public static int gFocusManagerGlove = 0;
    public static int gFocusManagerShoes = 0;
    public static int gFocusManagerCape = 0;
    
    /// <summary>
    /// The five manager item arrays have 50 entries each.
    /// </summary>
    public static int[] gManagerDress = new int[50];
    public static int[] gManagerTiara = new int[50];
    public static int[] gManagerGlove = new int[50];
    public static int[] gManagerShoes = new int[50];
    public static int[] gManagerCape = new int[50];

    public static int gAUTO_Infinit_Max = 0;
    public static int gAUTO_KEY_LEVEL = 0;
    public static int gAUTO_KEY_COUNT = 0;

    public static int DUNGEON_INFO_SOUL_MAXLEVEL = 0;
    public static int DUNGEON_INFO_SOUL_MONSTERCOUNT = 0;
    
    /// <summary>
    /// 0x0A is 10 entries, indices 0 to 9.
    /// </summary>
    public static int[] gRepeatMission = new int[0x0A];
    public static int gRepeatMissionFinish = 0;
    public static int gDAY_MISSION_BEST_STAGE = 300;

    /// <summary>
    /// The manager stone fields start at -1, like the other stone fields.
    /// </summary>
    public static int gStoneManagerDress = -1;
    public static int gStoneManagerTiara = -1;
    public static int gStoneManagerGlove = -1;
    public static int gStoneManagerShoes = -1;
    public static int gStoneManagerCape = -1;

    /// <summary>
    /// 0x0F is 15 entries, the same length as gEmbleBag.
    /// </summary>
    public static int[] gEventText = new int[0x0F];
    public static int gAlphabet_EVENTRewardCount = 0;
    public static int gAlphabet_EVENTDayNewYear = 0;
    public static long gAlphabet_EVENTRewardGetTime = 0;
    public static int gAlphabet_MonthVIPPackage = 0;
    //아버지
    public static int gFatherLevel = 0;

    public static int gFatherItemSlotCount = 0;
    public static int[] gFatherItemSetting = new int[20];

    /// <summary>
    /// 100 entries, while gFatherItemSetting has 20, so an index valid here can overflow
    /// gFatherItemSetting.
    /// </summary>
    public static int[] gFatherItem = new int[100];

    public static int gFatherEmblem = 3;
    public static int gFatherExchangeCount = 0;
    public static long gFatherJumpSkillEssense = 0;

    /// <summary>
    /// One StringBuilder shared by every user of DEF. Its contents persist between uses until
    /// cleared, so a caller that does not clear it first appends to leftover text.
    /// </summary>
    public static StringBuilder m_TempStr = new StringBuilder();
    
    /// <summary>
    /// Also a single shared builder. The four strings after it start empty.
    /// </summary>
    public static StringBuilder gTempTimeStr = new StringBuilder();
    public static string gD = string.Empty;
    public static string gH = string.Empty;
    public static string gM = string.Empty;
    public static string gS = string.Empty;

    public static long gJumpSkillTime = 0;

    //16년 2월 27일 설연휴 이벤트

    public static int[] gEventSword = new int[30];

    //sweet 이벤트
    public static int Orch1 = 0;
    public static int Orch2 = 0;
    public static int Orch3 = 0;
    public static int GOLDBOX = 0;
    public static int EMBLEM_x2 = 0;
    public static int EMBLEM_x10 = 0;

    /// <summary>
    /// Both arrays have 50 entries.
    /// </summary>
    public static int[] gTakeON_HelmetSUPER = new int[50];
    public static int[] gTakeON_ArmorSUPER = new int[50];

    //신년 이벤트
    public static int[] gSWeetEvent = new int[20];
    public static int gSweetEventPercent = 0;
    public static int gSweetEventLevel = 0;
    public static int gSweetEventChance = 0;
    public static int gSweetEventDayNewYear = 0;
    public static long gSweetEventRewardGetTime = 0;

    public static long gFatherEmblemResettime = 0;

    /// <summary>
    /// Both flags start false.
    /// </summary>
    public static bool gSendCheatMemo = false;
    public static bool gCheat = false;

    //소울 링 변수

    public static int[] gSoulRingCount = new int[100];
    /// <summary>
    /// gSoulRingCount has 100 entries and gSoulRingSetting has 10.
    /// </summary>
    public static int[] gSoulRingSetting = new int[10];

    public static int gSoulRingFieldFocus = 0;
    public static int gSoulRingField = 0;

    /// <summary>
    /// Starts at 100, unlike most counters here, which start at 0.
    /// </summary>
    public static long gSoulGold = 100;

    public static int gSoulPotionBagLevel = 0;
    public static int gSoulRingBagLevel = 0;
    public static int gSoulWeaponBagLevel = 0;
    public static int gSoulReliceBagLevel = 0;

    public static int gSoulTemp = 0;

    public static int gSoulRingFieldCount = 0;
    public static int gSoulWeaponFieldCount = 0;
    public static int gSoulReliceFieldCount = 0;

    /// <summary>
    /// -1, outside every index range, until a field is chosen.
    /// </summary>
    public static int gSoulFieldIndex = -1;
    public static int gSoulFieldBest = 0;

    public static int gSOUL_OPT_CHANGE_COUT = 0;
    public static int gEVENT_PACKAGE_STEP = 0;
    /// <summary>
    /// 3 entries, indices 0 to 2.
    /// </summary>
    public static int[] gEVENT_PACKAGE = new int[3];
    //소울필드 소모품

    public static int[] gSoulPotionFieldCount = new int[20];

    //랭킹아이템 옵션
    public static int gRankingItemResetOption = 0;
    public static int gRankingItemChangeSet = 0;

    //추출 이벤트
    //Daily
    public static int gRewardDailyEvent = 12;
    //Daily Max
    public static int gRewardDailyEventMax = 12;
    
    /// <summary>
    /// Static initializers in a file run in textual order, so MODE_TIME is already 60,000 when the
    /// next line reads it. Declared after that line, it would still be 0 at that point.
    /// </summary>
    public static int MODE_TIME = (1000 * 60);
    /// <summary>
    /// 60,000 × 180 = 10,800,000, which fits comfortably in an int.
    /// </summary>
    public static int MODE_WAIT_TIME = MODE_TIME*180;

    /// <summary>
    /// new Color() on a struct sets all four components to 0, giving fully transparent black until
    /// reassigned.
    /// </summary>
    public static Color gColor = new Color();

    /// <summary>
    /// null at start like the other focus fields, so it must be assigned before its members are
    /// read.
    /// </summary>
    public static struct_soulmode_weapon gFocusSoulWait = null;
}

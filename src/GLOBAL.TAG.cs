/*
 * Declares GLOBAL.TAG, a single int-backed enum whose members are spread over numbered blocks.
 * Each block opens with an explicit value and often continues with members that take the previous
 * value plus one. The file holds no logic, fields or methods, so its only effect is the mapping
 * from name to number. When changing it, the number each member ends up with is what matters. Gaps
 * sit between most blocks, but some blocks end exactly one below the next explicit value, so where
 * a new member is placed decides whether it gets a fresh number or repeats an existing one.
 */
using UnityEngine;


public partial class GLOBAL {

    /// <summary>
    /// The underlying type is int, the C# default. A cast such as (TAG)130 compiles and runs even
    /// though no member has that value; ToString on it gives the digits instead of a name.
    /// </summary>
    public enum TAG
    {
        /// <summary>
        /// This is the only negative member. An unassigned TAG field or default(TAG) holds 0, which
        /// is TITLE_JEWEL_BAG, not this value, so code wanting "no tag" must set NOTAG explicitly.
        /// </summary>
        NOTAG = -1,
        /// <summary>
        /// The members after this one are implicit, so the run counts up from 0:
        /// TITLE_JEWEL_BAG_UPGRADE is 1 and TITLE_GIFT_BOX is 11. Values 12 to 97 are unused before
        /// the next explicit block.
        /// </summary>
        TITLE_JEWEL_BAG = 0,
        TITLE_JEWEL_BAG_UPGRADE,
        TITLE_AUTO_TARGET,
        TITLE_PET_INFO,
        TITLE_PET_SELL,
        TITLE_RESULT,
        TITLE_SETTING,
        TITLE_MISSION,
        TITLE_MANAGER,
        TITLE_FATHER,
        TITLE_PRESS,
        TITLE_GIFT_BOX,

        /// <summary>
        /// Every member from here to WORD_MISSION_NEW_2 (234) has its value written out, so moving
        /// lines within this block does not change any number.
        /// </summary>
        WORD_BUY_FINISH    = 98,
        WORD_BUY_NOW       = 99,
        WORD_TAGET         = 100,
        WORD_AUTO_JEWL     = 101,
        WORD_AUTO_JEWL_STOP= 102,
        WORD_CHANGE        = 103,
        WORD_BUY           = 104,
        WORD_SEARCH        = 105,
        WORD_OK            = 106,
        WORD_YES           = 107,
        WORD_NO            = 108,
        WORD_BAG           = 109,
        WORD_STONE         = 110,
        WORD_INFO          = 111,
        WORD_NEXT_TIME     = 112,
        WORD_WAIT          = 113,
        WORD_SELL          = 114,
        WORD_ENTER         = 115,
        WORD_REINFORCE     = 116,
        WORD_SUPER_REINFORCE = 117,
        WORD_SUPER_ENTER   = 118,
        WORD_SAVE          = 119,
        WORD_LEVELUP       = 120,
        WORD_SUPERUP       = 121,
        WORD_COUNT         = 122,
        WORD_EXP_COUNT     = 123,
        WORD_AUTO_LEVELUP  = 124,
        WORD_AUTOSELL      = 125,
        WORD_SHOPBUILD     = 126,
        WORD_REBIRTH       = 127,
        WORD_SET           = 128,
        WORD_EMBLE_POINT   = 129,
        /// <summary>
        /// The numbering jumps from 129 to 131 here, so no member of this enum has the value 130.
        /// </summary>
        WORD_SET_OFF       = 131,
        WORD_EMBLERING     = 132,
        WORD_SLOT_ENCHANT  = 133,
        WORD_MAKE_RING     = 134,
        WORD_GET_RING      = 135,
        WORD_EXCHANGE      = 136,
        WORD_TAP_SHOP_CASH = 137,
        WORD_TAP_SHOP_COIN = 138,
        WORD_TAP_SHOP_FREE = 139,
        WORD_SHOP_POINT    = 140,
        WORD_GET_GIFT      = 141,
        WORD_PACKAGE_29900 = 142,
        WORD_PACKAGE_109900_SOUL = 143,
        WORD_PACKAGE_109900_RUBY = 144,
        WORD_PACKAGE_DAY_TITLE = 145,
        WORD_PACKAGE_DAY_TEXT = 146,
        WORD_SHOP_1000 = 147,
        WORD_SHOP_5000 = 148,
        WORD_SHOP_10000 = 149,
        WORD_SHOP_29900 = 150,
        WORD_SHOP_109000 = 151,
        WORD_SHOP_29900_SOUL = 152,
        WORD_SHOP_109900_SOUL1 = 153,
        WORD_SHOP_109900_SOUL2 = 154,
        WORD_SHOP_29900_RUBY = 155,
        WORD_SHOP_109900_RUBY = 156,
        WORD_SHOP_COIN_1 = 157,
        WORD_SHOP_COIN_2 = 158,
        WORD_SHOP_KEY_1 = 159,
        WORD_SHOP_KEY_2 = 160,
        WORD_SHOP_FREE_CASH = 161,
        WORD_SHOP_CHECK_FREE = 162,
        WORD_SHOP_FREE_JEWEL = 163,
        WORD_SHOP_FREE_COIN = 164,
        WORD_SHOP_FREE_KEY = 165,
        WORD_SHOP_SHOW_VIDEO = 166,
        WORD_2TIMES    = 167,
        WORD_10TIMES    = 168,
        WORD_DIMENTION  = 169,
        WORD_DIMENTION_RESET  = 170,
        WORD_DUNGEON_1  = 171,
        WORD_DUNGEON_2  = 172,
        WORD_DUNGEON_3  = 173,
        WORD_DUNGEON_4  = 174,
        WORD_NACKLACE = 175,
        WORD_STAGE = 176,
        WORD_PET = 177,
        WORD_COSTUME    = 178,
        WORD_RANKING_BONUS = 179,
        WORD_TOTAL = 180,
        WORD_WEAPON = 181,
        WORD_SHIELD = 182,
        WORD_SOUL_EMBLE_NACKACE = 183,
        WORD_SKILL_EMBLE = 184,
        WORD_EMBLE_UP = 185,   
        WORD_ANCIENT_EMBLE = 186,
        WORD_DUNGEON_REFRESH = 187,
        WORD_AUTO_DUNGEON = 188,
        WORD_REWARD = 189,
        WORD_DUNGEON_NORMAL = 190,
        WORD_DUNGEON_PVP = 191,
        WORD_LOCK_DUNGEON2 = 192,
        WORD_LOCK_DUNGEON3 = 193,
        WORD_COSTUME_MOUNT = 194,
        WORD_COSTUME_UNMOUNT = 195,
        WORD_SUPERCRT = 196,
        WORD_SHOP_MONTH_CASH = 197,
        WORD_SHOP_MONTH_SOUL = 198,
        WORD_SHOP_MONTH_RUBY = 199,
        WORD_PET_SKILL_OPEN = 200,
        WORD_EMPTY = 201,
        WORD_MAKE = 202,
        WORD_NEED = 203,
        WORD_6HOURS = 204,
        WORD_BLESS = 205,
        WORD_PACKAGE_DAY_SOUL = 206,
        WORD_PACKAGE_DAY_RUBY = 207,
        WORD_GET = 208,
        WORD_PRICE_REFRESH = 209,
        WORD_PRICE_SALE_29900 = 210,
        WORD_PRICE_SALE_109900 = 211,
        WORD_PRICE_1000 = 212,
        WORD_PRICE_4900 = 213,
        WORD_PRICE_9900 = 214,
        WORD_PRICE_29900 = 215,
        WORD_PRICE_109900 = 216,
        WORD_GET_JEWEL = 217,
        WORD_START = 218,
        WORD_AGREE = 219,
        WORD_PRICE_3000 = 220,
        WORD_TALK_ME = 221,
        WORD_SKILL = 222,
        WORD_FREE_10MIN = 223,
        WORD_BANK_BEFORE = 224,
        WORD_BANK_ING = 225,
        WORD_BANK_NOW = 226,
        WORD_DUNGEON_REWARD_GET = 227,
        WORD_NECKLESS_UP = 228,
        WORD_RING_MAKE = 229,
        WORD_FREE_1 = 230,
        WORD_FREE_2 = 231,
        WORD_FREE_3 = 232,
        WORD_MISSION_NEW_1 = 233,
        WORD_MISSION_NEW_2 = 234,

        /// <summary>
        /// The next three members are implicit and take 301, 302 and 303. Setting WORD_RELICE_TIP
        /// to 310 leaves 304 to 309 free.
        /// </summary>
        WORD_RELICE_TITLE = 300,
        WORD_RELICE_GRADE1,
        WORD_RELICE_GRADE2,
        WORD_RELICE_GRADE3,
        /// <summary>
        /// The implicit run that starts here ends with WORD_RING_MAKE_COUNT at 360, and the next
        /// explicit value is 362. Adding one member anywhere in the run moves WORD_RING_MAKE_COUNT
        /// to 361, which is still free. Adding two moves it to 362, the value of WORD_DAILY_REWARD.
        /// C# accepts such duplicate values without an error, and ToString on that number may then
        /// return either name.
        /// </summary>
        WORD_RELICE_TIP = 310,
        WORD_UPGRADE,
        WORD_SUCCESS_RATE,
        WORD_SHOP,
        WORD_SOUL_WEAPON_INVEN,
        WORD_SOUL_FIGHT,
        WORD_RETRY,
        WORD_SOUL_SHOP_DEFENSE,
        WORD_SOUL_SHOP_SWORD,
        WORD_SOUL_SHOP_MIN,
        WORD_SOUL_SHOP_MAX,
        WORD_REWARD_CHANGE,
        WORD_ROBIN,
        WORD_SUPERCLAY_NEWGAME,
        WORD_DOWNLOAD,
        WORD_PRICE_SALE_33000,
        WORD_VIDEO_VIP,
        WORD_HONOR_EMBLE,
        WORD_AUTO,
        WORD_SAFEMODE,
        WORD_TAP_SHOP_EVENT,
        WORD_SUPERCOMBINE,
        WORD_SUPERLEVELUP,
        WORD_SUPERAWAKE,
        WORD_RELICE_GRADE4,
        WORD_RELICE_GRADE5,
        WORD_PRICE_SALE_55000,
        WORD_PRICE_SALE_99000,
        WORD_RELICE_BOSS_TITLE,
        WORD_RELICE_BOSS_GRADE1,
        WORD_RELICE_BOSS_GRADE2,
        WORD_RELICE_BOSS_GRADE3,
        WORD_RELICE_BOSS_GRADE4,
        WORD_RELICE_BOSS_GRADE5,
        WORD_EVENT_VERSION,
        WORD_FOREVER,
        WORD_IOS_EVENT_GIFT,
        WORD_SUPER,
        WORD_SUPER_UPGRADE,
        WORD_SUPER_CONDITION,
        WORD_SUPER_TIP,
        WORD_SUPER_TEXT,
        WORD_SUPER_UPGRADE_TEXT,
        WORD_SUPER_UPGRADE_TIP,
        WORD_SUPER_ANOTHER,
        WORD_SUPER_MORELEVEL,
        WORD_DECOMPOSITION,
        WORD_DECOMPOSITION_TEXT,
        WORD_DECOMPOSITION_FIRST_TEXT,
        WORD_SUPERUP_EMBLE_TIP,
        WORD_RING_MAKE_COUNT,
        /// <summary>
        /// The run counts up from 362 to WORD_DISASSEMBLE_TIP at 388, leaving 389 to 449 free
        /// before the next explicit value.
        /// </summary>
        WORD_DAILY_REWARD = 362,
        WORD_DAILY_PURCHASE_BONUS,
        WORD_DAILY_PURCHASE_COUNT,
        WORD_DAILY_10TIMES,
        WORD_DAILY_LAST_DATE,
        WORD_DAILY_UPGRADE_TEXT,
        WORD_DAILY_UPGRADE,
        WORD_IOS_VIP_TIP,
        WORD_PRICE_49900,
        WORD_PRICE_59900,
        WORD_PRICE_9900_2,
        WORD_PRICE_330000,
        WORD_PRICE_150000,
        WORD_CHANGE_OPTION,
        WORD_CHANGE_SET,
        WORD_SOUL_FIELD,
        WORD_SOUL_POTION,
        WORD_SOUL_ENTER,
        WORD_SOUL_POTION_TIP,
        WORD_SOUL_BAG_UPGRADE,
        WORD_SOUL_SUPER_WEAPON,
        WORD_SOUL_SUPER_WEAPON_TIP,
        WORD_SOUL_RING, 
        WORD_SOUL_RELICE,
        WORD_DISASSEMBLE,
        WORD_ASSEMBLE,
        WORD_DISASSEMBLE_TIP,
        /// <summary>
        /// The next two members follow on as 451 and 452.
        /// </summary>
        WORD_PRICE_220000 = 450,
        WORD_PRICE_99000,
        WORD_PRICE_33000,
        /// <summary>
        /// The run goes from 500 to TEXT_UPDATE_POP_5 at 564. Up to five members can be added
        /// before it reaches TEXT_ENDING_TITLE's explicit 570.
        /// </summary>
        TEXT_AUTO_STOP = 500,
        TEXT_AUTO_TIP,
        TEXT_BAG_UPGRADE,
        TEXT_BAG_CONFIRM,
        TEXT_AUTO_TARGET,
        TEXT_SLOT_OPEN,
        TEXT_PET_SELL,
        TEXT_PET_SAVE,
        TEXT_PET_SUPER_ENTER,
        TEXT_PET_SUPER_ENTER_TIP,
        TEXT_PET_SUPER_LEVELUP,
        TEXT_PET_SUPER_EXP,
        TEXT_PET_SUPER_CHANGE,
        TEXT_BUY,
        TEXT_CASH_SEARCH,
        TEXT_PET_SAVE_5STAR,
        TEXT_PET_INFO_TIP,
        TEXT_NEED_DUNGEON,
        TEXT_NEED_RANKING_POTION,
        TEXT_WEAPON_AUTO,
        TEXT_TOUCHSCREEN,
        TEXT_SHOP_TIP1,
        TEXT_SHOP_TIP2,
        TEXT_EMBLE_LIST1,
        TEXT_EMBLE_LIST2,
        TEXT_EXCHANGE_RING,
        TEXT_RING_OFF,
        TEXT_RING_DOUBLE,
        TEXT_RING_BAG,
        TEXT_RING_ALL_SET,
        TEXT_6STAR_TIP,
        TEXT_RING_MAKE_TIP,
        TEXT_RING_BAG_TIP,
        TEXT_IAP_VIP,
        TEXT_IAP_FREE,
        TEXT_RESET_DIMENTION,
        TEXT_RESET_TEXT1,
        TEXT_RESET_TEXT2,
        TEXT_RESET_TEXT3,
        TEXT_FINAL_CONFIRM,
        TEXT_DUNGEON_AUTO,       
        TEXT_SOUL_LOCK_LEVEL,
        TEXT_WAIT,
        TEXT_GIFT_EMPTY,
        TEXT_BUY_DUNGEON_TICKET,
        TEXT_NEEDID_DUNGEON,
        TEXT_SHOP_AUTO,
        TEXT_DIMENTION_ITEM_EMPTY,
        TEXT_DIMENTION_ITEM_MAX,
        TEXT_SKILL_PACKAGE_1,
        TEXT_SKILL_PACKAGE_2,
        TEXT_MANAGER_PACKAGE_TITLE,
        TEXT_MANAGER_PACKAGE_TEXT,
        TEXT_MANAGER_PACKAGE_ALERT,
        TEXT_INPUT_RAININGID,            //레잉아이디
        TEXT_INPUT_COUPON,            //쿠폰
        TEXT_RECOVERY_IOS_FINISH,
        TEXT_RECOVERY_IOS_EMPTY,
        TEXT_FIRST_LOADDATA,
        TEXT_FIRST_TERM,
        TEXT_UPDATE_POP_1,
        TEXT_UPDATE_POP_2,
        TEXT_UPDATE_POP_3,
        TEXT_UPDATE_POP_4,
        TEXT_UPDATE_POP_5,
        /// <summary>
        /// The run goes from 570 to TEXT_RECOVERY_TIP3 at 607, exactly one below
        /// TEXT_DAILY1_TITLE's explicit 608. Any member added in this run therefore makes the last
        /// one equal 608 and share that value.
        /// </summary>
        TEXT_ENDING_TITLE = 570,
        TEXT_ENDING_TEXT1,
        TEXT_ENDING_TEXT2,
        TEXT_ENDING_TEXT3,
        TEXT_ENDING_TEXT4,
        TEXT_ENDING_TEXT5,
        TEXT_ENDING_TEXT6,
        TEXT_ENDING_MANAGER,
        TEXT_SOUL_UPGRADE_TIP,
        TEXT_SOUL_POWERUP_TIP,
        TEXT_SOUL_PVP_TIP,
        TEXT_SETTING_EMBLE_STEP_TIP,
        TEXT_SOUL_DUNGEON_AUTO,
        TEXT_SOUL_DUNGEON_AUTO_POP,
        TEXT_VIDEO_VIP,
        TEXT_HONOR_GET_CONDITION,
        TEXT_GET,
        TEXT_PVP_FIRST_TEXT,
        TEXT_PVP_CASH_START,
        TEXT_PVP_REFRESH,
        TEXT_PVP_SEARCH,
        TEXT_GET_RESET_EMBLE_STAGE,
        TEXT_RING_CHANGE,
        TEXT_TITLE_EVENTPACKAGE_1,
        TEXT_TITLE_EVENTPACKAGE_2,
        TEXT_TIP_EVENTPACKAGE_1,
        TEXT_TIP_EVENTPACKAGE_2,
        TEXT_TIP_NOBAG_COSTUNE,
        TEXT_PET_INFO_TIP_NEW,
        TEXT_SUPER_COMBINE_TEXT,
        TEXT_SUPER_COMBINE_TIP,
        TEXT_SUPER_COMBINE_TIP_PLUS,
        TEXT_SUPER_CHANGE_TEXT,
        TEXT_SHOP_TIP3,
        TEXT_TUTORIAL_FREE_SKILL,
        TEXT_RECOVERY_TIP1,
        TEXT_RECOVERY_TIP2,
        TEXT_RECOVERY_TIP3,
        /// <summary>
        /// The run counts up from 608 to TEXT_RESET_JUMPESSENSE at 643, then continues through the
        /// blank line.
        /// </summary>
        TEXT_DAILY1_TITLE = 608,
        TEXT_DAILY2_TITLE,
        TEXT_DAILY_TIME,
        TEXT_TITLE_EVENTPACKAGE_3,
        TEXT_BOOSTER_PACKAGE,
        TEXT_BOOSTER_PACKAGE_TIP,
        TEXT_GET_SUCCESS,
        TEXT_RANKING_LEVEL,
        TEXT_TREASURE_SHOP,
        TEXT_RELIC,
        TEXT_RESET_AFTER_REBIRTH,
        TEXT_RELIC_BOSS,
        TEXT_DAILY3_TITLE,
        TEXT_DAILY3_RESET,
        TEXT_RECOVERY_EVENTDATA_TITLE,
        TEXT_RECOVERY_HELP,
        TEXT_RECOVERY_HELP_ID,
        TEXT_RECOVERY_HELP_ID2,
        TEXT_MANAGER_PACKAGE_TITLE_NO2,
        TEXT_MANAGER_PACKAGE_TEXT_NO2,
        TEXT_SKILL_FOREVER_TITLE,
        TEXT_SKILL_FOREVER_TEXT,
        TEXT_SKILL_PACKAGE_3,
        TEXT_SHIELD_CONFIRM,
        TEXT_SHIELD_BLESSx2,
        TEXT_SHIELD_NORMAL,
        TEXT_SHIELD_BLESS,
        TEXT_SHIELD_GET,
        TEXT_RESET_POINT,
        TEXT_RESET_POINT_VIP,
        TEXT_TIP_WING,
        TEXT_RECOVERY_HELP_ID3,
        TEXT_SHIELD_CHANGE_YET,
        TEXT_SHIELD_LAST_BONUS,
        TEXT_RESET_COSTUME_TICKET,
        TEXT_RESET_JUMPESSENSE,

        /// <summary>
        /// A blank line does not restart implicit numbering, so this member is 644 and
        /// TEXT_LOAD_DATA_HELP is 645.
        /// </summary>
        TEXT_SOUL_WEAPON_GATCHA_TIP,
        TEXT_LOAD_DATA_HELP,


        /// <summary>
        /// The run goes from 700 to SETTING_MENU_RESTORE at 721.
        /// </summary>
        SETTING_WORD_COUPON_INPUT = 700,
        SETTING_WORD_FACEBOOK,
        SETTING_WORD_CAFE,
        SETTING_WORD_MAIL,
        SETTING_WORD_DATA_MOVE,
        SETTING_WORD_DATA_GET,
        SETTING_WORD_RANKING,
        SETTING_WORD_MISSION,
        SETTING_WORD_RAW,
        SETTING_WORD_STAR,
        SETTING_WORD_BUGCHECK,
        SETTING_WORD_SOUND,
        SETTING_WORD_RECOVERY,
        SETTING_WORD_RECOVERY_ID,
        SETTING_WORD_GET_COUPON,
        SETTING_WORD_RECOVERY_NEEDID,
        SETTING_WORD_FIRST_LOGIN_ID,
        SETTING_WORD_RECOVERY_SEND,
        SETTING_WORD_RECOVERY_FINISH,
        SETTING_CLOUD_LOAD,
        SETTING_CLOUD_SAVE,
        SETTING_MENU_RESTORE,


        /// <summary>
        /// The run goes from 1000 to BANK_OFFLINE_TITLE5 at 1013.
        /// </summary>
        BANK_TITLE = 1000,
        BANK_MAX,
        BANK_OFFLINE_TEXT1,
        BANK_OFFLINE_TEXT2,
        BANK_OFFLINE_TEXT3,
        BANK_OFFLINE_TEXT4,
        BANK_LEVEL_UP,
        BANK_SPEED,
        BANK_OFFLINE_TITLE1,
        BANK_OFFLINE_TITLE2,
        BANK_OFFLINE_TITLE3,
        BANK_OFFLINE_TITLE4,
        BANK_LOCK,
        BANK_OFFLINE_TITLE5,
        /// <summary>
        /// The next five members follow on as 1101 to 1105, ending with MANAGER_FATHER_TEXT.
        /// </summary>
        MANAGER_MISSION_TITLE = 1100,
        MANAGER_MISSION_1,
        MANAGER_MISSION_2,
        MANAGER_MISSION_3,
        MANAGER_FATHER_TITLE,
        MANAGER_FATHER_TEXT,
        /// <summary>
        /// NACKLACE_TIP follows on as 1151.
        /// </summary>
        NACKLACE_WORD_UP = 1150,
        NACKLACE_TIP,
        /// <summary>
        /// The run counts up from 1201 to TREASUER_EMPTY at 1208, directly below NETWORK_ING's
        /// explicit 1209. A member added in this run makes TREASUER_EMPTY equal 1209, the same
        /// value as NETWORK_ING.
        /// </summary>
        TREASURE_TITLE = 1201,
        TREASURE_REMOVE,
        TREASURE_ALERT,
        TREASURE_MAX,
        TREASURE_VIDEO,
        TREASURE_WORD_REMOVE,
        TREASURE_UPGRADE,
        TREASUER_EMPTY,

        /// <summary>
        /// These three members carry explicit values, so they keep 1209 to 1211 whatever happens to
        /// the treasure run above.
        /// </summary>
        NETWORK_ING   = 1209,
        NETWORK_FAIL  = 1210,
        NETWORK_REFRESH = 1211,

        /// <summary>
        /// The run goes from 1300 to MONTH_7DAY at 1311.
        /// </summary>
        MONTH_SMALL  = 1300,
        MONTH_BIG,
        MONTH_TEXT1,
        MONTH_TEXT2,
        MONTH_BUY,
        MONTH_TIP1,
        MONTH_TIP2,
        MONTH_25DAY,
        MONTH_1DAY,
        MONTH_BONUS,
        MONTH_DAY,
        MONTH_7DAY,

        /// <summary>
        /// The values run from 1401 to 1408; 1400 is not used.
        /// </summary>
        SKILL_PASSIVE_GOLD     = 1401,
        SKILL_PASSIVE_MONGOLD  = 1402,
        SKILL_PASSIVE_JEWEL    = 1403,
        SKILL_PASSIVE_EMBLE    = 1404,
        SKILL_ATT              = 1405,
        SKILL_JEWEL            = 1406,
        SKILL_PET              = 1407,
        SKILL_SPEED            = 1408,

        /// <summary>
        /// The values 1498 to 1531 are all written out, and the RANKING_WORD block restarts at
        /// 1599.
        /// </summary>
        RANKING_POINT_ROYAL_TIP   = 1498,
        RANKING_POINT_ROYAL       = 1499,
        RANKING_POINT             = 1500,
        RANKING_POINT_SHOP        = 1501,
        RANKING_ID                = 1502,
        RANKING_STAGE             = 1503,
        RANKING_REWARD            = 1504,
        RANKING_TIME              = 1505,
        RANKING_TITLE             = 1506,
        RANKING_GRADE             = 1507,
        RANKING_FINISH            = 1508,
        RANKING_NEED_REBIRTH      = 1509,
        RANKING_YET_BONUS         = 1510,
        RANKING_NEED_MAXLEVEL     = 1511,
        RANKING_BUFF_GOLD         = 1512,
        RANKING_BUFF_EMBLE        = 1513,
        RANKING_ALERT_CHEAT       = 1514,
        RANKING_MAKE_ID           = 1515,
        RANKING_INPUT_ID          = 1516,
        RANKING_MAKE_ID_TIP       = 1517,
        RANKING_ALREADY_ID_TIP    = 1518,
        RANKING_ALREADY_ID        = 1519,
        RANKING_EXIST_ID_TIP      = 1520,
        RANKING_SERVER_CHECKTIME  = 1521,
        RANKING_POINT_LESS        = 1522,
        RANKING_STAGE_BOUNCE      = 1523,
        RANKING_REWARD_EMPTY      = 1524,
        RANKING_REWARD_TIP        = 1525,
        RANKING_RING_COUNT_TEXT   = 1526,
        RANKING_16LEVEL_TIP       = 1527,
        RANKING_BEST_STAGE        = 1528,
        RANKING_TODAY_STAGE       = 1529,
        RANKING_WAIT_RESULT       = 1530,
        RANKING_WAIT_RESULT_ALERT = 1531,

        RANKING_WORD              = 1599,
        RANKING_WORD_READY        = 1600,
        RANKING_WORD_FINISH       = 1601,
        RANKING_WORD_WAIT         = 1602,
        RANKING_WORD_REWARD       = 1603,

        SHARE_TEXT_1            = 1700,
        SHARE_TEXT_2            = 1701,
        SHARE_TEXT_3            = 1702,
        SHARE_TEXT_4            = 1703,

        RATE_TEXT_1             = 1800,
        RATE_TEXT_2             = 1801,
        RATE_TEXT_3             = 1802,
        RATE_TEXT_4             = 1803,

        /// <summary>
        /// Ordering comes from the assigned numbers, not from the name suffixes: KNIGHT_SOUL_TEXT_1
        /// is 1900 and KNIGHT_SOUL_TEXT_0 is 1901.
        /// </summary>
        KNIGHT_SOUL_TEXT_1        = 1900,
        KNIGHT_SOUL_TEXT_0        = 1901,
        KNIGHT_SOUL_TEXT_2        = 1902,
        KNIGHT_SOUL_TEXT_3        = 1903,
        KNIGHT_SOUL_TIP           = 1904,
        KNIGHT_SOUL_TIP_TEXT      = 1095,

        /// <summary>
        /// Explicit values run from 2000 to 2035 with 2010 unassigned. ALERT_CHEAT_1 is 2009 and
        /// ALERT_RANKING_CHEAT is 2011.
        /// </summary>
        ALERT_NEED_IAP_LEVEL      = 2000,
        ALERT_IOS_RESTORE         = 2001,
        ALERT_BAG_FULL            = 2002,
        ALERT_TREASURE_FULL       = 2003,
        ALERT_GAME_OFF            = 2004,
        ALERT_LOCK                = 2005,
        ALERT_LOCK_TITLE          = 2006,
        ALERT_START_DUNGEON       = 2007,
        ALERT_RECOVERY_IOS          = 2008,
        ALERT_CHEAT_1             = 2009,
        ALERT_RANKING_CHEAT       = 2011,
        ALERT_YET_DUNGEON         = 2012,
        ALERT_GAME_OFF_BANK       = 2013,
        ALERT_FAULT_INAPP         = 2014,
        ALERT_NEED_UPDATE         = 2015,
        ALERT_NEED_SUPER_START_STONE = 2016,
        ALERT_IOS_EVENT_VIPFREE   = 2017,
        ALERT_ONLY10_BLESS = 2018,
        ALERT_ALREADY_MAX = 2019,
        ALERT_NON_RENEWABLE_RESTORE = 2020,
        ALERT_NEEX_MAX_SHEILD = 2021,
        ALERT_NEED_EMBLETICKET = 2022,
        ALERT_NEED_EMBLEHONOR_10 = 2023,
        ALERT_AFTER_EMBLE_SUPER = 2024,
        ALERT_NEED_SUPER_COSTUME_TICKET = 2025,
        ALERT_CHANGE_ONLY_6STAR = 2026,
        ALERT_ALREADY_SUPER_RING = 2027,
        ALERT_SUPER_FROM_6STAR = 2028,
        ALERT_AFTER_EVENT_DECEMBER = 2029,
        ALERT_NEED_EVENT_SET = 2030,
        ALERT_LESS_ORCH = 2031,
        ALERT_NO_OPTION = 2032,
        ALERT_NO_ASSEMBLE = 2033,
        ALERT_NO_DISASSEMBLE = 2034,
        ALERT_OPTION_RESET = 2035,


        /// <summary>
        /// The run counts up from 3000 to STORY_TEXT_9 at 3012.
        /// </summary>
        STORY_1 = 3000,
        STORY_2,
        STORY_HERO,
        STORY_MANAGER,
        STORY_TEXT_1,
        STORY_TEXT_2,
        STORY_TEXT_3,
        STORY_TEXT_4,
        STORY_TEXT_5,
        STORY_TEXT_6,
        STORY_TEXT_7,
        STORY_TEXT_8,
        STORY_TEXT_9,

        /// <summary>
        /// The run goes from 4000 to TIP_SHIELD_STAR_PERCENT at 4004.
        /// </summary>
        TIP_SHIELD_EMPTY = 4000,
        TIP_SHIELD_OPTION,
        TIP_SHIELD_BLESS,
        TIP_SHIELD_GATCHA,
        TIP_SHIELD_STAR_PERCENT,

        /// <summary>
        /// The run goes from 5000 to TITLE_SELECT_STONE_COMBINE at 5008.
        /// </summary>
        TITLE_EVENT_PET = 5000,
        TITLE_EVENT_PET_STONESUPER,
        TITLE_SELECT_PET,
        TITLE_SELECT_STONE,
        TITLE_EVENT_PET_PRICE_S,
        TITLE_EVENT_PET_PRICE_B,
        TITLE_EVENT_SELECT,
        TITLE_EVENT_CHANGE,
        TITLE_SELECT_STONE_COMBINE,

        /// <summary>
        /// The run goes from 6000 to DAILY_REPEAT_MISSION_5 at 6005.
        /// </summary>
        DAILY_REPEAT_MISSION_TITLE = 6000,
        DAILY_REPEAT_MISSION_1,
        DAILY_REPEAT_MISSION_2,
        DAILY_REPEAT_MISSION_3,
        DAILY_REPEAT_MISSION_4,
        DAILY_REPEAT_MISSION_5,

        /// <summary>
        /// The run goes from 7000 to DUNGEON_ALERT_NOTICKET at 7011.
        /// </summary>
        DUNGEON_KEY_COUNT = 7000,
        DUNGEON_KEY_MAXLEVEL,
        DUNGEON_KEY_DESCRIPT,
        DUNGEON_KEY_CONFIRM,
        DUNGEON_KEY_ALERT_MAXLEVEL,
        DUNGEON_KEY_TEXT,
        DUNGEON_SKIP_INFO1,
        DUNGEON_SKIP_INFO2,
        DUNGEON_SKIP_INFO3,
        DUNGEON_SKIP_ALERT_SOUL,
        DUNGEON_SKIP_ALERT_BOSS,
        DUNGEON_ALERT_NOTICKET,

        /// <summary>
        /// This block has a single member, so 8001 to 8999 are free.
        /// </summary>
        RING_BUY_TEXT = 8000,

        /// <summary>
        /// The run goes from 9000 to EVENT_TIP_LAST at 9007.
        /// </summary>
        EVENT_REMAIN_TIME = 9000,
        EVENT_REMAIN_COUNT,
        EVENT_ATLEAST_ONE,
        EVENT_PACKAGE_1,
        EVENT_PACKAGE_2,
        EVENT_PACKAGE_3,
        EVENT_TIP_SELECT,
        EVENT_TIP_LAST,

        /// <summary>
        /// The run goes from 10000 to AUTO_KEY_AUTOKEY_ASK at 10003.
        /// </summary>
        AUTO_KEY_ALERT_USE_COUNT = 10000,
        AUTO_KEY_1_AVAILABLE,
        AUTO_KEY_10_AVAILABLE,
        AUTO_KEY_AUTOKEY_ASK,

        /// <summary>
        /// The run counts up from 10099, so EVENT_ALPHABET_TITLE is 10100 and EVENT_SWEET_PACKAGE_7
        /// is 10113.
        /// </summary>
        EVENT_TITLE = 10099,
        EVENT_ALPHABET_TITLE,
        EVENT_ALPHABET_TEXT,
        EVENT_ALPHABET_TIP,
        EVENT_CHRISTMAS_PACKAGE_COSTUME,
        EVENT_CHRISTMAS_PACKAGE_1,
        EVENT_CHRISTMAS_PACKAGE_2,
        EVENT_CHRISTMAS_PACKAGE_3,
        EVENT_ALPHABET_HOW,
        EVENT_2019NEW_PACKAGE_COSTUME,
        EVENT_SWEET_PACKAGE_3,
        EVENT_SWEET_PACKAGE_4,
        EVENT_SWEET_PACKAGE_5,
        EVENT_SWEET_PACKAGE_6,
        EVENT_SWEET_PACKAGE_7,

        /// <summary>
        /// The run goes from 10200 to EVENT_SWEET_UPGRADE_NO at 10215.
        /// </summary>
        EVENT_SWEET_NEW_PACKAGE_1 = 10200,
        EVENT_SWEET_NEW_PACKAGE_2,
        EVENT_SWEET_NEW_PACKAGE_3,
        EVENT_SWEET_NEW_PACKAGE_4,
        EVENT_SWEET_NEW_PACKAGE_5,
        EVENT_SWEET_NEW_PACKAGE_6,
        EVENT_SWEET_NEW_PACKAGE_7,
        EVENT_SWEET_NEW_PACKAGE_8,
        EVENT_SWEET_NEW_PACKAGE_9,
        EVENT_SWEET_NEW_PACKAGE_10,
        EVENT_SWEET_NEW_PACKAGE_11,
        EVENT_SWEET_NEW_PACKAGE_12,
        EVENT_SWEET_NEW_PACKAGE_LAST,
        EVENT_SWEET_NEW_PACKAGE_LAST_TEXT,
        EVENT_SWEET_UPGRADE_OK,
        EVENT_SWEET_UPGRADE_NO,

        /// <summary>
        /// Values from 20000 to 20028 are all explicit, and the blank lines between them only group
        /// members visually. Moving or inserting a line here leaves every existing number
        /// unchanged.
        /// </summary>
        FATHER_JUMP_COUNT     = 20000,
        FATHER_JUMP_NOW       = 20001,
        FATHER_ALERT_NEED_ESSENSE = 20002,
        FATHER_ALERT_OVER_3000 = 20003,

        FATHER_MISSION        = 20004,
        FATHER_ITEM_EMPTY     = 20005,
        FATHER_SHOP           = 20006,
        FATHER_NEED           = 20007,

        FATHER_ALERT_NEED_OFF  = 20008,

        FATHER_ESSENSE_ABILITY = 20009,
        FATHER_ESSENSE_HAVING_TIP = 20010,

        FATHER_JUMPSKILL       = 20011,
        FATHER_JUMPSKILL_TEXT      = 20012,
        FATHER_JUMPSKILL_CASH  = 20013,

        FATHER_ALERT_ITEM_DUPLICATE = 20014,
        FATHER_TUTORIAL_OPEN_SHOP = 20015,

        FATHER_DISSEMBLE_STAR_ALERT = 20016,
        FATHER_DISSEMBLE_TITLE = 20017,

        FATHER_ALERT_EXCHANGE = 20018,

        FATHER_EXCHANGE_TIP   = 20019,
        FATHER_EXCHANGE_TEXT_COUNT = 20020,
        FATHER_EXCHANGE_TIP_DOUBLE = 20021,
        FATHER_EXCHANGE_COUNT = 20022,
        FATHER_EMPTY_TIP      = 20023,

        FATHER_EXCHANGE_RESET_RESULT    = 20024,
        FATHER_EXCHANGE_RESET_ASK       = 20025,
        FATHER_EXCHANGE_RESET_ASK_MORE  = 20026,

        FATHER_EXCHANGE_CONFRIM_EMBLE = 20027,
        FATHER_EXCHANGE_CONFRIM_RUBY = 20028,

        /// <summary>
        /// These two sit at 20050 and 20051, leaving 20029 to 20049 free after the block above.
        /// </summary>
        JUMPSKILL_GET_FROM = 20050,
        JUMPSKILL_START    = 20051,

        /// <summary>
        /// The values run from 21000 to 21002.
        /// </summary>
        EVENT_SWORD_AVILITY = 21000,
        EVENT_SWORD_NEED_SET = 21001,
        EVENT_SWORD_TIP      = 21002,

        WORD_TALK_FATHER = 30000,

        /// <summary>
        /// The values run from 31000 to 31002.
        /// </summary>
        AWAKEN_ABILITY = 31000,
        AWAKEN_TIP     = 31001,
        AWAKEN_DESCRIPTION = 31002,

        /// <summary>
        /// The values run from 32000 to 32003.
        /// </summary>
        GOLD_BOX_TITLE  = 32000,
        GOLD_BOX_EMBLE_TICKET = 32001,
        GOLD_BOX_STAGE = 32002,
        GOLD_BOX_TIP = 32003,

        /// <summary>
        /// The values run from 33000 to 33007 with no gap, even across the blank line.
        /// </summary>
        SWEET_TITLE = 33000,
        SWEET_CHANCE_GET_TIP = 33001,
        SWEET_ACTIVITY_TIP = 33002,
        SWEET_LEVELUP_TIP = 33003,
        SWEET_GET_REWARD = 33004,

        SWEET_UPGRADE = 33005,
        SWEET_EVENT_EMPTY = 33006,
        SWEET_EVENT_TIP = 33007,

        /// <summary>
        /// The values run from 34000 to 34002.
        /// </summary>
        SOUL_CHANGE_OPT_TIP = 34000,
        SOUL_CHANGE_SORT_TIP = 34001,
        SOUL_FIELD_OUT = 34002,

        NEW_TUTORIAL_1 = 35000,
        NEW_TUTORIAL_2 = 35001,
        /// <summary>
        /// This is the last member and has no trailing comma, so a member added after it needs a
        /// comma on this line first.
        /// </summary>
        NEW_TUTORIAL_3 = 35002

    }



}

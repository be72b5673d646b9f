/*
 * Fills static string fields and pre-sized string arrays of the partial GLOBAL class with display
 * text, so other code can read labels, tips and templates from them. InitBase_EN assigns most of
 * them in one pass. A few templates are completed on the spot with Replace, pulling in names from
 * ACCESSORY_NAME, HONOR_EMBLE and NAME_SOUL_NECKLACE and from PS6_SORT and PS7_SORT, which are set
 * earlier in the same method, so those arrays must be filled before it runs. SetRankingItem
 * separately sets the ranking item names and descriptions. Every other placeholder token, such as
 * [%], {G}, [P1] or {PET_ATT}, is stored as a literal and nothing here replaces it.
 */
using UnityEngine;
using TsBundle;

public partial class GLOBAL
{
    #region ###### 언데드로 세팅한 기존 문구

    /// <summary>
    /// Overwrites every field it touches on each call, so calling it again resets any text changed
    /// since and re-reads the current name arrays. The indexed writes need SOUL_DUNGEON_MONSTER,
    /// MISSION, EVENT, both OPEN_CONDITION arrays and SHIELD_ABILITY to be allocated and long
    /// enough already. A null or short array throws NullReferenceException or
    /// IndexOutOfRangeException, and the assignments after it in this method are not made.
    /// </summary>
    public static void InitBase_EN()
    {
        WORD_SET = "Set";
        WORD_ARMOR = "Armor";
        WORD_HELMET = "Helmet";
        WORD_SHIRTS = "Shirt";
        WORD_PANTS = "Pants";
        WORD_SOCKs = "Socks";
        WORD_WING = "Wing";

        // The [w] and {G} tokens stay literal in these strings, so whoever shows them has to swap
        // in the count or place number first.
        WIN_COUNT = "[w] Winning";
        PVP_RANKING_INFO = "[1EFF00FF]{G}th place";

        PVP_LOSE_TEXT = "Winning streak failed";

        // This template holds four distinct tokens, [%1], [%2], [P1] and [P2], and each needs its
        // own Replace. A plain "[%]" search would match neither [%1] nor [%2], because the digit
        // sits inside the brackets.
        RELIC_TEXT_INFO = "Adds [%2] by [67FF00FF][P2]%[-] with a [P1]% chance at [%1].";
        RELIC_BOSS_TEXT_INFO = "Increases the max of boss dungeon by this level.";

        CONFIRM_TITLE_1 = "Would you like to buy?";
        CONFIRM_TITLE_2 = "Would you like to power-up?";
        CONFIRM_TITLE_BANK = "Would you like to upgrade?";
        // The "\n" splits the confirm text into two lines inside a single string.
        CONFIRM_TITLE_DUNGEON = "Get in the Dungeon.\n( You can't use dimention key )";

        SHOW_INFO = "Info";
        TEXT_GET = "Rewards";
        TEXT_COMPLETE = "Complete";


        INFO_ATT = "ATK";
        INFO_SUPERCRT = "Super CRT";
        INFO_CRT = "CRT";
        INFO_GOLD_SHOP = "Quest Gold";
        INFO_GOLD_MONSTER = "Monster Gold";

        INFO_TIP_ATT = string.Empty;
        INFO_TIP_CRT = "CRT DMG : Hero ATK + Hero CRT";
        INFO_TIP_SHOPGOLD = "The ability of the Seller's Armor is applied only on the Auto quests.";
        INFO_TIP_MONGOLD = "You can increase Monster Gold by increasing quest gold. ";
        INFO_TIP_COSTUME = "Each ability of the Armor and the Helmet is applied by multiple.";

        // PS6_SORT and PS7_SORT are read further down in this method to build PET_SORT6_TIP and
        // PET_SORT7_TIP, so these assignments must stay above those lines or the tips would get
        // the previous values.
        PS1_SORT = "Attack";
        PS2_SORT = "Support";
        PS3_SORT = "Gold";
        PS4_SORT = "Multi";
        PS5_SORT = "Ring";
        PS6_SORT = "Emblem";
        PS7_SORT = "Pet";


        COSTUME_SET = "Equipped";
        COSTUME_OFF = "Equip";

        RANKING_NETWORK_ING = "Connecting...";
        RANKING_NETWORK_ERROR = "Network is not connected.";
        RANKING_WAIT_REFRESH = "It's ending the previous Rankings";

        // [S] is another literal token, distinct from the [%] and {S} forms used elsewhere in this
        // method.
        RANK_REWARD_LOCK = "Reach [S] stages";

        PACKAGE_SALE = "Event";

        PACKAGE_READY = "Confirm";

        RELICE_READY = "READY";


        SOULITEM_BASE = "Piece of Soul";
        SOULITEM_PLUS = "Power-up Stone";
        SOULITEM_PLUS2 = "Blessing Power-up Stone";

        RUBY = "Ruby";
        SOUL = "Soul Stone";
        CASH = "Gem";

        POP_TEXT_PET_SUPERLEVELUP = "[%] skill is transcended to the dimensional skills.";

        ALERT_NEED_5STAR = "only ★5 pets are available.";
        ALERT_RESET_AFTER_RANKING_FINISH = "You can't rebirth during ending the previous Rankings.";
        ALERT_NETWORK_RETRY = "Network is not connected.\n Please try again.";
        ALERT_FAULT_GIFT = "It's not available gifts.";
        ALERT_NEED_RESET10 = "Available after 10 times rebirth";
        ALERT_NEED_SUPERPET = "You can combine after SUPER CHANGE";

        MAP1 = "Deep Forest";
        MAP2 = "Dark Valley";
        MAP3 = "Hot Desert";
        MAP4 = "White Snow ";
        MAP5 = "Way to castle";
        MAP6 = "Misterious forest";
        MAP7 = "Romance Valley";
        MAP8 = "Dark Dungeon";
        MAP9 = "castle of mistery";
        MAP10 = "Fantastic waterfall";

        ID_GOOGLE = "Google Account";
        ID_APPLE = "Game Center Account";

        // The COSTUME_* templates all use the single token [%]. COSTUME_EFFECT_1 holds "[%]%", so
        // replacing the token with 5 gives "5% probability".
        COSTUME_LEVEL_GET = "Clear Stage [9BEE2A][%]";
        COSTUME_LEVEL_INFO = "[9BEE2A]Get when clearing [%] stages";
        COSTUME_EFFECT_1 = "[%]% probability";
        COSTUME_EFFECT_2 = "Decrease quest time [%] sec";
        COSTUME_EFFECT_3 = "Cumulative [%] times";
        COSTUME_EFFECT_4 = "-[%]%";
        COSTUME_EFFECT_UP_1 = "+[%]%";
        COSTUME_EFFECT_UP_2 = "-[%]Sec";
        COSTUME_EFFECT_UP_3 = "+[%]Count";

        WORD_MANAGER = "Manager";
        WORD_ATTACK_SPD = "Speed";
        WORD_ATTACK_POWER = "ATK";
        WORD_GET_JEWEL_AMOUNT = "Monster Material";
        WORD_DUNGEON_TIME = "Dungeon time";

        WORD_ENCHANT_READY = "Ready to Power-up";
        WORD_ENCHANT = "Power-up";
        WORD_ENCHANT_END = "Power-up Complete";

        WORD_TITLE_PLUS = "Normal";
        WORD_TITLE_PLUSBLESS = "Bless";

        WORD_SORT_GRADEUP = "Order of a high grade";
        WORD_SORT_GRADEDOWN = "Order of a low grade";

        WORD_SOUL_SWORD = "Sword";
        WORD_SOUL_HELMET = "Helmet";
        WORD_SOUL_ARMOR = "Armor";
        WORD_SOUL_SHIELD = "Shield";
        WORD_SOUL_WING = "Wings";
        WORD_SOUL_ACCESSORY = "Accessory";
        WORD_SOUL_ALL_PARTS = "All parts";

        WORD_SOUL_TITLE_ATT = "S-ATK";
        WORD_SOUL_TITLE_CRT = "S-CRT";
        WORD_SOUL_TITLE_DEF = "S-DEF";
        WORD_SOUL_TITLE_HP = "S-HP";
        WORD_SOUL_TITLE_CRT_RATE = "S-LUCK";
        WORD_SOUL_TITLE_SPD = "S-Speed";

        WORD_SOUL_SET_NAME_1 = "Dimensional Set";
        WORD_SOUL_SET_NAME_2 = "Set of the Light Knight";

        WORD_SOUL_SET_TEXT_1 = "[FB00FF]Dimensional SET Effect[-] : Increases all weapon's ability by 50%.";
        WORD_SOUL_SET_TEXT_2 = "[ffee00]The Light Knight SET Effect[-] : Increases all weapon's ability by 50%.";

        WORD_SOUL_SET1_NAME_SWORD = "Sword of the Dimensional Knight";
        WORD_SOUL_SET1_NAME_HELMET = "Helmet of the Dimensional Knight";
        WORD_SOUL_SET1_NAME_ARMOR = "Armor of the Dimensional Knight";
        WORD_SOUL_SET1_NAME_SHIELD = "Shield of the Dimensional Knight";
        WORD_SOUL_SET1_NAME_WING = "Wings of the Dimensional Knight";
        WORD_SOUL_SET1_NAME_ACCESSORY = "Necklace of the Dimensional Knight";

        WORD_SOUL_SET2_NAME_SWORD = "Sword of the Light Knight";
        WORD_SOUL_SET2_NAME_HELMET = "Helmet of the Light Knight";
        WORD_SOUL_SET2_NAME_ARMOR = "Armor of the Light Knight";
        WORD_SOUL_SET2_NAME_SHIELD = "Shield of the Light Knight";
        WORD_SOUL_SET2_NAME_WING = "Wings of the Light Knight";
        WORD_SOUL_SET2_NAME_ACCESSORY = "Bracelet of the Light Knight";

        WORD_GRADE_1 = "Normal";
        WORD_GRADE_2 = "Advanced";
        WORD_GRADE_3 = "Magical";
        WORD_GRADE_4 = "Hero";
        WORD_GRADE_5 = "Rare";
        WORD_GRADE_6 = "Legendary";

        DUNGEON1_TIP = "DMG of the monster in the Memory Dungeon is accumulated.";
        DUNGEON2_TIP = "Reach [ffdd00]300 stages[-] first. Infinite Dungeon Lv. will be reset at rebirth.";
        // The two literals are joined with + into one constant string. The source line break adds
        // no newline or space to the value.
        DUNGEON3_TIP = "[FFFFFF]The maximum number of the battle times 10 ~ 100[-]( Reset every 24 hours )" +
            "[-]The maximum number of the battle times is increased by 1 per update of 20 stages from stage 1500.";

        // Indices 0 to 4 are written, so SOUL_DUNGEON_MONSTER needs at least 5 slots.
        SOUL_DUNGEON_MONSTER[0] = "Goblin";
        SOUL_DUNGEON_MONSTER[1] = "Golem";
        SOUL_DUNGEON_MONSTER[2] = "Efreet";
        SOUL_DUNGEON_MONSTER[3] = "Medusa";
        SOUL_DUNGEON_MONSTER[4] = "Succubus";

        SOUL_DUNGEON_REWARD = "The Best Rewards : {G}";
        SOUL_DUNGEON_MISSION = "Mission : {M} Get 10 monsters";

        //미션 텍스트

        MISSION[0] = "Use skills";
        // MISSION is written at indices 0 to 11, so it needs at least 12 slots. Entries 6 to 11
        // hold stage-clear goals rising in steps of 500.
        MISSION[1] = "Buy pets";
        MISSION[2] = "Buy helmets";
        MISSION[3] = "Power-up pets";
        MISSION[4] = "Combine Rings";
        MISSION[5] = "Upgrade honor item";
        MISSION[6] = "500 Stage Clear";
        MISSION[7] = "1000 Stage Clear";
        MISSION[8] = "1500 Stage Clear";
        MISSION[9] = "2000 Stage Clear";
        MISSION[10] = "2500 Stage Clear";
        MISSION[11] = "3000 Stage Clear";

        // Slots 0 to 6 are written, so EVENT needs at least 7 slots. Entries 0, 4 and 6 carry the
        // [%] token and the others are fixed text.
        EVENT[0] = "[FFFFFF]Sell [%][EBBA28]";
        EVENT[1] = "[FFFFFF]Power-up a sword [EBBA28]";
        EVENT[2] = "[FFFFFF]Open skills at the pet lv. 50 [EBBA28]";
        EVENT[3] = "[FFFFFF]Clear the 50 stages [EBBA28]";
        EVENT[4] = "[FFFFFF]Clear [%][EBBA28]";
        EVENT[5] = "[FFFFFF]Clear the 100 stages [EBBA28]";
        EVENT[6] = "[FFFFFF][%] one time[EBBA28]";

        // EVENT_BASE uses {S} rather than the [%] token of the EVENT entries, so the two need
        // different Replace calls.
        EVENT_BASE = "[FFFFFF]Clear the {S} stages [EBBA28]";

        SKILL_NAME_DESC_ATT = "Powerful Punch";
        SKILL_NAME_DESC_JEWEL = "Mind Control";
        SKILL_NAME_DESC_SPEED = "Stormy Swing";
        SKILL_NAME_DESC_PET = "Strong Shouting";

        // Each skill description wraps its effect in a bracketed hex tag closed by [-], and the
        // tags stay in the stored string.
        SKILL_DESC_ATT = "Increases [A9F840] the ATK[-].";
        SKILL_DESC_JEWEL = "Increases [A9F840] the Monster Material[-].";
        SKILL_DESC_SPEED = "Increases [A9F840] the Speed[-].";
        SKILL_DESC_PET = "Increases [A9F840] the ATK of all pets[-].";

        SKILL_PASSIVE_NAME_GOLD = "The Blessing of the Gold";
        SKILL_PASSIVE_NAME_MONGOLD = "The Blessing of Greed";
        SKILL_PASSIVE_NAME_JEWEL = "The Blessing of the Ancients";
        SKILL_PASSIVE_NAME_EMBLE = "The Blessing of the Nobility";
        SKILL_PASSIVE_TEXT_GOLD = "Increases the Quest Gold by 1000%.";
        SKILL_PASSIVE_TEXT_MONGOLD = "Increases the Monster Gold by 1000%. ";
        SKILL_PASSIVE_TEXT_JEWEL = "Increases the Monster Material by 1000%.";
        SKILL_PASSIVE_TEXT_EMBLE = "Increases the Honor Point by 100% at rebirth.";

        // Each group of pet skill names begins with the same bracketed hex tag. PS3 and PS_ALL
        // names share one tag, while the PS2, PS1, PS5, PS6 and PS7 names each use their own.
        PET_SKILL_NAME_PS3_EMBLE = "[F3D722FF]Respect:[-]";
        PET_SKILL_NAME_PS3_SHOP_SELL_GOLD = "[F3D722FF]Talent:[-]";
        PET_SKILL_NAME_PS3_MONSTER_JEWEL = "[F3D722FF]Collection:[-]";
        PET_SKILL_NAME_PS3_MONSTER_GOLD = "[F3D722FF]Endure:[-]";
        PET_SKILL_NAME_PS_ALL2 = "[F3D722FF]Awaken:[-]";
        PET_SKILL_NAME_PS_ALL4 = "[F3D722FF]Transcendence:[-]";
        PET_SKILL_NAME_PS2_HERO_ATT = "[CD5D9FFF]Grit:[-]";
        PET_SKILL_NAME_PS2_HERO_SPD = "[CD5D9FFF]Focus:[-]";
        PET_SKILL_NAME_PS2_HERO_CRT = "[CD5D9FFF]Swift:[-]";
        PET_SKILL_NAME_PS2_HERO_ATT_DUNGEON = "[CD5D9FFF]Adventure:[-]";
        PET_SKILL_NAME_PS2_HERO_CRT_RATE = "[CD5D9FFF]Judgment:[-]";
        PET_SKILL_NAME_PS2_HERO_CRT_DUNGEON = "[CD5D9FFF]Assassin:[-]";
        PET_SKILL_NAME_PS1_PET_ATT_ME = "[ADF224FF]Violent:[-]";
        PET_SKILL_NAME_PS1_PET_CRT_RATE_ME = "[ADF224FF]Strategy:[-]";
        PET_SKILL_NAME_PS1_PET_CRT_ME = "[ADF224FF]Breakthrough:[-]";
        PET_SKILL_NAME_PS1_PET_ATT_WE = "[ADF224FF]Cooperate:[-] ";
        PET_SKILL_NAME_PS1_PET_CRT_RATE_WE = "[ADF224FF]Tactics:[-]";
        PET_SKILL_NAME_PS1_PET_CRT_WE = "[ADF224FF]Friendship:[-]";
        PET_SKILL_NAME_PS5_3SHOP_RING = "[F12B25FF]Fortune:[-]";
        PET_SKILL_NAME_PS5_3JELWE_RING = "[F12B25FF]Obsess:[-]";
        PET_SKILL_NAME_PS5_3HEROATT_RING = "[F12B25FF]Meditation:[-]";
        PET_SKILL_NAME_PS5_4EMBLE_RING = "[F12B25FF]Glory:[-]";
        PET_SKILL_NAME_PS5_5ALL_RING = "[F12B25FF]Amazing:[-]";
        PET_SKILL_NAME_PS5_6ALL_RING = "[F12B25FF]Miracle:[-]";
        PET_SKILL_NAME_PS6_PETATT = "[00FFFFFF]Cheering:[-]";
        PET_SKILL_NAME_PS6_PETCRT = "[00FFFFFF]Training:[-]";
        PET_SKILL_NAME_PS6_ATT = "[00FFFFFF]Hypnosis:[-]";
        PET_SKILL_NAME_PS6_GOLD = "[00FFFFFF]Richness:[-]";
        PET_SKILL_NAME_PS6_JEWEL = "[00FFFFFF]Sense:[-]";
        PET_SKILL_NAME_PS6_MONGOLD = "[00FFFFFF]Senior:[-]";
        PET_SKILL_NAME_PS7_GOLD = "[A700FFFF]saving:[-]";
        PET_SKILL_NAME_PS7_PETCRT = "[A700FFFF]Loyalty:[-]";
        PET_SKILL_NAME_PS7_PETATT = "[A700FFFF]training:[-]";
        PET_SKILL_NAME_PS7_MONGOLD = "[A700FFFF]get:[-]";
        PET_SKILL_NAME_PS7_JEWEL = "[A700FFFF]collection:[-]";
        PET_SKILL_NAME_PS7_ATT = "[A700FFFF]Strength:[-]";

        // Each PET_SKILL_TEXT template starts with a brace token named after its own skill, such
        // as {PS1_PET_ATT_ME}, followed by a value token such as {PET_ATT}. Both tokens are stored
        // unresolved here.
        PET_SKILL_TEXT_PS1_PET_ATT_ME = "{PS1_PET_ATT_ME}Adds the ATK by {PET_ATT}%";
        PET_SKILL_TEXT_PS1_PET_CRT_RATE_ME = "{PS1_PET_CRT_RATE_ME}Increases the CRT Rate by {PET_RATE}%";
        PET_SKILL_TEXT_PS1_PET_CRT_ME = "{PS1_PET_CRT_ME}Adds the CRT by {PET_CRT}%";
        PET_SKILL_TEXT_PS1_PET_ATT_WE = "{PS1_PET_ATT_WE}Adds the ATK of all pets by {PET_ATT_ALL}%";
        PET_SKILL_TEXT_PS1_PET_CRT_RATE_WE = "{PS1_PET_CRT_RATE_WE}Increases the CRT Rate of all pets by {PET_RATE_ALL}%";
        PET_SKILL_TEXT_PS1_PET_CRT_WE = "{PS1_PET_CRT_WE}Adds the CRT of all pets by {PET_CRT_ALL}%";
        PET_SKILL_TEXT_PS2_HERO_ATT = "{PS2_HERO_ATT}Adds the ATK of the Knight by {ATT}%";
        // Unlike their neighbours, the PS2_HERO_SPD and PS3_SHOP_UP_GOLD texts carry no value
        // token, only the leading skill token.
        PET_SKILL_TEXT_PS2_HERO_SPD = "{PS2_HERO_SPD}Increases the Speed of the Knight";
        PET_SKILL_TEXT_PS2_HERO_CRT = "{PS2_HERO_CRT}Adds the CRT of the Knight by {CRT}% ";
        PET_SKILL_TEXT_PS2_HERO_ATT_DUNGEON = "{PS2_HERO_ATT_DUNGEON}Adds the ATK of the Knight at the Dungeon by {ATT_D}%";
        PET_SKILL_TEXT_PS2_HERO_CRT_RATE = "{PS2_HERO_CRT_RATE}Increases the CRT Rate of the Knight by {CRT_RATE}%";
        PET_SKILL_TEXT_PS2_HERO_CRT_DUNGEON = "{PS2_HERO_CRT_DUNGEON}Adds the CRT of the Knight at the Dungeon by {CRT_D}%";
        PET_SKILL_TEXT_PS3_EMBLE = "{PS3_EMBLE}Adds the Honor Point by {EMBLE}% at rebirth";
        PET_SKILL_TEXT_PS3_SHOP_SELL_GOLD = "{PS3_SHOP_SELL_GOLD}Adds the Quest Gold by {SHOP_SELL}%";
        PET_SKILL_TEXT_PS3_SHOP_UP_GOLD = "{PS3_SHOP_UP_GOLD}Decreases the cost of upgrading Quest";
        PET_SKILL_TEXT_PS3_SHOP_CHANGE_GOLD = "{PS3_SHOP_CHANGE_GOLD}상점 골드 교환 금액 {SHOP_CHANGE}% 상승";
        PET_SKILL_TEXT_PS3_MONSTER_JEWEL = "{PS3_MONSTER_JEWEL}Adds the Monster Material by {MONSTER_JEWEL}%";
        PET_SKILL_TEXT_PS3_MONSTER_GOLD = "{PS3_MONSTER_GOLD}Adds the Monster Gold by {MONSTER_GOLD}%";
        // Replace runs now, so the accessory name is fixed into the stored text at this moment. If
        // ACCESSORY_NAME[5] held "X", the result is "{PS5_3SHOP_RING}Increases the over ★3 X by
        // {3SHOP_RING}%", with both brace tokens left for later. These four lines read indices 5,
        // 6, 2 and 4, so the array needs at least 7 entries. Later changes to ACCESSORY_NAME do
        // not reach these fields unless this method runs again.
        PET_SKILL_TEXT_PS5_3SHOP_RING = "{PS5_3SHOP_RING}Increases the over ★3 [%] by {3SHOP_RING}%".Replace("[%]", ACCESSORY_NAME[5]);
        PET_SKILL_TEXT_PS5_3JELWE_RING = "{PS5_3JELWE_RING}Increases the over ★3 [%] by {3JELWE_RING}%".Replace("[%]", ACCESSORY_NAME[6]);
        PET_SKILL_TEXT_PS5_3HEROATT_RING = "{PS5_3HEROATT_RING}Increases the over ★3 [%] by {3HEROATT_RING}%".Replace("[%]", ACCESSORY_NAME[2]);
        PET_SKILL_TEXT_PS5_4EMBLE_RING = "{PS5_4EMBLE_RING}Increases the over ★4 [%] by {4EMBLE_RING}%".Replace("[%]", ACCESSORY_NAME[4]);
        // The ★5 and ★6 ring texts name no accessory, so they need no Replace and depend on no
        // array.
        PET_SKILL_TEXT_PS5_5ALL_RING = "{PS5_5ALL_RING}Increases all over ★5 rings by {5ALL_RING}%";
        PET_SKILL_TEXT_PS5_6ALL_RING = "{PS5_6ALL_RING}Increases all over ★6 rings by {6ALL_RING}%";
        // HONOR_EMBLE is read at indices 0, 1, 2, 5, 6 and 7 in that order, so the fourth text,
        // EMBLE_40, takes the name at index 5. The array needs at least 8 entries before this
        // runs. Only {P} is filled; the {PS6_SKILL_n} and {EMBLE_LVn} tokens stay.
        PET_SKILL_TEXT_PS6_EMBLE_10 = "{PS6_SKILL_1}Increases {P} by {EMBLE_LV1}%".Replace("{P}", HONOR_EMBLE[0]);
        PET_SKILL_TEXT_PS6_EMBLE_20 = "{PS6_SKILL_2}Increases {P} by {EMBLE_LV2}%".Replace("{P}", HONOR_EMBLE[1]);
        PET_SKILL_TEXT_PS6_EMBLE_30 = "{PS6_SKILL_3}Increases {P} by {EMBLE_LV3}%".Replace("{P}", HONOR_EMBLE[2]);
        PET_SKILL_TEXT_PS6_EMBLE_40 = "{PS6_SKILL_4}Increases {P} by {EMBLE_LV4}%".Replace("{P}", HONOR_EMBLE[5]);
        PET_SKILL_TEXT_PS6_EMBLE_50 = "{PS6_SKILL_5}Increases {P} by {EMBLE_LV5}%".Replace("{P}", HONOR_EMBLE[6]);
        PET_SKILL_TEXT_PS6_EMBLE_60 = "{PS6_SKILL_6}Increases {P} by {EMBLE_LV6}%".Replace("{P}", HONOR_EMBLE[7]);
        // NAME_SOUL_NECKLACE is read at indices 4, 3, 2, 5, 6 and 0, so it needs at least 7
        // entries. As above, only {P} is filled now, and each {PS7_SKILL_n} and {NECKLACE_LVn}
        // token stays literal.
        PET_SKILL_TEXT_PS7_SHOP_SELL_GOLD = "{PS7_SKILL_1}Increases {P} by {NECKLACE_LV1}%".Replace("{P}", NAME_SOUL_NECKLACE[4]);
        PET_SKILL_TEXT_PS7_PET_CRT_WE = "{PS7_SKILL_2}Increases {P} by {NECKLACE_LV2}%".Replace("{P}", NAME_SOUL_NECKLACE[3]);
        PET_SKILL_TEXT_PS7_PET_ATT_WE = "{PS7_SKILL_3}Increases {P} by {NECKLACE_LV3}%".Replace("{P}", NAME_SOUL_NECKLACE[2]);
        PET_SKILL_TEXT_PS7_MONSTER_GOLD = "{PS7_SKILL_4}Increases {P} by {NECKLACE_LV4}%".Replace("{P}", NAME_SOUL_NECKLACE[5]);
        PET_SKILL_TEXT_PS7_MONSTER_JEWEL = "{PS7_SKILL_5}Increases {P} by {NECKLACE_LV5}%".Replace("{P}", NAME_SOUL_NECKLACE[6]);
        PET_SKILL_TEXT_PS7_HERO_ATT = "{PS7_SKILL_6}Increases {P} by {NECKLACE_LV6}%".Replace("{P}", NAME_SOUL_NECKLACE[0]);
        // The {ALL_1} and {ALL_2} tokens leave the multiplier open, while the leading tokens match
        // the PET_SKILL_NAME_PS_ALL labels above.
        PET_SKILL_TEXT_PS_ALL_X2 = "{PS_ALL2}Increases all skills by {ALL_1} times";
        PET_SKILL_TEXT_PS_ALL_X4 = "{PS_ALL4}Increases all skills by {ALL_2} times";

        // PET_SORT6_OPEN_CONDITION and PET_SORT7_OPEN_CONDITION are each written at indices 0 to
        // 7, so both need at least 8 slots.
        PET_SORT6_OPEN_CONDITION[0] = "Skill Open : Make more than 3 rings over ★5";
        PET_SORT6_OPEN_CONDITION[1] = "Skill Open : Make more than 6 rings over ★5";
        PET_SORT6_OPEN_CONDITION[2] = "Skill Open : Make more than 9 rings over ★5";
        PET_SORT6_OPEN_CONDITION[3] = "Skill Open : Make more than 3 rings ★6";
        PET_SORT6_OPEN_CONDITION[4] = "Skill Open : Make more than 6 rings ★6";
        PET_SORT6_OPEN_CONDITION[5] = "Skill Open : Make more than 9 rings ★6 ";
        PET_SORT6_OPEN_CONDITION[6] = "Skill Open : Make more than 10 rings ★6";
        PET_SORT6_OPEN_CONDITION[7] = "Skill Open : Make more than 20 rings ★6";

        PET_SORT7_OPEN_CONDITION[0] = "Skill Open : SUPER CHANGE more than 1";
        PET_SORT7_OPEN_CONDITION[1] = "Skill Open : SUPER CHANGE more than 2";
        PET_SORT7_OPEN_CONDITION[2] = "Skill Open : SUPER CHANGE more than 3";
        PET_SORT7_OPEN_CONDITION[3] = "Skill Open : SUPER CHANGE more than 4";
        PET_SORT7_OPEN_CONDITION[4] = "Skill Open : SUPER CHANGE more than 5";
        PET_SORT7_OPEN_CONDITION[5] = "Skill Open : SUPER CHANGE more than 6";
        PET_SORT7_OPEN_CONDITION[6] = "Skill Open : SUPER CHANGE more than 10";
        PET_SORT7_OPEN_CONDITION[7] = "Skill Open : SUPER CHANGE more than 15";

        // The {P} and {L} tokens stay literal. PET_SORT6 ties the multiplier to a best stage,
        // while PET_SORT7 ties it to a SUPER COMBINE count.
        PET_SORT6_DOUBLE_CONDITION = "[936B46]Abilities of Skill x {P} : Best Stage {L}+";
        PET_SORT7_DOUBLE_CONDITION = "[936B46]Abilities of Skill x {P} : SUPER COMBINE more than {L}";
        PET_SORT1_TIP = "The base ATK of the Attack Pet is effected by the ATK of the Knight. ( by {P}% of the Knight ATK )";
        PET_SORT4_TIP = "The base ATK of the Multi Pet is effected by the ATK of the Knight. ( by 120% of the Knight ATK )";
        // Member access binds tighter than +, so both Replace calls act only on the first literal.
        // "{P1}" becomes "Emblem" and "{P2}" becomes "Pet", taken from PS6_SORT and PS7_SORT
        // above, giving "[A6815CFF]Pet of Emblem , Pet have other way of opening skill". The
        // second literal is then appended with {C1} and {C2} still unresolved.
        PET_SORT6_TIP = "[A6815CFF]Pet of {P1} , {P2} have other way of opening skill".Replace("{P1}", PS6_SORT)
            .Replace("{P2}", PS7_SORT) + "\n[ffdd00]count of making rings [ ★5 : {C1} / ★6 : {C2} ]";
        // The steps match PET_SORT6_TIP: the sort names are filled in first, and the appended part
        // keeps {C1} and {C2}. Only the wording of the two parts differs.
        PET_SORT7_TIP = "[A6815CFF]Pet type of {P1} , {P2} have other way of opening skill".Replace("{P1}", PS6_SORT)
            .Replace("{P2}", PS7_SORT) + "\n[ffdd00][SUPER CHANGE : {C1} / SUPER COMBINE : {C2}]";
        PET_SORT_BASE_TIP = "[A6815CFF]Enhanced skills can be opened immediately after rebirth without leveling up.";
        // BEFORE and AFTER share the {P} token. BEFORE adds {L} for the level and AFTER starts
        // with its own {C} token.
        PET_DOUBLE_TEXT_BEFORE = "[936B46]Abilities of Skill x {P} : Power-up Level +{L}";
        PET_DOUBLE_TEXT_AFTER = "{C}Abilities of Skill x {P}";

        // Both bag strings use [%] for the emblem name.
        HONOR_EMBLE_BAG = "Bag of [%]";
        HONOR_EMBLE_BAG_TEXT = "The highest level of [%] among you have will be effected after buying.";

        // SHIELD_ABILITY is written at indices 0 to 5, so it needs at least 6 slots. Every entry
        // uses the [P] token, and entries 4 and 5 have no % sign after it.
        SHIELD_ABILITY[0] = "Quest Gold +[P]%";
        SHIELD_ABILITY[1] = "Monster Gold +[P]%";
        SHIELD_ABILITY[2] = "Monster Material +[P]%";
        SHIELD_ABILITY[3] = "Hero ATT +[P]%";
        SHIELD_ABILITY[4] = "Dungeon Max Ticket +[P]";
        SHIELD_ABILITY[5] = "Max of boss dungeon +[P]";
    }

    /// <summary>
    /// Reads no other field and shares no field with InitBase_EN, so the two methods can run in
    /// either order. RANKING_ITEM_NAME and RANKING_ITEM_TEXT need at least 8 slots, and the two VIP
    /// arrays need at least 12. A shorter array throws partway through, leaving the later entries
    /// unset.
    /// </summary>
    public static void SetRankingItem()
    {
        // The [1] token for the level stays literal in the stored text.
        WEAPON_NECKLESS_LOCK = "정령의 물약 LV.[1]";

        // Names 0 to 4 end with a "([1]/n)" counter whose [1] token stays literal. Names 5 to 7
        // carry no token.
        RANKING_ITEM_NAME[0] = "정령의 물약 ([1]/5)";
        RANKING_ITEM_NAME[1] = "용기의 물약 ([1]/5)";
        RANKING_ITEM_NAME[2] = "신속의 물약 ([1]/5)";
        RANKING_ITEM_NAME[3] = "욕망의 구슬 ([1]/5)";
        RANKING_ITEM_NAME[4] = "이동반지 ([1]/3)";
        RANKING_ITEM_NAME[5] = "상인의 열쇠";
        RANKING_ITEM_NAME[6] = "최면의 가면";
        RANKING_ITEM_NAME[7] = "해적 모자";

        // Texts 0, 2 and 4 carry tokens. Entry 4 holds both [1] and [2], so it needs two separate
        // replacements.
        RANKING_ITEM_TEXT[0] = "LV.[1]의 정령석을 만들 수 있습니다.";
        RANKING_ITEM_TEXT[1] = "보스던전 최대 입장 횟수가 5회 증가합니다.";
        RANKING_ITEM_TEXT[2] = "다음 몬스터로 이동하는 속도가 [1]% 상승합니다.";
        RANKING_ITEM_TEXT[3] = "던전 티켓 최대량이 1개 증가합니다.";
        RANKING_ITEM_TEXT[4] = "환생 시 [1]스테이지에서 [2]검을 들고 시작합니다.( 1일 3회 사용 )";
        RANKING_ITEM_TEXT[5] = "열쇠 최대 갯수량이 10개 증가합니다.";
        RANKING_ITEM_TEXT[6] = "8번째 펫 슬롯을 구매 할 수 있습니다.";
        RANKING_ITEM_TEXT[7] = "5%의 확률로 선물 상자를 자동으로 획득합니다";

        // VIP names 2 and 3 use the same "([1]/n)" counter form as the regular names, and the
        // other VIP names carry no token.
        RANKING_ITEM_NAME_VIP[0] = "랭킹 포인트 쿠폰";
        RANKING_ITEM_NAME_VIP[1] = "황금 최면의 가면";
        RANKING_ITEM_NAME_VIP[2] = "황금 욕망의 구슬 ([1]/5)";
        RANKING_ITEM_NAME_VIP[3] = "황금 판매 기술서 ([1]/10)";
        RANKING_ITEM_NAME_VIP[4] = "루비 쿠폰";
        RANKING_ITEM_NAME_VIP[5] = "영혼석 쿠폰";
        RANKING_ITEM_NAME_VIP[6] = "보석 쿠폰";
        RANKING_ITEM_NAME_VIP[7] = "별의 축복";
        RANKING_ITEM_NAME_VIP[8] = "명예 에센스";
        RANKING_ITEM_NAME_VIP[9] = "매니저의 가방";
        RANKING_ITEM_NAME_VIP[10] = "영혼 주문서";
        RANKING_ITEM_NAME_VIP[11] = "영혼의 시간조각";

        // Written at the same indices, 0 to 11, as the VIP names. Entry 0 wraps its amount in a
        // bracketed hex tag closed by [-].
        RANKING_ITEM_TEXT_VIP[0] = "일반 레벨 랭킹 포인트 [72FF00FF]2000P[-]를 획득합니다.";
        RANKING_ITEM_TEXT_VIP[1] = "9번째 펫 슬롯을 구매 할 수 있습니다.";
        RANKING_ITEM_TEXT_VIP[2] = "던전 티켓 최대량이 1개 증가합니다.";
        RANKING_ITEM_TEXT_VIP[3] = "전설의 보물지도 오픈 시 시작 레벨이 10,000씩 증가합니다.";
        RANKING_ITEM_TEXT_VIP[4] = "루비 1000개를 획득합니다.";
        RANKING_ITEM_TEXT_VIP[5] = "영혼석 5000개를 획득합니다.";
        RANKING_ITEM_TEXT_VIP[6] = "보석 10000개를 획득합니다.";
        RANKING_ITEM_TEXT_VIP[7] = "최고 등급 방패에 별1개를 추가 합니다";
        RANKING_ITEM_TEXT_VIP[8] = "명예 엠블럼을 초월 시키는데 사용됩니다.";
        RANKING_ITEM_TEXT_VIP[9] = "매니저의 가방을 확장합니다";
        RANKING_ITEM_TEXT_VIP[10] = "영혼 장비 옵션 변경 횟수를 초기화 합니다.";
        RANKING_ITEM_TEXT_VIP[11] = "영혼 장비 세트 종류를 변경합니다.";
    }
    #endregion ###### 언데드로 세팅한 기존 문구
}

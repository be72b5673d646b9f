/*
 * Declares a large set of public static string fields that the program reads through the GLOBAL
 * type, and a static Init that runs one of two groups of setup calls depending on language. Init
 * first stores DEF.GetLanguage() in RootInit.LANGUAGE. It then runs either the Korean group of
 * setters or their _EN counterparts, and finally Set_Combination in both cases. None of the static
 * strings has an initializer, so each one is null until some code assigns it. A read that happens
 * before such an assignment gets null rather than text.
 */
using UnityEngine;

public partial class GLOBAL
{
    /// <summary>
    /// Like every static string below, there is one value for the whole program rather than one per
    /// GLOBAL object, and it starts as null.
    /// </summary>
    public static string WORD_SET;

    /// <summary>
    /// Field names are kept exactly as declared, including the mixed casing of WORD_SOCKs. C#
    /// identifiers are case-sensitive, so any reference must match that spelling.
    /// </summary>
    public static string WORD_ARMOR;
    public static string WORD_HELMET;
    public static string WORD_SHIRTS;
    public static string WORD_PANTS;
    public static string WORD_SOCKs;
    public static string WORD_WING;

    public static string WIN_COUNT;
    public static string PVP_RANKING_INFO;
    public static string PVP_LOSE_TEXT;

    public static string RELIC_TEXT_INFO;
    public static string RELIC_BOSS_TEXT_INFO;


    /// <summary>
    /// The CONFIRM_TITLE fields mix numbered and named suffixes. Code that picks one by number can
    /// only reach the two numbered ones.
    /// </summary>
    public static string CONFIRM_TITLE_1;
    public static string CONFIRM_TITLE_2;
    public static string CONFIRM_TITLE_BANK;
    public static string CONFIRM_TITLE_DUNGEON;

    public static string SHOW_INFO;
    public static string TEXT_GET;
    public static string TEXT_COMPLETE;

    public static string INFO_ATT;
    public static string INFO_SUPERCRT;
    public static string INFO_CRT;
    public static string INFO_GOLD_SHOP;
    public static string INFO_GOLD_MONSTER;
    public static string INFO_TIP_ATT;
    public static string INFO_TIP_CRT;
    public static string INFO_TIP_SHOPGOLD;
    public static string INFO_TIP_MONGOLD;
    public static string INFO_TIP_COSTUME;

    /// <summary>
    /// PS1_SORT through PS7_SORT are seven separate fields, not an array. Code that selects one by
    /// number has to map each number to its field by hand, and an eighth value would need a new
    /// field.
    /// </summary>
    public static string PS1_SORT;
    public static string PS2_SORT;
    public static string PS3_SORT;
    public static string PS4_SORT;
    public static string PS5_SORT;
    public static string PS6_SORT;
    public static string PS7_SORT;
  

    public static string COSTUME_SET;
    public static string COSTUME_OFF;

    public static string RANKING_NETWORK_ING;
    public static string RANKING_NETWORK_ERROR;
    public static string RANKING_WAIT_REFRESH;
    public static string RANK_REWARD_LOCK;

    public static string PACKAGE_SALE;
    public static string PACKAGE_READY;

    public static string RELICE_READY;

    public static string SOULITEM_BASE;
    public static string SOULITEM_PLUS;
    public static string SOULITEM_PLUS2;

    public static string RUBY;
    public static string SOUL;
    public static string CASH;

    public static string POP_TEXT_PET_SUPERLEVELUP;

    public static string ALERT_NEED_5STAR;
    public static string ALERT_RESET_AFTER_RANKING_FINISH;
    public static string ALERT_NETWORK_RETRY;
    public static string ALERT_FAULT_GIFT;
    public static string ALERT_NEED_RESET10;
    public static string ALERT_NEED_SUPERPET;

    /// <summary>
    /// MAP1 to MAP10 are ten separate fields numbered from 1, with no MAP0. A zero-based index has
    /// to be shifted by one before it names a field; for example, index 0 maps to MAP1 and index 9
    /// to MAP10.
    /// </summary>
    public static string MAP1;
    public static string MAP2;
    public static string MAP3;
    public static string MAP4;
    public static string MAP5;
    public static string MAP6;
    public static string MAP7;
    public static string MAP8;
    public static string MAP9;
    public static string MAP10;

    public static string ID_GOOGLE;
    public static string ID_APPLE;

    public static string COSTUME_LEVEL_GET;
    public static string COSTUME_LEVEL_INFO;
    public static string COSTUME_EFFECT_1;
    public static string COSTUME_EFFECT_2;
    public static string COSTUME_EFFECT_3;
    public static string COSTUME_EFFECT_4;
    public static string COSTUME_EFFECT_UP_1;
    public static string COSTUME_EFFECT_UP_2;
    public static string COSTUME_EFFECT_UP_3;

    public static string WORD_MANAGER;
    public static string WORD_ATTACK_SPD;
    public static string WORD_ATTACK_POWER;
    public static string WORD_GET_JEWEL_AMOUNT;
    public static string WORD_DUNGEON_TIME;



    public static string WORD_ENCHANT_READY;
    public static string WORD_ENCHANT;
    public static string WORD_ENCHANT_END;

    public static string WORD_TITLE_PLUS;
    public static string WORD_TITLE_PLUSBLESS;
    public static string WORD_SORT_GRADEUP;
    public static string WORD_SORT_GRADEDOWN;

    /// <summary>
    /// The soul part names come in one group of six single parts plus WORD_SOUL_ALL_PARTS. The SET1
    /// and SET2 groups further down repeat the same six part suffixes in the same order.
    /// </summary>
    public static string WORD_SOUL_SWORD;
    public static string WORD_SOUL_HELMET;
    public static string WORD_SOUL_ARMOR;
    public static string WORD_SOUL_SHIELD;
    public static string WORD_SOUL_WING;
    public static string WORD_SOUL_ACCESSORY;
    public static string WORD_SOUL_ALL_PARTS;


    public static string WORD_SOUL_TITLE_ATT;
    public static string WORD_SOUL_TITLE_CRT;
    public static string WORD_SOUL_TITLE_DEF;
    public static string WORD_SOUL_TITLE_HP;
    public static string WORD_SOUL_TITLE_CRT_RATE;
    public static string WORD_SOUL_TITLE_SPD;


    public static string WORD_SOUL_SET_NAME_1;
    public static string WORD_SOUL_SET_NAME_2;

    public static string WORD_SOUL_SET_TEXT_1;
    public static string WORD_SOUL_SET_TEXT_2;


    public static string WORD_SOUL_SET1_NAME_SWORD;
    public static string WORD_SOUL_SET1_NAME_HELMET;
    public static string WORD_SOUL_SET1_NAME_ARMOR;
    public static string WORD_SOUL_SET1_NAME_SHIELD;
    public static string WORD_SOUL_SET1_NAME_WING;
    public static string WORD_SOUL_SET1_NAME_ACCESSORY;

    public static string WORD_SOUL_SET2_NAME_SWORD;
    public static string WORD_SOUL_SET2_NAME_HELMET;
    public static string WORD_SOUL_SET2_NAME_ARMOR;
    public static string WORD_SOUL_SET2_NAME_SHIELD;
    public static string WORD_SOUL_SET2_NAME_WING;
    public static string WORD_SOUL_SET2_NAME_ACCESSORY;



    /// <summary>
    /// Six grade strings numbered 1 to 6. Any grade value outside that range has no field of its
    /// own here.
    /// </summary>
    public static string WORD_GRADE_1;
    public static string WORD_GRADE_2;
    public static string WORD_GRADE_3;
    public static string WORD_GRADE_4;
    public static string WORD_GRADE_5;
    public static string WORD_GRADE_6;

    /// <summary>
    /// Only three dungeon tip fields exist, numbered 1 to 3.
    /// </summary>
    public static string DUNGEON1_TIP;
   
    public static string DUNGEON2_TIP;
    public static string DUNGEON3_TIP;

    public static string SOUL_DUNGEON_REWARD;
    public static string SOUL_DUNGEON_MISSION;

    public static string EVENT_BASE;

    public static string SKILL_NAME_DESC_ATT;
    public static string SKILL_NAME_DESC_JEWEL;
    public static string SKILL_NAME_DESC_SPEED;
    public static string SKILL_NAME_DESC_PET;

    public static string SKILL_DESC_SPEED;
    public static string SKILL_DESC_ATT;
    public static string SKILL_DESC_JEWEL;
    public static string SKILL_DESC_PET;


    public static string SKILL_PASSIVE_NAME_GOLD;
    public static string SKILL_PASSIVE_NAME_MONGOLD;
    public static string SKILL_PASSIVE_NAME_JEWEL;
    public static string SKILL_PASSIVE_NAME_EMBLE;

    public static string SKILL_PASSIVE_TEXT_GOLD;
    public static string SKILL_PASSIVE_TEXT_MONGOLD;
    public static string SKILL_PASSIVE_TEXT_JEWEL;
    public static string SKILL_PASSIVE_TEXT_EMBLE;


    /// <summary>
    /// Pet skill names and pet skill texts below are not paired one to one. There is no name field
    /// for PS3_SHOP_UP_GOLD or PS3_SHOP_CHANGE_GOLD, the PS6 names use different suffixes from the
    /// PS6_EMBLE texts, and PS_ALL2/PS_ALL4 differ from PS_ALL_X2/PS_ALL_X4. A name field therefore
    /// cannot be assumed to have a text field with the same suffix.
    /// </summary>
    public static string PET_SKILL_NAME_PS3_EMBLE;
    public static string PET_SKILL_NAME_PS3_SHOP_SELL_GOLD;
    public static string PET_SKILL_NAME_PS3_MONSTER_JEWEL;
    public static string PET_SKILL_NAME_PS3_MONSTER_GOLD;
    public static string PET_SKILL_NAME_PS_ALL2;
    public static string PET_SKILL_NAME_PS_ALL4;
    public static string PET_SKILL_NAME_PS2_HERO_ATT;
    public static string PET_SKILL_NAME_PS2_HERO_SPD;
    public static string PET_SKILL_NAME_PS2_HERO_CRT;
    public static string PET_SKILL_NAME_PS2_HERO_ATT_DUNGEON;
    public static string PET_SKILL_NAME_PS2_HERO_CRT_RATE;
    public static string PET_SKILL_NAME_PS2_HERO_CRT_DUNGEON;
    public static string PET_SKILL_NAME_PS1_PET_ATT_ME;
    public static string PET_SKILL_NAME_PS1_PET_CRT_RATE_ME;
    public static string PET_SKILL_NAME_PS1_PET_CRT_ME;
    public static string PET_SKILL_NAME_PS1_PET_ATT_WE;
    public static string PET_SKILL_NAME_PS1_PET_CRT_RATE_WE;
    public static string PET_SKILL_NAME_PS1_PET_CRT_WE;
    public static string PET_SKILL_NAME_PS5_3SHOP_RING;
    public static string PET_SKILL_NAME_PS5_3JELWE_RING;
    public static string PET_SKILL_NAME_PS5_3HEROATT_RING;
    public static string PET_SKILL_NAME_PS5_4EMBLE_RING;
    public static string PET_SKILL_NAME_PS5_5ALL_RING;
    public static string PET_SKILL_NAME_PS5_6ALL_RING;
    public static string PET_SKILL_NAME_PS6_PETATT;
    public static string PET_SKILL_NAME_PS6_PETCRT;
    public static string PET_SKILL_NAME_PS6_ATT;
    public static string PET_SKILL_NAME_PS6_GOLD;
    public static string PET_SKILL_NAME_PS6_JEWEL;
    public static string PET_SKILL_NAME_PS6_MONGOLD;
    public static string PET_SKILL_NAME_PS7_GOLD;
    public static string PET_SKILL_NAME_PS7_PETCRT;
    public static string PET_SKILL_NAME_PS7_PETATT;
    public static string PET_SKILL_NAME_PS7_MONGOLD;
    public static string PET_SKILL_NAME_PS7_JEWEL;
    public static string PET_SKILL_NAME_PS7_ATT;



    /// <summary>
    /// Text fields are grouped by the PS prefix: PS1, PS2, PS3, PS5, PS6 and PS7, then the PS_ALL
    /// pair. No PS4 group is declared here.
    /// </summary>
    public static string PET_SKILL_TEXT_PS1_PET_ATT_ME;
    public static string PET_SKILL_TEXT_PS1_PET_CRT_RATE_ME;
    public static string PET_SKILL_TEXT_PS1_PET_CRT_ME;
    public static string PET_SKILL_TEXT_PS1_PET_ATT_WE;
    public static string PET_SKILL_TEXT_PS1_PET_CRT_RATE_WE;
    public static string PET_SKILL_TEXT_PS1_PET_CRT_WE;

    public static string PET_SKILL_TEXT_PS2_HERO_ATT;
    public static string PET_SKILL_TEXT_PS2_HERO_SPD;
    public static string PET_SKILL_TEXT_PS2_HERO_CRT;
    public static string PET_SKILL_TEXT_PS2_HERO_ATT_DUNGEON;
    public static string PET_SKILL_TEXT_PS2_HERO_CRT_RATE;
    public static string PET_SKILL_TEXT_PS2_HERO_CRT_DUNGEON;

    public static string PET_SKILL_TEXT_PS3_EMBLE;
    public static string PET_SKILL_TEXT_PS3_SHOP_SELL_GOLD;
    public static string PET_SKILL_TEXT_PS3_SHOP_UP_GOLD;
    public static string PET_SKILL_TEXT_PS3_SHOP_CHANGE_GOLD;
    public static string PET_SKILL_TEXT_PS3_MONSTER_JEWEL;
    public static string PET_SKILL_TEXT_PS3_MONSTER_GOLD;

    public static string PET_SKILL_TEXT_PS5_3SHOP_RING;
    public static string PET_SKILL_TEXT_PS5_3JELWE_RING;
    public static string PET_SKILL_TEXT_PS5_3HEROATT_RING;
    public static string PET_SKILL_TEXT_PS5_4EMBLE_RING;
    public static string PET_SKILL_TEXT_PS5_5ALL_RING;
    public static string PET_SKILL_TEXT_PS5_6ALL_RING;
    /// <summary>
    /// Six separate PS6_EMBLE fields with suffixes 10 to 60 in steps of 10. Nothing here computes
    /// the field from a number, so any numeric selection must be mapped by hand.
    /// </summary>
    public static string PET_SKILL_TEXT_PS6_EMBLE_10;
    public static string PET_SKILL_TEXT_PS6_EMBLE_20;
    public static string PET_SKILL_TEXT_PS6_EMBLE_30;
    public static string PET_SKILL_TEXT_PS6_EMBLE_40;
    public static string PET_SKILL_TEXT_PS6_EMBLE_50;
    public static string PET_SKILL_TEXT_PS6_EMBLE_60;
    public static string PET_SKILL_TEXT_PS7_SHOP_SELL_GOLD;
    public static string PET_SKILL_TEXT_PS7_PET_CRT_WE;
    public static string PET_SKILL_TEXT_PS7_PET_ATT_WE;
    public static string PET_SKILL_TEXT_PS7_MONSTER_GOLD;
    public static string PET_SKILL_TEXT_PS7_MONSTER_JEWEL;
    public static string PET_SKILL_TEXT_PS7_HERO_ATT;
    public static string PET_SKILL_TEXT_PS_ALL_X2;
    public static string PET_SKILL_TEXT_PS_ALL_X4;



    /// <summary>
    /// Only sorts 6 and 7 have a DOUBLE_CONDITION field.
    /// </summary>
    public static string PET_SORT6_DOUBLE_CONDITION;
    public static string PET_SORT7_DOUBLE_CONDITION;

    /// <summary>
    /// Only sorts 1, 4, 6 and 7 have their own tip field. PET_SORT_BASE_TIP is the one tip declared
    /// without a sort number.
    /// </summary>
    public static string PET_SORT1_TIP;
    public static string PET_SORT6_TIP;
    public static string PET_SORT7_TIP;
    public static string PET_SORT4_TIP;
    public static string PET_SORT_BASE_TIP;
    public static string PET_DOUBLE_TEXT_BEFORE;
    public static string PET_DOUBLE_TEXT_AFTER;


    public static string HONOR_EMBLE_BAG;
    public static string HONOR_EMBLE_BAG_TEXT;
    public static string WEAPON_NECKLESS_LOCK;
    public static string DIMENTION_GATCHA;

    public static string TEXT_SOULRING_INFO;

    public static string TEXT_SOULRING_SLOT;
    public static string TEXT_SOULRING_SLOT_OPEN;
    public static string TEXT_SOULRING_SLOT_LOCK;

    public static string SOUL_FIELD_GETLIST_GOLD;
    public static string SOUL_FIELD_GETLIST_RING;
    public static string SOUL_FIELD_GETLIST_WEAPON;
    public static string SOUL_FIELD_GETLIST_RELICE;
    public static string SOUL_OPT_CHANGE_COUNT;

    public static string SOUL_SUPER_WEAPON;
    public static string SOUL_RING;
    public static string SOUL_RELICE;

    /// <summary>
    /// Five manager equipment name fields, followed by a separate name and text pair for the magic
    /// box.
    /// </summary>
    public static string MANAGER_ARMOR_NAME;
    public static string MANAGER_TIARA_NAME;
    public static string MANAGER_GLOVE_NAME;
    public static string MANAGER_SHOES_NAME;
    public static string MANAGER_CAPE_NAME;

    public static string MANAGER_MAGIC_BOX_NAME;
    public static string MANAGER_MAGIC_BOX_TEXT;



    /// <summary>
    /// Unlike everything above, these are instance fields: each GLOBAL object gets its own pair,
    /// both starting at GLOBAL.TAG.NOTAG. The static Init cannot touch them without an instance,
    /// and it does not.
    /// </summary>
    public GLOBAL.TAG ComboBase = GLOBAL.TAG.NOTAG;
    public GLOBAL.TAG ComboArg1 = GLOBAL.TAG.NOTAG;

    /// <summary>
    /// Private per-object field that defaults to null. Being an instance member, it is separate
    /// from the static strings that Init's branches run alongside.
    /// </summary>
    private string m_Word;


    /// <summary>
    /// Static entry point that sets the language and runs the matching setup calls. It has no guard
    /// against repeat calls, so calling it again reads the language afresh and reruns the whole
    /// sequence. The field values end up as whatever the last run assigned.
    /// </summary>
    public static void Init()
	{
      
        // The language is stored first, so the value tested by the branch is the same one left in
        // RootInit.LANGUAGE. String == in C# is ordinal and case-sensitive: only exactly "Korean"
        // takes this branch, while "korean", any other text or null goes to the else branch. A
        // null comparison returns false without throwing.
        RootInit.LANGUAGE = DEF.GetLanguage();
        if (RootInit.LANGUAGE == "Korean")
        {
            // The Korean group makes seventeen calls, and each one has an _EN counterpart in the
            // else branch.
            Set_ACCESSORY_NAME();
            Set_VILLAGE_NAME();
            Set_NAME_WEAPON();
            Set_SoulRing();
            Set_EMBLE_NACKLACE_NAME();
            // InitBase runs only after the five naming setters above it. That position matches
            // InitBase_EN in the English branch, so moving one without the other would make the
            // two languages set up in different orders.
            InitBase();
            Set_EMBLE_UPGRADE_TEXT();
            SetRankingItem();
            SetRankingLevelName();
            Set_DIMENTION_TEXT();
            // Here Set_NAME_JEWEL runs after Set_DIMENTION_TEXT. The English branch calls its pair
            // the other way round, so an edit that depends on their order has to check both
            // branches.
            Set_NAME_JEWEL();
            Set_ACCESSORY_GRADE();
            Set_SOUL_ITEM_ELSE();
            Set_SHIRT_NAME_TEXT();
            Set_PET();
            Set_FATHER_ITEM();
            Set_MANAGER_NAME_TEXT();
        }
        else
        {


            // Every language other than exactly "Korean" lands here, so this branch is the default
            // path for all non-Korean settings.
            Set_ACCESSORY_NAME_EN();
            Set_VILLAGE_NAME_EN();
            Set_NAME_WEAPON_EN();
            Set_SoulRing_EN();
            Set_EMBLE_NACKLACE_NAME_EN();
            InitBase_EN();
            Set_EMBLE_UPGRADE_TEXT_EN();
            SetRankingItem_EN();
            SetRankingLevelName_EN();
            // Set_NAME_JEWEL_EN comes before Set_DIMENTION_TEXT_EN, the reverse of the Korean
            // branch.
            Set_NAME_JEWEL_EN();
            
            Set_DIMENTION_TEXT_EN();

            Set_ACCESSORY_GRADE_EN();
            Set_SOUL_ITEM_ELSE_EN();
            Set_SHIRT_NAME_TEXT_EN();
            Set_PET_EN();
            Set_FATHER_ITEM_EN();
            Set_MANAGER_NAME_TEXT_EN();
        }


        // Runs after whichever branch was taken, so it comes after all seventeen language-specific
        // calls in both cases. It is the only setup call shared by both languages.
        Set_Combination();

    }

}

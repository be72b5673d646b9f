using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class GLOBAL
{
    /// <summary>
    /// Fills the English name and description tables for soul necklaces, soul stones, soul stone
    /// items, shields, swords and event swords, writing into static arrays by fixed index. If any
    /// target array is shorter than the highest index written to it, the assignment throws
    /// IndexOutOfRangeException. NAME_SWORD, for example, needs room for indices 0 through 138.
    /// </summary>
    public static void Set_NAME_WEAPON_EN()
    {
        // The four necklace and stone blocks set indices 0 to 8 in the same shuffled order (7
        // comes before 4, and 6 before 5). Each index is still written exactly once per block, so
        // the order of lines has no effect on the result.
        NAME_SOUL_NECKLACE[0] = "Necklace of Power";
        NAME_SOUL_NECKLACE[1] = "Necklace of Energy";
        NAME_SOUL_NECKLACE[2] = "Necklace of Friendship";
        NAME_SOUL_NECKLACE[3] = "Necklace of Elastic ";
        NAME_SOUL_NECKLACE[7] = "Necklace of Honor";
        NAME_SOUL_NECKLACE[4] = "Necklace of Wealth";
        NAME_SOUL_NECKLACE[6] = "Necklace of Collector";
        NAME_SOUL_NECKLACE[5] = "Necklace of Greed";
        NAME_SOUL_NECKLACE[8] = "Necklace of Opportunity";
        // The {P} token stays in the text; nothing in this method replaces it. Code that displays
        // the description is expected to swap in the bonus value.
        TEXT_SOUL_NECKLACE[0] = "Increases the ATK by {P}";
        TEXT_SOUL_NECKLACE[1] = "Increases the CRT by {P}";
        TEXT_SOUL_NECKLACE[2] = "Increases the ATK of pets by {P}";
        TEXT_SOUL_NECKLACE[3] = "Increases the CRT of pets by {P}";
        TEXT_SOUL_NECKLACE[7] = "Increases the amount of the Honor Point by {P} at rebirth";
        TEXT_SOUL_NECKLACE[4] = "Increases the Quest Gold by {P}";
        TEXT_SOUL_NECKLACE[6] = "Increases the Monster Material by {P} ";
        TEXT_SOUL_NECKLACE[5] = "Increases the Monster Gold by {P}";
        TEXT_SOUL_NECKLACE[8] = "can have up to {P} Super CRTs";

        // {G} is left untouched here and is filled in wherever the stone name is shown.
        NAME_SOUL_STONE[0] = "{G} A Piece of Power";
        NAME_SOUL_STONE[1] = "{G} A Piece of Energy";
        NAME_SOUL_STONE[2] = "{G} A Piece of Friendship";
        NAME_SOUL_STONE[3] = "{G} A Piece of Elastic";
        NAME_SOUL_STONE[7] = "{G} A Piece of Honor";
        NAME_SOUL_STONE[4] = "{G} A Piece of Wealth";
        NAME_SOUL_STONE[6] = "{G} A Piece of Collector";
        NAME_SOUL_STONE[5] = "{G} A Piece of Greed";
        NAME_SOUL_STONE[8] = "{G} A Piece of Opportunity";
        // The [%] marker is replaced now with the necklace name, so these lines must stay after
        // the NAME_SOUL_NECKLACE block. Worked example: index 0 becomes "Adds the ATK by {P}% by
        // powering-up {C}Necklace of Power", with {P} and {C} still open for later substitution.
        TEXT_SOUL_STONE[0] = "Adds the ATK by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[0]);
        TEXT_SOUL_STONE[1] = "Adds the CRT by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[1]);
        TEXT_SOUL_STONE[2] = "Adds the ATK of pets by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[2]);
        TEXT_SOUL_STONE[3] = "Adds the CRT of pets by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[3]);
        TEXT_SOUL_STONE[7] = "Adds the Honor Point by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[7]);
        TEXT_SOUL_STONE[4] = "Adds the Quest Gold by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[4]);
        TEXT_SOUL_STONE[6] = "Adds the Monster Material by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[6]);
        TEXT_SOUL_STONE[5] = "Adds the Monster Gold by {P}% by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[5]);
        // Unlike indices 0 to 7, this text has no percent sign after {P}, so the value shown for
        // it is a count rather than a percentage.
        TEXT_SOUL_STONE[8] = "Increases the number of the Super CRTs by {P} by powering-up {C}[%]".Replace("[%]", NAME_SOUL_NECKLACE[8]);

        // NAME_NECKLACE takes 15 entries, indices 0 through 14, all set in ascending order.
        NAME_NECKLACE[0] = "Hard Soul Stone";
        NAME_NECKLACE[1] = "Red Soul Stone";
        NAME_NECKLACE[2] = "Blue Soul Stone";
        NAME_NECKLACE[3] = "Soul Stone of the Forest";
        NAME_NECKLACE[4] = "Darkness Soul Stone";
        NAME_NECKLACE[5] = "Soul Stone of Dragon Knight";
        NAME_NECKLACE[6] = "Mysterious Soul Stone";
        NAME_NECKLACE[7] = "Healing Soul Stone";
        NAME_NECKLACE[8] = "Heroic Soul Stone";
        NAME_NECKLACE[9] = "Legendary Soul Stone";
        NAME_NECKLACE[10] = "Fairy Soul Stone";
        NAME_NECKLACE[11] = "Moonlight Soul Stone";
        NAME_NECKLACE[12] = "Soul Stone of Nature";
        NAME_NECKLACE[13] = "Chaotic Soul Stone";
        NAME_NECKLACE[14] = "Maze Soul Stone";

        // NAME_DEFENSE takes 21 entries, indices 0 through 20.
        NAME_DEFENSE[0] = "Training Shield";
        NAME_DEFENSE[1] = "Starter's Shield";
        NAME_DEFENSE[2] = "Knight's Shield";
        NAME_DEFENSE[3] = "Gladiator's Shield";
        NAME_DEFENSE[4] = "Shield of the Blue Energy";
        NAME_DEFENSE[5] = "Shield of Dragon Knight";
        NAME_DEFENSE[6] = "Captain's Shield";
        NAME_DEFENSE[7] = "Shield of Light";
        NAME_DEFENSE[8] = "Blessed Shield";
        NAME_DEFENSE[9] = "Devil Shield";
        NAME_DEFENSE[10] = "Shield of Gold";
        NAME_DEFENSE[11] = "Shield of Ancient Knight";
        NAME_DEFENSE[12] = "Shield of the Viking";
        NAME_DEFENSE[13] = "Troll's Shield";
        NAME_DEFENSE[14] = "Shield of the Warrior";
        NAME_DEFENSE[15] = "Holy Shield";
        NAME_DEFENSE[16] = "White Shield";
        NAME_DEFENSE[17] = "Shield of Chastity";
        NAME_DEFENSE[18] = "Shield of the Red Dragon";
        NAME_DEFENSE[19] = "Shield of the White Knight";
        NAME_DEFENSE[20] = "Shield of Devil";

        // NAME_SWORD is written in contiguous blocks from 0 to 138, 139 entries in all, with no
        // gaps. A new sword name must take the next free index, or it will overwrite an existing
        // entry.
        NAME_SWORD[0] = "Stick";
        NAME_SWORD[1] = "Training Sword";
        NAME_SWORD[2] = "Dagger";
        NAME_SWORD[3] = "Long Sword";
        NAME_SWORD[4] = "Pointed sword";
        NAME_SWORD[5] = "Great Sword";
        NAME_SWORD[6] = "Knight's Longsword";
        NAME_SWORD[7] = "Knight's Pointed sword";
        NAME_SWORD[8] = "Knight's Greatsword";
        NAME_SWORD[9] = "Hero's Pointed sword";
        NAME_SWORD[10] = "Hero's Greatsword";
        NAME_SWORD[11] = "Sword of the Knights";
        NAME_SWORD[12] = "Sword of the Red Knight";
        NAME_SWORD[13] = "Warrior's Spear";
        NAME_SWORD[14] = "Master's Sword";
        NAME_SWORD[15] = "Blood Greatsword";
        NAME_SWORD[16] = "Devil's Sword";
        NAME_SWORD[17] = "Stick of Hell";
        NAME_SWORD[18] = "Hero's Blue Sword";
        NAME_SWORD[19] = "Giant's Hammer";
        NAME_SWORD[20] = "Hammer of Fury";
        NAME_SWORD[21] = "The Devil's Ax";
        NAME_SWORD[22] = "Mace of Battle God";
        NAME_SWORD[23] = "Fire of Hell";
        NAME_SWORD[24] = "Golden Knight's Ax";
        NAME_SWORD[25] = "Lightsaber";
        NAME_SWORD[26] = "Ice Flower";
        NAME_SWORD[27] = "Curvy Sword";
        NAME_SWORD[28] = "Sword of the Sun";
        NAME_SWORD[29] = "The Great King's Ax";
        NAME_SWORD[30] = "Thunderbolt";
        NAME_SWORD[31] = "Lollipop";
        NAME_SWORD[32] = "A ruler of a Dimension";
        NAME_SWORD[33] = "Boomerang of Memory";
        NAME_SWORD[34] = "Devil's Claw";
        NAME_SWORD[35] = "Ruler of Chaos";
        NAME_SWORD[36] = "Hercules";
        NAME_SWORD[37] = "Great Wizard Broom";
        NAME_SWORD[38] = "Green Dragon Crescent Blade";
        NAME_SWORD[39] = "Tennis Racket";
        NAME_SWORD[40] = "Golden Club";
        NAME_SWORD[41] = "Staff of the Death";
        NAME_SWORD[42] = "Wand of Mystery";
        NAME_SWORD[43] = "Sword of Lightning";

        NAME_SWORD[44] = "Wide Blade ";
        NAME_SWORD[45] = "Ice Queen's Sword";
        NAME_SWORD[46] = "Sword of Red Soul";
        NAME_SWORD[47] = "Fencing Sword of Light Speed";
        NAME_SWORD[48] = "Light Warrior's Ax";
        NAME_SWORD[49] = "Long Red Blood";
        NAME_SWORD[50] = "Silent Saber";

        NAME_SWORD[51] = "Legendary Saber";
        NAME_SWORD[52] = "Sword of Flame";
        NAME_SWORD[53] = "Sword of Freeze";
        NAME_SWORD[54] = "Sword of the Raiders";
        NAME_SWORD[55] = "Judge of Evil";
        NAME_SWORD[56] = "Sword of the Red Warrior";
        NAME_SWORD[57] = "Black Witch's Sword";
        NAME_SWORD[58] = "Heavenly Sword";
        NAME_SWORD[59] = "The Sword of State";
        NAME_SWORD[60] = "Leaf of the Green Frog";
        NAME_SWORD[61] = "Sword of the Black Sun";
        NAME_SWORD[62] = "Cruel bamboo Stick";

        NAME_SWORD[63] = "Sword of Jewel";
        NAME_SWORD[64] = "Red Devil's Sword";
        NAME_SWORD[65] = "Noble Sword";
        NAME_SWORD[66] = "Sword of the Future Warrior";
        NAME_SWORD[67] = "Sword of Pharaoh";
        NAME_SWORD[68] = "Rudolph's Horn";
        NAME_SWORD[69] = "Sword of the Knights of Light  ?";
        NAME_SWORD[70] = "Imperial Sword";
        NAME_SWORD[71] = "Guardian's Greatsword";
        NAME_SWORD[72] = "Bash Slayer";
        NAME_SWORD[73] = "Moonlight Fairy Staff";
        NAME_SWORD[74] = "Fascinating Blood Lancer";
        NAME_SWORD[75] = "Blessed Crystal";
        NAME_SWORD[76] = "Sword of Heavenly Knight";
        NAME_SWORD[77] = "Sword of the Blue Dragon Knight";
        NAME_SWORD[78] = "Hammer of Despair";
        NAME_SWORD[79] = "Sword of the Pirate King";
        NAME_SWORD[80] = "Golden Knight's Ax";
        NAME_SWORD[81] = "Wings of Heaven";
        NAME_SWORD[82] = "Thunder Slayer";

        NAME_SWORD[83] = "Black Dragon Crescent Blade";
        NAME_SWORD[84] = "Emperor's Secret Sword";
        NAME_SWORD[85] = "Staff of Heaven";
        NAME_SWORD[86] = "Sword of the Golden Knight";

        //신규 검
        NAME_SWORD[87] = "Great Sword of belief";
        NAME_SWORD[88] = "Black shadow";
        NAME_SWORD[89] = "Blade dragon";
        NAME_SWORD[90] = "Judge of fate";
        NAME_SWORD[91] = "Rose of blood";
        NAME_SWORD[92] = "Sword of Medusa";
        NAME_SWORD[93] = "Steel Breaker";
        NAME_SWORD[94] = "Dragon Slayer";

        NAME_SWORD[95] = "Chain of Devil";
        NAME_SWORD[96] = "Red Dragon";
        NAME_SWORD[97] = "Legend Power";
        NAME_SWORD[98] = "Black Thunder";
        NAME_SWORD[99] = "Breath of Phoenix";
        NAME_SWORD[100] = "Medusa's Sword";
        NAME_SWORD[101] = "Time space";

        NAME_SWORD[102] = "Spirit of rock";
        NAME_SWORD[103] = "Magic of flower";
        NAME_SWORD[104] = "Pharaoh's secret ";
        NAME_SWORD[105] = "Phoenix's wing";
        NAME_SWORD[106] = "Lion king";
        NAME_SWORD[107] = "Madness blade";
        NAME_SWORD[108] = "Angel breath";
        NAME_SWORD[109] = "Dragon power";

        NAME_SWORD[110] = "Incredible judge";
        NAME_SWORD[111] = "Hell fire";
        NAME_SWORD[112] = "Hammer of devildom";
        NAME_SWORD[113] = "Blue dragon";
        NAME_SWORD[114] = "Black Titan";
        NAME_SWORD[115] = "Soul of phoenix";
        NAME_SWORD[116] = "Time counter";
        NAME_SWORD[117] = "Parao's judge";
        NAME_SWORD[118] = "Angel counter ";
        NAME_SWORD[119] = "Devil dragon";
        NAME_SWORD[120] = "Legend of sword's king";
        NAME_SWORD[121] = "Martan's secret";
        NAME_SWORD[122] = "Black soul";
        NAME_SWORD[123] = "Mechanic 078";
        NAME_SWORD[124] = "Time twister";

        NAME_SWORD[125] = "Crazy power";
        NAME_SWORD[126] = "Mechanic plus";
        NAME_SWORD[127] = "devil temptation";

        NAME_SWORD[128] = "Heart of paladin";
        NAME_SWORD[129] = "Great sunshine";
        NAME_SWORD[130] = "Blue red dragon";
        NAME_SWORD[131] = "Ancontas";
        NAME_SWORD[132] = "Ultimate power";
        NAME_SWORD[133] = "Thunder twister";
        NAME_SWORD[134] = "Oh my chicken";
        NAME_SWORD[135] = "Cyborg 2090";
        NAME_SWORD[136] = "Lava slayer";
        NAME_SWORD[137] = "Breath of dragon";
        NAME_SWORD[138] = "Crazy electric saw";

        // EVENT_SWORD_NAME is a separate table with its own indices 0 to 2. It does not continue
        // the NAME_SWORD numbering.
        EVENT_SWORD_NAME[0] = "Santa's wand";
        EVENT_SWORD_NAME[1] = "Power stick";
        EVENT_SWORD_NAME[2] = "Golden cross";
    }
    /// <summary>
    /// Writes the Korean grade prefixes into ACCESSORY_GRADE. Set_ACCESSORY_GRADE_EN writes the
    /// same seven slots, so whichever of the two runs last decides the language.
    /// </summary>
    public static void Set_ACCESSORY_GRADE()
    {
        // Grade 0 holds only the colour tag with no word after it, so a grade-0 name is shown with
        // no prefix.
        ACCESSORY_GRADE[0] = "[ffffff]";
        // Every grade from 1 up ends in a trailing space, so the prefix can be joined directly in
        // front of an item name. The hex code in brackets sets the colour of the text that
        // follows.
        ACCESSORY_GRADE[1] = "[ffffff]단단한 ";
        ACCESSORY_GRADE[2] = "[ffffff]세련된 ";
        ACCESSORY_GRADE[3] = "[ffffff]화려한 ";
        ACCESSORY_GRADE[4] = "[F8C02CFF]신비한 ";
        ACCESSORY_GRADE[5] = "[00FFBFFF]전설의 ";
        // This colour tag has eight hex digits like the others, and like the other eight-digit
        // tags it ends in FF.
        ACCESSORY_GRADE[6] = "[00FF00FF]초월 ";
    }
    /// <summary>
    /// English counterpart of Set_ACCESSORY_GRADE: same indices 0 to 6, same colour tags, with only
    /// the words changed.
    /// </summary>
    public static void Set_ACCESSORY_GRADE_EN()
    {
        ACCESSORY_GRADE[0] = "[ffffff]";
        ACCESSORY_GRADE[1] = "[ffffff]Hard ";
        ACCESSORY_GRADE[2] = "[ffffff]Refined ";
        ACCESSORY_GRADE[3] = "[ffffff]Fancy ";
        ACCESSORY_GRADE[4] = "[F8C02CFF]Mysterious ";
        ACCESSORY_GRADE[5] = "[00FFBFFF]Legendary ";
        ACCESSORY_GRADE[6] = "[00FF00FF]Super ";
    }
    
    /// <summary>
    /// Writes the Korean ring names, indices 0 to 7. Set_SoulRing builds SOULRING_NAME from these,
    /// so one of the ACCESSORY_NAME setters has to run before it.
    /// </summary>
    public static void Set_ACCESSORY_NAME()
    {
        ACCESSORY_NAME[0] = "우정의 반지";
        ACCESSORY_NAME[1] = "탄력의 반지";
        ACCESSORY_NAME[2] = "힘의 반지";
        ACCESSORY_NAME[3] = "기력의 반지";
        ACCESSORY_NAME[4] = "명예의 반지";
        ACCESSORY_NAME[5] = "재력의 반지";
        ACCESSORY_NAME[6] = "수집가의 반지";
        ACCESSORY_NAME[7] = "탐욕의 반지";
    }
    /// <summary>
    /// The ring order differs from the necklace order: Friendship is ring 0 but necklace 2, and
    /// Power is ring 2 but necklace 0. The remapping in SOULRING_TEXT and HONOR_EMBLE_TEXT follows
    /// from this.
    /// </summary>
    public static void Set_ACCESSORY_NAME_EN()
    {
        ACCESSORY_NAME[0] = "Ring of Friendship";
        ACCESSORY_NAME[1] = "Ring of Elastic ";
        ACCESSORY_NAME[2] = "Ring of Power";
        ACCESSORY_NAME[3] = "Ring of Energy";
        ACCESSORY_NAME[4] = "Ring of Honor";
        ACCESSORY_NAME[5] = "Ring of Wealth";
        ACCESSORY_NAME[6] = "Ring of Collector";
        ACCESSORY_NAME[7] = "Ring of Greed";
    }

    /// <summary>
    /// Sets the Korean emblem names and copies descriptions from TEXT_SOUL_NECKLACE.
    /// Set_NAME_WEAPON_EN, or whatever else fills TEXT_SOUL_NECKLACE, must run first; otherwise the
    /// copies pick up whatever those slots hold at that moment.
    /// </summary>
    public static void Set_EMBLE_NACKLACE_NAME()
    {
        HONOR_EMBLE[0] = "우정의 엠블럼";
        HONOR_EMBLE[1] = "탄력의 엠블럼";
        HONOR_EMBLE[2] = "힘의 엠블럼";
        HONOR_EMBLE[3] = "기력의 엠블럼";
        HONOR_EMBLE[4] = "명예의 엠블럼";
        HONOR_EMBLE[5] = "재력의 엠블럼";
        HONOR_EMBLE[6] = "수집가의 엠블럼";
        HONOR_EMBLE[7] = "탐욕의 엠블럼";
        HONOR_EMBLE[8] = "풍요의 엠블럼";
        HONOR_EMBLE[9] = "광속의 엠블럼";

        // Maps emblem index to necklace index by bonus. Emblem 0 (Friendship) takes necklace text
        // 2, which raises pet ATK, and emblem 2 (Power) takes necklace text 0, which raises ATK.
        // Because strings are immutable, these are snapshots: if TEXT_SOUL_NECKLACE is reassigned
        // later, this method has to run again to pick up the change.
        HONOR_EMBLE_TEXT[2] = TEXT_SOUL_NECKLACE[0];
        HONOR_EMBLE_TEXT[3] = TEXT_SOUL_NECKLACE[1];
        HONOR_EMBLE_TEXT[0] = TEXT_SOUL_NECKLACE[2];
        HONOR_EMBLE_TEXT[1] = TEXT_SOUL_NECKLACE[3];
        HONOR_EMBLE_TEXT[4] = TEXT_SOUL_NECKLACE[7];
        HONOR_EMBLE_TEXT[5] = TEXT_SOUL_NECKLACE[4];
        HONOR_EMBLE_TEXT[6] = TEXT_SOUL_NECKLACE[6];
        HONOR_EMBLE_TEXT[7] = TEXT_SOUL_NECKLACE[5];
        // Indices 8 and 9 have no necklace equivalent. They put the string returned by
        // GetStringGlobal for KNIGHT_SOUL_TEXT_1 in place of [%] and leave {P} open.
        HONOR_EMBLE_TEXT[8] = "[%] 1회 최대 획득량을 {P} 올려줍니다".Replace("[%]",GetStringGlobal( GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        HONOR_EMBLE_TEXT[9] = "[%] 획득 속도를 {P} 올려줍니다".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
    }
    /// <summary>
    /// English counterpart of Set_EMBLE_NACKLACE_NAME. It writes the same ten HONOR_EMBLE slots and
    /// the same HONOR_EMBLE_TEXT slots, so whichever runs last decides the language.
    /// </summary>
    public static void Set_EMBLE_NACKLACE_NAME_EN()
    {
        HONOR_EMBLE[0] = "Emble of Friendship";
        HONOR_EMBLE[1] = "Emble of Elastic ";
        HONOR_EMBLE[2] = "Emble of Power";
        HONOR_EMBLE[3] = "Emble of Energy";
        HONOR_EMBLE[4] = "Emble of Honor";
        HONOR_EMBLE[5] = "Emble of Wealth";
        HONOR_EMBLE[6] = "Emble of Collector";
        HONOR_EMBLE[7] = "Emble of Greed";
        HONOR_EMBLE[8] = "Emble of Rich";
        HONOR_EMBLE[9] = "Emble of Speed";

        // Uses the same ring-order to necklace-order mapping as the Korean version. Any change to
        // one mapping needs the same change in the other, and in SOULRING_TEXT.
        HONOR_EMBLE_TEXT[2] = TEXT_SOUL_NECKLACE[0];
        HONOR_EMBLE_TEXT[3] = TEXT_SOUL_NECKLACE[1];
        HONOR_EMBLE_TEXT[0] = TEXT_SOUL_NECKLACE[2];
        HONOR_EMBLE_TEXT[1] = TEXT_SOUL_NECKLACE[3];
        HONOR_EMBLE_TEXT[4] = TEXT_SOUL_NECKLACE[7];
        HONOR_EMBLE_TEXT[5] = TEXT_SOUL_NECKLACE[4];
        HONOR_EMBLE_TEXT[6] = TEXT_SOUL_NECKLACE[6];
        HONOR_EMBLE_TEXT[7] = TEXT_SOUL_NECKLACE[5];
        HONOR_EMBLE_TEXT[8] = "[%] increases max amount you get by {P}".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        HONOR_EMBLE_TEXT[9] = "[%] increases obtaining speed by {P}".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
    }
    
    /// <summary>
    /// Writes the Korean names of the seven miscellaneous soul items, indices 0 to 6. The English
    /// setter below overwrites the same slots.
    /// </summary>
    public static void Set_SOUL_ITEM_ELSE()
    {
        SOUL_ITEM_ELSE[0] = "영혼 조각";
        SOUL_ITEM_ELSE[1] = "진화석";
        SOUL_ITEM_ELSE[2] = "축복 진화석";
        SOUL_ITEM_ELSE[3] = "무기 강화석";
        SOUL_ITEM_ELSE[4] = "축복 무기 강화석";
        SOUL_ITEM_ELSE[5] = "방어구 강화석";
        SOUL_ITEM_ELSE[6] = "축복 방어구 강화석";
    }
    /// <summary>
    /// English names for the same seven slots, in the same index order as the Korean version.
    /// </summary>
    public static void Set_SOUL_ITEM_ELSE_EN()
    {
        SOUL_ITEM_ELSE[0] = "A Piece of Soul";
        SOUL_ITEM_ELSE[1] = "Evolution Stone";
        SOUL_ITEM_ELSE[2] = "Blessed Evolution Stone ";
        SOUL_ITEM_ELSE[3] = "Weapon Stones";
        SOUL_ITEM_ELSE[4] = "Blessed Weapon Stones";
        SOUL_ITEM_ELSE[5] = "Armor Stones";
        SOUL_ITEM_ELSE[6] = "Blessed Armor Stones";
    }
    
    /// <summary>
    /// Builds all soul hunting-field and soul-ring strings in Korean. It reads ACCESSORY_NAME and
    /// TEXT_SOUL_NECKLACE, so the setters for those tables must have run first, and it fills
    /// several single-string fields used as templates.
    /// </summary>
    public static void Set_SoulRing()
    {
        // The three field tables all use indices 0 to 9, one per field level. The entries at the
        // same index in SOUL_FIELD_NAME, SOUL_FIELD_ITEMINFO and SOUL_FIELD_LOCK describe the same
        // field.
        SOUL_FIELD_NAME[0] = "영혼 사냥터 LV.1";
        SOUL_FIELD_NAME[1] = "영혼 사냥터 LV.2";
        SOUL_FIELD_NAME[2] = "영혼 사냥터 LV.3";
        SOUL_FIELD_NAME[3] = "영혼 사냥터 LV.4";
        SOUL_FIELD_NAME[4] = "영혼 사냥터 LV.5";
        SOUL_FIELD_NAME[5] = "영혼 사냥터 LV.6";
        SOUL_FIELD_NAME[6] = "영혼 사냥터 LV.7";
        SOUL_FIELD_NAME[7] = "영혼 사냥터 LV.8";
        SOUL_FIELD_NAME[8] = "영혼 사냥터 LV.9";
        SOUL_FIELD_NAME[9] = "영혼 사냥터 LV.10";
        SOUL_FIELD_ITEMINFO[0] = "영혼 반지 드랍률 1%";
        SOUL_FIELD_ITEMINFO[1] = "영혼 반지 드랍률 5%";
        SOUL_FIELD_ITEMINFO[2] = "★1 투혼 장비.\n영혼 반지 드랍률 10%";
        SOUL_FIELD_ITEMINFO[3] = "★1 투혼 악세사리.\n영혼 반지 드랍률 10%";
        SOUL_FIELD_ITEMINFO[4] = "★1 투혼 검.\n영혼 반지 드랍률 10%";
        SOUL_FIELD_ITEMINFO[5] = "★2 투혼 장비.\n영혼 반지 드랍률 15%";
        SOUL_FIELD_ITEMINFO[6] = "★2 투혼 악세사리.\n영혼 반지 드랍률 15%";
        SOUL_FIELD_ITEMINFO[7] = "★2 투혼 검.\n영혼 반지 드랍률 15%";
        SOUL_FIELD_ITEMINFO[8] = "★3 투혼 장비.\n영혼 반지 드랍률 20%";
        SOUL_FIELD_ITEMINFO[9] = "★3 투혼 악세사리.\n영혼 반지 드랍률 20%";
        // Field 0 gets string.Empty, while every other level carries a requirement message.
        SOUL_FIELD_LOCK[0] = string.Empty;
        SOUL_FIELD_LOCK[1] = "8000층 이상\n입장 가능";
        SOUL_FIELD_LOCK[2] = "★1 이상 투혼 검 착용 시\n입장 가능";
        SOUL_FIELD_LOCK[3] = "★2 이상 투혼 검 착용 시\n입장 가능";
        SOUL_FIELD_LOCK[4] = "★3 이상 투혼 검 착용 시\n입장 가능";
        SOUL_FIELD_LOCK[5] = "★4 이상 투혼 검 착용 시\n입장 가능";
        SOUL_FIELD_LOCK[6] = "★5 이상 투혼 검 착용 시\n입장 가능";
        SOUL_FIELD_LOCK[7] = "★6 이상 투혼 검 착용 시\n입장 가능";
        SOUL_FIELD_LOCK[8] = "★6 이상 투혼 검 착용 시\n입장 가능";
        SOUL_FIELD_LOCK[9] = "★6 이상 투혼 검 착용 시\n입장 가능";

        // "[R]".Replace("[R]", name) yields just the name, so each entry is the fixed prefix
        // joined to ACCESSORY_NAME at the same index. For example, with the Korean names loaded,
        // index 2 becomes "영혼 힘의 반지". The English ring names would get the same Korean prefix.
        SOULRING_NAME[0] ="영혼 "+"[R]".Replace("[R]", ACCESSORY_NAME[0]);
        SOULRING_NAME[1] = "영혼 " + "[R]".Replace("[R]", ACCESSORY_NAME[1]);
        SOULRING_NAME[2] = "영혼 " + "[R]".Replace("[R]", ACCESSORY_NAME[2]);
        SOULRING_NAME[3] = "영혼 " + "[R]".Replace("[R]", ACCESSORY_NAME[3]);
        SOULRING_NAME[4] = "영혼 " + "[R]".Replace("[R]", ACCESSORY_NAME[4]);
        SOULRING_NAME[5] = "영혼 " + "[R]".Replace("[R]", ACCESSORY_NAME[5]);
        SOULRING_NAME[6] = "영혼 " + "[R]".Replace("[R]", ACCESSORY_NAME[6]);
        SOULRING_NAME[7] = "영혼 " + "[R]".Replace("[R]", ACCESSORY_NAME[7]);

        // Uses the same ring-order to necklace-order remapping as HONOR_EMBLE_TEXT: ring 0
        // (Friendship) gets necklace text 2 (pet ATK), and ring 2 (Power) gets necklace text 0
        // (ATK).
        SOULRING_TEXT[2] = TEXT_SOUL_NECKLACE[0];
        SOULRING_TEXT[3] = TEXT_SOUL_NECKLACE[1];
        SOULRING_TEXT[0] = TEXT_SOUL_NECKLACE[2];
        SOULRING_TEXT[1] = TEXT_SOUL_NECKLACE[3];
        SOULRING_TEXT[4] = TEXT_SOUL_NECKLACE[7];
        SOULRING_TEXT[5] = TEXT_SOUL_NECKLACE[4];
        SOULRING_TEXT[6] = TEXT_SOUL_NECKLACE[6];
        SOULRING_TEXT[7] = TEXT_SOUL_NECKLACE[5];

        // A template with [RING] and [TEXT] tokens that are filled in later. The leading hex tag
        // colours the ring name, and [-] ends that colour before the line break.
        TEXT_SOULRING_INFO = "[00FFFFFF][RING][-]\n[TEXT]";
        TEXT_SOULRING_SLOT = "[00FFFFFF][RING] 전용 슬롯[-]";
        TEXT_SOULRING_SLOT_OPEN = "슬롯을 오픈합니다.";
        // Besides [RING], this template has an [LV] token for the required field level. The second
        // colour tag is not closed, so the requirement line stays red to the end.
        TEXT_SOULRING_SLOT_LOCK = "[00FFFFFF][RING] 슬롯[-]\n슬롯을 오픈합니다.\n[ff0000]( 사냥터 레벨 [LV] 이상 )";
        SOUL_RING = "영혼 반지";
        SOUL_SUPER_WEAPON = "투혼장비";
        SOUL_RELICE = "영혼 유물";
        // [G] is left for the accumulated gold amount.
        SOUL_FIELD_GETLIST_GOLD = "[FFED00FF][누적] 금화 +[G] 획득";
        // [ITEM] is replaced right away with SOUL_RING, so the three item-name fields above must
        // be assigned before these lines. Worked example: the result is "[1EFF00FF][누적] 영혼 반지 ★[S]
        // [C]개 획득", where [S] and [C] stay open for the star grade and the count.
        SOUL_FIELD_GETLIST_RING = "[1EFF00FF][누적] [ITEM] ★[S] [C]개 획득".Replace("[ITEM]", SOUL_RING);
        SOUL_FIELD_GETLIST_WEAPON = "[00D5FFFF][누적] [ITEM] ★[S] [C]개 획득".Replace("[ITEM]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_GETLIST_RELICE = "[FF00E3FF][누적] [ITEM] ★[S] [C]개 획득".Replace("[ITEM]", SOUL_RELICE);
        // [C] is left open for the number of option changes.
        SOUL_OPT_CHANGE_COUNT = "옵션 변경 ([C])"; 
    }

}

/*
 * Fills GLOBAL's static text arrays with English strings for costume sets and wings. It writes one
 * set name per index, five effect descriptions per set for the armor, helmet, shirt, pant and sock
 * slots, alternate SUPER wordings for rows 5 through 11, and one description per wing. A single
 * static method does all the work by plain assignment, so every target array must already be
 * allocated and large enough before it runs. Many entries splice in names read from other GLOBAL
 * members at call time, so those members must be filled first. A later change to them only shows
 * up after this method runs again, because each built string is an immutable copy.
 */
using UnityEngine;
using System;
using LitJson;
using System.Security.Cryptography;

public partial class GLOBAL
{
    /// <summary>
    /// Writes every slot by direct index, so SET_BASE_NAME and the five piece arrays need at least
    /// 35 entries, the SUPER arrays at least 12 and WING_TEXT at least 30. A shorter array throws
    /// IndexOutOfRangeException at the first index past its end and leaves all later slots
    /// unwritten. Calling the method again simply overwrites the same slots with freshly built
    /// strings.
    /// </summary>
    public static void Set_SHIRT_NAME_TEXT_EN()
    {
		// Each set name keeps a [%] token marking where another word goes, and this method leaves
		// the token in place. Its position varies by entry: substituting a word W yields "Hunter's
		// W" here but "W of Passion" at index 8.
		SET_BASE_NAME[0] = "Hunter's [%]";
		SET_BASE_NAME[1] = "Seller's [%]";
		SET_BASE_NAME[2] = "Devil's [%]";
		SET_BASE_NAME[3] = "Golden Knight's [%]";
		SET_BASE_NAME[4] = "Assassin's [%]";
		SET_BASE_NAME[5] = "Trainer's [%]";
		SET_BASE_NAME[6] = "Gladiator's [%]";
		SET_BASE_NAME[7] = "Gold merchant's [%]";
		// Indices 8, 9, 11, 21, 23, 24, 25, 28, 29 and 30 put the token first, so the inserted
		// word leads the name. Keep the token when rewording any entry.
		SET_BASE_NAME[8] = "[%] of Passion";
		SET_BASE_NAME[9] = "[%] of Coolness";
		SET_BASE_NAME[10] = "Wizard's [%]";
		SET_BASE_NAME[11] = "[%] of the Wind";
		SET_BASE_NAME[12] = "Immortal [%]";
		SET_BASE_NAME[13] = "Red Devil's [%]";
		SET_BASE_NAME[14] = "Royal Training [%]";
		SET_BASE_NAME[15] = "Master's [%]";
		SET_BASE_NAME[16] = "Tarantula [%]";
		SET_BASE_NAME[17] = "Green Frog [%]";
		SET_BASE_NAME[18] = "Noble [%]";
		SET_BASE_NAME[19] = "Future Warrior's [%]";
		SET_BASE_NAME[20] = "Santa's [%]";		
		SET_BASE_NAME[21] = "[%] of the Knights of Light";
		SET_BASE_NAME[22] = "Crusader's [%]";
		SET_BASE_NAME[23] = "[%] of Heavenly Knight";
		SET_BASE_NAME[24] = "[%] of the Blue Dragon Knight";
		SET_BASE_NAME[25] = "[%] of the Sun";
		SET_BASE_NAME[26] = "Pirate's [%]";
		SET_BASE_NAME[27] = "Roman [%]";
		SET_BASE_NAME[28] = "[%] of the Robot Knight";
		SET_BASE_NAME[29] = "[%] of the Royal Knight";
		SET_BASE_NAME[30] = "[%] of the Gold Knight";
		SET_BASE_NAME[31] = "Kid santa's [%]";
		SET_BASE_NAME[32] = "Robot police's [%]";
		SET_BASE_NAME[33] = "Mechanic protecter's [%]";
		SET_BASE_NAME[34] = "Titan's [%]";

		// From here on each row index i receives five strings, one per slot array, so one set's
		// row sits at the same index in ARMOR_TEXT, HELMET_TEXT, SHIRT_TEXT, PANT_TEXT and
		// SOCK_TEXT and shares that index with SET_BASE_NAME[i]. Rows 0 through 2 are pure
		// literals with no spliced names.
		ARMOR_TEXT [0] = "Get x2 Monster Material from monsters at a certain probability";
		HELMET_TEXT [0] = "Below 100 Stages, the probability of acquiring the Monster Material doubles.";
		SHIRT_TEXT [0] = "Increases Quest Gold by 10% per pet.";
		PANT_TEXT [0] = "Increases Monster Gold by 10% per pet. ";
        SOCK_TEXT[0] = "Increases the Monster Material by 10% per pet.";

        ARMOR_TEXT[1] = "Completes one quest of the Store instantly.";
        HELMET_TEXT [1] = "Increases the Quest Gold by 50%.";
        SHIRT_TEXT[1] = "Increases the Quest Gold by 10% at every rebirth.";
        PANT_TEXT [1] = "Increases the Monster Gold by 10% at every rebirth." ;
        SOCK_TEXT[1] = "Increases the Monster Material 10% at every rebirth.";

        // Row 2's shirt, pant and sock texts state the same 10% per 100 stages rule and differ
        // only in the resource named, so they have to be edited together to stay parallel.
        ARMOR_TEXT[2] = "Increases the CRT DMG by 100% when attacking 10 times. It will be reset after the maximum accumulated number.";
        HELMET_TEXT [2] = "Increases the ATK of all pets by 100%.";
        SHIRT_TEXT[2] = "Increases the Quest Gold by 10% each time the Stage increases by 100 and is initialized at rebirth.";
        PANT_TEXT[2] = "Increases the Monster Gold by 10% each time the Stage increases by 100 and is initialized at rebirth.";
        SOCK_TEXT[2] = "Increases the Monster Material by 10% each time the Stage increases by 100 and is initialized at rebirth.";

        ARMOR_TEXT [3] = "Decreases the Monster HP greatly when using skills.";
		HELMET_TEXT [3] = "Increases the ATK by 200% when using skills.";
        // Shirt, pant and sock here read EMBLE_UP_NAME at 11, 10 and 12 respectively, the same
        // mapping used again in row 8. The name is concatenated into the sentence, and Replace
        // then acts only on a [%] token the name itself carries, since the literal around it has
        // none.
        SHIRT_TEXT[3] = ("Increases the Quest Gold by 100% every 10,000 levels upgrading of " + EMBLE_UP_NAME[11] + " from Honor Store after equip").Replace("[%]", EMBLE_UP_NAME[11]);
        PANT_TEXT[3] = ("Increases the Monster Gold by 100% every 10,000 levels upgrading of " + EMBLE_UP_NAME[10] + " from Honor Store after equip").Replace("[%]",  EMBLE_UP_NAME[10]);
        SOCK_TEXT[3] = ("Increases the Monster Material by 100% every 10,000 levels upgrading of " + EMBLE_UP_NAME[12] + " from Honor Store after equip").Replace("[%]",EMBLE_UP_NAME[12]);

        ARMOR_TEXT[4] = "Makes 30 times of DMG at CRT at a certain probability.";
		HELMET_TEXT [4] = "Increases the CRT DMG by 200% on even stages.";
        // ACCESSORY_NAME is read at 5 for the shirt, 7 for the pant and 6 for the sock, so the
        // index order differs from the slot order. The Replace call works the same way as in row
        // 3.
        SHIRT_TEXT[4] = ("Increases " + ACCESSORY_NAME[5] + " over ★5 by 100% after equip").Replace("[%]", ACCESSORY_NAME[5]);
        PANT_TEXT[4] = ("Increases " + ACCESSORY_NAME[7] + " over ★5 by 100% after equip").Replace("[%]", ACCESSORY_NAME[7]);
        SOCK_TEXT[4] = ("Increases " + ACCESSORY_NAME[6] + " over ★5 by 100% after equip").Replace("[%]", ACCESSORY_NAME[6]);

        ARMOR_TEXT[5] = "Increases the ATK by 20% each time opening the pet skill.";
		HELMET_TEXT [5] = "Increases the CRT DMG by 20% every time opening the pet skill.";
		SHIRT_TEXT[5] = "Increases the Quest Gold by 100% every time making the ring of over ★5 after equip.(Max 500%)";
		PANT_TEXT[5] = "Increases the Monster Gold by 100% every time making the ring of over ★5 after equip.(Max 500%)";
		SOCK_TEXT[5] = "Increases the Monster Material by 100% every time making the ring of over ★5 after equip.(Max 500%)";
		// The SUPER arrays get entries only for rows 5 through 11 in this method. Their [P] token
		// stays in the text and is not replaced here; substituting 150 for it would read
		// "Increases the ATK by 150% each time opening the pet skill."
		ARMOR_TEXT_SUPER[5] = "Increases the ATK by [P]% each time opening the pet skill.";
        HELMET_TEXT_SUPER[5] = "Increases the CRT DMG by [P]% every time opening the pet skill.";
        // Here the fixed 100% step stays literal and only the cap carries [P]. In the armor and
        // helmet SUPER texts above, by contrast, [P] is the step itself.
        SHIRT_TEXT_SUPER[5] = "Increases the Quest Gold by 100% every time making the ring of over ★5 after equip.(Max [P]%)";
        PANT_TEXT_SUPER[5] = "Increases the Monster Gold by 100% every time making the ring of over ★5 after equip.(Max [P]%)";
        SOCK_TEXT_SUPER[5] = "Increases the Monster Material by 100% every time making the ring of over ★5 after equip.(Max [P]%)";

        ARMOR_TEXT[6] = "Increases the ATK by 300% at the Dungeon";
		HELMET_TEXT [6] = "Increases the CRT DMG by 300% at the Dungeon";
        SHIRT_TEXT[6] = "Increases the Quest Gold by 10% per 5 monsters killed by a hit.(Max 500%)";
        PANT_TEXT[6] = "Increases the Monster Gold by 10% per 5 monsters killed by a hit.(Max 500%)";
        SOCK_TEXT[6] = "Increases the Monster Material by 10% per 5 monsters killed by a hit.(Max 500%)";
        // Row 6's SUPER armor and helmet texts widen the scope to both Dungeon and field, while
        // the plain texts name only the Dungeon. The plain and SUPER arrays for one row therefore
        // need not say the same thing.
        ARMOR_TEXT_SUPER[6] = "Increases the ATK by [P]% at both the Dungeon and field";
        HELMET_TEXT_SUPER[6] = "Increases the CRT DMG by [P]% at both the Dungeon and field";
        SHIRT_TEXT_SUPER[6] = "Increases the Quest Gold by 10% per 5 monsters killed by a hit.(Max [P]%)";
        PANT_TEXT_SUPER[6] = "Increases the Monster Gold by 10% per 5 monsters killed by a hit.(Max [P]%)";
        SOCK_TEXT_SUPER[6] = "Increases the Monster Material by 10% per 5 monsters killed by a hit.(Max [P]%)";

        // Row 7 is the first row whose SUPER strings are built from several literals. Every part
        // is a constant, so the result is fixed text with no name spliced in.
        ARMOR_TEXT[7] = "Gains 10 times of the Quest Gold with a 10% chance when completing quests";
        HELMET_TEXT[7] = "Gains 5 times of the Monster Gold with a 20% chance when killing monsters";
        SHIRT_TEXT[7] = "At rebirth, increases the Quest Gold by 10% with a 10% chance. (The higher the stage, the greater the probability of success)";
        PANT_TEXT[7] = "At rebirth, increases the Monster Gold by 10% with a 10% chance. (The higher the stage, the greater the probability of success)";
        SOCK_TEXT[7] = "At rebirth, increases the Monster Material by 10% with a 10% chance. (The higher the stage, the greater the probability of success)";
        // The "\n" splits the text onto two lines, and the second line wraps the [P]% value
        // between a bracketed tag and a closing [-]. Rows 7 through 11 repeat this exact armor and
        // helmet SUPER wording, so a change meant for all of them has to be made five times in
        // each array.
        ARMOR_TEXT_SUPER[7] = "Decreases the Material for power-up Sword by 70%" + "\n" + "( Repeat decreases [53FF00FF]" + "[P]%" + "[-] per LV.1 )";
        HELMET_TEXT_SUPER[7] = "Decreases the Gold of power-up Swords by 70%" + "\n" + "( Repeat decreases [53FF00FF]" + "[P]%" + "[-] per LV.1 )";
        SHIRT_TEXT_SUPER[7] = "Increases the Quest Gold by [P]%";
        PANT_TEXT_SUPER[7] = "Increases the Monster Gold by [P]%";
        SOCK_TEXT_SUPER[7] = "Increases the Monster Material by [P]%";

        // Row 8 reads EMBLE_UP_NAME[11] for armor and shirt, [4] for the helmet, [10] for the pant
        // and [12] for the sock. Each element is read twice per line, once in the concatenation
        // and once as the Replace value.
        ARMOR_TEXT[8] = ("Increases the Quest Gold by 10% every 100 levels of upgrading " + EMBLE_UP_NAME[11] + " after equipment ( MAX 200% )").Replace("[%]", EMBLE_UP_NAME[11]);
        HELMET_TEXT[8] = ("Increases the Honor Point by 10% at rebirth every 1 level of upgrading " + EMBLE_UP_NAME[4] + " after equipment ( MAX 50% )").Replace("[%]", EMBLE_UP_NAME[4]);
        SHIRT_TEXT[8] = ("Increases the Quest Gold by 10% at upgrading " + EMBLE_UP_NAME[11] + " with a 1% chance after equipment").Replace("[%]", EMBLE_UP_NAME[11]);
        PANT_TEXT[8] = ("Increases the Monster Gold by 10% at upgrading " + EMBLE_UP_NAME[10] + " with a 1% chance after equipment").Replace("[%]", EMBLE_UP_NAME[10]);
        SOCK_TEXT[8] = ("Increases the Monster Material 10% at upgrading " + EMBLE_UP_NAME[12] + " with a 1% chance after equipment").Replace("[%]", EMBLE_UP_NAME[12]);
        ARMOR_TEXT_SUPER[8] = "Decreases the Material for power-up Sword by 70%" + "\n" + "( Repeat decreases [53FF00FF]" + "[P]%" + "[-] per LV.1 )";
        HELMET_TEXT_SUPER[8] = "Decreases the Gold of power-up Swords by 70%" + "\n" + "( Repeat decreases [53FF00FF]" + "[P]%" + "[-] per LV.1 )";
        SHIRT_TEXT_SUPER[8] = "Increases the Quest Gold by [P]%";
        PANT_TEXT_SUPER[8] = "Increases the Monster Gold by [P]%";
        SOCK_TEXT_SUPER[8] = "Increases the Monster Material by [P]%";

        // Row 9 switches the armor source to EMBLE_UP_NAME[10] and keeps the helmet on [4]. The
        // shirt, pant and sock texts that follow take no spliced names.
        ARMOR_TEXT[9] = ("Increases the Monster Gold by 10% every 100 levels of upgrading " + EMBLE_UP_NAME[10] + " after equip ( MAX 200% )").Replace("[%]", EMBLE_UP_NAME[10]);
        HELMET_TEXT[9] = ("Increases the Honor Point by 10% every 1 level of upgrading " + EMBLE_UP_NAME[4] + " from over 5 levels after equip. ( MAX 50% )").Replace("[%]", EMBLE_UP_NAME[4]);
        // The chance formula is plain text and is not computed here. For a level-3 ring it
        // describes a 3 x 20 = 60% chance.
        SHIRT_TEXT[9] = "When combining rings, increases the Quest Gold by 10% with a (level of the ring x 20)% chance ";
        PANT_TEXT[9] = "When combining rings, increases the Monster Gold by 10% with a (level of the ring x 20)% chance";
        SOCK_TEXT[9] = "When combining rings, increases the Monster Material 10% with a (level of the ring x 20)% chance";
        ARMOR_TEXT_SUPER[9] = "Decreases the Material for power-up Sword by 70%" + "\n" + "( Repeat decreases [53FF00FF]" + "[P]%" + "[-] per LV.1 )";
        HELMET_TEXT_SUPER[9] = "Decreases the Gold of power-up Swords by 70%" + "\n" + "( Repeat decreases [53FF00FF]" + "[P]%" + "[-] per LV.1 )";
        SHIRT_TEXT_SUPER[9] = "Increases the Quest Gold by [P]%";
        PANT_TEXT_SUPER[9] = "Increases the Monster Gold by [P]%";
        SOCK_TEXT_SUPER[9] = "Increases the Monster Material by [P]%";

        // Armor and helmet read ACCESSORY_NAME at 1 and 0. The shirt, pant and sock lines below
        // are literals again.
        ARMOR_TEXT[10] = ("Increases the Monster Gold by 100% when making 5 levels by combining 5 rings of 4 levels of " + ACCESSORY_NAME[1] + " after equip ( MAX 300% )").Replace("[%]", ACCESSORY_NAME[1]);
        HELMET_TEXT[10] = ("Increases the Quest Gold by 100% when making 5 levels by combining 5 rings of 4 levels of " + ACCESSORY_NAME[0] + " after equip ( MAX 300% )").Replace("[%]", ACCESSORY_NAME[0]);
        SHIRT_TEXT[10] = "Decreases the Gold of upgrading weapons by 20% ( by 50% if you have over 10 Shirts ) ";
        PANT_TEXT[10] = "Decreases the amount of the Monster Material for upgrading weapons by 20% ( by 50% if you have over 10 Pants )";
        SOCK_TEXT[10] = "Increases  the Monster Material by 100% ( by 200% if you have over 10 Socks )";
        ARMOR_TEXT_SUPER[10] = "Decreases the Material for power-up Sword by 70%" + "\n" + "( Repeat decreases [53FF00FF]" + "[P]%" + "[-] per LV.1 )";
        HELMET_TEXT_SUPER[10] = "Decreases the Gold of power-up Swords by 70%" + "\n" + "( Repeat decreases [53FF00FF]" + "[P]%" + "[-] per LV.1 )";
        SHIRT_TEXT_SUPER[10] = "Increases the Quest Gold by [P]%";
        PANT_TEXT_SUPER[10] = "Increases the Monster Gold by [P]%";
        SOCK_TEXT_SUPER[10] = "Increases the Monster Material by [P]%";

        // From row 11 the spliced name comes from GetSetName, called twice per line (once for the
        // text and once as the Replace value), so a five-line row makes ten calls. The argument
        // matches the row index here and in rows 12, 15, 16, 18 and 21 through 26.
        ARMOR_TEXT[11] = ("Decreases the Material for powering-up Sword by 30% ( by 70% if all of " + GetSetName(11) + " are purchased )").Replace("[%]", GetSetName(11));
        HELMET_TEXT[11] = ("Decreases the Gold of power-up Swords by 30% ( by 70% if all of " + GetSetName(11) + " are purchased )").Replace("[%]", GetSetName(11));
        SHIRT_TEXT[11] = ("Increases the Quest Gold by 100% ( by 300% if all of " + GetSetName(11) + " are purchased )").Replace("[%]",GetSetName(11));
        PANT_TEXT[11] = ("Increases the Monster Gold by 100% ( by 300% if all of " + GetSetName(11) + " are purchased )").Replace("[%]", GetSetName(11));
        SOCK_TEXT[11] = ("Increases the Monster Material by 100% ( by 300% if all of " + GetSetName(11) + " are purchased )").Replace("[%]", GetSetName(11));
        ARMOR_TEXT_SUPER[11] = "Decreases the Material for power-up Sword by 70%" + "\n" + "( Repeat decreases [53FF00FF]" + "[P]%" + "[-] per LV.1 )";
        HELMET_TEXT_SUPER[11] = "Decreases the Gold of power-up Swords by 70%" + "\n" + "( Repeat decreases [53FF00FF]" + "[P]%" + "[-] per LV.1 )";
        SHIRT_TEXT_SUPER[11] = "Increases the Quest Gold by [P]%";
        PANT_TEXT_SUPER[11] = "Increases the Monster Gold by [P]%";
        SOCK_TEXT_SUPER[11] = "Increases the Monster Material by [P]%";

        ARMOR_TEXT[12] = ("Decreases the Material for powering-up Sword by 30% ( by 50% if all of " + GetSetName(12) + " are purchased )").Replace("[%]", GetSetName(12));
        HELMET_TEXT[12] = ("Decreases the Gold of power-up Swords by 30% ( by 50% if all of " + GetSetName(12) + " are purchased )").Replace("[%]", GetSetName(12));
        SHIRT_TEXT[12] = ("Increases the Quest Gold by 10% ( by 100% if all of " + GetSetName(12) + " are purchased )").Replace("[%]", GetSetName(12));
        PANT_TEXT[12] = ("Increases the Monster Gold by 10% ( by 100% if all of " + GetSetName(12) + " are purchased )").Replace("[%]", GetSetName(12));
        SOCK_TEXT[12] = ("Increases the Monster Material by 10% ( by 100% if all of " + GetSetName(12) + " are purchased )").Replace("[%]", GetSetName(12));

        ARMOR_TEXT[13] = ("Decreases the Material for powering-up Sword by 50% ( by 70% if all of " + GetSetName(13) + " are purchased )").Replace("[%]", GetSetName(13));
        // The helmet lines of rows 13, 14 and 16 are literals with no set name attached.
        HELMET_TEXT[13] = "Decreases the Gold of power-up Swords by 50%";
        SHIRT_TEXT[13] = ("Increases the Quest Gold by 50% ( by 200% if all of " + GetSetName(13) + " are purchased )").Replace("[%]", GetSetName(13));
        PANT_TEXT[13] = ("Increases the Monster Gold by 50% ( by 200% if all of " + GetSetName(13) + " are purchased )").Replace("[%]", GetSetName(13));
        SOCK_TEXT[13] = ("Increases the Monster Material acquition by 100% ( by 300% if all of " + GetSetName(11)  + " are purchased )").Replace("[%]", GetSetName(11));

        // Row 14 splices WORD_MANAGER instead of a set name. It is read directly with no index,
        // and Replace targets [%] as in the earlier rows.
        ARMOR_TEXT[14] = ("Decreases the Material for powering-up Sword by 50% ( by 60% after getting " + WORD_MANAGER + " )").Replace("[%]", WORD_MANAGER);
        HELMET_TEXT[14] = "Decreases the Gold of power-up Swords by 50%";
        SHIRT_TEXT[14] = ("Increases the Quest Gold by 100% ( by 120% after getting " + WORD_MANAGER + " )").Replace("[%]", WORD_MANAGER);
        PANT_TEXT[14] = ("Increases the Monster Gold by 100% ( by 120% after getting " + WORD_MANAGER + " )").Replace("[%]", WORD_MANAGER);
        SOCK_TEXT[14] = ("Increases the Monster Material by 100% ( by 120% after getting " + WORD_MANAGER + " )").Replace("[%]", WORD_MANAGER);

        ARMOR_TEXT[15] = ("Decreases the Material for powering-up Sword by 50% ( by 80% if all of " + GetSetName(15) + " are purchased )").Replace("[%]", GetSetName(15));
        HELMET_TEXT[15] = ("Decreases the Gold of power-up Swords by 50% ( by 80% if all of " + GetSetName(15) + " are purchased )").Replace("[%]", GetSetName(15));
        // With two names spliced in, the chain first replaces [%1] with WORD_MANAGER and then [%2]
        // with GetSetName(15). Because the first Replace already works on the concatenated text, a
        // [%2] token brought in by WORD_MANAGER would also be swapped by the second call.
        SHIRT_TEXT[15] = ("Increases the Quest Gold by 50% & adds 300% if holding " + WORD_MANAGER + " ( Adds 200% if all of " + GetSetName(15) + " are purchased )").Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(15));
        PANT_TEXT[15] = ("Increases the Monster Gold by 50% & adds 300% if holding " + WORD_MANAGER + " ( Adds 200% if all of " + GetSetName(15) + " are purchased)").Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(15));
        SOCK_TEXT[15] = ("Increases the Monster Material by 50% & adds 300% if holding " + WORD_MANAGER + " ( Adds 200% if all of " + GetSetName(15) + " are purchased ").Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(15));

        // Row 16 adds the Deep Forest condition to each line. The armor text pairs a 10% base with
        // the set bonus, while the helmet text states 80% with no set clause.
        ARMOR_TEXT[16] = ("Decreases the Material for powering-up Sword by 10% in Deep Forest ( by 80% if all of " + GetSetName(16) + " are purchased )").Replace("[%]", GetSetName(16));
        HELMET_TEXT[16] = "Decreases the Gold of power-up Swords by 80% in Deep Forest";
        SHIRT_TEXT[16] = ("Increases the Quest Gold by 30% in Deep Forest ( by 300% if all of " + GetSetName(16) + " are purchased )").Replace("[%]", GetSetName(16));
        PANT_TEXT[16] = ("Increases the Monster Gold by 30% in Deep Forest  ( by 300% if all of " + GetSetName(16) + " are purchased )").Replace("[%]", GetSetName(16));
        SOCK_TEXT[16] = ("Increases the Monster Material by 30% in Deep Forest  ( by 300% if all of " + GetSetName(16) + " are purchased )").Replace("[%]", GetSetName(16));

        // Rows 17 through 20 are literals except the shirt, pant and sock lines of row 18, which
        // splice GetSetName(18).
        ARMOR_TEXT[17] = "Decreases the Material for powering-up Sword by 20%";
        HELMET_TEXT[17] = "Decreases the Gold of power-up Swords by 20%";
        SHIRT_TEXT[17] = "Increases the Quest Gold by 100% ";
        PANT_TEXT[17] = "Increases the Monster Gold by 100%";
        SOCK_TEXT[17] = "Increases the Monster Material by 100%";

        // The parentheses around these literals only group the expression and do not change the
        // string.
        ARMOR_TEXT[18] = ("Decreases the Material for powering-up Sword by 50% when the level of Sword is over 40");
        HELMET_TEXT[18] = ("Decreases the Gold of power-up Swords by 50% when the level of Sword is over 40");
        SHIRT_TEXT[18] = ("Increases the Quest Gold by 100% when the level of Sword is over 40 ( by 300% if all of " + GetSetName(18) + " are purchased )").Replace("[%]",GetSetName(18));
        PANT_TEXT[18] = ("Increases the Monster Gold by 100% when the level of Sword is over 40 ( by 300% if all of " + GetSetName(18) + " are purchased )").Replace("[%]", GetSetName(18));
        SOCK_TEXT[18] = ("Increases the Monster Material by 100% when the level of Sword is over 40 ( by 300% if all of " + GetSetName(18) + " are purchased )").Replace("[%]", GetSetName(18));

        // Row 19's armor and helmet texts describe adding to the shirt, pants and socks abilities.
        // The strings only state this and compute nothing.
        ARMOR_TEXT[19] = "Decreases the Material for powering-up Sword by 20% & adds the abilities of Shirt, Pants and Socks by 100% each if you have";
        HELMET_TEXT[19] = "Decreases the Gold of power-up Swords by 20% & adds the abilities of Shirt, Pants and Socks by 100% each if you have";
        SHIRT_TEXT[19] = "Increases the Quest Gold by 10% per equipped ring of over ★3 ( by maximum 30% per ring when buying Armor & Helmet )";
        PANT_TEXT[19] = "Increases the Monster Gold by 10% per equipped ring of over ★3 ( by maximum 30% per ring when buying Armor & Helmet )";
        SOCK_TEXT[19] = "Increases the Monster Material by 10% per equipped ring of over ★3 ( by maximum 30% per ring when buying Armor & Helmet )";

        // Every row 20 line ends with the same parenthesized present clause, so that clause
        // appears five times and must be edited in each.
        ARMOR_TEXT[20] = ("Decreases the Material for powering-up Sword by 50% (Santa's present : Get 10 rubies right away)");
        HELMET_TEXT[20] = ("Decreases the Gold of power-up Swords by 50% (Santa's present : Get 10 rubies right away)");
        SHIRT_TEXT[20] = "Increases the Quest Gold by 300% (Santa's present : Get 10 rubies right away)";
        PANT_TEXT[20] = "Increases the Monster Gold by 300% (Santa's present : Get 10 rubies right away)";
        SOCK_TEXT[20] = "Increases the Monster Material by 300% (Santa's present : Get 10 rubies right away)";

        ARMOR_TEXT[21] = ("Decreases the Material for powering-up Sword by 80% ( by 90% if all of " + GetSetName(21) + " are purchased )").Replace("[%]", GetSetName(21));
        HELMET_TEXT[21] = ("Decreases the Gold of power-up Swords by 80% ( by 90% if all of " + GetSetName(21) + " are purchased )").Replace("[%]", GetSetName(21));
        SHIRT_TEXT[21] = ("Increases the Quest Gold by 100% ( by 300% if all of " + GetSetName(21) + " are purchased )").Replace("[%]", GetSetName(21));
        PANT_TEXT[21] = ("Increases the Monster Gold by 100% ( by 300% if all of " + GetSetName(21) + " are purchased )").Replace("[%]", GetSetName(21));
        SOCK_TEXT[21] = ("Increases the Monster Material by 100% ( by 300% if all of " + GetSetName(21) + " are purchased )").Replace("[%]", GetSetName(21));

        // Row 22's armor and helmet lines replace a [%2] token, while the shirt, pant and sock
        // lines chain [%1] then [%2]. Those three read NAME_SOUL_NECKLACE at 4, 5 and 6, following
        // slot order.
        ARMOR_TEXT[22] = ("Decreases the Material for powering-up Sword by 50% ( by 70% if all of " + GetSetName(22) + " are purchased )").Replace("[%2]", GetSetName(22));
        HELMET_TEXT[22] = ("Decreases the Gold of power-up Swords by 50% ( by 70% if all of "+ GetSetName(22) + " are purchased )").Replace("[%2]", GetSetName(22));
        SHIRT_TEXT[22] = ("Increases the Quest Gold by 200% & adds 20% if " + NAME_SOUL_NECKLACE[4] + " is over 100% ( Adds 100% if all of " + GetSetName(22) + " are purchased )").Replace("[%1]", NAME_SOUL_NECKLACE[4]).Replace("[%2]",GetSetName(22));
        PANT_TEXT[22] = ("Increases the Monster Gold by 200% & adds 20% if " + NAME_SOUL_NECKLACE[5] + " is over 100% ( Adds 100% if all of " + GetSetName(22) + " are purchased )").Replace("[%1]", NAME_SOUL_NECKLACE[5]).Replace("[%2]", GetSetName(22));
        SOCK_TEXT[22] = ("Increases the Monster Material by 200% & adds 20% if " + NAME_SOUL_NECKLACE[6] + " is over 100% ( Adds 100% if all of " + GetSetName(22) + " are purchased )").Replace("[%1]", NAME_SOUL_NECKLACE[6]).Replace("[%2]", GetSetName(22));

        ARMOR_TEXT[23] = ("Decreases the Material for powering-up Sword by 40% ( by 90% if all of " + GetSetName(23) + " are purchased )").Replace("[%]", GetSetName(23));
        HELMET_TEXT[23] = ("Decreases the Gold of power-up Swords by 40% ( by 90% if all of " + GetSetName(23) + " are purchased )").Replace("[%]", GetSetName(23));
        SHIRT_TEXT[23] = ("Increases the Quest Gold by 100% ( by 300% if all of " + GetSetName(23) + " are purchased )").Replace("[%]",GetSetName(23));
        PANT_TEXT[23] = ("Increases the Monster Gold by 100% ( by 300% if all of " + GetSetName(23) + " are purchased )").Replace("[%]", GetSetName(23));
        SOCK_TEXT[23] = ("Increases the Monster Material by 100% ( by 300% if all of " + GetSetName(23) + " are purchased )").Replace("[%]", GetSetName(23));

        // Row 24 states the largest set bonuses so far, 1000% rising to 2000%. These numbers are
        // text only and drive no calculation in this method.
        ARMOR_TEXT[24] = ("Decreases the Material for powering-up Sword by 90% ( decreases 20% one more time if all of " + GetSetName(24) + " are purchased )").Replace("[%]", GetSetName(24));
        HELMET_TEXT[24] = ("Decreases the Gold of power-up Swords by 90% ( decreases 20% one more time if all of " + GetSetName(24) + " are purchased )").Replace("[%]", GetSetName(24));
        SHIRT_TEXT[24] = ("Increases the Quest Gold by 1000% ( by 2000% if all of " + GetSetName(24) + " are purchased )").Replace("[%]", GetSetName(24));
        PANT_TEXT[24] = ("Increases the Monster Gold by 1000% ( by 2000% if all of " + GetSetName(24) + " are purchased )").Replace("[%]", GetSetName(24));
        SOCK_TEXT[24] = ("Increases the Monster Material by 1000% ( by 2000% if all of " + GetSetName(24) + " are purchased )").Replace("[%]", GetSetName(24));

        ARMOR_TEXT[25] = ("Increases the ATK by 50% ( by 100% if all of " + GetSetName(25) + " are purchased )").Replace("[%]", GetSetName(25));
        HELMET_TEXT[25] = ("Increases the ATK by 50% ( by 100% if all of " + GetSetName(25) + " are purchased )").Replace("[%]", GetSetName(25));
        SHIRT_TEXT[25] = ("Increases the ATK by 20% ( by 50% if all of " + GetSetName(25) + " are purchased )").Replace("[%]", GetSetName(25));
        PANT_TEXT[25] = ("Increases the ATK by 20% ( by 50% if all of " + GetSetName(25) + " are purchased )").Replace("[%]", GetSetName(25));
        SOCK_TEXT[25] = ("Increases the ATK by 20% ( by 50% if all of " + GetSetName(25) + " are purchased )").Replace("[%]", GetSetName(25));

        // Row 26 uses the [%1]/[%2] chain with WORD_MANAGER first and GetSetName(26) second. Each
        // line therefore reads WORD_MANAGER twice and calls GetSetName(26) twice.
        ARMOR_TEXT[26] = ("Increases the Honor Point by 20% if holding " + WORD_MANAGER + " ( by 40% if all of " + GetSetName(26) + " are purchased )").Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(26));
        HELMET_TEXT[26] = ("Increases the Honor Point by 50% if holding " + WORD_MANAGER + " ( by 100% if all of " + GetSetName(26) + " are purchased )").Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(26));
        SHIRT_TEXT[26] = ("Increases the Honor Point by 10% if holding " + WORD_MANAGER + " ( by 20% if all of " + GetSetName(26) + " are purchased )").Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(26));
        PANT_TEXT[26] = ("Increases the Honor Point by 10% if holding " + WORD_MANAGER + " ( by 20% if all of " + GetSetName(26) + " are purchased )").Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(26));
        SOCK_TEXT[26] = ("Increases the Honor Point by 10% if holding " + WORD_MANAGER + " ( by 20% if all of " + GetSetName(26) + " are purchased )").Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(26));

        // Row 27 names two sets, 25 and 26, joined by " & ". [%1] is replaced with GetSetName(25)
        // and [%2] with GetSetName(26), so each line calls GetSetName four times and the row
        // twenty times.
        ARMOR_TEXT[27] = ("Decreases the Material for powering-up Sword by 10% ( by 70% if all of " + GetSetName(25) + " & " + GetSetName(26) + " are purchased )").Replace("[%1]", GetSetName(25)).Replace("[%2]", GetSetName(26));
        HELMET_TEXT[27] = ("Decreases the Gold of power-up Swords by 10% (  by 70% if all of " + GetSetName(25) + " & " + GetSetName(26) + " are purchased )").Replace("[%1]", GetSetName(25)).Replace("[%2]", GetSetName(26));
        SHIRT_TEXT[27] = ("Increases the Quest Gold by 50% ( by 300% if all of " + GetSetName(25) + " & " + GetSetName(26) + " are purchased )").Replace("[%1]", GetSetName(25)).Replace("[%2]", GetSetName(26));
        PANT_TEXT[27] = ("Increases the Monster Gold by 50% ( by 300% if all of " + GetSetName(25) + " & " + GetSetName(26) + " are purchased )").Replace("[%1]", GetSetName(25)).Replace("[%2]", GetSetName(26));
        SOCK_TEXT[27] = ("Increases the Monster Material by 50% ( by 300% if all of " + GetSetName(25) + " & " + GetSetName(26) + " are purchased )").Replace("[%1]", GetSetName(25)).Replace("[%2]", GetSetName(26));

        // Row 28 reads its name through GetStringGlobal with the KNIGHT_SOUL_TEXT_1 key, and the
        // lookup runs twice per line. Inside GLOBAL, TAG and GLOBAL.TAG name the same nested type,
        // so both spellings pass the same value.
        ARMOR_TEXT[28] = ("Decreases the Material for powering-up Sword by 90% ( decreases 20% if you have " + GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1) + " more 10,000 )").Replace("[%]", GetStringGlobal(TAG.KNIGHT_SOUL_TEXT_1));
        HELMET_TEXT[28] = ("Decreases the Gold of power-up Swords by 90% ( decreases 20% if you have " + GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1) + " more 10,000 )").Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        SHIRT_TEXT[28] = ("Increases the Quest Gold by 1000% ( by 2000% if you have " + GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1) + " more 10,000 )").Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        PANT_TEXT[28] = ("Increases the Monster Gold by 1000% ( by 2000% if you have " + GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1) + " more 10,000 )").Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        SOCK_TEXT[28] = ("Increases the Monster Material by 1000% ( by 2000% if you have " + GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1) + " more 10,000 )").Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));

        // Row 29 does the same with the WORD_BLESS key, making ten GetStringGlobal calls for the
        // row.
        ARMOR_TEXT[29] = ("Decreases the Material for powering-up Sword by 90% ( decreases 50% if you use " + GetStringGlobal(GLOBAL.TAG.WORD_BLESS) + " more 1 )").Replace("[%]", GetStringGlobal(GLOBAL.TAG.WORD_BLESS));
        HELMET_TEXT[29] = ("Decreases the Gold of power-up Swords by 90% ( decreases 50% if you use " + GetStringGlobal(GLOBAL.TAG.WORD_BLESS) + " more 1 )").Replace("[%]", GetStringGlobal(GLOBAL.TAG.WORD_BLESS));
        SHIRT_TEXT[29] = ("Increases the Quest Gold by 500% ( by 1000% if you use " + GetStringGlobal(GLOBAL.TAG.WORD_BLESS) + " more 1 )").Replace("[%]", GetStringGlobal(GLOBAL.TAG.WORD_BLESS));
        PANT_TEXT[29] = ("Increases the Monster Gold by 500% ( by 1000% if you use " + GetStringGlobal(GLOBAL.TAG.WORD_BLESS) + " more 1 )").Replace("[%]", GetStringGlobal(GLOBAL.TAG.WORD_BLESS));
        SOCK_TEXT[29] = ("Increases the Monster Material by 500% ( by 1000% if you use " + GetStringGlobal(GLOBAL.TAG.WORD_BLESS) + " more 1 )").Replace("[%]", GetStringGlobal(GLOBAL.TAG.WORD_BLESS));

        ARMOR_TEXT[30] = ("Decreases the Material for powering-up Sword by 90% ( decreases 50% if you have wings more 5 )").Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        HELMET_TEXT[30] = ("Decreases the Gold of power-up Swords by 90% ( decreases 50% if you have wings more 5 )").Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        SHIRT_TEXT[30] = ("Increases the Quest Gold by 500% ( by 1000% if you have wings more 5 )").Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        PANT_TEXT[30] = ("Increases the Monster Gold by 500% ( by 1000% if you have wings more 5 )").Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        SOCK_TEXT[30] = ("Increases the Monster Material by 500% ( by 1000% if you have wings more 5 )").Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));

        // Rows 31, 32 and 33 assign identical text to all five slots, so these three sets show the
        // same descriptions. Row 34 adds the boss dungeon clause to each slot.
        ARMOR_TEXT[31] = "Decreases the Material for powering-up Sword by 99%";
        HELMET_TEXT[31] = "Decreases the Gold of power-up Swords by 99%";
        SHIRT_TEXT[31] = "Increases the Quest Gold by 2500%";
        PANT_TEXT[31] = "Increases the Monster Gold by 2500%";
        SOCK_TEXT[31] = "Increases the Monster Material by 2500%";

        ARMOR_TEXT[32] = "Decreases the Material for powering-up Sword by 99%";
        HELMET_TEXT[32] = "Decreases the Gold of power-up Swords by 99%";
        SHIRT_TEXT[32] = "Increases the Quest Gold by 2500%";
        PANT_TEXT[32] = "Increases the Monster Gold by 2500%";
        SOCK_TEXT[32] = "Increases the Monster Material by 2500%";

        ARMOR_TEXT[33] = "Decreases the Material for powering-up Sword by 99%";
        HELMET_TEXT[33] = "Decreases the Gold of power-up Swords by 99%";
        SHIRT_TEXT[33] = "Increases the Quest Gold by 2500%";
        PANT_TEXT[33] = "Increases the Monster Gold by 2500%";
        SOCK_TEXT[33] = "Increases the Monster Material by 2500%";

        ARMOR_TEXT[34] = "Decreases the Material for powering-up Sword by 90%, max access of boss dungeon +2";
        HELMET_TEXT[34] = "Decreases the Gold of power-up Swords by 90%, max access of boss dungeon +2";
        SHIRT_TEXT[34] = "Increases the Quest Gold by 2000%, max access of boss dungeon +2";
        PANT_TEXT[34] = "Increases the Monster Gold by 2000%, max access of boss dungeon +2";
        SOCK_TEXT[34] = "Increases the Monster Material by 2000%, max access of boss dungeon +2";

		// WING_TEXT is indexed separately from the set rows, 0 through 29, one string per wing.
		// Entries with a spliced name pass a [%7] token to Replace instead of [%].
		WING_TEXT [0] = "Maximum Dungeon tickets + 1  ( +1 when leveling up )" ;
		// The Honor Point entries step their stage threshold by 500 but sit at scattered indices:
		// 1, 2, 7, 8, 14 and 15 cover 500 through 3000.
		WING_TEXT [1] = "Increases Honor Point by 50% at rebirth over 500 stages ( +10% when leveling up when LV.10 300% )";
		WING_TEXT [2] = "Increases Honor Point by 50% at rebirth over 1000 stages ( +10% when leveling up when LV.10 300% )";
        // Indices 3 to 6 read EMBLE_UP_NAME at 0 to 3 in order, each element read twice per line.
        WING_TEXT[3] = ("Increases " + EMBLE_UP_NAME[0] + " by 50%  ( +10% when leveling up when LV.10 300% )").Replace("[%7]", EMBLE_UP_NAME[0]);
        WING_TEXT[4] = ("Increases " + EMBLE_UP_NAME[1] + " by 50% ( +10% when leveling up when LV.10 300% )").Replace("[%7]", EMBLE_UP_NAME[1]);
        WING_TEXT[5] = ("Increases " + EMBLE_UP_NAME[2] + " by 50% ( +10% when leveling up when LV.10 300% )").Replace("[%7]", EMBLE_UP_NAME[2]);
        WING_TEXT[6] = ("Increases " + EMBLE_UP_NAME[3] + " by 50% ( +10% when leveling up when LV.10 300% )").Replace("[%7]", EMBLE_UP_NAME[3]);
        WING_TEXT[7] = "Increases Honor Point by 50% at rebirth over 1500 stages ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[8] = "Increases Honor Point by 50% at rebirth over 2000 stages  ( +10% when leveling up when LV.10 300% )";
        // Indices 9 to 12 read PS1_SORT, PS2_SORT, PS3_SORT and PS5_SORT, in that order.
        WING_TEXT[9] = ("Increases all " + PS1_SORT + " Pet's skills under the level 6 by 50%  ( +10% when leveling up when LV.10 300% )").Replace("[%7]", PS1_SORT);
        WING_TEXT[10] = ("Increases all " + PS2_SORT + " Pet's skills under the level 6 by 50% ( +10% when leveling up when LV.10 300% )").Replace("[%7]", PS2_SORT);
        WING_TEXT[11] = ("Increases all " + PS3_SORT + " Pet's skills under the level 6 by 50% ( +10% when leveling up when LV.10 300% )").Replace("[%7]", PS3_SORT);
        WING_TEXT[12] = ("Increases all " + PS5_SORT + " Pet's skills under the level 6 by 50% ( +10% when leveling up when LV.10 300% )").Replace("[%7]", PS5_SORT);
        // Index 13 reuses the KNIGHT_SOUL_TEXT_1 lookup from set row 28. Unlike its neighbours, it
        // states no LV.10 cap.
        WING_TEXT[13] = ("Increases the maximum " + GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1) + " for one time by 20% ( +10% when leveling up )").Replace("[%7]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        WING_TEXT[14] = "Increases Honor Point by 50% at rebirth over 2500 stages ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[15] = "Increases Honor Point by 50% at rebirth over 3000 stages ( +10% when leveling up when LV.10 300% )";
        // Indices 16, 18 and 20 hold the Quest Gold, Monster Gold and Monster Material bonuses
        // with +50% per level. Indices 17 and 19 between them hold the even- and odd-stage Attack
        // bonuses.
        WING_TEXT[16] = "Increases Quest Gold by 100% ( +50% when leveling up when LV.10 1000% )";
        WING_TEXT[17] = "Increases Attack by 50% on even stages. ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[18] = "Increases Monster Gold by 100% ( +50% when leveling up when LV.10 1000% )";
        WING_TEXT[19] = "Increases Attack by 50% on odd stages ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[20] = "Increases Monster Material by 100% ( +50% when leveling up when LV.10 1000% )";
        // Indices 21 to 26 raise the sword-level threshold by one per index, from 80 at index 21
        // to 85 at index 26, so index i states a threshold of i + 59.
        WING_TEXT[21] = "Increases Attack by 50% on the sword level over 80 ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[22] = "Increases Attack by 50% on the sword level over 81 ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[23] = "Increases Attack by 50% on the sword level over 82 ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[24] = "Increases Attack by 50% on the sword level over 83 ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[25] = "Increases Attack by 50% on the sword level over 84 ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[26] = "Increases Attack by 50% on the sword level over 85 ( +10% when leveling up when LV.10 300% )";
        // Indices 27 to 29 raise the stage threshold by 500 per index, from 3000 to 4000. A new
        // wing added after them needs WING_TEXT to hold one more element than its highest index.
        WING_TEXT[27] = "Increases Attack by 50% at the stage over 3000 ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[28] = "Increases Attack by 50% at the stage over 3500 ( +10% when leveling up when LV.10 300% )";
        WING_TEXT[29] = "Increases Attack by 50% at the stage over 4000 ( +10% when leveling up when LV.10 300% )";
        
    }
}

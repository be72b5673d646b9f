/*
 * Maps each TAG value to its English display text through one switch in the GLOBAL partial class,
 * and most cases return a fixed string literal. A few cases build their text on each call by
 * putting other GLOBAL members, such as WORD_MANAGER, SOUL_SUPER_WEAPON or SOULITEM_BASE, into
 * placeholder tokens with string.Replace. Price and account cases read Application.platform and
 * RootInit values every time they run, so one tag can give different text on different builds and
 * stores. Any tag without its own case is passed to ALREADY_WORD, which supplies the text instead.
 * Tokens such as [P], [C] or [%] that no Replace here touches are returned unchanged to the
 * caller.
 */
using UnityEngine;

public partial class GLOBAL {
	/// <summary>
	/// Returns the English text for nTag. Every case ends in a return, so no case falls through and
	/// control never leaves the switch without a value. C# rejects duplicate case labels, so a tag
	/// can map to at most one text here. The position of a case has no effect on matching, which
	/// means a new tag can go anywhere above default. Nothing is cached: Replace-built and
	/// platform-dependent texts are rebuilt on each call, so callers that ask for them often pay
	/// for those string operations each time.
	/// </summary>
	public static string GetStringEN(TAG nTag)
	{
		// The switch is on the enum value itself. A TAG member added to the enum without a
		// matching case here does not cause a compile error; it quietly takes the default branch
		// and gets whatever ALREADY_WORD returns.
		switch( nTag )
		{
		// TITLE_ entries are fixed literals. TITLE_PET_SELL returns the same text as
		// WORD_EMBLE_POINT, and TITLE_FATHER the same as MANAGER_FATHER_TITLE. Each one is still a
		// separate literal, so rewording one leaves the other unchanged.
		case TAG.TITLE_JEWEL_BAG:			return "Material Bag";
		case TAG.TITLE_JEWEL_BAG_UPGRADE:	return "Upgrade Bag";
		case TAG.TITLE_AUTO_TARGET:			return "Select the Target";
		case TAG.TITLE_PET_INFO:			return "Pet Info";
		case TAG.TITLE_PET_SELL:			return "Honor Point";
		case TAG.TITLE_RESULT:				return "Result";
		case TAG.TITLE_SETTING:				return "Settings";
		case TAG.TITLE_MISSION:				return "Mission";
		case TAG.TITLE_MANAGER:				return "Find the manager";
		case TAG.TITLE_FATHER:				return "Find my father";
		case TAG.TITLE_PRESS:				return "Tap to Start";

		case TAG.TITLE_GIFT_BOX:			return "Gift Box";



		// Short WORD_ labels are returned exactly as written. This method applies no case
		// conversion or trimming, which is why WORD_BUY_FINISH stays lower-case while its
		// neighbours are capitalised.
		case TAG.WORD_BUY_FINISH:		return "complete";
		case TAG.WORD_BUY_NOW:		return "Buy Now";
		case TAG.WORD_TAGET:		return "Target";
		// The trailing space inside this literal is part of the returned value, and it counts
		// toward the string's length like any other character.
		case TAG.WORD_AUTO_JEWL:	return "Auto Change ";
		case TAG.WORD_AUTO_JEWL_STOP:	return "Auto Change Stopped";
		case TAG.WORD_CHANGE:		return "Change";
		case TAG.WORD_BUY:			return "Buy";
		case TAG.WORD_SEARCH:		return "Searching";
		case TAG.WORD_OK:			return "OK";
		case TAG.WORD_YES:			return "YES";
		case TAG.WORD_NO:			return "NO";
		case TAG.WORD_BAG:			return "Bag";
		case TAG.WORD_STONE:		return "Pet Stone";
		case TAG.WORD_INFO:			return "Info";
		case TAG.WORD_NEXT_TIME:	return "The Next Free Searching Time";
		case TAG.WORD_WAIT:			return "Wait";

		case TAG.WORD_SELL:			return "Sell";
		// WORD_ENTER and WORD_SET both return the same word, and WORD_SAVE and WORD_SET_OFF both
		// return its opposite. These are independent literals, so a wording change must be made in
		// each case that should change.
		case TAG.WORD_ENTER:      	return "Equip";
		case TAG.WORD_REINFORCE:    return "Power-up";
		// The \n escape splits these SUPER labels into two lines. For example,
		// WORD_SUPER_REINFORCE gives SUPER on the first line and EXP on the second.
		// WORD_SUPER_ENTER, WORD_SUPERUP, WORD_SUPERCOMBINE, WORD_SUPERLEVELUP and
		// WORD_SUPER_UPGRADE follow the same pattern.
		case TAG.WORD_SUPER_REINFORCE:    return "SUPER\nEXP";
		case TAG.WORD_SUPER_ENTER: 	return "SUPER\nSTART";
			
			
		case TAG.WORD_SAVE:         return "Unequip";
		case TAG.WORD_LEVELUP:		return "Level-up";
		case TAG.WORD_SUPERUP:		return "SUPER\nCHANGE";
		case TAG.WORD_COUNT:		return "Number of holdings";
		case TAG.WORD_EXP_COUNT:	return "Exp";
		case TAG.WORD_AUTO_LEVELUP:	return "Auto Level-up";
		case TAG.WORD_AUTOSELL:		return "Auto Sell";
		case TAG.WORD_SHOPBUILD:	return "Build the Shop";
		case TAG.WORD_REBIRTH:	return "Rebirth";
			
		case TAG.WORD_SET:		return "Equip";
		case TAG.WORD_EMBLE_POINT:	return "Honor Point";
		case TAG.WORD_SET_OFF:	return "Unequip";
			
		// Ring and honor labels are plain literals. WORD_MAKE_RING and WORD_RING_MAKE are
		// different tags with different wording.
		case TAG.WORD_EMBLERING:return "Honor Ring";
		case TAG.WORD_SLOT_ENCHANT: return "Power-up Slot ";
		case TAG.WORD_MAKE_RING:	return "Combine";
		case TAG.WORD_GET_RING:     return "Get the Ring";
		case TAG.WORD_EXCHANGE:     return "Exchange";
			
			
		// Shop tab captions. The tag names carry the tab kind, but the visible text comes only
		// from these literals.
		case TAG.WORD_TAP_SHOP_CASH:		return "Gem Shop";
		case TAG.WORD_TAP_SHOP_COIN:		return "Coin Shop";
		case TAG.WORD_TAP_SHOP_FREE:		return "Free Shop";
		case TAG.WORD_TAP_SHOP_EVENT:		return "Event Shop";
			
		case TAG.WORD_SHOP_POINT:		return "Lucky Point";
		case TAG.WORD_GET_GIFT:		return "Collect";
			
		// The numbers in the package tag names are not used to build the text. Each name is fixed,
		// and nothing here links it to a price.
		case TAG.WORD_PACKAGE_29900:		return "LUCKY GIFT SET";
		case TAG.WORD_PACKAGE_109900_SOUL:		return "BLESSED GIFT SET";
		case TAG.WORD_PACKAGE_109900_RUBY:		return "SPECIAL GIFT SET";
		case TAG.WORD_PACKAGE_DAY_TITLE:		return "Bonus for a lifetime ";	
		case TAG.WORD_PACKAGE_DAY_TEXT:		return "Daily Gem Bonus";	
			
		// The bonus percentages in these gem labels exist only as text. Nothing in this method
		// computes them, so changing a bonus elsewhere does not update these captions.
		case TAG.WORD_SHOP_1000:		return "Few Gems";
		case TAG.WORD_SHOP_5000:		return "Handful of Gems (+5%)";
		case TAG.WORD_SHOP_10000:		return "Sack of Gems (+10%)";
		case TAG.WORD_SHOP_29900:		return "Bundle of Gems (+20%)";
		case TAG.WORD_SHOP_109000:		return "Box of Gems (+50%)";	
		case TAG.WORD_SHOP_29900_SOUL:		return "Essential Package";	
		case TAG.WORD_SHOP_109900_SOUL1:		return "Luxury Package 1";	
		case TAG.WORD_SHOP_109900_SOUL2:		return "Luxury Package 2";	
		
		case TAG.WORD_SHOP_29900_RUBY:		return "Essential Ruby Package";	
		case TAG.WORD_SHOP_109900_RUBY:		return "Luxury Ruby Package";				
		case TAG.WORD_SHOP_COIN_1:	return "Sack of Coin";
		case TAG.WORD_SHOP_COIN_2:	return "Bundle of Coin";
		case TAG.WORD_SHOP_KEY_1:	return "Bundle of Golden Keys";
		case TAG.WORD_SHOP_KEY_2:	return "Golden Key";
		case TAG.WORD_SHOP_FREE_CASH:	return "Free Gems";
		case TAG.WORD_SHOP_CHECK_FREE:	return "Reward";	
		case TAG.WORD_SHOP_FREE_JEWEL:	return "Free Monster Material";			
		case TAG.WORD_SHOP_FREE_COIN:	return "Free Coin";
		case TAG.WORD_SHOP_FREE_KEY:	return "Free Key";
		case TAG.WORD_SHOP_SHOW_VIDEO:	return "Video";		
		
		// Multiplier labels are written out in full. The 2 and 10 are part of the literal and are
		// not derived from any value.
		case TAG.WORD_2TIMES:		return "2 times";
		case TAG.WORD_10TIMES:		return "10 times";
			
		case TAG.WORD_DIMENTION:		return "Dimensional Stone";
		// The [%] token in this literal is not replaced here, so the text comes back with the
		// token intact.
		case TAG.WORD_DIMENTION_RESET:		return "Include [%]";
			
		// The four dungeon names are separate tags numbered 1 to 4. Adding a fifth dungeon needs
		// both a new TAG member and a new case, or the new tag falls through to ALREADY_WORD.
		case TAG.WORD_DUNGEON_1:		return "Memory Dungeon";
		case TAG.WORD_DUNGEON_2:		return "Infinite Dungeon";
		case TAG.WORD_DUNGEON_3:		return "Boss Dungeon";
		case TAG.WORD_DUNGEON_4:		return "Soul Dungeon";

		case TAG.WORD_NACKLACE:		return "Necklace";

		case TAG.WORD_STAGE:		return "Stage";
		case TAG.WORD_PET:		return "Pet";
		case TAG.WORD_COSTUME:		return "Costume";
		case TAG.WORD_RANKING_BONUS:		return "Ranking Bonus";
		case TAG.WORD_TOTAL:		return "Total";
		case TAG.WORD_ANCIENT_EMBLE:		return "Ancient Relics";

		case TAG.WORD_DUNGEON_REFRESH:		return "Reset";

		case TAG.WORD_AUTO_DUNGEON:		return "Auto Battle";
			
		case TAG.WORD_REWARD:		return "Rewards";
			
		// WORD_DUNGEON_NORMAL and WORD_DUNGEON_PVP are distinct from the numbered dungeon names
		// above, and each returns its own literal.
		case TAG.WORD_DUNGEON_NORMAL:		return "Dungeon";
		case TAG.WORD_DUNGEON_PVP:			return "Colosseum";
			
		// The stage count in WORD_LOCK_DUNGEON2 is written into the text and is not read from any
		// balancing value.
		case TAG.WORD_LOCK_DUNGEON2:	return "Reach 300 Stages";
		// Built on every call from WORD_MANAGER, so any change to that member shows up here. With
		// String.Replace, a null WORD_MANAGER would remove the token and leave a bare prefix.
		case TAG.WORD_LOCK_DUNGEON3:	return "You need [%]".Replace("[%]", WORD_MANAGER);
			
		case TAG.WORD_FREE_10MIN:	return "20 min Free";
			
		// Bank stage labels. Three related tags return three independent literals.
		case TAG.WORD_BANK_BEFORE:		return "Start Stage";
		case TAG.WORD_BANK_ING:		return "Plus Stage";
		case TAG.WORD_BANK_NOW:		return "Now Stage";
			
		case TAG.WORD_DUNGEON_REWARD_GET:		return "";
			
		case TAG.WORD_NECKLESS_UP:		return "Power Up";
		case TAG.WORD_RING_MAKE:		return "Combine of ring";

		// All three FREE labels begin with the same leading bracketed tag, and only the final
		// digit differs. Keep that prefix if the surrounding style should stay the same.
		case TAG.WORD_FREE_1:				return "[AAFB12FF]FREE 1";
		case TAG.WORD_FREE_2:				return "[AAFB12FF]FREE 2";
		case TAG.WORD_FREE_3:				return "[AAFB12FF]FREE 3";

		// Mission captions. Both the ranking level and the manager wording are literal text.
		case TAG.WORD_MISSION_NEW_1:		return "Find Manager";
		case TAG.WORD_MISSION_NEW_2:		return "Reach Ranking Level 16";
			
		case TAG.WORD_RELICE_TITLE:		return "Medal of Honor"; // grade 1 ~ grade5
			
		
		// The five grades are separate tags rather than one tag with an index, so each grade name
		// is edited in its own case.
		case TAG.WORD_RELICE_GRADE1:		return "Knights Medal of Honor";
		case TAG.WORD_RELICE_GRADE2:		return "Warrior's Medal of Honor";
		case TAG.WORD_RELICE_GRADE3:		return "Legend Medal of Honor";
		case TAG.WORD_RELICE_GRADE4:		return "King's Medal of Honor";
		case TAG.WORD_RELICE_GRADE5:		return "Angel's Medal of Honor";
			
		// The boss medal series mirrors the honor medal series above: one title tag and five grade
		// tags, all fixed literals.
		case TAG.WORD_RELICE_BOSS_TITLE:		return "Immortal Medal";
			
		case TAG.WORD_RELICE_BOSS_GRADE1:	return "Knights Immortal Medal";
		case TAG.WORD_RELICE_BOSS_GRADE2:	return "Warrior's Immortal Medal";
		case TAG.WORD_RELICE_BOSS_GRADE3:	return "Legend Immortal Medal";
		case TAG.WORD_RELICE_BOSS_GRADE4:	return "King's Immortal Medal";
		case TAG.WORD_RELICE_BOSS_GRADE5:	return "Angel's Immortal Medal";
			
		// A double \n leaves a blank line between sentences. The bracketed tags are part of the
		// literal and are returned untouched.
		case TAG.WORD_EVENT_VERSION:	return "Are you from [87FF00FF][ Special version ][-]\nafter moving data ?\n\n[ffdd00](Gem, Ruby, Soul, Duo or Combo)";
		case TAG.WORD_RELICE_TIP:	return "* The function of the Medal is applied in duplicate and you can purchase it by clearing the stage.";
			
		case TAG.WORD_UPGRADE:	return "Upgrade";
			
		case TAG.WORD_SUCCESS_RATE:	return "Success";
			
		case TAG.WORD_SHOP:	return "quest";
			
		case TAG.WORD_SOUL_WEAPON_INVEN:	return "Inventory";
			
		case TAG.WORD_SOUL_FIGHT:	return "Fight";
		case TAG.WORD_RETRY:	return "Retry";
			
		// Soul shop labels. The two cases that follow build a range text from grade names instead
		// of returning a literal.
		case TAG.WORD_SOUL_SHOP_DEFENSE:	return "Ten of Armor";
		case TAG.WORD_SOUL_SHOP_SWORD:	return "Ten of Weapon";
		// The first Replace runs before the second, so any text inserted for [%1] is itself
		// scanned by the second Replace for [%2]. The GradeColor index runs one below the grade
		// number: index 0 goes with WORD_GRADE_1 and index 2 with WORD_GRADE_3.
		case TAG.WORD_SOUL_SHOP_MIN:	return "[%1][-] ~ [%2]".Replace("[%1]", DEF_Balancing_SoulMode.GradeColor(0) + WORD_GRADE_1).Replace("[%2]", DEF_Balancing_SoulMode.GradeColor(2) + WORD_GRADE_3);
		// Same construction as the MIN case with a higher range. Index 1 pairs with WORD_GRADE_2
		// and index 4 with WORD_GRADE_5, keeping the one-below offset.
		case TAG.WORD_SOUL_SHOP_MAX:	return "[%1][-] ~ [%2]".Replace("[%1]", DEF_Balancing_SoulMode.GradeColor(1) + WORD_GRADE_2).Replace("[%2]", DEF_Balancing_SoulMode.GradeColor(4) + WORD_GRADE_5);
			
		case TAG.WORD_REWARD_CHANGE:	return "Reward\nChange";
			
			
		case TAG.WORD_ROBIN:	return "Robin Story";
		case TAG.WORD_SUPERCLAY_NEWGAME:	return "VELMEBEX's New Game";
		case TAG.WORD_DOWNLOAD:	return "Download";
		
		// Two-line SUPER captions, each split by a single \n.
		case TAG.WORD_SUPERCOMBINE:	return "SUPER\nCOMBINE";
			
		case TAG.WORD_SUPERLEVELUP:	return "SUPER\nLEVELUP";
			
		case TAG.WORD_FOREVER:	return "FOREVER";
			
		case TAG.WORD_IOS_EVENT_GIFT:	return "EVENT GIFTS LIST";

		// WORD_SUPER returns the same single word as AWAKEN_ABILITY further down, but the two are
		// separate literals.
		case TAG.WORD_SUPER:	return "SUPER";
		case TAG.WORD_SUPER_UPGRADE:	return "SUPER\nUPGRADE";
		// The [P] token is left in place by this method. The ★ character means this source file
		// must keep an encoding that stores it, such as UTF-8, or the symbol is lost.
		case TAG.WORD_SUPER_CONDITION:	return "You can upgarde from ★6\n(Increase [P]% by upgrading to SUPER)";
		case TAG.WORD_SUPER_TIP:	return "Increase [P]% by upgrading to SUPER";
		// Two lines, with the second starting at a bracketed tag. The ★6 text depends on the file
		// encoding in the same way as the case above.
		case TAG.WORD_SUPER_TEXT:	return "You need another same ★6 ring\n[ff0000]The other ★6 ring will be removed";
		case TAG.WORD_SUPER_UPGRADE_TEXT:	return "Increase [P]% by upgrading 1 level";
		case TAG.WORD_SUPER_UPGRADE_TIP: return "You can upgarde to SUPER again by LV.10\nuntill making SUPER ★6 ring";
		case TAG.WORD_SUPER_ANOTHER: return "You need same ★6 ring to be used by upgrading";
		case TAG.WORD_SUPER_MORELEVEL: return "You can upgrade to SUPER from Ranking Level 17";
			
		// WORD_DECOMPOSITION and WORD_DISASSEMBLE return the same word. They are independent
		// literals and must be edited separately.
		case TAG.WORD_DECOMPOSITION: return "Disassemble";
			
		case TAG.WORD_DECOMPOSITION_TEXT: return "You can get emble piece by percent\n(Emble piece is used after lv.60)";
			
		case TAG.WORD_DECOMPOSITION_FIRST_TEXT: return "LV.60 Emblem can be upgraded to SUPER\n( Emble piece is used after upgrading SUPER )";
			
		// This returns the same sentence, with the same [P] token, as WORD_SUPER_TIP. Neither case
		// substitutes the token.
		case TAG.WORD_SUPERUP_EMBLE_TIP: return "Increase [P]% by upgrading to SUPER";
			
		// This case uses brace tokens {C1} and {C2}, not square-bracket tokens. Code that fills
		// square-bracket tokens would not match them, and this method fills neither.
		case TAG.WORD_RING_MAKE_COUNT: return "Count of making ring [ffdd00]★5[-]({C1}). [ffdd00]★6[-]({C2})";
			
		// Daily reward labels. The counts and day numbers inside them are literal text only.
		case TAG.WORD_DAILY_REWARD: return "Daily Reward";
		case TAG.WORD_DAILY_PURCHASE_BONUS: return "You can get bonus right away when you phurchase.";
		case TAG.WORD_DAILY_PURCHASE_COUNT: return "You can get daily reward x 10 ( 12 Day )";
		case TAG.WORD_DAILY_10TIMES: return "X 10";
		case TAG.WORD_DAILY_LAST_DATE: return "Last reward";
		case TAG.WORD_DAILY_UPGRADE_TEXT: return "[ffdd00]Reward for lifetime X 2[-]\n( Get bonus with purchasing )";
		case TAG.WORD_DAILY_UPGRADE: return "UPGRADE";
			
		case TAG.WORD_IOS_VIP_TIP: return "You can get event gift every 3days.\n(Only for IOS)";
			
		// The bracketed words in these two labels are returned as written. This method performs no
		// Replace on them.
		case TAG.WORD_CHANGE_OPTION:	return "Change the [Option]";
		case TAG.WORD_CHANGE_SET:	return "Change the [Set name]";
			
		// Soul field labels. The potion tip describes behaviour that this method neither checks
		// nor enforces.
		case TAG.WORD_SOUL_FIELD:	return "Soul field";
		case TAG.WORD_SOUL_POTION:	return "HP Potion";
		case TAG.WORD_SOUL_ENTER:	return "GO";
		case TAG.WORD_SOUL_POTION_TIP:	return "Potion is using automatically and Come back automatically when hp is 0.";
		case TAG.WORD_SOUL_BAG_UPGRADE:	return "Upgarde the max size of bag.";
			
		// Returns the SOUL_SUPER_WEAPON member directly, so the text is whatever that member holds
		// at call time.
		case TAG.WORD_SOUL_SUPER_WEAPON:	return SOUL_SUPER_WEAPON;
		// Replace swaps [N] for the same SOUL_SUPER_WEAPON value used by the case above, so both
		// stay consistent when that member changes.
		case TAG.WORD_SOUL_SUPER_WEAPON_TIP:	return "[N] can equip after meeting a father.".Replace("[N]", SOUL_SUPER_WEAPON);
		// Both cases return members directly instead of literals, so their text is set wherever
		// SOUL_RING and SOUL_RELICE are defined.
		case TAG.WORD_SOUL_RING:	return SOUL_RING;
		case TAG.WORD_SOUL_RELICE:	return SOUL_RELICE;
			
		// Assemble and disassemble captions, with a tip whose ring count and grade step are
		// literal text.
		case TAG.WORD_DISASSEMBLE:	return "Disassemble";
		case TAG.WORD_ASSEMBLE:	return "Assemble";
		case TAG.WORD_DISASSEMBLE_TIP: return "Get three rings down 1 grade by disassembling.";
			
		// A numbered list stored as one literal, with \n separating the heading from items 1 and
		// 2.
		case TAG.TEXT_AUTO_STOP: 	return "[ff0000]Automatic change is stopped in the following situations.[-]\n1.If the amount of material acquired at one time is greater than the bag\n2.If your sword is at the highest level ";
		case TAG.TEXT_AUTO_TIP: 	return "[ffffff] Auto Change will be applied continuously [ffaa00] from bag level 13";
			
		// Bag and slot prompts are fixed questions. No value is inserted into them.
		case TAG.TEXT_BAG_UPGRADE: 	return "You need to upgrade bag";
		case TAG.TEXT_AUTO_TARGET:	return "Select the final target material to be changed";
		case TAG.TEXT_BAG_CONFIRM:	return "Would you like to upgrade the bag?";
		case TAG.TEXT_SLOT_OPEN:	return "Would you like to open the slot?";

		// Pet texts. The SUPER entries use \n and bracketed tags inside the literal in the same
		// way as the other multi-line texts.
		case TAG.TEXT_PET_SELL:	return "You get the Honor Point by selling the pet.";
		case TAG.TEXT_PET_SAVE:	return "Pets can be equipped again at any time.";
		case TAG.TEXT_PET_SUPER_ENTER:	return "Enter to SUPER";
		case TAG.TEXT_PET_SUPER_ENTER_TIP:	return "You can upgrade SUPER Level after entering the SUPER";
		case TAG.TEXT_PET_SUPER_LEVELUP:	return "[ffdd00]Increases the abilities of all skills by 2 times when transcending into the Super Pet";
		case TAG.TEXT_PET_SUPER_EXP:	return "Select the Super Exp Stone.";
		case TAG.TEXT_PET_SUPER_CHANGE:	return "[ffdd00]SUPER: All skill abillity x 2\n( Except 7,8th skill )";
			
		// General purchase and search prompts. The ★5 in TEXT_PET_SAVE_5STAR relies on the file
		// encoding as well.
		case TAG.TEXT_BUY:			return "Would you like to Buy?";
		case TAG.TEXT_CASH_SEARCH:	return "[ffdd00][Search Now][-]\nStart Searching Pets.";
		case TAG.TEXT_PET_SAVE_5STAR:return "There's the pet of over ★5.\nWould you like to search?";
		
		case TAG.TEXT_PET_INFO_TIP:    return "You can increase Power-up Level with Honor Point.";
		// A leading \n after "You need to" splits the sentence across lines. The tag that follows
		// is kept in the output.
		case TAG.TEXT_NEED_DUNGEON:		return "You need to \n[ffdd00]open Dungeon[-] first.";
		case TAG.TEXT_NEED_RANKING_POTION:		return "Not enough level of [ffdd00]the Soul-Potion[-]. \n( Available at Ranking Shop )";
		case TAG.TEXT_WEAPON_AUTO:		return "Automatically Powers-up if the weapon meets the condition.\n\n[ff0000]( Except the highest level of sword )[-]";
			
		case TAG.TEXT_TOUCHSCREEN:		return "Tap the Screen";
			
		// Three separate quest tips. Each \n sets where its line breaks.
		case TAG.TEXT_SHOP_TIP1:		return "As the Quest Gold increases, \nthe Monster Gold is increased.";
		case TAG.TEXT_SHOP_TIP2:		return "Focus on the Monster Gold after opening\nthe last item ( Legendary Treasure Map )";
		case TAG.TEXT_SHOP_TIP3:		return "If you last item ( Legendary Treasure Map )\nmakes max LV, Monster Gold Increases a lot";
			
		// Honor list hints, each split into two lines by a single \n.
		case TAG.TEXT_EMBLE_LIST1:		return "You can get the \nHonor Point at rebirth.";
		case TAG.TEXT_EMBLE_LIST2:		return "Equip rings that increases \nthe Quest Gold, ATK, Honor Point.";
			
		// A blank line, made by a double \n, separates the description from the note in brackets.
		case TAG.TEXT_EXCHANGE_RING:		return  "Exchanges the selected ring \nfor a ring of other abilities\n\n(Exchange to a ring other than your current ability)";
		case TAG.TEXT_RING_OFF:		return "You can unequip \nthe ring without Gem.";
		case TAG.TEXT_RING_DOUBLE:		return  "Increases the ability of the ring \nequipped on this slot by 2 times.";
		case TAG.TEXT_RING_BAG:		return  "Only the rings in the selected tab out of 1, 2 and 3 are applied.";
		case TAG.TEXT_RING_ALL_SET:		return  "All rings equipped on the slot of over level 2";
			
		case TAG.TEXT_6STAR_TIP:		return  "*★6 ring can be changed to other ability by exchange.";
			
		// A single literal whose second line starts with a bracketed tag, followed by the
		// parenthesised note.
		case TAG.TEXT_RING_MAKE_TIP:		return "You can make higher level of the ring by combining the 5 same level rings.\n[ffaa00]( The ability of the higher level ring is randomly assigned when combining. )";
		case TAG.TEXT_RING_BAG_TIP:		return  "All slots should be level 2+.";
			
		case TAG.TEXT_IAP_VIP:		return "Lucky Point is accumulated every time you purchase.";
			
		// The video counts and the maximum of 30 exist only in this text. Nothing here reads them
		// from configuration.
		case TAG.TEXT_IAP_FREE:		return  "Increases the Free Gem by 1 per 10 times of watching a video \n( Maximum 30 Free Gems available )";
			
		// The reset texts each start with their own bracketed tag and state a stage threshold:
		// 2000, 3000, 4000 and 5000 across these cases. The numbers are not linked to any check in
		// this method.
		case TAG.TEXT_RESET_DIMENTION:		return "[FF69F5FF]Reach 2000 stages first[-]\nIncreases by 10 per 10 stages";
		case TAG.TEXT_RESET_JUMPESSENSE:		return "[FF0000FF]Reach 5000 stages first[-]\nIncreases by 1 per 1 stages";
			
		case TAG.TEXT_SOUL_WEAPON_GATCHA_TIP:		return "When you select the sort, gems required increases.";
			
		case TAG.TEXT_RESET_POINT:		return "[0095FFFF]Reach 3000 stages first[-]\nFor buying normal shield";
		case TAG.TEXT_RESET_POINT_VIP:		return "[FFCE00FF]Reach 4000 stages first[-]\nFor buying blessed shield";
			
		// Three rebirth texts. The third embeds the 100-stage requirement as literal text.
		case TAG.TEXT_RESET_TEXT1:		return "After rebirth with initializing all of Gold and weapons, you will get the Honor Point that can be used at the Honor Store. You can grow the hero even stronger and faster with powerful and magical books from the Honor Store.";
		case TAG.TEXT_RESET_TEXT2:		return "[FFD800]Data of Gems, Honor Store, Pet levels and Rings will not be initialized.";
		case TAG.TEXT_RESET_TEXT3:		return "You can rebirth after reaching [ffcc00]100 stages[-].";
			
		case TAG.TEXT_FINAL_CONFIRM:	return "Would you like to continue?";
			
		case TAG.TEXT_DUNGEON_AUTO:		return "Access the Dungeon automatically until tickets are remained.";
			
		// Built with WORD_SOUL_SWORD in place of [%]. If that member held "Sword", the result
		// would be "Sword Best level 35".
		case TAG.TEXT_SOUL_LOCK_LEVEL:	return "[%] Best level 35".Replace("[%]", WORD_SOUL_SWORD);
			
			
		// TEXT_GIFT_EMPTY returns the same sentence as TREASUER_EMPTY, but as its own literal.
		case TAG.TEXT_WAIT:		return "Please wait.";
		case TAG.TEXT_GIFT_EMPTY:		return "No gift arrived.";
		
		case TAG.TEXT_BUY_DUNGEON_TICKET:		return "Buy Dungeon Tickets";

		// The long run of \n leaves vertical space between the two sentences. Changing the number
		// of \n moves the second sentence up or down.
		case TAG.TEXT_NEEDID_DUNGEON:		return "You need [ffdd00]Ranking ID[-] to access the Dungeon.\n\n\n\n\n\n\n\n\nTouch the upper left icon on the screen to create the Ranking ID.";
			
		case TAG.TEXT_SHOP_AUTO:		return "Upgrade automatically";
			
		case TAG.TEXT_TIP_WING:		return "Wings don't include in set item";
			
		case TAG.TEXT_LOAD_DATA_HELP:		return  "[ffdd00]Can't you load your data after moving data?[-]\n\nWould you please send us your ranking ID\n(case sensitive) ? We will find your data again ^^\n\n[87FF00FF]Please send mail with ranking ID (case sensitive)[-]";
			
		// Settings captions start here. The next case is the first one whose text depends on the
		// running platform.
		case TAG.SETTING_WORD_COUPON_INPUT: return "Please enter your coupon number.";
		// The single-line label is returned only on IPhonePlayer or OSXEditor. Android, the
		// Windows editor and every other platform get the two-line label with the bracketed second
		// line.
		case TAG.SETTING_WORD_FACEBOOK:		
			if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
				return "Facebook";
			else
				return "Facebook\n(Coupon)";
		// Fixed settings labels. Several of them use \n to put a second line in brackets under the
		// main word.
		case TAG.SETTING_WORD_CAFE:		return "Community\n(Strategy)";
		case TAG.SETTING_WORD_MAIL:		return "Mail";
		case TAG.SETTING_WORD_DATA_MOVE:		return "MOVE DATA";
		case TAG.SETTING_WORD_DATA_GET:		return "GET DATA";		
		case TAG.SETTING_WORD_RANKING:		return "Ranking";
		case TAG.SETTING_WORD_MISSION:		return "Achievements";
		case TAG.SETTING_WORD_RAW:		return "Terms of Service";
		case TAG.SETTING_WORD_STAR:		return "Ratings";
		case TAG.SETTING_WORD_BUGCHECK:		return "Share";
		case TAG.SETTING_WORD_SOUND:		return "Sound";
		// The trailing space in SETTING_WORD_RECOVERY is part of the returned text.
		case TAG.SETTING_WORD_RECOVERY:		return "Data Recovery ";
		case TAG.SETTING_WORD_RECOVERY_ID:		return "Recovery ID";
		case TAG.SETTING_WORD_GET_COUPON:		return "Get coupons";
			
		case TAG.SETTING_WORD_RECOVERY_NEEDID:		return "Ranking ID ( Case sensitive )";
		case TAG.SETTING_WORD_FIRST_LOGIN_ID:		return "The First Login ID";
		case TAG.SETTING_WORD_RECOVERY_SEND:		return "Recovery Request";
		case TAG.SETTING_WORD_RECOVERY_FINISH:		return "Recovery Complete";
			
		// Bank texts. BANK_LEVEL_UP embeds its multiplier of 10 as literal text.
		case TAG.BANK_TITLE:		return "Bank";
		case TAG.BANK_MAX:		return "Maximum Attack Count";
		case TAG.BANK_OFFLINE_TEXT1:		return "Coins you've collected while the offline";
		case TAG.BANK_OFFLINE_TEXT2:		return "Here's your coins you've collected during you were away from the game.";
		case TAG.BANK_OFFLINE_TEXT3:		return "Automatically saved during the offline";
		case TAG.BANK_OFFLINE_TEXT4:		return "You can collect coins as many as Maximum Storage Capacity. Capacity is increased by upgrading bank.";
		case TAG.BANK_LEVEL_UP:		return "Bank level is upgraded.\n[E9CA2AFF](10 times increase in maximum storage capacity) ";
			
		// Built on every call by substituting WORD_MANAGER for [%], the same way as
		// WORD_LOCK_DUNGEON3.
		case TAG.MANAGER_MISSION_TITLE:		return "If you wanna find the [%]".Replace("[%]",WORD_MANAGER);
		case TAG.MANAGER_MISSION_1:		return "Rebirth 10 times";
		case TAG.MANAGER_MISSION_2:		return "Reach 500 stages";
		case TAG.MANAGER_MISSION_3:		return "Power-up the sword as the level 40";
			
		// Necklace captions are plain literals.
		case TAG.NACKLACE_WORD_UP:		return "Merge";
		case TAG.NACKLACE_TIP:		return "You can get pieces of the necklace from the Soul Dungeon.";
		
		// Treasure box labels. The threshold of 10 in TREASURE_ALERT is text only.
		case TAG.TREASURE_TITLE:		return "Treasure Box";
		case TAG.TREASURE_REMOVE:		return "Remove this box";
		case TAG.TREASURE_ALERT:		return "Available after Maximum Storage numbers of box is more than 10";
		case TAG.TREASURE_MAX:		return "Maximum Treasure Boxes";		
		case TAG.TREASURE_VIDEO:		return "Open the Treasure Box by watching a video";
		case TAG.TREASURE_WORD_REMOVE:		return "Remove";
		case TAG.TREASUER_EMPTY:		return "No gift arrived.";
			
		// The leading bracketed tag is part of the returned text.
		case TAG.NETWORK_REFRESH:		return "[ffffff]Updating ranking information.\n(Please try again.)";
			
		// Month package captions. MONTH_BONUS and MONTH_DAY keep their [%] token for the caller.
		case TAG.MONTH_SMALL:		return "Happy 25 days";
		case TAG.MONTH_BIG:		return "Special 25 days";
		case TAG.MONTH_TEXT1:		return "Get gems right away after buying.\n[FF6E11EE](The Blessing Skills will turn on immediately) ";
		case TAG.MONTH_TEXT2:		return "Daily for [ffdd00]25 days[-]";
		case TAG.MONTH_BUY:		return "Buy";
		case TAG.MONTH_TIP1:		return "Daily Gems Info";
		// A long multi-line literal containing nested tags and two closers in a row. All of it is
		// returned as written.
		case TAG.MONTH_TIP2:		return "1.[ffdd00]The level of the Special 25 days is increased by buying the Special 25 days and  [5DFF00FF]the additional benefit is increased by 10%.[-][-](MAX Lv.21)\n\nYou can get Gems on this page but can't get Gems on the day you don't access the game";	
		case TAG.MONTH_25DAY:	return " +25 Days";
		case TAG.MONTH_1DAY:	return " +1 Day";
		case TAG.MONTH_BONUS:	return "Bonus [5DFF00FF]+[%]%[-]";
		case TAG.MONTH_DAY:	return "[%] days";
			
		case TAG.MONTH_7DAY:	return " +7 Day";
			
			
		// Ranking point captions. The leading space in RANKING_POINT is part of the literal.
		case TAG.RANKING_POINT_ROYAL_TIP:	return "VIP POINT [ FROM Lv.17 ( 15P ~ ) ]";
		case TAG.RANKING_POINT_ROYAL:	return "VIP POINT";			
		case TAG.RANKING_POINT:		return " RANKING POINT";
		case TAG.RANKING_POINT_SHOP:	return "Ranking Shop";
	

			
		// Ranking labels. RANKING_REWARD and WORD_REWARD return the same word independently.
		case TAG.RANKING_ID:		return "Ranking ID";
		case TAG.RANKING_STAGE:		return "Stages";
		case TAG.RANKING_REWARD:		return "Rewards";
		case TAG.RANKING_TIME:		return "Remained time";
		case TAG.RANKING_TITLE:		return "Ranking";
		
		case TAG.RANKING_GRADE:     return "Grade Info";
		case TAG.RANKING_FINISH:     return "Ranking is over for today";

		case TAG.RANKING_NEED_REBIRTH:     return "You can join the ranking after rebirth.";
		case TAG.RANKING_YET_BONUS:     return "You can get rewards at the highest level.";
		case TAG.RANKING_NEED_MAXLEVEL:     return "You can get the Ranking Point on the level over 16.";
			
		// Both buff texts keep [%] for the caller. Only the surrounding wording comes from here.
		case TAG.RANKING_BUFF_GOLD:		return "Store,Monster Gold,Meterial +[%]%";
		case TAG.RANKING_BUFF_EMBLE:		return "Get the Honor point +[%]%";
		case TAG.RANKING_ALERT_CHEAT: return "The game is ended because you are considered as a cheat user.";
		case TAG.RANKING_MAKE_ID:		return "Enter the Ranking ID.";
		case TAG.RANKING_INPUT_ID:		return "Type your Ranking ID here.";
		// Blank lines made by \n\n separate the three parts of this instruction, and each part
		// starts with its own tag.
		case TAG.RANKING_MAKE_ID_TIP:	return "Ranking ID can not be changed.\n[FFCD00FF]\nPlease choose your Ranking ID carefully.\n\n[ff0000]\nPlease use alphabet upper-case, lower-case and numbers only.\n( More than 3 letters )";
			
		case TAG.RANKING_ALREADY_ID_TIP: return "[ff0000]( ID registered on this device )[-]\nData Recovery is possible when you request Data Recovery in Settings with this ID.";
		case TAG.RANKING_ALREADY_ID: return "You've already have Ranking ID registered on this device.";
		case TAG.RANKING_EXIST_ID_TIP: return "This ID already exists.";
			
		case TAG.RANKING_SERVER_CHECKTIME: return "The server is currently being checked.\nPlease wait a minute.";
			
			
		case TAG.RANKING_POINT_LESS:		return "Not enough Point";
		// [%] is left in place here and is not filled by this method.
		case TAG.RANKING_STAGE_BOUNCE:		return "Reach [%] stages";
		case TAG.RANKING_REWARD_EMPTY:		return "No Rewards";
		case TAG.RANKING_REWARD_TIP:		return "TIP. [48FF00FF]Ranking rewards[ffdd00] are sent to the gift box.";
			
		// RANKING_WORD, RANKING_TITLE and SETTING_WORD_RANKING all return the same word as
		// separate literals.
		case TAG.RANKING_WORD:		return "Ranking";
		case TAG.RANKING_WORD_READY:		return "Ready";
		case TAG.RANKING_WORD_FINISH:		return "Finish";
		case TAG.RANKING_WORD_WAIT:		return "Please wait";
			
		case TAG.RANKING_WORD_REWARD:		return "OK";
			
		case TAG.SHARE_TEXT_1:		return "Congratulations! Now you have become the Honory Knight level ^^.";
		case TAG.SHARE_TEXT_2:		return "Here's a gift to celebrate.";
		case TAG.SHARE_TEXT_3:		return "Gift";
		case TAG.SHARE_TEXT_4:		return "I will repay you with a good game.^^";
			
		case TAG.RATE_TEXT_1:		return "Are you enjoying CashKnight?";
		case TAG.RATE_TEXT_2:		return "I'll update this game to make better continuously. Please stay with us^^ Also, I prepared the gift for you.";
		case TAG.RATE_TEXT_3:		return "Thanks a lot. I'll update it steadily in the future. Here's a small gift ^^";
		case TAG.RATE_TEXT_4:		return "I'll do my best to update and grow this game! Please cheer me up~";
			
		// KNIGHT_SOUL_TEXT_1 appears before _0 in the switch. Order has no effect on which case
		// matches.
		case TAG.KNIGHT_SOUL_TEXT_1:		return "The Warrior's Soul";
		case TAG.KNIGHT_SOUL_TEXT_0:		return "You can get the soul of warrior  at a certain probability when you hit a monster more than 10 time on 500 stages or more after getting Manager. [ffdd00]The higher the stages, the greater the probability to obtain.[-]";
		case TAG.KNIGHT_SOUL_TIP: return "Maximum number of acquisitions is initialized at rebirth.";
		case TAG.KNIGHT_SOUL_TIP_TEXT: return "Maximum number of acquisitions";
			
		// VIP package names are independent of the WORD_SHOP_ entries above.
		case TAG.WORD_SHOP_MONTH_CASH: return "VIP Gem Package";
		case TAG.WORD_SHOP_MONTH_SOUL: return "VIP Soul Package";
		case TAG.WORD_SHOP_MONTH_RUBY: return "VIP Ruby Package";
			
		// The [%] token sits before a fixed maximum of 3, and that maximum is literal text.
		case TAG.RANKING_RING_COUNT_TEXT:	return "Fairy Ring Use Count ( [%] / 3 )";
			
		// Alert texts. Each is a fixed literal, and some use \n and bracketed tags to lay out
		// several lines.
		case TAG.ALERT_NEED_IAP_LEVEL: return "Lucky Gauge LV.5 or later is available for purchase.";
		case TAG.ALERT_IOS_RESTORE: return "Request about the issue of game data by Mail";
		case TAG.ALERT_BAG_FULL:			return "The bag is full.";
		case TAG.ALERT_TREASURE_FULL:			return "Treasure bag is full!\nRemove a treasure box?";
		case TAG.ALERT_GAME_OFF: return "Finish Game?";
		case TAG.ALERT_LOCK:		return "All X press within 5 seconds will unlock";
		case TAG.ALERT_LOCK_TITLE:	return "LOCK MODE";
		case TAG.ALERT_RECOVERY_IOS: return "[ffdd00][Game Data Recovery][-]\n\nPlease send me the screen shot of the current screen and I will send you an e-mail immediately after recovery.";
		// A multi-part alert stored as one literal. Its closing contact line is plain text with no
		// substitution.
		case TAG.ALERT_CHEAT_1:	return "[ff0000][GAME BLOCK][ffdd00]\n\nStop Game Because of Data Cheating[-]\n\n[00aaaa]All of data checked by cheating checking system\n\n[ff0000]If this happen again[-]\n[ffdd00]blocked game forever[-]\n\n[ffffff]Send mail about this problem\n(help@cashknight.example)";
		case TAG.ALERT_RANKING_CHEAT: return 	"Blocked by Cheat User\nIf not Please send us an E-mail";
			
		case TAG.ALERT_YET_DUNGEON:	return "Can not access dungeon yet";
		case TAG.ALERT_GAME_OFF_BANK: return  "You can get Cashs & Coins from monster in offline";
			
		case TAG.ALERT_FAULT_INAPP: return "Sorry Fail to check verify\nPlease mait us anytime\n( help@cashknight.example )";
		case TAG.ALERT_NEED_UPDATE: return "This version is lower then the\nversion saved in server.\n( please update new version )";
		case TAG.ALERT_NEED_SUPER_START_STONE: return "Need a SUPER stone";
			
		case TAG.ALERT_IOS_EVENT_VIPFREE: return "[ffdd00]VIP version Free Event~!![-]\n\n\n\n\n\n\nAfter download VIP version.\nand you can move data by menu of\n[ffdd00]move data[-] in setting popup";
			
		case TAG.ALERT_ONLY10_BLESS: return "You can select\nblessed shield maxium 10";
			
		case TAG.ALERT_ALREADY_MAX: return "Shield is aready max level\n( Need to Upgrade )";
			
		case TAG.ALERT_NON_RENEWABLE_RESTORE: return "You can't restore this item from your other device after purchasing. Because you didn't login with game center ID\n";
			
		case TAG.ALERT_NEEX_MAX_SHEILD: return "You can buy this item\nwith only max upgrade shield";
			
		// The [I] token appears twice, and both copies are left in place.
		case TAG.ALERT_NEED_EMBLETICKET: return "You need [I] to upgrade SUPER\n( [I] is in ranking point shop )";
		case TAG.ALERT_NEED_EMBLEHONOR_10: return "You need 10 emblem to upgrade SUPER";
		case TAG.ALERT_AFTER_EMBLE_SUPER: return "You can disassemble after upgrading to SUPER ( LV.60 )";
			
		case TAG.ALERT_NEED_SUPER_COSTUME_TICKET: return "You need costume scroll\n(You can get it by percent when you rebirth over 5000 stage)";
			
		case TAG.ALERT_CHANGE_ONLY_6STAR: return "SUPER ring can't change";
		case TAG.ALERT_ALREADY_SUPER_RING: return "You have already SUPER ring\n(You can have only one SUPER ring)";
			
		case TAG.ALERT_SUPER_FROM_6STAR: return "You can make from ★6";

			
		case TAG.ALERT_AFTER_EVENT_DECEMBER: return "You can purchase by ruby after finishing event ( ~ 2019.06 )";
			
		// The [SET] token is returned unchanged, just as in EVENT_SWORD_NEED_SET further down.
		case TAG.ALERT_NEED_EVENT_SET: return "You can purchase this when you have [SET].";
		case TAG.ALERT_LESS_ORCH: return "Less orch medal.\n[ff0000](You can get over 5000 stage)";
			
		case TAG.ALERT_NO_OPTION: return "This doesn't have a option.";
		case TAG.ALERT_NO_ASSEMBLE: return "Eqiuped ring don't assemble.";
		case TAG.ALERT_NO_DISASSEMBLE: return "Eqiuped ring don't disassemble.";
		
		case TAG.ALERT_OPTION_RESET: return "No more changing option.\n( Need to reset count. )";
			
		// A single-line tip whose tags mark the two stage names inside the sentence.
		case TAG.RANKING_16LEVEL_TIP:	return "In LV.16, [ff0000] Best Stage [-] than [ffdd00] Last Stage [-] must be higher than 10 to receive gem reward (ranking points are available)";
			
		// Both stage captions end with [%], which this method does not fill.
		case TAG.RANKING_BEST_STAGE:	return "[ff0000]Best Stage :[-] [%]";
		case TAG.RANKING_TODAY_STAGE:	return "[ffdd00]Last Stage :[-] [%]";
		case TAG.RANKING_WAIT_RESULT:	return "\n[FFFFFF]Final Record\n\n\n[FF0000]( It takes at least 10 min )\n";
		case TAG.RANKING_WAIT_RESULT_ALERT:	return "Now , waiting for result ... ";
			

		// Short upper-case action words returned exactly as written.
		case TAG.WORD_PET_SKILL_OPEN:	return "Open Skill";
			
		case TAG.WORD_EMPTY:	return "EMPTY";
		case TAG.WORD_MAKE:	return "MAKE";
		case TAG.WORD_NEED:	return "NEED";
			
			
		case TAG.WORD_6HOURS:	return "6 Hours";
		case TAG.WORD_BLESS:	return "Bless";
			
			
		// Dimension item texts. One contains a tag and the other is plain.
		case TAG.TEXT_DIMENTION_ITEM_EMPTY:	return "You can get item by [D94AFDFF]Dimention Gem[-]";
		case TAG.TEXT_DIMENTION_ITEM_MAX:	return "max level item";
				
				
		// The three skill package texts each start with a tag and a name, then a \n before the
		// detail line.
		case TAG.TEXT_SKILL_PACKAGE_1:	return "[FB00FFFF]Starter skill package[-]\nAdds 6 hours for all skills";
		case TAG.TEXT_SKILL_PACKAGE_2:	return "[87FF00FF]Bless skill package[-]\nAdds 30 days for all skills";
		case TAG.TEXT_SKILL_PACKAGE_3:	return "[00D5FFFF]Forever skill package[-]\nForever for all skills\n[ffdd00]( All skill increase 100% )";			
			
			
		// Shield captions. The count of 10 in the prompt is literal text.
		case TAG.TEXT_SHIELD_CONFIRM:	return "Do you want to get 10 shield?";
		case TAG.TEXT_SHIELD_BLESSx2:	return "BLESS+10%";
		case TAG.TEXT_SHIELD_NORMAL:	return "NORMAL";
		case TAG.TEXT_SHIELD_BLESS:	return "BLESS";
		case TAG.TEXT_SHIELD_GET:	return "GET SHIELD";
			

		// Manager package labels. The _NO2 title uses \n to put "Second" on its own line.
		case TAG.TEXT_MANAGER_PACKAGE_TITLE:	return "Gift of Manager";
		case TAG.TEXT_MANAGER_PACKAGE_TITLE_NO2:	return "Second\nGift of Manager";
		case TAG.TEXT_MANAGER_PACKAGE_TEXT:	return "A MUST HAVE ITEM";
		case TAG.TEXT_MANAGER_PACKAGE_TEXT_NO2:	return "GET RING OF 6 STAR";
		case TAG.TEXT_MANAGER_PACKAGE_ALERT:	return "This product is available only once.";
			
			
			
		// Input prompts and restore results, all fixed literals.
		case TAG.TEXT_INPUT_RAININGID:	return "[ Input more than 3 letters ]";
		case TAG.TEXT_INPUT_COUPON:	return "Input coupon number";
		case TAG.TEXT_RECOVERY_IOS_FINISH:	return "Restore finish";
		case TAG.TEXT_RECOVERY_IOS_EMPTY:	return "Empty restore item";

			// Android gets the wording for one account service, and every other platform, editors
			// included, gets the other. Running in the Unity editor on any desktop therefore
			// returns the second sentence.
			case TAG.TEXT_FIRST_LOADDATA:
				if(Application.platform == RuntimePlatform.Android)
					return "There's Registered Move data with a Google ID. Do you want to call up the registered data?";
				else
					return "There's Registered Move data with a GameCenter ID. Do you want to call up the registered data?";
			
			case TAG.TEXT_FIRST_TERM:	return "Agree with Privacy Policy";
			case TAG.TEXT_UPDATE_POP_1:	return "[ff0000][ UPDATE PLEASE~!! ][-]";
			case TAG.TEXT_UPDATE_POP_2:	return "NOW";
			case TAG.TEXT_UPDATE_POP_3:	return "NEW";
			// Dashed rule lines and \n pairs frame this notice. Their length is fixed in the
			// literal.
			case TAG.TEXT_UPDATE_POP_4:	return "------------------------------------------\n\n[ff0000]Do not remove Game~!![-]\n[ffdd00]even though you can not find the new version[-]\n\nIt takes few time\nto find the new version in market.\n\n------------------------------------------";
			case TAG.TEXT_UPDATE_POP_5:	return "UPDATE";
			
			// Ending texts are returned one tag at a time. Nothing here links TEXT_ENDING_TEXT1 to
			// the texts that follow it.
			case TAG.TEXT_ENDING_TITLE:	return "In the story";
			
			case TAG.TEXT_ENDING_TEXT1:	return "It's hard to believe... \nBut I'm a [ffaa00]P.R.I.N.C.E!";
			case TAG.TEXT_ENDING_TEXT2:	return "All of the surrounding kingdoms except our kingdom have collapsed by the invasion of monsters long ago.";
			case TAG.TEXT_ENDING_TEXT3:	return "My father was strong but finally our kingdom was destroyed.\n[ffaa00]The day when my weapons were broken....";
			case TAG.TEXT_ENDING_TEXT4:	return "My father asked the manager [ffaa00]to make me a strong knight[-] who is the last hope of my father.";
			case TAG.TEXT_ENDING_TEXT5:	return "My father's request was the only one thing.";
			case TAG.TEXT_ENDING_TEXT6:	return "Please be a strong knight and come back.. [ffaa00] at any cost  ...";
			case TAG.TEXT_ENDING_MANAGER:	return "Manager is join the game.";
			
			// Soul tips. The PVP tip embeds its 10-times figure as literal text.
			case TAG.TEXT_SOUL_UPGRADE_TIP: return "Need equal grade , +10 and Max level weapon for upgrade";
			case TAG.TEXT_SOUL_POWERUP_TIP:	return "Two way of Power-up is normal and bless";
			case TAG.TEXT_SOUL_PVP_TIP:	return "[ffdd00]Attack Power is increase 10 times[-] and [ff0000]Critical Attack is not effect other's Defense[-] Ability in Colosseum";
			case TAG.TEXT_SETTING_EMBLE_STEP_TIP: return "level up by this level gab when over LV.100000";
			// [%S] is a different token from [%], and only [%S] is replaced here with
			// SOULITEM_BASE.
			case TAG.TEXT_SOUL_DUNGEON_AUTO: return "Access the Dungeon automatically until [%S] are remained.".Replace("[%S]", SOULITEM_BASE);
			case TAG.TEXT_SOUL_DUNGEON_AUTO_POP: return "[ffdd00]Auto Battle Ready\nWait for a second";
			
			case TAG.TEXT_VIDEO_VIP: return "You can get reward like free Gem , Meterial , Skill etc without watching video";
			case TAG.TEXT_HONOR_GET_CONDITION: return "You can get if over 500 stage.";
			// [%] is left in the returned text.
			case TAG.TEXT_GET: return "[%] Get";
		
			case TAG.TEXT_PVP_FIRST_TEXT: return "You can get Piece of Soul when you win over other user setting on Soul weapon at PVP.";
			
			case TAG.TEXT_PVP_CASH_START: return "Go to Dungeon";
			case TAG.TEXT_PVP_REFRESH: return "Retry to search";
			case TAG.TEXT_PVP_SEARCH: return "Searching";
			
			case TAG.TEXT_GET_RESET_EMBLE_STAGE: return "You can get it from 500 stage.";
			case TAG.TEXT_RING_CHANGE: return "Change this ring to the different ability ring\n\n(Different ability from current ring)";
			// Event package titles and tips, all fixed literals.
			case TAG.TEXT_TITLE_EVENTPACKAGE_1:	return "ONLY ONCE !!";
			case TAG.TEXT_TITLE_EVENTPACKAGE_2:	return "ULTRA BIG CHANCE!!";
			case TAG.TEXT_TIP_EVENTPACKAGE_1:	return "You can buy this package only once";
			case TAG.TEXT_TIP_EVENTPACKAGE_2:	return "These packages are level up by each buying";	
			case TAG.TEXT_TIP_NOBAG_COSTUNE: return "Current costume will be off and purchased Costume will be on because you have no magical box.";
			case TAG.TEXT_PET_INFO_TIP_NEW: return "If the condition is satisfied, Skill will open automatically";
			case TAG.TEXT_SUPER_COMBINE_TEXT: return "SUPER COMBINE stone and same kind of pet you have will be used for awaken";
			case TAG.TEXT_SUPER_COMBINE_TIP: return "[ff0000]Pet for using awaken will remove";
			case TAG.TEXT_SUPER_COMBINE_TIP_PLUS: return "[ffdd00]Awaken: All skill abillity x 2\n( Include 7,8th skill )";
			
			case TAG.TEXT_SUPER_CHANGE_TEXT: return "You can be SUPER-PET\nby one of SUPER CHANGE stone";
			// The [%] token comes before the word STAGE and is not filled here.
			case TAG.TEXT_TUTORIAL_FREE_SKILL: return "~ [%]STAGE";
			
			//recovery tip
			case TAG.TEXT_RECOVERY_TIP1: return "1. If your request of recovery finished, [ff0000]button of Recovery complete[-] changes to red";
			// The recovery tips carry their own numbers 1 to 3 in the text. Those numbers do not
			// come from the tag names.
			case TAG.TEXT_RECOVERY_TIP2: return "2. [87FF00FF]If you send mail[-],\nrecovery of game data will finish more faster.";
			case TAG.TEXT_RECOVERY_TIP3: return "3. You must not delete game after send request of recovering game data";
			case TAG.TEXT_TITLE_EVENTPACKAGE_3:	return "BIG CHANCE!!";
			// [%] is left in place for the booster level.
			case TAG.TEXT_BOOSTER_PACKAGE: return "10 DAY BOOSTER LV.[%]";
			// A multi-line literal whose tags change partway through. The 10-day figure is text
			// only.
			case TAG.TEXT_BOOSTER_PACKAGE_TIP: return "[ffdd00]You can buy each booster just once below your ranking level.\nEach Gems, Souls and Rubies can get every day for 10 days.\n[ff0000]Even if you miss day,\nthe gems,souls and rubys will keep untill you get 10 times.\n";
			case TAG.TEXT_GET_SUCCESS: return "SUCCESS";
			case TAG.TEXT_RANKING_LEVEL: return "RANKING";
			case TAG.TEXT_TREASURE_SHOP:return "TREASURE";
			case TAG.TEXT_RELIC:return "Success rate increase 10%";
			case TAG.TEXT_RESET_AFTER_REBIRTH: return "Reset after rebirth";
			case TAG.TEXT_RELIC_BOSS: return "Max access of boss dungeon +1";
			
			// The [S] token after LV. is returned unchanged.
			case TAG.TEXT_DAILY3_TITLE: return "RANKING JUMP +LV.[S]";
			case TAG.TEXT_DAILY3_RESET: return "RANKING TIME";
			
			// Recovery help texts. TEXT_RECOVERY_HELP_ID3 lays out numbered steps inside one
			// literal.
			case TAG.TEXT_RECOVERY_EVENTDATA_TITLE:	return "Input ranking ID of Special version";
			case TAG.TEXT_RECOVERY_HELP:	return "If you have problem with finding data?\nSend mail us with your ranking ID ( Case Sensitive )\nWe'll find your data right away : )";
			case TAG.TEXT_RECOVERY_HELP_ID:	return "[ff0000]Do you forget Ranking ID?[-]\nIf you turn on special version again.\nYou can find Ranking ID of special version.";
			case TAG.TEXT_RECOVERY_HELP_ID2:	return "* You made in tutorial *";
			case TAG.TEXT_RECOVERY_HELP_ID3:	return "[ff0000]If you cann't find your ranking ID of special version.\nBecause of deleting special version or other reason.[-]\n\n[92FF00FF]You can get special gift doing like that also\nwithout playing special version again.[-]\n[ffdd00]No1.[-] Play this version.and make ranking ID.\n[ffdd00]No2.[-] Install special version\n[ffdd00]No3.[-] Input ranking ID of this version to setting pop\nin special version.\n\nand you can get special gift again : )";
			case TAG.TEXT_SHIELD_CHANGE_YET:	return "You can change shield\nafter making max shield";
			case TAG.TEXT_SHIELD_LAST_BONUS:	return "When you make last shield, Shield's star +1";
			
			// The 5000-stage threshold is part of the text, as in the reset texts above.
			case TAG.TEXT_RESET_COSTUME_TICKET:	return "[FF0000FF]Reach 5000 stages first[-]\nYou can get by percent";
			
			case TAG.TEXT_SKILL_FOREVER_TITLE:	return "Perfect Choice";
			case TAG.TEXT_SKILL_FOREVER_TEXT:	return "You can have all skill forever.\n[ffdd00]( All skill ability increase 100% )";
			
			// This text holds both [i] and [%]. A string Replace is case-sensitive, so [i] here
			// and [I] elsewhere are different tokens.
			case TAG.TEXT_DAILY1_TITLE:	return "LV.[i] [%] STAGE";
			case TAG.TEXT_DAILY2_TITLE:	return "BEST STAGE CLEAR";
			
			case TAG.TEXT_DAILY_TIME:	return "MISSION RESET";
			
			// Daily bonus labels paired with WORD_PACKAGE_DAY_TEXT earlier in the switch.
			case TAG.WORD_PACKAGE_DAY_SOUL:	return "Daily Soul Stone Bonus";
			case TAG.WORD_PACKAGE_DAY_RUBY:	return "Daily Ruby Bonus";
			
			case TAG.WORD_GET:	return "GET";
			
			
			// \n splits this caption into two lines.
			case TAG.WORD_PRICE_REFRESH:	return "Month 1 Day\nRefresh";
				
			// The won text is returned only when the platform is Android and RootInit.MARKET
			// equals the market name tested here. Android with any other market, iOS and the
			// editor all get the dollar text.
			case TAG.WORD_PRICE_SALE_33000:	
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "[FFED00FF]109,900원[-]\n33,000원";
					else
						return "[FFED00FF]$120.99[-]\n$32.99";
					
			// Same two-way test as the case above. The first line of each variant is wrapped in a
			// tag and the second is plain.
			case TAG.WORD_PRICE_SALE_29900:	
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "[FFED00FF]109,900원[-]\n29,900원";
					else
						return "[FFED00FF]$120.99[-]\n$32.99";
			// Three-way choice. Android with the tested market gets won text, IPhonePlayer gets
			// $99.99 on the second line, and every other platform, including Android with another
			// market, gets $109.99.
			case TAG.WORD_PRICE_SALE_109900:	
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "[FFED00FF]220,000원[-]\n109,900원";
					else if(Application.platform == RuntimePlatform.IPhonePlayer)
						return "[FFED00FF]$240.99[-]\n$99.99";
					else
						return "[FFED00FF]$240.99[-]\n$109.99";
				
			// Two-way test: won text for Android on the tested market, and the dollar text
			// otherwise.
			case TAG.WORD_PRICE_SALE_55000:	
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "[FFED00FF]220,000원[-]\n55,000원";
					else
						return "[FFED00FF]$240.99[-]\n$54.99";
			case TAG.WORD_PRICE_SALE_99000:	
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "[FFED00FF]440,000원[-]\n99,000원";
					else
						return "[FFED00FF]$480.99[-]\n$99.99";
			// The first branch handles Android on the tested market. The second calls Equals on
			// RootInit.IOS_PACKAGE_NAME before checking for iPhone, so that member must be
			// non-null whenever this case reaches it. On iPhone with a different package name, the
			// result is "$1.09".
			case TAG.WORD_PRICE_1000:
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "1,000원";
				else if( RootInit.IOS_PACKAGE_NAME.Equals("com.velmebex.canadacashknightios") && Application.platform == RuntimePlatform.IPhonePlayer )
					return "$0.99";
				else 
					return "$1.09";
			// Same three branches as WORD_PRICE_1000. The matching iOS package gets $5.99 and
			// every other non-market build gets $5.49.
			case TAG.WORD_PRICE_4900:
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "4,900원";
				else if( RootInit.IOS_PACKAGE_NAME.Equals("com.velmebex.canadacashknightios")  && Application.platform == RuntimePlatform.IPhonePlayer )
					return "$5.99";
				else 
					return "$5.49";
			// WORD_PRICE_9900 and WORD_PRICE_9900_2 return the same won text but different dollar
			// text: $10.99 here and $9.99 in the _2 case.
			case TAG.WORD_PRICE_9900:
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "9,900원";
					else
						return "$10.99";
			case TAG.WORD_PRICE_29900:
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "29,900원";
					else
						return "$32.99";
				
			// IPhonePlayer gets $99.99, while Android on another market and the editor get
			// $109.99.
			case TAG.WORD_PRICE_109900:
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "109,900원";
					else if(Application.platform == RuntimePlatform.IPhonePlayer)
						return "$99.99";
					else
						return "$109.99";
				
			// The matching iOS package gets $3.99, and other builds outside the tested market get
			// $3.29.
			case TAG.WORD_PRICE_3000:
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "3,000원";
				else if( RootInit.IOS_PACKAGE_NAME.Equals("com.velmebex.canadacashknightios") && Application.platform == RuntimePlatform.IPhonePlayer )
					return "$3.99";
				else 
					return "$3.29";
			// Both later branches return the same text, so for this tag only the market test
			// changes the result.
			case TAG.WORD_PRICE_49900:
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "49,900원";
				else if( RootInit.IOS_PACKAGE_NAME.Equals("com.velmebex.canadacashknightios") && Application.platform == RuntimePlatform.IPhonePlayer )
					return "$49.99";
				else 
					return "$49.99";
			// As in WORD_PRICE_49900, the iOS package test and the final branch give equal text
			// here.
			case TAG.WORD_PRICE_59900:
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "59,900원";
				else if( RootInit.IOS_PACKAGE_NAME.Equals("com.velmebex.canadacashknightios") && Application.platform == RuntimePlatform.IPhonePlayer )
					return "$59.99";
				else 
					return "$59.99";
					
			case TAG.WORD_PRICE_9900_2:
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "9,900원";
					else
						return "$9.99";
			// The iPhone branch and the final branch both return $329.99, so the result differs
			// only between the tested Android market and everything else.
			case TAG.WORD_PRICE_330000:
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "330,000원";
					else if(Application.platform == RuntimePlatform.IPhonePlayer)
						return "$329.99"; 
					else
						return "$329.99";

			// The same pattern as above with $229.99 in both dollar branches.
			case TAG.WORD_PRICE_220000:
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "220,000원";
					else if(Application.platform == RuntimePlatform.IPhonePlayer)
						return "$229.99";
					else
						return "$229.99";
			case TAG.WORD_PRICE_99000:
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "99,000원";
					else if(Application.platform == RuntimePlatform.IPhonePlayer)
						return "$99.99";
					else
						return "$99.99";
			case TAG.WORD_PRICE_33000:
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "33,000원";
					else if(Application.platform == RuntimePlatform.IPhonePlayer)
						return "$33.99";
					else
						return "$33.99";
			// The dollar amounts in this case have no cents part. The won text follows the same
			// format as the other cases.
			case TAG.WORD_PRICE_150000:
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "150,000원";
					else if(Application.platform == RuntimePlatform.IPhonePlayer)
						return "$150";
					else
						return "$150";
			// Plain single-word labels.
			case TAG.WORD_TALK_ME:	return "Me";
			case TAG.WORD_GET_JEWEL:	return "Get";
			case TAG.WORD_SKILL:	return "Skill";
			case TAG.WORD_START:	return "Start";
			case TAG.WORD_AGREE:	return "Agree";			
			case TAG.WORD_VIDEO_VIP:	return "Video all skip";
			case TAG.WORD_HONOR_EMBLE:	return "Honor Emblem";
			
			// Two-line labels, each split by one \n.
			case TAG.WORD_AUTO:	return "OFFLINE\nAUTO";
			case TAG.WORD_SAFEMODE:	return "Safe\nMode";
			
			
			// Cloud save and load descriptions, kept as single-line literals.
			case TAG.SETTING_CLOUD_LOAD: return "Gets the data registered on the server for data application.";
			case TAG.SETTING_CLOUD_SAVE: return "Register the saved data to the server to move the data to another device. (The data of the current device is initialized after being securely registered to the server)";
			case TAG.SETTING_MENU_RESTORE: return "RESTORE";
			
			// Offline bank column titles. BANK_LOCK is placed between TITLE4 and TITLE5, which has
			// no effect on matching.
			case TAG.BANK_OFFLINE_TITLE1: return "STAGE";
			case TAG.BANK_OFFLINE_TITLE2: return "Coin frm monster";
			case TAG.BANK_OFFLINE_TITLE3: return "Coin from quest";
			case TAG.BANK_OFFLINE_TITLE4: return "Target Material";
			case TAG.BANK_LOCK: return "you can join the Rankings after 2 times of rebirth.";
			case TAG.BANK_OFFLINE_TITLE5: return "Gems";
			
			
			// Returns the same text as TITLE_FATHER, as a separate literal.
			case TAG.MANAGER_FATHER_TITLE: return "Find my father";
			case TAG.MANAGER_FATHER_TEXT: return "[00FF4BFF]Your father is waiting for you.[ffdd00]\n\n8000 .. and ...";
			
			// Story lines are returned one tag at a time. Their sequence is not enforced by this
			// method.
			case TAG.STORY_1:	return "It was the day .... ";
			case TAG.STORY_2:	return "That was very very very beautiful day ...";
			case TAG.STORY_HERO:	return "Me ... Hero";
			case TAG.STORY_MANAGER:	return "The manager";
			case TAG.STORY_TEXT_1:	return "I'm gonna..\n\n catch you!!";
			case TAG.STORY_TEXT_2:	return "However.. time passes by one day, two days and a month...";
			case TAG.STORY_TEXT_3:	return "I can't see the manager anywhere.";
				
			case TAG.STORY_TEXT_4:	return "And.. a year later... ";
				
			case TAG.STORY_TEXT_5:	return "Now, I carry my bag by myself. ";
				
			case TAG.STORY_TEXT_6:	return "I wash my face by myself..";
			case TAG.STORY_TEXT_7:	return "I also speak to myself...";
				
			case TAG.STORY_TEXT_8:	return "I miss my manager soooooooo much";
				
			case TAG.STORY_TEXT_9:	return "One day, I was hunting\n\nso lonely... ";
				
				
				
			// Shield tips, each spread over several lines with \n.
			case TAG.TIP_SHIELD_EMPTY:	return "You can level up shield by using another level shield\nYou can get another shield to use by shield point or soul stone.";
			case TAG.TIP_SHIELD_OPTION:	return "You can have only 1 option of shield like count of star.\nIf you want to have more option. you have to increase star.";
			case TAG.TIP_SHIELD_BLESS:	return "When blessed shield is used for level up,\nYou can get some percent of chance to get star.\nand blessed shield give more exp than normal shield.";
			// [F], [T] and [P] are all left in the returned text for the caller.
			case TAG.TIP_SHIELD_GATCHA:	return "You can get 10 shield ( [F] ~ [T] )\n[ffdd00]( blessed shield [P]% )[-]";
			case TAG.TIP_SHIELD_STAR_PERCENT:	return "[FFAA00]Pecent of getting Star [7E6857FF]( Depend on current shield )";
				
			// Event pet titles and selection prompts.
			case TAG.TITLE_EVENT_PET:	return "Blessing Pet Package";
				
			case TAG.TITLE_EVENT_PET_STONESUPER:	return "Blessing Stone Package";
				
			case TAG.TITLE_SELECT_PET:	return "Select pet to purchase.";
			case TAG.TITLE_SELECT_STONE:	return "Select SUPER CHANGE stone to purchase.";
				
				
			// Two-way market test. Android on the tested market gets won text with a tagged first
			// line, and everything else gets the dollar text.
			case TAG.TITLE_EVENT_PET_PRICE_S:	
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "[FFED00FF]110,000원[-]\n59,900원";
					else
						return "[FFED00FF]$109.99[-]\n$59.99";
			// Same structure as the _S case. The first line is wrapped in a tag.
			case TAG.TITLE_EVENT_PET_PRICE_B:	
                	if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "TSTORE")
						return "[FFED00FF]330,000원[-]\n99,900원";
					else
						return "[FFED00FF]$309,99[-]\n$99.99";
			case TAG.TITLE_EVENT_SELECT:	return "SELECT";
			case TAG.TITLE_EVENT_CHANGE:	return "NEXT";
				

			case TAG.TITLE_SELECT_STONE_COMBINE:	return "Select SUPER COMBINE stone to purchase.";
				

			// Daily mission captions numbered 1 to 5 by tag name only.
			case TAG.DAILY_REPEAT_MISSION_TITLE:	return "DAILY MISSION";
			
			case TAG.DAILY_REPEAT_MISSION_1:	return "Combine rings";
			case TAG.DAILY_REPEAT_MISSION_2:	return "Touch pet stone tap";
			case TAG.DAILY_REPEAT_MISSION_3:	return "Access soul dungeon";
			case TAG.DAILY_REPEAT_MISSION_4:	return "Touch shield tap";
			case TAG.DAILY_REPEAT_MISSION_5:	return "Access boss dungeon";
				

			case TAG.DUNGEON_KEY_COUNT:	return "Dimention key";
			// The [L] token is left unfilled.
			case TAG.DUNGEON_KEY_MAXLEVEL:	return "You can upgrade until LV.[L]";
			// A seven-item list stored in one literal. Tags colour-mark items 3, 6 and 7, and the
			// numbers exist only as text.
			case TAG.DUNGEON_KEY_DESCRIPT:	return "1. You can automatically skip battle by level.\n2. Count is reset when boss dungeon is reset.\n[A6F141FF]3. Increase max level every 50 stages.[-]\n4. need dungeon ticket to skip battle.\n5 need manager to use this\n[A6F141FF]6. Increase +3 ability every level up[-]\n[ffdd00]7. Increase +5 ability that you can skip\nevery 100 stages from 3000 stages";
			case TAG.DUNGEON_KEY_CONFIRM:	return "Do you want to upgrade?";
			case TAG.DUNGEON_KEY_ALERT_MAXLEVEL:	return "It is max level now.";
			
			// Skip feature captions and alerts, all fixed literals.
			case TAG.DUNGEON_KEY_TEXT:	return "You can skip battle of infinite and boss dungeon";
			case TAG.DUNGEON_SKIP_INFO1:	return "Infinite dungeon max level";
			case TAG.DUNGEON_SKIP_INFO2:	return "Infinite dungeon monster per once";
			case TAG.DUNGEON_SKIP_INFO3:	return "Boss dungeon's max access count";
			case TAG.DUNGEON_SKIP_ALERT_SOUL:	return "Infinite dungeon is max level.";
			case TAG.DUNGEON_SKIP_ALERT_BOSS:	return "Boss dungeon is max access count.";
			case TAG.DUNGEON_ALERT_NOTICKET:	return "Less dungeon ticket.\n(need dungeon ticket to skip)";
			
			
			case TAG.RING_BUY_TEXT:	return "Buy this ring\n( Type is decided by random )";
			
			case TAG.EVENT_REMAIN_TIME:	return "Event time";
			case TAG.EVENT_REMAIN_COUNT:	return "Buying count";
			case TAG.EVENT_ATLEAST_ONE:	return "You have to choose at least one ^^";
			
			// These package texts embed fixed dollar amounts and do not branch on platform or
			// market, unlike the WORD_PRICE_ cases.
			case TAG.EVENT_PACKAGE_1:	return "Gem Box($109.99)\nBONUS+50%";
			case TAG.EVENT_PACKAGE_2:	return "Luxury Pack 2($109.99)\nBONUS+50%";
			case TAG.EVENT_PACKAGE_3:	return "Luxury Ruby Pack($109.99)\n+1,000 Ruby";
				
			// Event tips that mix several tags in one literal. The limits they state are text
			// only.
			case TAG.EVENT_TIP_SELECT:	return "[FF00E3FF]One time regardless of the choosing count to buy[6F5B41FF]\nYou can select three for max";
			case TAG.EVENT_TIP_LAST:	return "[FFDD00]You can buy just 5 times during event[ff0000]\n( This event is opened temporary )[-]";
				
			// [C] is left in place for the use count.
			case TAG.AUTO_KEY_ALERT_USE_COUNT:	return "Dimention key used [C] times";
				
			case TAG.AUTO_KEY_1_AVAILABLE:	return "Use\n1 Key";
			case TAG.AUTO_KEY_10_AVAILABLE:	return "Use\n10 Keys";
				
			case TAG.AUTO_KEY_AUTOKEY_ASK:	return "Do you want to use Dimention key?";
				
			// Event titles split over two lines by \n.
			case TAG.EVENT_TITLE:	return "Christmas\nEvent";
				
			case TAG.EVENT_ALPHABET_TITLE:	return "Alphabet\nEvent";
			
			case TAG.EVENT_ALPHABET_TEXT:	return "When you collect all aphabet, you can get bonus gems\nYou can enjoy this event every 24 hours";
			case TAG.EVENT_ALPHABET_TIP:	return "All item can be purchased during event";
				
			// Event package captions. Each starts with a tagged line, then \n, then the offer
			// text.
			case TAG.EVENT_CHRISTMAS_PACKAGE_COSTUME:	return "[FF00EDFF]Only for christmas[-]\nKid santa costume~!!";
			case TAG.EVENT_CHRISTMAS_PACKAGE_1:	return "[ffdd00]Super Event NO.1[-]\nVideo all skip";
			case TAG.EVENT_CHRISTMAS_PACKAGE_2:	return "[ffdd00]Super Event NO.1[-]\nForever skill package";
			case TAG.EVENT_CHRISTMAS_PACKAGE_3:	return "[ffdd00]1+2 Super Event[-]\nGet 3 in 1";
				
			case TAG.EVENT_ALPHABET_HOW:	return "You can get alphabet from white box during fighting";
				
				
			case TAG.EVENT_2019NEW_PACKAGE_COSTUME:	return "[FF00EDFF]Only for BRABO 2019 event[-]\nMechanic protecter costume~!!";
			
			case TAG.EVENT_SWEET_PACKAGE_3:	return "[ffdd00]Come back!! 1+2 Event[-]\nGet 3 in 1";
			case TAG.EVENT_SWEET_PACKAGE_4:	return "[ffdd00]Gems is love[-]\nBIG CHANCE!!(Gem) x5";
			case TAG.EVENT_SWEET_PACKAGE_5:	return "[ffdd00]Soul stone is love[-]\nBIG CHANCE!!(Soul) x5";
			case TAG.EVENT_SWEET_PACKAGE_6:	return "[ffdd00]Ruby is love[-]\nBIG CHANCE!!(Ruby) x5";
			case TAG.EVENT_SWEET_PACKAGE_7:	return "[DC00FFFF]Surprise!! 1+2 Event[-]\nGet 3 in 1";
			
			// The numbering NO.1 to NO.12 is written into each literal, and every package colour
			// tag is repeated inside its own text.
			case TAG.EVENT_SWEET_NEW_PACKAGE_1:	return "[ffdd00]NO.1 Wonderful 1+1 Event[-]\n[00DFFFFF]Gem[-] + [68FF00FF]Soul[-] at once!!";
			case TAG.EVENT_SWEET_NEW_PACKAGE_2:	return "[ffdd00]NO.2 Wonderful 1+1 Event[-]\n[68FF00FF]Soul[-] + [FF00CEFF]Ruby[-] at once!!";
			case TAG.EVENT_SWEET_NEW_PACKAGE_3:	return "[ffdd00]NO.3 Wonderful 1+1 Event[-]\n[FF00CEFF]Ruby[-] + [00DFFFFF]Gems[-] at once!!";
			case TAG.EVENT_SWEET_NEW_PACKAGE_4:	return "[00DFFFFF]NO.4 Gems is love[-]\nBIG CHANCE!![00DFFFFF](Gem) x3";
			case TAG.EVENT_SWEET_NEW_PACKAGE_5:	return "[68FF00FF]NO.5 Soul stone is love[-]\nBIG CHANCE!![68FF00FF](Soul) x3";
			case TAG.EVENT_SWEET_NEW_PACKAGE_6:	return "[FF00CEFF]NO.6 Ruby is love[-]\nBIG CHANCE!![FF00CEFF](Ruby) x3";
			case TAG.EVENT_SWEET_NEW_PACKAGE_7:	return "[ffdd00]NO.7 Come back!! 1+1 Event[-]\n[00DFFFFF]Gem[-] + [68FF00FF]Soul[-] at once!!";
			case TAG.EVENT_SWEET_NEW_PACKAGE_8:	return "[ffdd00]NO.8 Come back!! 1+1 Event[-]\n[68FF00FF]Soul[-] + [FF00CEFF]Ruby[-] at once!!";
			case TAG.EVENT_SWEET_NEW_PACKAGE_9:	return "[ffdd00]NO.9 Come back!! 1+1 Event[-]\n[FF00CEFF]Ruby[-] + [00DFFFFF]Gem[-] at once!!";
			case TAG.EVENT_SWEET_NEW_PACKAGE_10:	return "[00DFFFFF]NO.10 Gem Boom!! Boom!![-]\nBIG CHANCE!![00DFFFFF](Gem) x5";
			case TAG.EVENT_SWEET_NEW_PACKAGE_11:	return "[68FF00FF]NO.11 Soul Boom!! Boom!![-]\nBIG CHANCE!![68FF00FF](Soul) x5";
			case TAG.EVENT_SWEET_NEW_PACKAGE_12:	return "[FF00CEFF]NO.12 Ruby Boom!! Boom!![-]\nBIG CHANCE!![FF00CEFF](Ruby) x5";
			
			// The title and its description are separate tags, and the text ends with a
			// parenthesised tagged note.
			case TAG.EVENT_SWEET_NEW_PACKAGE_LAST:	return "[DC00FFFF]Surprise!! 1+2 Event[-]";
			case TAG.EVENT_SWEET_NEW_PACKAGE_LAST_TEXT:	return "[00DFFFFF]Gem,[-][68FF00FF]Soul,[-][FF00CEFF]Ruby[-] get at once !!\n[ffdd00]( All ULTRA BIG CHANCE will level up. )";
			
			// Paired texts for the two upgrade states, returned independently.
			case TAG.EVENT_SWEET_UPGRADE_OK:	return "All packages's level increases at the time of purchase.";
			case TAG.EVENT_SWEET_UPGRADE_NO:	return "All packages's level doesn't increase at the time of purchase.";
				
				
			// Both father jump texts keep the [C] token.
			case TAG.FATHER_JUMP_COUNT:	return "[7DFF00FF]Jump available count : [-][C]";
			case TAG.FATHER_JUMP_NOW:	return "[7DFF00FF]YOu have jumped [FFFFFFFF][C] times[-] just now.";
			case TAG.FATHER_ALERT_NEED_ESSENSE:	return "You can get when you rebirth over 5000 stage";
			case TAG.FATHER_ALERT_OVER_3000:	return "you can use when your best stage is over 3,000";
			case TAG.FATHER_MISSION:	return "Reach 8000 Stage";
			case TAG.FATHER_ITEM_EMPTY:	return "You can get king's item by king's emblem.";
			case TAG.FATHER_SHOP:	return "King's Shop";
			case TAG.FATHER_NEED:	return "You need father to open this shop\n( 8000 stage )";
			case TAG.FATHER_ALERT_NEED_OFF:	return "Take off the slot item first to equip this item.";

			// [M], [S] and [E] are all returned unfilled.
			case TAG.FATHER_ESSENSE_ABILITY:	return "Now jumping [M] monsters.\n( [S] ~ [E] stage )";
			case TAG.FATHER_ESSENSE_HAVING_TIP:	return "Don't use count when you have the essense of stage";
			
			case TAG.FATHER_JUMPSKILL:	return "Jump skill";
			case TAG.FATHER_JUMPSKILL_TEXT:	return "Jump 2 monsters at least when killing monster once.";
			case TAG.FATHER_JUMPSKILL_CASH:	return "You can use jump skill without using count\nfor the period of time.";
			
			// Father shop alerts, all fixed literals.
			case TAG.FATHER_ALERT_ITEM_DUPLICATE:	return "You can equip only one among same item.";
			
			case TAG.FATHER_TUTORIAL_OPEN_SHOP:	return "Open king's shop";
				
			case TAG.FATHER_DISSEMBLE_STAR_ALERT:	return "You can't disassemble with 1 star item.";
			case TAG.FATHER_DISSEMBLE_TITLE:	return "You can get random three items\nof one star down from now";
				
			case TAG.FATHER_ALERT_EXCHANGE:	return "Max 10 can be exchanged";
			case TAG.FATHER_EXCHANGE_TIP:	return "You can get king's emblem by honor emblem";
				
			// [N] is left for the exchange ordinal.
			case TAG.FATHER_EXCHANGE_TEXT_COUNT:	return "[33FF00FF]Need honor emblem to[-] [N]th [33FF00FF]exchange[-]";
			case TAG.FATHER_EXCHANGE_TIP_DOUBLE:	return "As the count of exchanges increases, Honor emble increases\n[ffdd00]The count of exchnages doesn't increase when you getting 2 times";
			
			// The [C] token sits between fixed tagged brackets and is returned unchanged.
			case TAG.FATHER_EXCHANGE_COUNT:	return "[7DFF00FF]Count of exchanging [[-] [C] [7DFF00FF]][-]";
			case TAG.FATHER_EMPTY_TIP:	return "You can get King's emblem by honor emblem\n(As the count of exchange, Honor emblem increases)";
				
			// Exchange reset prompts and confirmations. The two CONFRIM texts use \n\n to separate
			// a heading line from the explanation.
			case TAG.FATHER_EXCHANGE_RESET_RESULT:	return "Count of exchange is reset";
			case TAG.FATHER_EXCHANGE_RESET_ASK:	return "Do you want to reset exchange's count?\n( First emblem needed is increased. )";
			case TAG.FATHER_EXCHANGE_RESET_ASK_MORE:	return "Do you want to reset ?";
				
			case TAG.FATHER_EXCHANGE_CONFRIM_EMBLE:	return "[ffdd00]Do you want to exchange?[-]\n\nIf you exchange by emblem, both needed emblems to exchange next time and count of exchange increases\n[ff0000](if using ruby, needed emblems don't increase.)";
			case TAG.FATHER_EXCHANGE_CONFRIM_RUBY:	return "[ffdd00]Do you want to exchange?[-]\n\nGet father's emblem by double.\n[48FF00FF](Both count of exchange and needed emblems don't increase.)";
			
			// Jump skill notes. The stage figure in JUMPSKILL_START is literal text.
			case TAG.JUMPSKILL_GET_FROM:	return "( You can get at King's shop )";
			case TAG.JUMPSKILL_START:	return "You can jump until jump available count is 0\n when you kill once ( You can get over 5000 stage )";
			
			
			// The 200% figure exists only as text.
			case TAG.EVENT_SWORD_AVILITY:	return "200% increase in ATT";
			// Uses the same [SET] token as ALERT_NEED_EVENT_SET. Neither case substitutes it.
			case TAG.EVENT_SWORD_NEED_SET:	return "( Need [SET]  )";
			case TAG.EVENT_SWORD_TIP:	return "All purchased event sword's ability effects duplicate regardless of equiping";
				
			case TAG.WORD_TALK_FATHER:	return "Father";
			
			// The awaken texts. AWAKEN_TIP uses a single \n to split the two sentences.
			case TAG.AWAKEN_ABILITY:	return "SUPER";
			case TAG.AWAKEN_TIP:	return "The higher the level, the greater the increase.\nYou use gems in even-numbered upgrading.";
			

			case TAG.AWAKEN_DESCRIPTION:	return "Basic ability is maintained and added SUPER's ability when you upgrade to SUPER.";
				
			// Golden box labels. [C] and [S] are returned unchanged.
			case TAG.GOLD_BOX_TITLE:	return "Golden Box";
			case TAG.GOLD_BOX_EMBLE_TICKET:	return "Ticket of rebirth for [C] times";
			case TAG.GOLD_BOX_STAGE:	return "Acquired at every [S] stage";
			// The box count, the 5000-stage start and the 1000 interval are written into this text
			// and are not derived here.
			case TAG.GOLD_BOX_TIP:	return "Golden boxes exist from 1 to 6 and can be acquired continuously from 5000 stage At 1000 intervals";
				
			// Sweet event captions. SWEET_ACTIVITY_TIP puts a line break before its step count.
			case TAG.SWEET_TITLE:	return "Sweet event";
			case TAG.SWEET_CHANCE_GET_TIP:	return "You can make full gage once for one day";
			case TAG.SWEET_ACTIVITY_TIP:	return "Sweet button will be active\nevery 100 step.";
			case TAG.SWEET_LEVELUP_TIP:	return "You can upgrade for more bigger reward\n( but, you can get reward next day )";
				
			case TAG.SWEET_GET_REWARD:	return "JUST GET";
			case TAG.SWEET_UPGRADE:	return "UPGRADE";
			
			// Event status texts. The second one uses \n to split the sentence.
			case TAG.SWEET_EVENT_EMPTY: return "All event is finished";
			case TAG.SWEET_EVENT_TIP: return "You can purchase the each package\njust once during only this event";
				
			// Reads RANKING_ITEM_NAME_VIP[10], so that array must have at least 11 elements or
			// this case throws IndexOutOfRangeException. Both [R_ITEM] copies are replaced by that
			// one name.
			case TAG.SOUL_CHANGE_OPT_TIP: return "[ffdd00]Max count of option change is 50 at once.[-]\nNeed a [R_ITEM] for making reset count 0.\n( [R_ITEM] is in VIP ranking shop. )".Replace("[R_ITEM]", RANKING_ITEM_NAME_VIP[10]);
			// Reads index 11, so RANKING_ITEM_NAME_VIP needs at least 12 elements. Both [R_ITEM]
			// copies get the same name.
			case TAG.SOUL_CHANGE_SORT_TIP: return "[ffdd00]Need a [R_ITEM] for change the set[-][ff0000]\n( [R_ITEM] will be in VIP ranking shop. )".Replace("[R_ITEM]", RANKING_ITEM_NAME_VIP[11]);
				
			// Soul field exit prompt, a fixed question.
			case TAG.SOUL_FIELD_OUT: return "Do you want to go out?";
				
				
				
			// Tutorial step captions. Only step 3 inserts a value.
			case TAG.NEW_TUTORIAL_1: return "Buy and equip a new pet.";
			case TAG.NEW_TUTORIAL_2: return "Equip a ring.";
			// Reads EMBLE_UP_NAME[13], so that array must hold at least 14 entries. The name at
			// that index replaces [S].
			case TAG.NEW_TUTORIAL_3: return "Upgrade [S].".Replace("[S]",EMBLE_UP_NAME[13]);
				

			
			// Every TAG without its own case above is sent to ALREADY_WORD. Its result is returned
			// as is, so an unlisted tag shows whatever that method provides.
			default:			return ALREADY_WORD(nTag);
		}
		
	}
}

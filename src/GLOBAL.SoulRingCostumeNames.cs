/*
 * Fills the English soul-ring text tables and builds equipment display names by swapping bracketed
 * placeholders for shared words. Set_SoulRing_EN writes static strings and arrays in place.
 * ACCESSORY_NAME and TEXT_SOUL_NECKLACE must already hold text before it runs, and its own values
 * are read by later steps. The armour, helmet, shirts, pants and socks getters each clear and
 * refill the one shared gTempStr builder, then return its ToString result, so each returned string
 * is complete before the next call reuses the builder.
 */
using UnityEngine;
using System;

using System.Collections.Generic;
using Random = UnityEngine.Random;

public partial class GLOBAL
{
	//start		Soul ring
	public static void Set_SoulRing_EN()
    {
        // SOUL_SUPER_WEAPON must be assigned before the item-info and lock lines below, because
        // they substitute it into [W] at this moment rather than when shown.
        SOUL_RING = "Soul ring";
        SOUL_SUPER_WEAPON = "Ultra costume";
        SOUL_RELICE = "Soul relice";

        // Ten field levels use indexes 0 to 9, so every SOUL_FIELD_* array needs at least ten
        // slots.
        SOUL_FIELD_NAME[0] = "LV.1";
        SOUL_FIELD_NAME[1] = "LV.2";
        SOUL_FIELD_NAME[2] = "LV.3";
        SOUL_FIELD_NAME[3] = "LV.4";
        SOUL_FIELD_NAME[4] = "LV.5";
        SOUL_FIELD_NAME[5] = "LV.6";
        SOUL_FIELD_NAME[6] = "LV.7";
        SOUL_FIELD_NAME[7] = "LV.8";
        SOUL_FIELD_NAME[8] = "LV.9";
        SOUL_FIELD_NAME[9] = "LV.10";

        SOUL_FIELD_ITEMINFO[0] = "Get soul ring by 1%";
        SOUL_FIELD_ITEMINFO[1] = "Get soul ring by 5%";
        // With SOUL_SUPER_WEAPON set to "Ultra costume", this becomes "★1 Ultra costume
        // Armor.\nGet soul ring by 10%".
        SOUL_FIELD_ITEMINFO[2] = "★1 [W] Armor.\nGet soul ring by 10%".Replace("[W]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_ITEMINFO[3] = "★1 [W] Accessory.\nGet soul ring by 10%".Replace("[W]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_ITEMINFO[4] = "★1 [W] Sword.\nGet soul ring by 10%".Replace("[W]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_ITEMINFO[5] = "★2 [W] Armor.\nGet soul ring by 15%".Replace("[W]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_ITEMINFO[6] = "★2 [W] Accessory.\nGet soul ring by 15%".Replace("[W]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_ITEMINFO[7] = "★2 [W] Sword.\nGet soul ring by 15%".Replace("[W]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_ITEMINFO[8] = "★3 [W] Armor.\nGet soul ring by 20%".Replace("[W]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_ITEMINFO[9] = "★3 [W] Accessory.\nGet soul ring by 20%".Replace("[W]", SOUL_SUPER_WEAPON);

        // Level 1 has no unlock condition, so its lock text is empty.
        SOUL_FIELD_LOCK[0] = string.Empty;
        SOUL_FIELD_LOCK[1] = "Over 8000 Stage\nWill be Opened.";
        SOUL_FIELD_LOCK[2] = "Open with equiping over\n★1 [W] sword.".Replace("[W]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_LOCK[3] = "Open with equiping over\n★2 [W] sword.".Replace("[W]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_LOCK[4] = "Open with equiping over\n★3 [W] sword.".Replace("[W]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_LOCK[5] = "Open with equiping over\n★4 [W] sword.".Replace("[W]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_LOCK[6] = "Open with equiping over\n★5 [W] sword.".Replace("[W]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_LOCK[7] = "Open with equiping over\n★6 [W] sword.".Replace("[W]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_LOCK[8] = "Open with equiping over\n★6 [W] sword.".Replace("[W]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_LOCK[9] = "Open with equiping over\n★6 [W] sword.".Replace("[W]", SOUL_SUPER_WEAPON);

        // Eight ring names come from ACCESSORY_NAME entries 0 to 7, each prefixed with "Soul's ".
        SOULRING_NAME[0] = "Soul's [R]".Replace("[R]", ACCESSORY_NAME[0]);
        SOULRING_NAME[1] = "Soul's [R]".Replace("[R]", ACCESSORY_NAME[1]);
        SOULRING_NAME[2] = "Soul's [R]".Replace("[R]", ACCESSORY_NAME[2]);
        SOULRING_NAME[3] = "Soul's [R]".Replace("[R]", ACCESSORY_NAME[3]);
        SOULRING_NAME[4] = "Soul's [R]".Replace("[R]", ACCESSORY_NAME[4]);
        SOULRING_NAME[5] = "Soul's [R]".Replace("[R]", ACCESSORY_NAME[5]);
        SOULRING_NAME[6] = "Soul's [R]".Replace("[R]", ACCESSORY_NAME[6]);
        SOULRING_NAME[7] = "Soul's [R]".Replace("[R]", ACCESSORY_NAME[7]);

        // The index mapping is not one-to-one by position: ring text 0 takes necklace text 2, and
        // ring 4 takes necklace 7, so reordering either array changes which text each ring shows.
        SOULRING_TEXT[2] = TEXT_SOUL_NECKLACE[0];
        SOULRING_TEXT[3] = TEXT_SOUL_NECKLACE[1];
        SOULRING_TEXT[0] = TEXT_SOUL_NECKLACE[2];
        SOULRING_TEXT[1] = TEXT_SOUL_NECKLACE[3];
        SOULRING_TEXT[4] = TEXT_SOUL_NECKLACE[7];
        SOULRING_TEXT[5] = TEXT_SOUL_NECKLACE[4];
        SOULRING_TEXT[6] = TEXT_SOUL_NECKLACE[6];
        SOULRING_TEXT[7] = TEXT_SOUL_NECKLACE[5];


        // [RING], [TEXT] and [LV] stay in these templates for callers to replace. Bracketed hex
        // codes and [-] pass through unchanged for the text renderer.
        TEXT_SOULRING_INFO = "[00FFFFFF][RING][-]\n[TEXT]";
        TEXT_SOULRING_SLOT = "[00FFFFFF]Slot for [RING][-]";
        TEXT_SOULRING_SLOT_OPEN = "Open the slot.";
        TEXT_SOULRING_SLOT_LOCK = "[00FFFFFF][RING] Slot[-]\nOpen the slot.\n[ff0000]( Over Soul field LV.[LV] )";

        // Only [ITEM] is filled in here. [TOTAL], [G], [C] and [S] are left for the caller to
        // replace when a reward list is shown.
        SOUL_FIELD_GETLIST_GOLD = "[FFED00FF][TOTAL] Get GOLD +[G]";
        SOUL_FIELD_GETLIST_RING = "[1EFF00FF][TOTAL] Get [C] ★[S] [ITEM]".Replace("[ITEM]", SOUL_RING);
        SOUL_FIELD_GETLIST_WEAPON = "[00D5FFFF][TOTAL] Get [C] ★[S] [ITEM]".Replace("[ITEM]", SOUL_SUPER_WEAPON);
        SOUL_FIELD_GETLIST_RELICE = "[FF00E3FF][TOTAL] Get [C] ★[S] [ITEM]".Replace("[ITEM]", SOUL_RELICE);

        // [C] is left for the caller to replace with a count.
        SOUL_OPT_CHANGE_COUNT = "Change ([C])";
    }
	//end		Soul ring

	public static string GetSetName(int nIndex)
	{
		// Returns the base set name with [%] replaced by the set word, and does not use the shared
		// builder.
		return SET_BASE_NAME[nIndex].Replace("[%]", GLOBAL.WORD_SET);
	}

	public static string GetArmorName(int nIndex, bool nSuper)
	{
		// Clearing the builder first drops the text left by any earlier getter call.
		gTempStr.Remove(0, gTempStr.Length);
		if (nSuper)
		{
			// When nSuper is true, the result is the super word, one space, and then the armour
			// name. Otherwise it is only the armour name.
			gTempStr.Append(GetStringGlobal(GLOBAL.TAG.WORD_SUPER));
            gTempStr.Append(" ");
		}
		gTempStr.Append(SET_BASE_NAME[nIndex].Replace("[%]", GLOBAL.WORD_ARMOR));
		return gTempStr.ToString();
	}

	public static string GetHelmetName(int nIndex, bool nSuper)
	{
		// Same steps as GetArmorName, but the base name takes WORD_HELMET.
		gTempStr.Remove(0, gTempStr.Length);
		if (nSuper)
		{
			gTempStr.Append(GetStringGlobal(GLOBAL.TAG.WORD_SUPER));
			gTempStr.Append(" ");
		}
		gTempStr.Append(SET_BASE_NAME[nIndex].Replace("[%]", GLOBAL.WORD_HELMET));
		return gTempStr.ToString();
	}
	
	public static string GetShirtsName(int nIndex, bool nSuper)
	{
		// Same steps, but with WORD_SHIRTS.
		gTempStr.Remove(0, gTempStr.Length);
		if (nSuper)
		{
			gTempStr.Append(GetStringGlobal(GLOBAL.TAG.WORD_SUPER));
			gTempStr.Append(" ");
		}
		gTempStr.Append(SET_BASE_NAME[nIndex].Replace("[%]", GLOBAL.WORD_SHIRTS));
		return gTempStr.ToString();
	}
	
	public static string GetPantsName(int nIndex, bool nSuper)
	{
		// Same steps, but with WORD_PANTS.
		gTempStr.Remove(0, gTempStr.Length);
		if (nSuper)
		{
			gTempStr.Append(GetStringGlobal(GLOBAL.TAG.WORD_SUPER));
			gTempStr.Append(" ");
		}
		gTempStr.Append(SET_BASE_NAME[nIndex].Replace("[%]", GLOBAL.WORD_PANTS));
		return gTempStr.ToString();
	}
	
	public static string GetSocksName(int nIndex, bool nSuper)
	{
		// Same steps, but with WORD_SOCKs.
		gTempStr.Remove(0, gTempStr.Length);
		if (nSuper)
		{
			gTempStr.Append(GetStringGlobal(GLOBAL.TAG.WORD_SUPER));
			gTempStr.Append(" ");
		}
		gTempStr.Append(SET_BASE_NAME[nIndex].Replace("[%]", GLOBAL.WORD_SOCKs));
		return gTempStr.ToString();
	}
	
	public static string GetWingName(int nIndex)
	{
		// Wings have no super prefix and skip the builder, so only the placeholder is replaced.
		return SET_BASE_NAME[nIndex].Replace("[%]", GLOBAL.WORD_WING);
	}
}

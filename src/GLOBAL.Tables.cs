/*
 * Holds fixed-size static string tables for item, set, pet, ranking and dungeon text, plus a few
 * helpers that return text for a GLOBAL.TAG. The arrays start with every slot null, and reading
 * past a table's size throws IndexOutOfRangeException. GetStringCombo and GetStringComboEN fill a
 * "[%]" placeholder in one tag's text with a second tag's text. ALREADY_WORD maps selected tags to
 * the static fields or table slots below. GetStringGlobal chooses between GetString and
 * GetStringEN from RootInit.LANGUAGE.
 */
using System;
using System.Text;
using UnityEngine; 

public partial class GLOBAL {	

	/// <summary>
	/// Each table's capacity is fixed here, so valid indexes run from 0 to its size minus one, for
	/// example 0..4 for this five-slot table.
	/// </summary>
	public static string[] SOUL_DUNGEON_MONSTER = new string[5] ;
	public static string[] MISSION		= new string[20]; 
    public static string[] EVENT        = new string[10];

	public static string[] PET_SORT6_OPEN_CONDITION = new string[8];
	public static string[] PET_SORT7_OPEN_CONDITION = new string[8];

	public static string[] HONOR_EMBLE	= new string[10]; 
	public static string[] HONOR_EMBLE_TEXT	= new string[10];
	
	public static string[] SHIELD_ABILITY = new string[10];
	
	public static string[] RANKING_ITEM_NAME	= new string[20]; 
	public static string[] RANKING_ITEM_TEXT	= new string[20];

	public static string[] RANKING_ITEM_NAME_VIP= new string[20]; 
	public static string[] RANKING_ITEM_TEXT_VIP= new string[20];

	public static string[] RANKING_LEVEL_NAME = new string[25];   
	
	public static string[] EMBLE_UP_NAME	= new string[26]; 
	public static string[] EMBLE_UP_TEXT	= new string[26];  
	
	public static string[] DIMENTION_NAME		= new string[30];
	public static string[] DIMENTION_TEXT		= new string[30];
	public static string[] VILLAGE_NAME			= new string[30]; 
	
	public static string[] NAME_JEWEL	= new string[10];  
	
	public static string[] NAME_SOUL_NECKLACE = new string[10];
	public static string[] TEXT_SOUL_NECKLACE = new string[10];

	public static string[] NAME_SOUL_STONE = new string[10];
	public static string[] TEXT_SOUL_STONE = new string[10];

	/// <summary>
	/// The largest table, with valid indexes 0..199.
	/// </summary>
	public static string[] NAME_SWORD	    = new string[200];
	public static string[] NAME_NECKLACE    = new string[20];   
	public static string[] NAME_DEFENSE	    = new string[30];
	public static string[] EVENT_SWORD_NAME = new string[30];
	
	public static string[] ACCESSORY_GRADE  = new string[7];
	public static string[] ACCESSORY_NAME   = new string[8];  
	
	public static string[] SOUL_ITEM_ELSE   = new string[7];

	public static string[] SOULRING_NAME    = new string[10];
	public static string[] SOULRING_TEXT    = new string[10];
	
	public static string[] SOUL_FIELD_NAME	= new string[10];
	public static string[] SOUL_FIELD_ITEMINFO	= new string[10];
	public static string[] SOUL_FIELD_LOCK	= new string[10];
	
	/// <summary>
	/// All thirteen set tables, plain and SUPER, have 50 slots, so any index from 0 to 49 is in
	/// range for every one of them.
	/// </summary>
	public static string[] SET_BASE_NAME	          = new string[50];
	public static string[] ARMOR_TEXT			  = new string[50];
	public static string[] HELMET_TEXT		      = new string[50];
	public static string[] SHIRT_TEXT				  = new string[50];
	public static string[] PANT_TEXT			  = new string[50];
	public static string[] SOCK_TEXT			  = new string[50];
	public static string[] WING_TEXT			  = new string[50];
	public static string[] ARMOR_TEXT_SUPER       = new string[50];
	public static string[] HELMET_TEXT_SUPER      = new string[50];
	public static string[] SHIRT_TEXT_SUPER       = new string[50];
	public static string[] PANT_TEXT_SUPER        = new string[50];
	public static string[] SOCK_TEXT_SUPER        = new string[50];
	public static string[] WING_TEXT_SUPER        = new string[50];

	/// <summary>
	/// One StringBuilder shared by every caller, so its contents remain between uses until a caller
	/// clears them.
	/// </summary>
	public static System.Text.StringBuilder gTempStr = new System.Text.StringBuilder();
	
	public static string[] MANAGER_WEAPON_NAME	= new string[50];
	public static string[] MANAGER_WEAPON_TEXT	= new string[50];
	
	public static string[]		COSTUME_BOX_NAME = new string[10];
	public static string[]		COSTUME_BOX_TEXT = new string[10];
	public static string[]		MANAGER_SET_NAME = new string[10];
	public static string[]		MANAGER_ARMOR_TEXT = new string[10];
	public static string[]		MANAGER_TIARA_TEXT = new string[10];
	public static string[]		MANAGER_GLOVE_TEXT = new string[10];
	public static string[]		MANAGER_SHOES_TEXT = new string[10];
	public static string[]		MANAGER_CAPE_TEXT = new string[10];

	public static string[] PET_NAME			= new string[5];
	public static string[] PET_STONE_NAME	= new string[5];
	public static string[] PET_STONE_TEXT	= new string[5];
	
	public static string[] FATHER_ITEM_NAME	= new string[25];
	public static string[] FATHER_ITEM_TEXT	= new string[25];
	public static string[] FATHER_ITEM_ESSENSE_TIP	= new string[10];

	/// <summary>
	/// Fetches the template for nComboBase and replaces every "[%]" with the text for nComboArg1,
	/// so the template "Get [%] now" with the argument "Gold" gives "Get Gold now". A template
	/// without "[%]" is returned unchanged.
	/// </summary>
	public static string GetStringCombo(GLOBAL.TAG nComboBase , GLOBAL.TAG nComboArg1){
		return GetString(nComboBase).Replace("[%]",GetString(nComboArg1));	
	}


	/// <summary>
	/// Both strings come from GetStringEN, so the result is the English text whatever the current
	/// language.
	/// </summary>
	public static string GetStringComboEN(GLOBAL.TAG nComboBase , GLOBAL.TAG nComboArg1){
		return GetStringEN(nComboBase).Replace("[%]",GetStringEN(nComboArg1));	
	}
	
	/// <summary>
	/// Returns an existing field or table slot for each listed tag, so no new text is built.
	/// WORD_SKILL_EMBLE and SKILL_PASSIVE_EMBLE both give SKILL_PASSIVE_NAME_EMBLE.
	/// </summary>
	public static string ALREADY_WORD(GLOBAL.TAG nTag) {
		switch(nTag)
		{
		case GLOBAL.TAG.WORD_WEAPON:
			return WORD_SOUL_SWORD;
		case GLOBAL.TAG.WORD_SHIELD:
			return WORD_SOUL_SHIELD;		
		case GLOBAL.TAG.WORD_SOUL_EMBLE_NACKACE:
			// Slot 7 is within the ten-slot NAME_SOUL_NECKLACE table. The value is null if that
			// slot was never assigned.
			return NAME_SOUL_NECKLACE[7];				
		case GLOBAL.TAG.WORD_EMBLE_UP:
			// Slot 4 is within the 26-slot EMBLE_UP_NAME table.
			return EMBLE_UP_NAME[4];
		case GLOBAL.TAG.WORD_SKILL_EMBLE:
			return SKILL_PASSIVE_NAME_EMBLE;							
		case GLOBAL.TAG.WORD_COSTUME_MOUNT:		
			return COSTUME_SET;
		case GLOBAL.TAG.WORD_COSTUME_UNMOUNT:		
			return COSTUME_OFF;
		case GLOBAL.TAG.TREASURE_UPGRADE:
			return CONFIRM_TITLE_BANK;		
		case GLOBAL.TAG.NETWORK_ING:		
			return RANKING_NETWORK_ING;
		case GLOBAL.TAG.NETWORK_FAIL:		
			return ALERT_NETWORK_RETRY;
		case GLOBAL.TAG.SKILL_PASSIVE_GOLD:		
			return SKILL_PASSIVE_NAME_GOLD;
		case GLOBAL.TAG.SKILL_PASSIVE_MONGOLD:		
			return SKILL_PASSIVE_NAME_MONGOLD;
		case GLOBAL.TAG.SKILL_PASSIVE_JEWEL:		
			return SKILL_PASSIVE_NAME_JEWEL;
		case GLOBAL.TAG.SKILL_PASSIVE_EMBLE:		
			return SKILL_PASSIVE_NAME_EMBLE;						
		case GLOBAL.TAG.WORD_SUPERCRT:		
			return INFO_SUPERCRT;			
		case GLOBAL.TAG.BANK_SPEED:		
			return WORD_ATTACK_SPD;		
		case GLOBAL.TAG.ALERT_START_DUNGEON:		
			return CONFIRM_TITLE_DUNGEON;												
		case GLOBAL.TAG.SKILL_ATT:		
			return SKILL_NAME_DESC_ATT;					
		case GLOBAL.TAG.SKILL_JEWEL:		
			return SKILL_NAME_DESC_JEWEL;		
		case GLOBAL.TAG.SKILL_PET:		
			return SKILL_NAME_DESC_PET;		
		case GLOBAL.TAG.SKILL_SPEED:		
			return SKILL_NAME_DESC_SPEED;																						
		} 
		// Any tag without a case above gives string.Empty instead of null, so callers can test for
		// an empty result.
		return string.Empty;
	}

	/// <summary>
	/// 로컬라이징 임시함수 : 
	/// </summary>
	/// <param name="nTag">Tag.</param>
	public static string GetStringGlobal(GLOBAL.TAG nTag){  
		// An exact, case-sensitive comparison: only the value "Korean" selects GetString. Any
		// other value, null included, falls through to the English text.
		if(RootInit.LANGUAGE == "Korean") return GetString (nTag);
		 
		return GetStringEN (nTag);
	}	
} 

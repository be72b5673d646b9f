/*
 * Fills GLOBAL's static display-string arrays and fields for manager costumes and wands, pet
 * dimension stones and father items, with a Korean and an English method for each group. Each pair
 * writes exactly the same slots, so whichever method of a pair runs last decides the language of
 * those slots. Some placeholders are filled at call time from other GLOBAL fields (ACCESSORY_NAME,
 * MAP1 to MAP8, PS1_SORT to PS5_SORT), so those fields must already hold the matching language.
 * Others, such as [I], [S] and [P], stay in the strings to be replaced when the text is shown. The
 * methods only assign strings and return nothing.
 */
using System;
using UnityEngine;

public partial class GLOBAL
{
	/// <summary>
	/// Korean set for the costume boxes and manager gear. COSTUME_BOX_NAME/TEXT need at least 7
	/// slots, MANAGER_WEAPON_NAME/TEXT at least 17, and the set and piece text arrays at least 2,
	/// all allocated beforehand. A shorter or null array throws at the first out-of-range write,
	/// and the slots written before that point stay overwritten.
	/// </summary>
	public static void Set_MANAGER_NAME_TEXT()
	{
		// Indexes 0 to 6 pair each box name with its description. Every name starts with the same
		// bracketed prefix in both languages, so keep that prefix when adding or editing a box.
		COSTUME_BOX_NAME[0] = "[E5C956]마법의 갑옷 보관함";
		COSTUME_BOX_TEXT[0] = "구매한 갑옷을 착용하지 않아도 각 기능이 계속 적용됩니다.";
		COSTUME_BOX_NAME[1] = "[E5C956]마법의 투구 보관함";
		COSTUME_BOX_TEXT[1] = "구매한 투구를 착용하지 않아도 각 기능이 계속 적용됩니다.";
		COSTUME_BOX_NAME[2] = "[E5C956]마법의 셔츠 보관함";
		COSTUME_BOX_TEXT[2] = "구매한 셔츠를 착용하지 않아도 각 기능이 계속 적용됩니다.";
		COSTUME_BOX_NAME[3] = "[E5C956]마법의 팬츠 보관함";
		COSTUME_BOX_TEXT[3] = "구매한 팬츠를 착용하지 않아도 각 기능이 계속 적용됩니다.";
		COSTUME_BOX_NAME[4] = "[E5C956]마법의 양말 보관함";
		COSTUME_BOX_TEXT[4] = "구매한 양말을 착용하지 않아도 각 기능이 계속 적용됩니다.";
		COSTUME_BOX_NAME[5] = "[E5C956]마법의 지팡이 보관함";
		COSTUME_BOX_TEXT[5] = "구매한 지팡이를 착용하지 않아도 각 기능이 계속 적용됩니다.";
		COSTUME_BOX_NAME[6] = "[E5C956]마법의 날개 보관함";
		COSTUME_BOX_TEXT[6] = "구매한 날개을 착용하지 않아도 각 기능이 계속 적용됩니다.";
		// Names 0 to 16 line up one to one with MANAGER_WEAPON_TEXT 0 to 16 below. A new wand
		// needs both entries at the same index, here and in the English method.
		MANAGER_WEAPON_NAME[0] = "붉은 보석 지팡이";
		MANAGER_WEAPON_NAME[1] = "푸른 수정 지팡이";
		MANAGER_WEAPON_NAME[2] = "달빛의 지팡이";
		MANAGER_WEAPON_NAME[3] = "별빛의 지팡이";
		MANAGER_WEAPON_NAME[4] = "안내자의 지팡이";
		MANAGER_WEAPON_NAME[5] = "신비한 푸른 수정의 지팡이";
		MANAGER_WEAPON_NAME[6] = "신비한 달빛의 지팡이";
		MANAGER_WEAPON_NAME[7] = "신비한 별빛의 지팡이";
		MANAGER_WEAPON_NAME[8] = "신비한 안내자의 지팡이";
		MANAGER_WEAPON_NAME[9] = "달빛요정의 지팡이";
		MANAGER_WEAPON_NAME[10] = "태양신의 지팡이";
		MANAGER_WEAPON_NAME[11] = "파라오의 지팡이";
		MANAGER_WEAPON_NAME[12] = "아폴론의 지팡이";
		MANAGER_WEAPON_NAME[13] = "루시퍼의 지팡이";
		MANAGER_WEAPON_NAME[14] = "전설교황의 지팡이";
		MANAGER_WEAPON_NAME[15] = "천공마력의 지팡이";
		MANAGER_WEAPON_NAME[16] = "타락천사의 지팡이";
		// Entries 0, 1 and 5 are plain text, and the rest embed an accessory name.
		MANAGER_WEAPON_TEXT[0] = "모든 5.6성 반지 기능이 20 % 상승합니다.";
		MANAGER_WEAPON_TEXT[1] = "모든 반지의 기능이 50 % 상승합니다.";
		// [%] is replaced now, not when the text is shown, so ACCESSORY_NAME must already hold
		// Korean names. If it is later reloaded in English, this text keeps the Korean name until
		// this method runs again. Texts 2, 3 and 4 read accessory slots 5, 7 and 6 in that order,
		// and texts 6, 7 and 8 and the English method repeat it. Keep that pairing rather than a
		// sequential order.
		MANAGER_WEAPON_TEXT[2] = "5.6성 [%] 기능이 200 % 상승합니다".Replace("[%]", GLOBAL.ACCESSORY_NAME[5]);
		MANAGER_WEAPON_TEXT[3] = "5.6성 [%] 기능이 200 % 상승합니다".Replace("[%]", GLOBAL.ACCESSORY_NAME[7]);
		MANAGER_WEAPON_TEXT[4] = "5.6성 [%] 기능이 200 % 상승합니다".Replace("[%]", GLOBAL.ACCESSORY_NAME[6]);
		MANAGER_WEAPON_TEXT[5] = "모든 반지의 기능이 100 % 상승합니다";
		MANAGER_WEAPON_TEXT[6] = "6성 [%] 기능이 200 % 상승합니다".Replace("[%]", GLOBAL.ACCESSORY_NAME[5]);
		MANAGER_WEAPON_TEXT[7] = "6성 [%] 기능이 200 % 상승합니다".Replace("[%]", GLOBAL.ACCESSORY_NAME[7]);
		MANAGER_WEAPON_TEXT[8] = "6성 [%] 기능이 200 % 상승합니다".Replace("[%]", GLOBAL.ACCESSORY_NAME[6]);
		// Texts 9 to 11 and 12 to 14 each take ACCESSORY_NAME 0, 1 and 2 in order. Texts 15 and 16
		// both reuse slot 2, with higher star floors and percentages.
		MANAGER_WEAPON_TEXT[9] = "모든 [%] 기능이 200% 상승합니다".Replace("[%]", GLOBAL.ACCESSORY_NAME[0]);
		MANAGER_WEAPON_TEXT[10] = "모든 [%] 기능이 200% 상승합니다".Replace("[%]", GLOBAL.ACCESSORY_NAME[1]);
		MANAGER_WEAPON_TEXT[11] = "모든 [%] 기능이 200% 상승합니다".Replace("[%]", GLOBAL.ACCESSORY_NAME[2]);
		MANAGER_WEAPON_TEXT[12] = "3성 이상 [%] 기능이 300% 상승합니다".Replace("[%]", GLOBAL.ACCESSORY_NAME[0]);
		MANAGER_WEAPON_TEXT[13] = "3성 이상 [%] 기능이 300% 상승합니다".Replace("[%]", GLOBAL.ACCESSORY_NAME[1]);
		MANAGER_WEAPON_TEXT[14] = "3성 이상 [%] 기능이 300% 상승합니다".Replace("[%]", GLOBAL.ACCESSORY_NAME[2]);
		MANAGER_WEAPON_TEXT[15] = "5성 이상 [%] 기능이 500% 상승합니다".Replace("[%]", GLOBAL.ACCESSORY_NAME[2]);
		MANAGER_WEAPON_TEXT[16] = "6성 이상 [%] 기능이 1000% 상승합니다".Replace("[%]", GLOBAL.ACCESSORY_NAME[2]);
		// These are single strings rather than arrays. One piece name is shared by every set,
		// while the per-set effects go into the indexed *_TEXT arrays.
		MANAGER_ARMOR_NAME = "로브";
		MANAGER_TIARA_NAME = "티아라";
		MANAGER_GLOVE_NAME = "장갑";
		MANAGER_SHOES_NAME = "신발";
		MANAGER_CAPE_NAME = "망토";
		// The set name keeps [I] unresolved, and nothing in this method fills it, so whatever
		// displays the name must substitute the piece there.
		MANAGER_SET_NAME[0] = "백조의 [I]";
		// Within a set, the four piece thresholds step up by one: 9 to 12 for set 0 and 14 to 17
		// for set 1. These strings are only text, and no crafted count is checked here.
		MANAGER_ARMOR_TEXT[0] = "6성 반지 제작 개수가 9개 이상일 경우 검 공격력이 500 % 증가합니다.";
		MANAGER_TIARA_TEXT[0] = "6성 반지 제작 개수가 10개 이상일 경우 몬스터 골드량이 500 % 증가합니다.";
		MANAGER_GLOVE_TEXT[0] = "6성 반지 제작 개수가 11개 이상일 경우 상점 수익이 500 % 증가합니다.";
		MANAGER_SHOES_TEXT[0] = "6성 반지 제작 개수가 12개 이상일 경우 몬스터 재료량 500 % 증가합니다.";
		MANAGER_CAPE_TEXT[0] = "백조의 세트 모두 구매 시 백조 세트 모든 능력 100% 증가";
		MANAGER_SET_NAME[1] = "핑크 하트 [I]";
		MANAGER_ARMOR_TEXT[1] = "6성 반지 제작 개수가 14개 이상일 경우 검 공격력이 500 % 증가합니다.";
		MANAGER_TIARA_TEXT[1] = "6성 반지 제작 개수가 15개 이상일 경우 몬스터 골드량이 500 % 증가합니다.";
		MANAGER_GLOVE_TEXT[1] = "6성 반지 제작 개수가 16개 이상일 경우 상점 수익이 500 % 증가합니다.";
		MANAGER_SHOES_TEXT[1] = "6성 반지 제작 개수가 17개 이상일 경우 몬스터 재료량 500 % 증가합니다.";
		MANAGER_CAPE_TEXT[1] = "핑크 하트 세트 모두 구매 시 핑크 하트 모든 능력 100% 증가";
		// The GLOBAL. prefix names the same static fields that the unqualified assignments above
		// use. Both strings keep [I] for later substitution.
		GLOBAL.MANAGER_MAGIC_BOX_NAME = "[E5C956]마법의 [I] 보관함";
		GLOBAL.MANAGER_MAGIC_BOX_TEXT = "구매한 [I]를 착용하지 않아도 각 기능이 계속 적용됩니다.";
	}
	/// <summary>
	/// English counterpart of Set_MANAGER_NAME_TEXT with the same indexes, fields and array-size
	/// preconditions. Running it after the Korean method replaces every one of those strings.
	/// </summary>
	public static void Set_MANAGER_NAME_TEXT_EN()
	{
		COSTUME_BOX_NAME[0] = "[E5C956]Magical Armor Box";
		COSTUME_BOX_TEXT[0] = "Applies the abilities of Armors purchased without wearing.";
		COSTUME_BOX_NAME[1] = "[E5C956]Magical Helmet Box";
		COSTUME_BOX_TEXT[1] = "Applies the abilities of Helmets purchased without wearing.";
		COSTUME_BOX_NAME[2] = "[E5C956]Magical Shirt Box";
		COSTUME_BOX_TEXT[2] = "Applies the abilities of Shirts purchased without wearing.";
		COSTUME_BOX_NAME[3] = "[E5C956]Magical Pants Box";
		COSTUME_BOX_TEXT[3] = "Applies the abilities of Pants purchased without wearing.";
		COSTUME_BOX_NAME[4] = "[E5C956]Magical Socks Box";
		COSTUME_BOX_TEXT[4] = "Applies the abilities of Socks purchased without wearing.";
		COSTUME_BOX_NAME[5] = "[E5C956]Magical Wand Box";
		COSTUME_BOX_TEXT[5] = "Applies the abilities of Wands purchased without wearing.";
		COSTUME_BOX_NAME[6] = "[E5C956]Magical Wing Box";
		COSTUME_BOX_TEXT[6] = "Applies the abilities of Wings purchased without wearing.";
		MANAGER_WEAPON_NAME[0] = "Red Jewel Wand";
		MANAGER_WEAPON_NAME[1] = "Blue Crystal Wand";
		MANAGER_WEAPON_NAME[2] = "Moonlight Wand";
		MANAGER_WEAPON_NAME[3] = "Starlight Wand";
		MANAGER_WEAPON_NAME[4] = "Master's Wand";
		MANAGER_WEAPON_NAME[5] = "Mysterious Blue Crystal Wand";
		MANAGER_WEAPON_NAME[6] = "Mysterious Moonlight Wand";
		MANAGER_WEAPON_NAME[7] = "Mysterious Starlight Wand";
		MANAGER_WEAPON_NAME[8] = "Mysterious Master's Wand";
		MANAGER_WEAPON_NAME[9] = "Wand of Moonlight Fairy ";
		MANAGER_WEAPON_NAME[10] = "Wand of the Sun";
		MANAGER_WEAPON_NAME[11] = "Wand of Pharaoh";
		MANAGER_WEAPON_NAME[12] = "Apollo's Wand";
		MANAGER_WEAPON_NAME[13] = "Lucifer's Wand";
		MANAGER_WEAPON_NAME[14] = "Wand of the Legendary Pope";
		MANAGER_WEAPON_NAME[15] = "Heavenly Wand";
		MANAGER_WEAPON_NAME[16] = "Wand of the Fallen Angel";
		// Uses the same accessory-slot mapping as the Korean texts, so each index describes the
		// same effect in both languages. ACCESSORY_NAME should hold English names before this
		// runs.
		MANAGER_WEAPON_TEXT[0] = "Increases the abilities of all ★5 and ★6 rings by 20%";
		MANAGER_WEAPON_TEXT[1] = "Increases the abilities of all rings by 50%";
		MANAGER_WEAPON_TEXT[2] = "Increases the abilities of ★5 and ★6 of [%] by 200%".Replace("[%]", GLOBAL.ACCESSORY_NAME[5]);
		MANAGER_WEAPON_TEXT[3] = "Increases the abilities of ★5 and ★6 of [%] by 200%".Replace("[%]", GLOBAL.ACCESSORY_NAME[7]);
		MANAGER_WEAPON_TEXT[4] = "Increases the abilities of ★5 and ★6 of [%] by 200%".Replace("[%]", GLOBAL.ACCESSORY_NAME[6]);
		MANAGER_WEAPON_TEXT[5] = "Increases the abilities of all rings by 100%";
		MANAGER_WEAPON_TEXT[6] = "Increases the abilities of ★6 of [%] by 200%".Replace("[%]", GLOBAL.ACCESSORY_NAME[5]);
		MANAGER_WEAPON_TEXT[7] = "Increases the abilities of ★6 of [%] by 200%".Replace("[%]", GLOBAL.ACCESSORY_NAME[7]);
		MANAGER_WEAPON_TEXT[8] = "Increases the abilities of ★6 of [%] by 200%".Replace("[%]", GLOBAL.ACCESSORY_NAME[6]);
		MANAGER_WEAPON_TEXT[9] = "Increases all abilities of [%] by 200%".Replace("[%]", GLOBAL.ACCESSORY_NAME[0]);
		MANAGER_WEAPON_TEXT[10] = "Increases all abilities of [%] by 200%".Replace("[%]", GLOBAL.ACCESSORY_NAME[1]);
		MANAGER_WEAPON_TEXT[11] = "Increases all abilities of [%] by 200%".Replace("[%]", GLOBAL.ACCESSORY_NAME[2]);
		MANAGER_WEAPON_TEXT[12] = "Increases the abilities of over ★3 of [%] by 300%".Replace("[%]", GLOBAL.ACCESSORY_NAME[0]);
		MANAGER_WEAPON_TEXT[13] = "Increases the abilities of over ★3 of [%] by 300%".Replace("[%]", GLOBAL.ACCESSORY_NAME[1]);
		MANAGER_WEAPON_TEXT[14] = "Increases the abilities of over ★3 of [%] by 300%".Replace("[%]", GLOBAL.ACCESSORY_NAME[2]);
		MANAGER_WEAPON_TEXT[15] = "Increases the abilities of over ★5 of [%] by 500%".Replace("[%]", GLOBAL.ACCESSORY_NAME[2]);
		MANAGER_WEAPON_TEXT[16] = "Increases the abilities of over ★6 of [%] by 1000%".Replace("[%]", GLOBAL.ACCESSORY_NAME[2]);
		MANAGER_ARMOR_NAME = "Dress";
		MANAGER_TIARA_NAME = "Tiara";
		MANAGER_GLOVE_NAME = "Gloves";
		MANAGER_SHOES_NAME = "Shoes";
		MANAGER_CAPE_NAME = "Cape";
		// Piece thresholds 9 to 12 and 14 to 17 match the Korean texts index for index. The set
		// names keep [I] as in Korean.
		MANAGER_SET_NAME[0] = "Swarovski [I]";
		MANAGER_ARMOR_TEXT[0] = "Increases the Sword ATT by 500% when you make ★6 over 9.";
		MANAGER_TIARA_TEXT[0] = "Increases the Monster Gold by 500% when you make ★6 over 10.";
		MANAGER_GLOVE_TEXT[0] = "Increases the Quest Gold by 500% when you make ★6 over 11.";
		MANAGER_SHOES_TEXT[0] = "Increases the Monster Material by 500% when you make ★6 over 12.";
		MANAGER_CAPE_TEXT[0] = "Increases the all Swarovski set abilities by 100% when you get all Swarovski set.";
		MANAGER_SET_NAME[1] = "Pink heart [I]";
		MANAGER_ARMOR_TEXT[1] = "Increases the Sword ATT by 500% when you make ★6 over 14.";
		MANAGER_TIARA_TEXT[1] = "Increases the Monster Gold by 500% when you make ★6 over 15.";
		MANAGER_GLOVE_TEXT[1] = "Increases the Quest Gold by 500% when you make ★6 over 16.";
		MANAGER_SHOES_TEXT[1] = "Increases the Monster Material by 500% when you make ★6 over 17.";
		MANAGER_CAPE_TEXT[1] = "Increases the all Pink heart set abilities by 100% when you get all Pink heart set.";
		GLOBAL.MANAGER_MAGIC_BOX_NAME = "[E5C956]Magic [I] Box";
		GLOBAL.MANAGER_MAGIC_BOX_TEXT = "Applies the abilities of [I] purchased without wearing.";
	}
	/// <summary>
	/// Korean pet strings. PET_NAME, PET_STONE_NAME and PET_STONE_TEXT each need at least 5 slots.
	/// </summary>
	public static void Set_PET()
	{
		// PET_NAME takes the string references that PS1_SORT to PS5_SORT hold right now. Later
		// reassignment of those fields is not seen until this method runs again. The English
		// method copies the same fields, so pet names follow whatever language those fields hold.
		PET_NAME[0] = PS1_SORT;
		PET_NAME[1] = PS2_SORT;
		PET_NAME[2] = PS3_SORT;
		PET_NAME[3] = PS4_SORT;
		PET_NAME[4] = PS5_SORT;
		
		// Stones 0 to 4 keep [S] unresolved for the caller to replace with the pet. The index
		// order (+1 exp, +3 exp, transcend, entry key, combine) is shared with the English set.
		PET_STONE_NAME[0] = "[노멀] [S] 차원석";
        PET_STONE_TEXT[0] = "차원으로 입장한 [S] 펫의 차원 경험치를 +1 증가시킵니다";
		PET_STONE_NAME[1] = "[고급] [S] 차원석";
        PET_STONE_TEXT[1] = "차원으로 입장한 [S] 펫의 차원 경험치를 +3 증가시킵니다";
		PET_STONE_NAME[2] = "[S] 차원 초월석";
        PET_STONE_TEXT[2] = "차원 레벨이 최대인 [S] 펫을 차원의 펫으로 초월 시킵니다";
		PET_STONE_NAME[3] = "[S] 차원 열쇠";
        PET_STONE_TEXT[3] = "5성 [S] 펫을 차원으로 입장 시킵니다";
		PET_STONE_NAME[4] = "[S] 차원 조합석";
        PET_STONE_TEXT[4] = "초월 [S] 펫을 조합하여 각성 시킵니다";
		
		}
	
	/// <summary>
	/// English pet strings in the same slots as Set_PET. PET_NAME is filled identically, so only
	/// the stone names and texts change language.
	/// </summary>
	public static void Set_PET_EN()
	{
		PET_NAME[0] = PS1_SORT;
		PET_NAME[1] = PS2_SORT;
		PET_NAME[2] = PS3_SORT;
		PET_NAME[3] = PS4_SORT;
		PET_NAME[4] = PS5_SORT;
		
		PET_STONE_NAME[0] = "[S] Pet SUPER Exp+1 UP Stone";
        PET_STONE_TEXT [0]= "SUPER Exp +1 of [S] Pet ";
		PET_STONE_NAME[1] = "[S] Pet SUPER Exp+3 UP Stone";
        PET_STONE_TEXT [1]= "SUPER Exp +3 of [S] Pet";
		PET_STONE_NAME[2] = "[S] Pet's SUPER CHANGE Stone";
        PET_STONE_TEXT [2]= "Change the max SUPER LV [S] Pet to SUPER-PET";
		PET_STONE_NAME[3] = "[S] Pet SUPER START Stone ";
        PET_STONE_TEXT [3]= "★5 [S]-Pet ready to start the SUPER-PET";
		PET_STONE_NAME[4] = "[S] Pet SUPER COMBINE Stone";
        PET_STONE_TEXT[4] = "Combine [S] SUPER-PET";
		
		
		}

	/// <summary>
	/// Korean father-item strings. FATHER_ITEM_NAME needs at least 22 slots, FATHER_ITEM_TEXT at
	/// least 25 and FATHER_ITEM_ESSENSE_TIP at least 8. Names stop at index 21 while texts run to
	/// 24, so texts 22 to 24 have no name set here.
	/// </summary>
	public static void Set_FATHER_ITEM()
	{
		// Names 0 to 7 are essences and 8 to 15 are totems for the same eight areas, so name i and
		// name i+8 belong to one area. Here the area is written into the Korean name, whereas the
		// English method builds it from MAP1 to MAP8.
		FATHER_ITEM_NAME[0] = "깊은 숲 속 에센스";
		FATHER_ITEM_NAME[1] = "어둠 골짜기 에센스";
		FATHER_ITEM_NAME[2] = "무더운 황야 에센스";
		FATHER_ITEM_NAME[3] = "순백의 설원 에센스";
		FATHER_ITEM_NAME[4] = "성 외각 에센스";
		FATHER_ITEM_NAME[5] = "신비의 숲속 에센스";
		FATHER_ITEM_NAME[6] = "낭만 숲 에센스";
		FATHER_ITEM_NAME[7] = "어둠 던전 에센스";
		FATHER_ITEM_NAME[8] = "깊은 숲 속 토템";
		FATHER_ITEM_NAME[9] = "어둠 골짜기 토템";
		FATHER_ITEM_NAME[10] = "무더운 황야 토템";
		FATHER_ITEM_NAME[11] = "순백의 설원 토템";
		FATHER_ITEM_NAME[12] = "성 외각 토템";
		FATHER_ITEM_NAME[13] = "신비의 숲속 토템";
		FATHER_ITEM_NAME[14] = "낭만 숲 토템";
		FATHER_ITEM_NAME[15] = "어둠 던전 토템";
		// Items 16 to 21 stand alone, and their texts sit at the same indexes below.
		FATHER_ITEM_NAME[16] = "전사의 훈장";
		FATHER_ITEM_NAME[17] = "파워 슈즈";
		FATHER_ITEM_NAME[18] = "빨간 파워 글러브";
		FATHER_ITEM_NAME[19] = "빨간 파워 메달";
		FATHER_ITEM_NAME[20] = "파란 파워 글러브";
		FATHER_ITEM_NAME[21] = "파란 파워 메달";
		// Essence text k takes MAP(k+1) and the stage range k*1000 to (k+1)*1000. For example,
		// index 3 gets MAP4 and 3000 ~ 4000. [P] is left for the item's value to be filled in
		// later.
		FATHER_ITEM_TEXT[0] = "[MAP]에서 점프 스킬 시 [P]마리씩 포획 ( 0 ~ 1000스테이지 )".Replace("[MAP]", MAP1);
		FATHER_ITEM_TEXT[1] = "[MAP]에서 점프 스킬 시 [P]마리씩 포획 ( 1000 ~ 2000스테이지 )".Replace("[MAP]", MAP2);
		FATHER_ITEM_TEXT[2] = "[MAP]에서 점프 스킬 시 [P]마리씩 포획 ( 2000 ~ 3000스테이지 )".Replace("[MAP]", MAP3);
		FATHER_ITEM_TEXT[3] = "[MAP]에서 점프 스킬 시 [P]마리씩 포획 ( 3000 ~ 4000스테이지 )".Replace("[MAP]", MAP4);
		FATHER_ITEM_TEXT[4] = "[MAP]에서 점프 스킬 시 [P]마리씩 포획 ( 4000 ~ 5000스테이지 )".Replace("[MAP]", MAP5);
		FATHER_ITEM_TEXT[5] = "[MAP]에서 점프 스킬 시 [P]마리씩 포획 ( 5000 ~ 6000스테이지 )".Replace("[MAP]", MAP6);
		FATHER_ITEM_TEXT[6] = "[MAP]에서 점프 스킬 시 [P]마리씩 포획 ( 6000 ~ 7000스테이지 )".Replace("[MAP]", MAP7);
		FATHER_ITEM_TEXT[7] = "[MAP]에서 점프 스킬 시 [P]마리씩 포획 ( 7000 ~ 8000스테이지 )".Replace("[MAP]", MAP8);
		// Totem text k+8 takes the same MAP(k+1) as essence k, with an open range from (k+1)*1000
		// upward. For example, index 11 gets MAP4 and 4000 onward. MAP1 to MAP8 are read now, so
		// they must already hold Korean map names.
		FATHER_ITEM_TEXT[8] = "[MAP] 이상에서 환생 시 명예 포인트 획득 [P]% 증가 ( 1000스테이지 ~ )".Replace("[MAP]", MAP1);
		FATHER_ITEM_TEXT[9] = "[MAP] 이상에서 환생 시 명예 포인트 획득 [P]% 증가 ( 2000스테이지 ~ )".Replace("[MAP]", MAP2);
		FATHER_ITEM_TEXT[10] = "[MAP] 이상에서 환생 시 명예 포인트 획득 [P]% 증가 ( 3000스테이지 ~ )".Replace("[MAP]", MAP3);
		FATHER_ITEM_TEXT[11] = "[MAP] 이상에서 환생 시 명예 포인트 획득 [P]% 증가 ( 4000스테이지 ~ )".Replace("[MAP]", MAP4);
		FATHER_ITEM_TEXT[12] = "[MAP] 이상에서 환생 시 명예 포인트 획득 [P]% 증가 ( 5000스테이지 ~ )".Replace("[MAP]", MAP5);
		FATHER_ITEM_TEXT[13] = "[MAP] 이상에서 환생 시 명예 포인트 획득 [P]% 증가 ( 6000스테이지 ~ )".Replace("[MAP]", MAP6);
		FATHER_ITEM_TEXT[14] = "[MAP] 이상에서 환생 시 명예 포인트 획득 [P]% 증가 ( 7000스테이지 ~ )".Replace("[MAP]", MAP7);
		FATHER_ITEM_TEXT[15] = "[MAP] 이상에서 환생 시 명예 포인트 획득 [P]% 증가 ( 8000스테이지 ~ )".Replace("[MAP]", MAP8);
		// Texts 16 to 21 match the item names at the same index. Texts 22 to 24 are extra effect
		// texts that keep [P] for substitution.
		FATHER_ITEM_TEXT[16] = "전사펫 공격력 [P]% 증가";
		FATHER_ITEM_TEXT[17] = "[P]% 확률로 스테이지 점프가 2배로 됨";
		FATHER_ITEM_TEXT[18] = "짝수 스테이지에서 주인공 공격력 [P]% 증가";
		FATHER_ITEM_TEXT[19] = "짝수 스테이지에서 주인공 크리티컬 [P]% 증가";
		FATHER_ITEM_TEXT[20] = "홀수 스테이지에서 주인공 공격력 [P]% 증가";
		FATHER_ITEM_TEXT[21] = "홀수 스테이지에서 주인공 크리티컬 [P]% 증가";
		FATHER_ITEM_TEXT[22] = "상점 수익 [P]% 증가";
		FATHER_ITEM_TEXT[23] = "몬스터 골드 [P]% 증가";
		FATHER_ITEM_TEXT[24] = "몬스터 재료 [P]% 증가";
		// Tips 0 to 7 pair with essence names 0 to 7 and read the same MAP field, so tip i and
		// FATHER_ITEM_TEXT i name the same area.
		FATHER_ITEM_ESSENSE_TIP[0] = "착용 시 [MAP]에서 횟수 사용 없이\n무조건 점프 스킬이 발동 됩니다.".Replace("[MAP]", MAP1);
		FATHER_ITEM_ESSENSE_TIP[1] = "착용 시 [MAP]에서 횟수 사용 없이\n무조건 점프 스킬이 발동 됩니다.".Replace("[MAP]", MAP2);
		FATHER_ITEM_ESSENSE_TIP[2] = "착용 시 [MAP]에서 횟수 사용 없이\n무조건 점프 스킬이 발동 됩니다.".Replace("[MAP]", MAP3);
		FATHER_ITEM_ESSENSE_TIP[3] = "착용 시 [MAP]에서 횟수 사용 없이\n무조건 점프 스킬이 발동 됩니다.".Replace("[MAP]", MAP4);
		FATHER_ITEM_ESSENSE_TIP[4] = "착용 시 [MAP]에서 횟수 사용 없이\n무조건 점프 스킬이 발동 됩니다.".Replace("[MAP]", MAP5);
		FATHER_ITEM_ESSENSE_TIP[5] = "착용 시 [MAP]에서 횟수 사용 없이\n무조건 점프 스킬이 발동 됩니다.".Replace("[MAP]", MAP6);
		FATHER_ITEM_ESSENSE_TIP[6] = "착용 시 [MAP]에서 횟수 사용 없이\n무조건 점프 스킬이 발동 됩니다.".Replace("[MAP]", MAP7);
		FATHER_ITEM_ESSENSE_TIP[7] = "착용 시 [MAP]에서 횟수 사용 없이\n무조건 점프 스킬이 발동 됩니다.".Replace("[MAP]", MAP8);
	}
	/// <summary>
	/// English father-item strings in the same slots as Set_FATHER_ITEM, so whichever of the two
	/// runs last replaces all of them.
	/// </summary>
	public static void Set_FATHER_ITEM_EN()
	{
		// English names are built from MAP1 to MAP8 at call time, with essence i and totem i+8
		// both reading MAP(i+1). For example, name 10 reads MAP3, as does name 2.
		FATHER_ITEM_NAME[0] = "[MAP]'s essense".Replace("[MAP]", MAP1);
		FATHER_ITEM_NAME[1] = "[MAP]'s essense".Replace("[MAP]", MAP2);
		FATHER_ITEM_NAME[2] = "[MAP]'s essense".Replace("[MAP]", MAP3);
		FATHER_ITEM_NAME[3] = "[MAP]'s essense".Replace("[MAP]", MAP4);
		FATHER_ITEM_NAME[4] = "[MAP]'s essense".Replace("[MAP]", MAP5);
		FATHER_ITEM_NAME[5] = "[MAP]'s essense".Replace("[MAP]", MAP6);
		FATHER_ITEM_NAME[6] = "[MAP]'s essense".Replace("[MAP]", MAP7);
		FATHER_ITEM_NAME[7] = "[MAP]'s essense".Replace("[MAP]", MAP8);
		FATHER_ITEM_NAME[8] = "[MAP]'s totem".Replace("[MAP]", MAP1);
		FATHER_ITEM_NAME[9] = "[MAP]'s totem".Replace("[MAP]", MAP2);
		FATHER_ITEM_NAME[10] = "[MAP]'s totem".Replace("[MAP]", MAP3);
		FATHER_ITEM_NAME[11] = "[MAP]'s totem".Replace("[MAP]", MAP4);
		FATHER_ITEM_NAME[12] = "[MAP]'s totem".Replace("[MAP]", MAP5);
		FATHER_ITEM_NAME[13] = "[MAP]'s totem".Replace("[MAP]", MAP6);
		FATHER_ITEM_NAME[14] = "[MAP]'s totem".Replace("[MAP]", MAP7);
		FATHER_ITEM_NAME[15] = "[MAP]'s totem".Replace("[MAP]", MAP8);
		FATHER_ITEM_NAME[16] = "Warrior medal";
		FATHER_ITEM_NAME[17] = "Power shoes";
		FATHER_ITEM_NAME[18] = "Red power glove";
		FATHER_ITEM_NAME[19] = "Red power medal";
		FATHER_ITEM_NAME[20] = "Blue power glove";
		FATHER_ITEM_NAME[21] = "Blue power medal";
		// Follows the Korean pattern: text k takes MAP(k+1) and the range k*1000 to (k+1)*1000.
		// For example, index 0 gets MAP1 and 0 ~ 1000.
		FATHER_ITEM_TEXT[0] = "You can jump [P] monster during using jump skill in [MAP]( 0 ~ 1000 Stage )".Replace("[MAP]", MAP1);
		FATHER_ITEM_TEXT[1] = "You can jump [P] monster during using jump skill in [MAP]( 1000 ~ 2000 Stage )".Replace("[MAP]", MAP2);
		FATHER_ITEM_TEXT[2] = "You can jump [P] monster during using jump skill in [MAP]( 2000 ~ 3000 Stage )".Replace("[MAP]", MAP3);
		FATHER_ITEM_TEXT[3] = "You can jump [P] monster during using jump skill in [MAP]( 3000 ~ 4000 Stage )".Replace("[MAP]", MAP4);
		FATHER_ITEM_TEXT[4] = "You can jump [P] monster during using jump skill in [MAP]( 4000 ~ 5000 Stage )".Replace("[MAP]", MAP5);
		FATHER_ITEM_TEXT[5] = "You can jump [P] monster during using jump skill in [MAP]( 5000 ~ 6000 Stage )".Replace("[MAP]", MAP6);
		FATHER_ITEM_TEXT[6] = "You can jump [P] monster during using jump skill in [MAP]( 6000 ~ 7000 Stage )".Replace("[MAP]", MAP7);
		FATHER_ITEM_TEXT[7] = "You can jump [P] monster during using jump skill in [MAP]( 7000 ~ 8000 Stage )".Replace("[MAP]", MAP8);
		// Totem text j reads MAP(j-7) and starts at (j-7)*1000. For example, index 8 gets MAP1 and
		// 1000 onward, the same area as essence 0.
		FATHER_ITEM_TEXT[8] = "Increase Honor point by [P]% when you reset over [MAP]( 1000 Stage ~ )".Replace("[MAP]", MAP1);
		FATHER_ITEM_TEXT[9] = "Increase Honor point by [P]% when you reset over [MAP]( 2000 Stage ~ )".Replace("[MAP]", MAP2);
		FATHER_ITEM_TEXT[10] = "Increase Honor point by [P]% when you reset over [MAP]( 3000 Stage ~ )".Replace("[MAP]", MAP3);
		FATHER_ITEM_TEXT[11] = "Increase Honor point by [P]% when you reset over [MAP]( 4000 Stage ~ )".Replace("[MAP]", MAP4);
		FATHER_ITEM_TEXT[12] = "Increase Honor point by [P]% when you reset over [MAP]( 5000 Stage ~ )".Replace("[MAP]", MAP5);
		FATHER_ITEM_TEXT[13] = "Increase Honor point by [P]% when you reset over [MAP]( 6000 Stage ~ )".Replace("[MAP]", MAP6);
		FATHER_ITEM_TEXT[14] = "Increase Honor point by [P]% when you reset over [MAP]( 7000 Stage ~ )".Replace("[MAP]", MAP7);
		FATHER_ITEM_TEXT[15] = "Increase Honor point by [P]% when you reset over [MAP]( 8000 Stage ~ )".Replace("[MAP]", MAP8);
		// Effect texts 16 to 24 keep [P], and their order matches the Korean list so each index
		// reads the same effect in both languages.
		FATHER_ITEM_TEXT[16] = "Increase warrior pet by [P]%";
		FATHER_ITEM_TEXT[17] = "Jump skill makes double by [P]%";
		FATHER_ITEM_TEXT[18] = "Increase hero attack by [P]% in even stage";
		FATHER_ITEM_TEXT[19] = "Increase hero critical by [P]% in even stage";
		FATHER_ITEM_TEXT[20] = "Increase hero attack by [P]% in odd stage";
		FATHER_ITEM_TEXT[21] = "Increase hero critical by [P]% in odd stage";
		FATHER_ITEM_TEXT[22] = "Increase Quest Gold by [P]%";
		FATHER_ITEM_TEXT[23] = "Increase Monster Gold by [P]%";
		FATHER_ITEM_TEXT[24] = "Increase Monster Material by [P]%";
		// All eight tips share one template and differ only in the MAP field they read. The \n
		// breaks each tip into two lines, as in the Korean tips.
		FATHER_ITEM_ESSENSE_TIP[0] = "If you have this essense, you can use jump skill\nin [MAP] without using count of jump skill.".Replace("[MAP]", MAP1);
		FATHER_ITEM_ESSENSE_TIP[1] = "If you have this essense, you can use jump skill\nin [MAP] without using count of jump skill.".Replace("[MAP]", MAP2);
		FATHER_ITEM_ESSENSE_TIP[2] = "If you have this essense, you can use jump skill\nin [MAP] without using count of jump skill.".Replace("[MAP]", MAP3);
		FATHER_ITEM_ESSENSE_TIP[3] = "If you have this essense, you can use jump skill\nin [MAP] without using count of jump skill.".Replace("[MAP]", MAP4);
		FATHER_ITEM_ESSENSE_TIP[4] = "If you have this essense, you can use jump skill\nin [MAP] without using count of jump skill.".Replace("[MAP]", MAP5);
		FATHER_ITEM_ESSENSE_TIP[5] = "If you have this essense, you can use jump skill\nin [MAP] without using count of jump skill.".Replace("[MAP]", MAP6);
		FATHER_ITEM_ESSENSE_TIP[6] = "If you have this essense, you can use jump skill\nin [MAP] without using count of jump skill.".Replace("[MAP]", MAP7);
		FATHER_ITEM_ESSENSE_TIP[7] = "If you have this essense, you can use jump skill\nin [MAP] without using count of jump skill.".Replace("[MAP]", MAP8);
	}
}

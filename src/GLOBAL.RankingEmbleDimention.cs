/*
 * Fills shared static string arrays and fields on the partial GLOBAL class with display text for
 * ranking items, VIP ranking items, ranking level titles, emblem upgrades and dimension box items
 * and their effects. Each kind of text has a Korean setter and an English setter, or only an
 * English one, that write the same indices. Calling the other language's setter overwrites those
 * slots. The dimension setters copy emblem names into some effect strings at assignment time, so
 * an emblem setter has to run first. Every array has to be allocated and large enough before any
 * setter runs.
 */
using UnityEngine;

public partial class GLOBAL {

    /// <summary>
    /// Writes the English ranking item name and effect strings into RANKING_ITEM_NAME and
    /// RANKING_ITEM_TEXT at indices 0 to 7, so both arrays need at least 8 slots. It also sets
    /// WEAPON_NECKLESS_LOCK. Tokens such as [1] and [2] are stored as literal text, and this method
    /// never fills them in. The Korean comments above each block list the items at the same
    /// indices.
    /// </summary>
    public static void SetRankingItem_EN()
    {
        //아이템 이름
        //0 : 혼의 물약
        //1 : 용기의 물약
        //2 : 쾌속의 물약
        //3 : 열망의 염주
        //4 : 요정의 반지
        //5 : 판매자의 열쇠
        //6 : 최면의 가면
        //7 : 해적왕 모자
        WEAPON_NECKLESS_LOCK = "The Soul-Potion LV.[1]";
        // In "([1]/5)" the [1] token stands beside a fixed denominator written into the string.
        // Changing an item's upper limit means editing this literal, because nothing here computes
        // it.
        RANKING_ITEM_NAME[0] = "The Soul-Potion ([1]/5)";
        RANKING_ITEM_NAME[1] = "The Courage-Potion ([1]/5)";
        RANKING_ITEM_NAME[2] = "The Swift-Potion ([1]/5)";
        RANKING_ITEM_NAME[3] = "Beads of Desire ([1]/5)";
        // This item's denominator is 3, not 5. That matches the "Only 3 times a day" wording in
        // RANKING_ITEM_TEXT[4].
        RANKING_ITEM_NAME[4] = "Fairy Ring ([1]/3)     ";
        RANKING_ITEM_NAME[5] = "Seller's Key";
        RANKING_ITEM_NAME[6] = "The Mask of Hypnosis";
        RANKING_ITEM_NAME[7] = "The Pirate Hat";

        //아이템 설명
        //0 : 혼의 물약 : LV.[1] 혼석 제조 가능
        //1 : 용기의 물약 : 보스 던전 시도 횟수 5회 추가
        //2 : 쾌속의 물약 : 다음 몬스터 이동 속도 [1]% 증가
        //3 : 열망의 염주 : 던전 티켓 최대량 1회 추가
        //4 : 요정의 반지 : 환생 후 [1] 스테이지에서 시작 (하루 3회)
        //5 : 판매자의 열쇠 : 키 보유량 10개 추가
        //6 : 최면의 가면 : 펫 8번째 슬롯 구입 가능
        //7 : 해적왕 모자 : 5%의 확률로 선물 상자 획득
        RANKING_ITEM_TEXT[0] = "Available to make Soul Stones LV.[1]";
        // Each RANKING_ITEM_TEXT index describes the RANKING_ITEM_NAME entry with the same index.
        // Reordering one array without the other pairs names with the wrong effects.
        RANKING_ITEM_TEXT[1] = "Increases the max of boss Dungeon by 5.";
        RANKING_ITEM_TEXT[2] = "Increases the speed of movement to the next monster by [1]%.";
        RANKING_ITEM_TEXT[3] = "Increases the maximum number of the Dungeon Ticket by 1.";
        // This string carries two tokens, [1] and [2]. Both are left unfilled here.
        RANKING_ITEM_TEXT[4] = "Starts at [1] stages with the [2] Sword after rebirth (Only 3 times a day).";
        RANKING_ITEM_TEXT[5] = "Increases the maximum number of keys by 10.";
        RANKING_ITEM_TEXT[6] = "can buy the 8th slot for the pet.";
        RANKING_ITEM_TEXT[7] = "Automatically acquires a gift box with a 5% chance.";

        //VIP 아이템 이름
        //0 : 계급 포인트 쿠폰
        //1 : 최면 가면의 황금 두건
        //2 : 열망 염주의 황금 목걸이
        //3 : 판매자 황금 매뉴얼
        //4 : 루비 쿠폰
        //5 : 혼석 쿠폰
        //6 : 보석 쿠폰
        //7 : 축복의별
        //8 : 명예의 정수  
        //9 : 관리인의 가방
        //10 :영혼의 주문서
        //11 : 혼석 주력 시간
        RANKING_ITEM_NAME_VIP[0] = "Ranking Point Coupon";
        // The VIP arrays are written at indices 0 to 11, so RANKING_ITEM_NAME_VIP and
        // RANKING_ITEM_TEXT_VIP each need at least 12 slots.
        RANKING_ITEM_NAME_VIP[1] = "The Golden Mask of Hypnosis";
        RANKING_ITEM_NAME_VIP[2] = "Golden Beads of Desire ([1]/5)";
        // This VIP name uses a denominator of 10, not the 5 used by the other counted items.
        RANKING_ITEM_NAME_VIP[3] = "Golden Sales Manual ([1]/10)";
        RANKING_ITEM_NAME_VIP[4] = "Ruby Coupon";
        RANKING_ITEM_NAME_VIP[5] = "Soul Stone  Coupon";
        RANKING_ITEM_NAME_VIP[6] = "Gem Coupon";
        RANKING_ITEM_NAME_VIP[7] = "Bless of star";
        RANKING_ITEM_NAME_VIP[8] = "Emblem Essense";
        RANKING_ITEM_NAME_VIP[9] = "Manager's bag";
        RANKING_ITEM_NAME_VIP[10] = "Soul scroll";
        RANKING_ITEM_NAME_VIP[11] = "Soul time stone";

        //VIP아이템 설명
        //0 : 일반 계급포인트 2000 획득
        //1 : 펫 9번째 슬롯 구입 가능
        //2 : 던전 티켓 최대량 1회 추가
        //3 : 레전더리 보물지도 오픈시에 시작레벨 1만 증가.
        //4 : 루비 1000 획득
        //5 : 혼석 5000 획득
        //6 : 보석 10000 획득
        //7 : 방패 강화단계 만렙 + 별 1개 추가
        //8 : 명예 훈장 만렙 각성 가능
        //9 : 관리인의 가방 1칸 추가
        //10 : 무기 옵션 변경 횟수 초기화
        //11 : 무기 이름(혼석) 변경
        RANKING_ITEM_TEXT_VIP[0] = "Get [72FF00FF]2000P[-] of normal level Ranking Point.";
        // RANKING_ITEM_TEXT_VIP pairs with RANKING_ITEM_NAME_VIP by index. Entry 0 contains an
        // inline bracketed hex tag closed by [-], and the other VIP texts here have none.
        RANKING_ITEM_TEXT_VIP[1] = "You can buy the 9th pet slot.";
        RANKING_ITEM_TEXT_VIP[2] = "Increases the maximum dungeon ticket by 1.";
        RANKING_ITEM_TEXT_VIP[3] = "Increases starting level by 10,000 once the legendary treasure map is opened.";
        RANKING_ITEM_TEXT_VIP[4] = "Get 1,000 Ruby.";
        RANKING_ITEM_TEXT_VIP[5] = "Get 5,000 Soul Stone.";
        RANKING_ITEM_TEXT_VIP[6] = "Get 10,000 Gem.";
        RANKING_ITEM_TEXT_VIP[7] = "Added 1 Star to Max Level Shield";
        RANKING_ITEM_TEXT_VIP[8] = "Make honor emblem of Max LV awaken";
        RANKING_ITEM_TEXT_VIP[9] = "Manager's bag is more bigger";
        RANKING_ITEM_TEXT_VIP[10] = "Reset count of changing soul weapons's option.";
        RANKING_ITEM_TEXT_VIP[11] = "Change the set name of soul weapon.";

    }

    /// <summary>
    /// Writes the Korean ranking level titles into RANKING_LEVEL_NAME at indices 22 down to 0, so
    /// the array needs at least 23 slots. The descending write order has no effect, because every
    /// slot is assigned independently. The level shown in the text is the index plus one; for
    /// example, index 22 reads LV.23.
    /// </summary>
    public static void SetRankingLevelName()
    {
        // Each title starts with a bracketed hex tag shared by its tier. Indices 0 to 2, 3 to 5, 6
        // to 8, 9 to 11 and 12 to 14 each share one tag, and 15 to 22 share another. Changing a
        // tier's look means editing every entry in that tier.
        RANKING_LEVEL_NAME[22] = "[00FFE9FF]LV.23 신의 기사";
        RANKING_LEVEL_NAME[21] = "[00FFE9FF]LV.22 명예 기사";
        RANKING_LEVEL_NAME[20] = "[00FFE9FF]LV.21 초인 기사";
        RANKING_LEVEL_NAME[19] = "[00FFE9FF]LV.20 전설 기사";
        RANKING_LEVEL_NAME[18] = "[00FFE9FF]LV.19 지존 기사";
        RANKING_LEVEL_NAME[17] = "[00FFE9FF]LV.18 영웅 기사 단장";
        RANKING_LEVEL_NAME[16] = "[00FFE9FF]LV.17 영웅 전투 기사";
        RANKING_LEVEL_NAME[15] = "[00FFE9FF]LV.16 영웅 기사";
        RANKING_LEVEL_NAME[14] = "[13FF00FF]LV.15 프로 기사 단장";
        RANKING_LEVEL_NAME[13] = "[13FF00FF]LV.14 프로 전투 기사";
        RANKING_LEVEL_NAME[12] = "[13FF00FF]LV.13 프로 기사";
        RANKING_LEVEL_NAME[11] = "[E336FFFF]LV.12 상급 기사 단장";
        RANKING_LEVEL_NAME[10] = "[E336FFFF]LV.11 상급 전투 기사";
        RANKING_LEVEL_NAME[9] = "[E336FFFF]LV.10 상급 기사";
        RANKING_LEVEL_NAME[8] = "[FFD800FF]LV.9 중급 기사 단장";
        RANKING_LEVEL_NAME[7] = "[FFD800FF]LV.8 중급 전투 기사";
        RANKING_LEVEL_NAME[6] = "[FFD800FF]LV.7 중급 기사";
        RANKING_LEVEL_NAME[5] = "[FF4560FF]LV.6 하급 기사 단장";
        RANKING_LEVEL_NAME[4] = "[FF4560FF]LV.5 하급 전투 기사";
        RANKING_LEVEL_NAME[3] = "[FF4560FF]LV.4 하급 기사";
        RANKING_LEVEL_NAME[2] = "[777777FF]LV.3 신입 전투 기사";
        RANKING_LEVEL_NAME[1] = "[777777FF]LV.2 신입 기사";
        // In this Korean set, index 0 has no "LV." prefix, unlike every other entry.
        RANKING_LEVEL_NAME[0] = "[777777FF]초보 기사";
    }

    /// <summary>
    /// English counterpart of SetRankingLevelName. It writes the same 23 indices with the same
    /// per-tier hex tags, so whichever of the two runs last decides the language of
    /// RANKING_LEVEL_NAME.
    /// </summary>
    public static void SetRankingLevelName_EN()
    {
        RANKING_LEVEL_NAME[22] = "[00FFE9FF]LV.23 Got Knight";
        RANKING_LEVEL_NAME[21] = "[00FFE9FF]LV.22 Awsome Knight";
        RANKING_LEVEL_NAME[20] = "[00FFE9FF]LV.21 Amazing Knight";
        RANKING_LEVEL_NAME[19] = "[00FFE9FF]LV.20 Ultra Knight";
        RANKING_LEVEL_NAME[18] = "[00FFE9FF]LV.19 Super Knight";
        RANKING_LEVEL_NAME[17] = "[00FFE9FF]LV.18 Legendary Commander";
        RANKING_LEVEL_NAME[16] = "[00FFE9FF]LV.17 Legendary Warrior";
        RANKING_LEVEL_NAME[15] = "[00FFE9FF]LV.16 Legendary Knight";
        RANKING_LEVEL_NAME[14] = "[13FF00FF]LV.15 Hero Commander";
        RANKING_LEVEL_NAME[13] = "[13FF00FF]LV.14 Hero Warrior";
        RANKING_LEVEL_NAME[12] = "[13FF00FF]LV.13 Hero Knight";
        RANKING_LEVEL_NAME[11] = "[E336FFFF]LV.12 Senior Commander";
        RANKING_LEVEL_NAME[10] = "[E336FFFF]LV.11 Senior Warrior";
        RANKING_LEVEL_NAME[9] = "[E336FFFF]LV.10 Senior Knight";
        RANKING_LEVEL_NAME[8] = "[FFD800FF]LV.9 Commander";
        RANKING_LEVEL_NAME[7] = "[FFD800FF]LV.8 Warrior";
        RANKING_LEVEL_NAME[6] = "[FFD800FF]LV.7 Knight";
        RANKING_LEVEL_NAME[5] = "[FF4560FF]LV.6 Junior Commander";
        RANKING_LEVEL_NAME[4] = "[FF4560FF]LV.5 Junior Warrior";
        RANKING_LEVEL_NAME[3] = "[FF4560FF]LV.4 Junior Knight";
        RANKING_LEVEL_NAME[2] = "[777777FF]LV.3 New Warrior";
        RANKING_LEVEL_NAME[1] = "[777777FF]LV.2 New Knight";
        // The English index 0 title carries an "LV.1" prefix, while the Korean index 0 title has
        // none.
        RANKING_LEVEL_NAME[0] = "[777777FF]LV.1 Newbie";
    }

    /// <summary>
    /// Writes the Korean emblem upgrade names and effect texts into EMBLE_UP_NAME and EMBLE_UP_TEXT
    /// at indices 0 to 25, so each array needs at least 26 slots. Set_DIMENTION_TEXT and
    /// Set_DIMENTION_TEXT_EN read EMBLE_UP_NAME at indices 0, 1, 2, 3, 5, 7, 9, 10, 11 and 12. This
    /// method, or its English version, must therefore run before them, or those effect strings will
    /// embed whatever the slots held before.
    /// </summary>
    public static void Set_EMBLE_UPGRADE_TEXT()
    {
        //이름 0~25: 폭풍의 칼질 스킬 강화 문서 ~ 방패 할인 티켓
        EMBLE_UP_NAME[0] = "[E5C956]폭풍의 칼질 스킬 강화 문서[-]";
        // Every name is wrapped in the same [E5C956] opening tag and [-] closing tag. The
        // dimension setters copy the whole string, tags included, into their effect text.
        EMBLE_UP_NAME[1] = "[E5C956]강력한 한방 스킬 강화 문서[-]";
        EMBLE_UP_NAME[2] = "[E5C956]정신집중 스킬 강화 문서[-]";
        EMBLE_UP_NAME[3] = "[E5C956]우렁찬 기합 스킬 강화 문서[-]";
        EMBLE_UP_NAME[4] = "[E5C956]명예 훈장[-]";
        EMBLE_UP_NAME[5] = "[E5C956]날카로운 송곳니[-]";
        EMBLE_UP_NAME[6] = "[E5C956]특별 간식[-]";
        EMBLE_UP_NAME[7] = "[E5C956]전설의 대장장이[-]";
        EMBLE_UP_NAME[8] = "[E5C956]혹독한 훈련[-]";
        EMBLE_UP_NAME[9] = "[E5C956]활력의 열매[-]";
        EMBLE_UP_NAME[10] = "[E5C956]돼지 저금통[-]";
        EMBLE_UP_NAME[11] = "[E5C956]판매의 기술서[-]";
        EMBLE_UP_NAME[12] = "[E5C956]황금 가방[-]";
        EMBLE_UP_NAME[13] = "[E5C956]황금 곡갱이[-]";
        EMBLE_UP_NAME[14] = "[E5C956]예리한 검날[-]";
        EMBLE_UP_NAME[15] = "[E5C956]최면 버섯[-]";
        EMBLE_UP_NAME[16] = "[E5C956]무기 제작 기술서[-]";
        EMBLE_UP_NAME[17] = "[E5C956]정령석 제작 기술서[-]";
        EMBLE_UP_NAME[18] = "[E5C956]방패 제작 기술서[-]";
        EMBLE_UP_NAME[19] = "[E5C956]유혹의 당근[-]";
        EMBLE_UP_NAME[20] = "[E5C956]행운의 동전[-]";
        EMBLE_UP_NAME[21] = "[E5C956]거래의 증표[-]";
        EMBLE_UP_NAME[22] = "[E5C956]에너지 드링크[-]";
        EMBLE_UP_NAME[23] = "[E5C956]무기 할인 티켓[-]";
        EMBLE_UP_NAME[24] = "[E5C956]정령석 할인 티켓[-]";
        EMBLE_UP_NAME[25] = "[E5C956]방패 할인 티켓[-]";

        //설명 0~25: 공격속도 증가 ~ 방패 강화 금액 감소
        EMBLE_UP_TEXT[0] = "공격속도 증가";
        // EMBLE_UP_TEXT[i] describes EMBLE_UP_NAME[i]. Indices 2 and 12 hold identical text, so
        // text alone cannot tell those two entries apart.
        EMBLE_UP_TEXT[1] = "공격력 증가";
        EMBLE_UP_TEXT[2] = "재료 획득량 증가";
        EMBLE_UP_TEXT[3] = "펫 공격력 증가";
        EMBLE_UP_TEXT[4] = "환생 시 명예 획득량 증가";
        EMBLE_UP_TEXT[5] = "영웅 크리티컬 데미지 증가";
        EMBLE_UP_TEXT[6] = "펫 크리티컬 데미지 증가";
        EMBLE_UP_TEXT[7] = "검 공격력 증가";
        EMBLE_UP_TEXT[8] = "던전에서 공격력 증가";
        EMBLE_UP_TEXT[9] = "모든 펫 공격력 증가";
        EMBLE_UP_TEXT[10] = "몬스터 골드 획득량 증가";
        EMBLE_UP_TEXT[11] = "상점 수익 증가";
        EMBLE_UP_TEXT[12] = "재료 획득량 증가";
        EMBLE_UP_TEXT[13] = "재료 획득확률 증가";
        EMBLE_UP_TEXT[14] = "영웅 크리티컬 확률 증가";
        EMBLE_UP_TEXT[15] = "펫 크리티컬 확률 증가";
        EMBLE_UP_TEXT[16] = "무기 강화 시 필요 재료 감소";
        EMBLE_UP_TEXT[17] = "정령석 강화 시 필요 재료 감소";
        EMBLE_UP_TEXT[18] = "방패 강화 시 필요 재료 감소";
        EMBLE_UP_TEXT[19] = "펫 레벨업 가격 감소";
        EMBLE_UP_TEXT[20] = "상점 업그레이드 가격 감소";
        EMBLE_UP_TEXT[21] = "상점 판매 시간 감소";
        EMBLE_UP_TEXT[22] = "방패 던전 시간 증가";
        EMBLE_UP_TEXT[23] = "무기 강화 금액 감소";
        EMBLE_UP_TEXT[24] = "정령석 강화 금액 감소";
        EMBLE_UP_TEXT[25] = "방패 강화 금액 감소";
    }

    /// <summary>
    /// English counterpart of Set_EMBLE_UPGRADE_TEXT, writing the same 26 indices of both arrays.
    /// Running it before a dimension setter puts English emblem names into that setter's effect
    /// strings, even when the dimension setter is the Korean one.
    /// </summary>
    public static void Set_EMBLE_UPGRADE_TEXT_EN()
    {
        //이름 0~25: 폭풍의 칼질 스킬 강화 문서 ~ 방패 할인 티켓
        EMBLE_UP_NAME[0] = "[E5C956]Scroll of the Stormy Swing Skill[-]";
        EMBLE_UP_NAME[1] = "[E5C956]Scroll of the Powerful Punch Skill[-]";
        EMBLE_UP_NAME[2] = "[E5C956]Scroll of the Mind Control Skill[-]";
        EMBLE_UP_NAME[3] = "[E5C956]Scroll of the Strong Shouting Skill[-]";
        EMBLE_UP_NAME[4] = "[E5C956]Medal of Honor[-]";
        EMBLE_UP_NAME[5] = "[E5C956]Golden Lightning[-]";
        EMBLE_UP_NAME[6] = "[E5C956]Special Snack[-]";
        EMBLE_UP_NAME[7] = "[E5C956]Legendary Blacksmith[-]";
        EMBLE_UP_NAME[8] = "[E5C956]Hard Training[-]";
        EMBLE_UP_NAME[9] = "[E5C956]Delicious meat[-]";
        EMBLE_UP_NAME[10] = "[E5C956]Piggy Bank[-]";
        EMBLE_UP_NAME[11] = "[E5C956]Sales Manual[-]";
        EMBLE_UP_NAME[12] = "[E5C956]Golden Bag[-]";
        EMBLE_UP_NAME[13] = "[E5C956]Golden Pickaxe[-]";
        EMBLE_UP_NAME[14] = "[E5C956]Sharp Blade[-]";
        EMBLE_UP_NAME[15] = "[E5C956]Hypnotic Mushroom[-]";
        // This name has two trailing spaces after the closing tag, and they become part of any
        // dimension text that embeds index 16.
        EMBLE_UP_NAME[16] = "[E5C956]Swords Manual[-]  ";
        EMBLE_UP_NAME[17] = "[E5C956]Soul Stones Manual[-]";
        EMBLE_UP_NAME[18] = "[E5C956]Shield Manual[-]";
        EMBLE_UP_NAME[19] = "[E5C956]Tempting Carrot[-]";
        EMBLE_UP_NAME[20] = "[E5C956]Lucky Coin[-]";
        EMBLE_UP_NAME[21] = "[E5C956]Secret Contracts[-]";
        EMBLE_UP_NAME[22] = "[E5C956]Energy Drink[-]";
        EMBLE_UP_NAME[23] = "[E5C956]Swords Discount ticket[-]";
        EMBLE_UP_NAME[24] = "[E5C956]Soul Stones Discount ticket[-]";
        EMBLE_UP_NAME[25] = "[E5C956]Shields Discount ticket[-]";

        //설명 0~25: 공격속도 증가 ~ 방패 강화 금액 감소
        EMBLE_UP_TEXT[0] = "Increases the Speed";
        // English effect texts, paired by index with the English names above. Indices 2 and 12 are
        // identical here as well.
        EMBLE_UP_TEXT[1] = "Increases the ATK";
        EMBLE_UP_TEXT[2] = "Increases the Monster Material";
        EMBLE_UP_TEXT[3] = "Increases the ATK of pets";
        EMBLE_UP_TEXT[4] = "Increases the Honor Point at rebirth";
        EMBLE_UP_TEXT[5] = "Increases the CRT DMG";
        EMBLE_UP_TEXT[6] = "Increases the CRT DMG of the pet ";
        EMBLE_UP_TEXT[7] = "Increases the ATK of the sword";
        EMBLE_UP_TEXT[8] = "Increases the ATK at the Dungeon";
        EMBLE_UP_TEXT[9] = "Increases the ATK of all pets";
        EMBLE_UP_TEXT[10] = "Increases the Monster Gold";
        EMBLE_UP_TEXT[11] = "Increases the Quest Gold";
        EMBLE_UP_TEXT[12] = "Increases the Monster Material";
        EMBLE_UP_TEXT[13] = "Increases the Monster Material acquisition Rate";
        EMBLE_UP_TEXT[14] = "Increases the CRT Rate";
        EMBLE_UP_TEXT[15] = "Increases the CRT Rate of pets";
        EMBLE_UP_TEXT[16] = "Decrease the Monster Material for powering-up weapons";
        EMBLE_UP_TEXT[17] = "Decrease the Monster Material for powering-up Soul Stones";
        EMBLE_UP_TEXT[18] = "Decrease the Monster Material for powering-up Shields";
        EMBLE_UP_TEXT[19] = "Decreases the cost of upgrading pet";
        EMBLE_UP_TEXT[20] = "Decreases the cost of upgrading Quest";
        EMBLE_UP_TEXT[21] = "Decreases the Quest sale time";
        EMBLE_UP_TEXT[22] = "Increases the Shield Dungeon time";
        EMBLE_UP_TEXT[23] = "Decreases the cost of power-up Swords";
        EMBLE_UP_TEXT[24] = "Decreases the cost of power-up Soul Stones";
        EMBLE_UP_TEXT[25] = "Decreases the cost of power-up Shields";
    }

    /// <summary>
    /// Sets the Korean gacha label and writes DIMENTION_NAME at indices 0 to 28 and DIMENTION_TEXT
    /// at indices 0 to 29. The two arrays therefore need at least 29 and 30 slots, and their counts
    /// differ by one. Some effect strings are built by replacing the [%7] token with a PS*_SORT
    /// value or an EMBLE_UP_NAME entry. That substitution happens once, when this method runs, so
    /// later changes to those sources do not reach DIMENTION_TEXT unless the method is called
    /// again.
    /// </summary>
    public static void Set_DIMENTION_TEXT()
    {
        // DIMENTION_GATCHA is a single field rather than an array element. Both language setters
        // overwrite it.
        DIMENTION_GATCHA = "아이템 뽑기";

        //차원의 상자 아이템
        DIMENTION_NAME[0] = "고대의 낡은 금화상자";
        // The Korean comments in Set_DIMENTION_TEXT_EN list these same 29 names by index, which
        // helps when matching the two language sets.
        DIMENTION_NAME[1] = "고대의 낡은 채찍";
        DIMENTION_NAME[2] = "고대의 낡은 가방";
        DIMENTION_NAME[3] = "고대의 금가루";
        DIMENTION_NAME[4] = "고대의 지팡이";
        DIMENTION_NAME[5] = "고대의 전사 장갑";
        DIMENTION_NAME[6] = "성스러운 판매서";
        DIMENTION_NAME[7] = "성스러운 저금통";
        DIMENTION_NAME[8] = "성스러운 황금가방";
        DIMENTION_NAME[9] = "성스러운 전설의 대장장이";
        DIMENTION_NAME[10] = "성스러운 이빨";
        DIMENTION_NAME[11] = "성스러운 열매";
        DIMENTION_NAME[12] = "전설의 용기 물약";
        DIMENTION_NAME[13] = "전설의 쾌속 물약";
        DIMENTION_NAME[14] = "전설의 의지 물약";
        DIMENTION_NAME[15] = "전설의 투지 물약";
        DIMENTION_NAME[16] = "전설의 용사 물약";
        DIMENTION_NAME[17] = "전설의 마왕 물약";
        DIMENTION_NAME[18] = "축복받은 보석";
        DIMENTION_NAME[19] = "축복받은 주머니";
        DIMENTION_NAME[20] = "축복받은 꾸러미";
        DIMENTION_NAME[21] = "축복받은 보석 상자";
        DIMENTION_NAME[22] = "축복받은 수례";
        DIMENTION_NAME[23] = "차원의 신발";
        DIMENTION_NAME[24] = "차원의 장갑";
        DIMENTION_NAME[25] = "차원의 망토";
        DIMENTION_NAME[26] = "차원의 투구";
        DIMENTION_NAME[27] = "차원의 갑옷";
        DIMENTION_NAME[28] = "차원의 검";

        //차원의 상자 효과
        DIMENTION_TEXT[0] = "상점 레벨업 시 [%]% 확률로 레벨2 추가 증가 ( MAX 100% )";
        // Each effect keeps the [%] token followed by a literal percent sign, and this code leaves
        // the token unfilled. The "MAX" figures in these strings are plain text; nothing here
        // enforces them.
        DIMENTION_TEXT[1] = "몬스터 원킬 시 [%]% 확률로 금화 2배 획득 ( MAX 100% )";
        DIMENTION_TEXT[2] = "몬스터 원킬 시 [%]% 확률료 재료 2배 획득 ( MAX 100% )";
        // Indices 3, 4 and 5 use one template with [%7] replaced by PS3_SORT, PS2_SORT and
        // PS1_SORT respectively, so the index order runs opposite to the suffix numbers.
        DIMENTION_TEXT[3] = "[%7] 펫 모든 스킬 능력 [%]% 추가 상승 (각성.초월 제외) ( MAX 100% )".Replace("[%7]", PS3_SORT);
        DIMENTION_TEXT[4] = "[%7] 펫 모든 스킬 능력 [%]% 추가 상승 (각성.초월 제외) ( MAX 100% )".Replace("[%7]", PS2_SORT);
        DIMENTION_TEXT[5] = "[%7] 펫 모든 스킬 능력 [%]% 추가 상승 (각성.초월 제외) ( MAX 100% )".Replace("[%7]", PS1_SORT);
        // The emblem indices substituted for DIMENTION_TEXT 6 to 11 are not sequential: 11, 10,
        // 12, 7, 5, 9. Reordering EMBLE_UP_NAME changes which name these effects show.
        DIMENTION_TEXT[6] = "[%7] 레벨업 시 [%]% 확률로 레벨2 추가 증가 ( MAX 100% )".Replace("[%7]", EMBLE_UP_NAME[11]);
        DIMENTION_TEXT[7] = "[%7] 레벨업 시 [%]% 확률로 레벨2 추가 증가 ( MAX 100% )".Replace("[%7]", EMBLE_UP_NAME[10]);
        DIMENTION_TEXT[8] = "[%7] 레벨업 시 [%]% 확률로 레벨2 추가 증가 ( MAX 100% )".Replace("[%7]", EMBLE_UP_NAME[12]);
        DIMENTION_TEXT[9] = "[%7] 레벨업 시 [%]% 확률로 레벨2 추가 증가 ( MAX 100% )".Replace("[%7]", EMBLE_UP_NAME[7]);
        DIMENTION_TEXT[10] = "[%7] 레벨업 시 [%]% 확률로 레벨2 추가 증가 ( MAX 100% )".Replace("[%7]", EMBLE_UP_NAME[5]);
        DIMENTION_TEXT[11] = "[%7] 레벨업 시 [%]% 확률로 레벨2 추가 증가 ( MAX 100% )".Replace("[%7]", EMBLE_UP_NAME[9]);
        // DIMENTION_TEXT 12 to 15 embed EMBLE_UP_NAME 1, 0, 2 and 3, in that order. As a result,
        // the skill named in entry 12 is emblem 1, not emblem 0.
        DIMENTION_TEXT[12] = "[%7] 사용 시 몬스터 체력 [%]% 감소 ( MAX 50% )".Replace("[%7]", EMBLE_UP_NAME[1]);
        DIMENTION_TEXT[13] = "[%7] 사용 시 몬스터 체력 [%]% 감소 ( MAX 50% )".Replace("[%7]", EMBLE_UP_NAME[0]);
        DIMENTION_TEXT[14] = "[%7] 사용 시 몬스터 체력 [%]% 감소 ( MAX 50% )".Replace("[%7]", EMBLE_UP_NAME[2]);
        DIMENTION_TEXT[15] = "[%7] 사용 시 몬스터 체력 [%]% 감소 ( MAX 50% )".Replace("[%7]", EMBLE_UP_NAME[3]);
        // Entries 16 and 17 contain no [%7] token, so no replacement is applied to them.
        DIMENTION_TEXT[16] = "스킬 3개 이상 사용시 몬스터 체력 [%]% 감소 ( MAX 50% )";
        DIMENTION_TEXT[17] = "스킬 4개 이상 사용시 몬스터 체력 [%]% 감소 ( MAX 50% )";
        // Entries 18 to 23 pair a rising bonus of 10, 20, 40, 60, 80 and 100 percent with a
        // falling cap of 100, 50, 40, 30, 20 and 10 percent. Both numbers are literal text.
        DIMENTION_TEXT[18] = "환생 시 [%]% 확률로 차원의 보석 10% 추가 획득 ( MAX 100% )";
        DIMENTION_TEXT[19] = "환생 시 [%]% 확률로 차원의 보석 20% 추가 획득 ( MAX 50% )";
        DIMENTION_TEXT[20] = "환생 시 [%]% 확률로 차원의 보석 40% 추가 획득 ( MAX 40% )";
        DIMENTION_TEXT[21] = "환생 시 [%]% 확률로 차원의 보석 60% 추가 획득 ( MAX 30% )";
        DIMENTION_TEXT[22] = "환생 시 [%]% 확률로 차원의 보석 80% 추가 획득 ( MAX 20% )";
        DIMENTION_TEXT[23] = "환생 시 [%]% 확률로 차원의 보석 100% 추가 획득 ( MAX 10% )";
        // Entries 24 to 29 describe stage jumps. The jump size, the boss interval and the cap are
        // all literal numbers inside each string.
        DIMENTION_TEXT[24] = "몬스터 원킬 시 [%]% 확률로 스테이지 1점프( MAX 10% )";
        DIMENTION_TEXT[25] = "보스 몬스터 원킬 시 [%]% 확률로 1스테이지 점프( MAX 100% )";
        DIMENTION_TEXT[26] = "5스테이지 간격 보스 원킬 시 [%]% 확률로 3스테이지 점프 ( MAX 50% )";
        DIMENTION_TEXT[27] = "10스테이지 간격 보스 원킬 시 [%]% 확률로 5스테이지 점프 ( MAX 30% )";
        DIMENTION_TEXT[28] = "20스테이지 간격 보스 원킬 시 [%]% 확률로 10스테이지 점프 ( MAX 20% )";
        DIMENTION_TEXT[29] = "30스테이지 간격 보스 원킬 시 [%]% 확률로 20스테이지 점프 ( MAX 10% )";
    }

    /// <summary>
    /// English counterpart of Set_DIMENTION_TEXT, writing the same field and indices. It has the
    /// same rule: an emblem setter must run first, because EMBLE_UP_NAME is read here at the same
    /// indices.
    /// </summary>
    public static void Set_DIMENTION_TEXT_EN()
    {
        //차원의 상자 아이템
        //0 : 고대의 낡은 금화상자
        //1 : 고대의 낡은 채찍
        //2 : 고대의 낡은 가방
        //3 : 고대의 금가루
        //4 : 고대의 지팡이
        //5 : 고대의 전사 장갑
        //6 : 성스러운 판매서
        //7 : 성스러운 저금통
        //8 : 성스러운 황금가방
        //9 : 성스러운 전설의 대장장이
        //10 : 성스러운 이빨
        //11 : 성스러운 열매
        //12 : 전설의 용기 물약
        //13 : 전설의 쾌속 물약
        //14 : 전설의 의지 물약
        //15 : 전설의 투지 물약
        //16 : 전설의 용사 물약
        //17 : 전설의 마왕 물약
        //18 : 축복받은 보석
        //19 : 축복받은 주머니
        //20 : 축복받은 꾸러미
        //21 : 축복받은 보석 상자
        //22 : 축복받은 수례
        //23 : 차원의 신발
        //24 : 차원의 장갑
        //25 : 차원의 망토
        //26 : 차원의 투구
        //27 : 차원의 갑옷
        //28 : 차원의 검

        DIMENTION_GATCHA = "Gacha";

        // English names occupy the same 29 slots as the Korean list in the comment above.
        // Whichever dimension setter runs last decides the language of DIMENTION_NAME.
        DIMENTION_NAME[0] = "Ancient Old Gold Coin Box";
        DIMENTION_NAME[1] = "Ancient Old Whip";
        DIMENTION_NAME[2] = "Ancient Old Bag";
        DIMENTION_NAME[3] = "Ancient Gold Dust";
        DIMENTION_NAME[4] = "Ancient Stick";
        DIMENTION_NAME[5] = "Ancient Angel Gloves";
        DIMENTION_NAME[6] = "Holy Sales Manual";
        DIMENTION_NAME[7] = "Holy Piggy Bank";
        DIMENTION_NAME[8] = "Holy Golden Bag";
        DIMENTION_NAME[9] = "Holy Legendary Blacksmith";
        DIMENTION_NAME[10] = "Holy Lightning";
        DIMENTION_NAME[11] = "Holy Fruit";
        DIMENTION_NAME[12] = "Legendary Courage-Potion";
        DIMENTION_NAME[13] = "Legendary Swift-Potion";
        DIMENTION_NAME[14] = "Legendary Will-Potion";
        DIMENTION_NAME[15] = "Legendary Fight-Potion";
        DIMENTION_NAME[16] = "Legendary Knight-Potion";
        DIMENTION_NAME[17] = "Legendary Devil Potion";
        DIMENTION_NAME[18] = "Blessed Gem";
        DIMENTION_NAME[19] = "Blessed Pocket";
        DIMENTION_NAME[20] = "Blessed Package";
        DIMENTION_NAME[21] = "Blessed Gem Box";
        DIMENTION_NAME[22] = "Blessed Wagon";
        DIMENTION_NAME[23] = "Shoes of the Dimension";
        DIMENTION_NAME[24] = "Gloves of the Dimension";
        DIMENTION_NAME[25] = "Cape of the Dimension";
        DIMENTION_NAME[26] = "Helmet of the Dimension";
        DIMENTION_NAME[27] = "Armor of the Dimension";
        DIMENTION_NAME[28] = "Sword of the Dimension";

        // The English templates keep the same [%] and MAX wording as the Korean ones, but phrasing
        // and token position differ, so any code splitting on text position would see different
        // layouts per language.
        DIMENTION_TEXT[0] = "Adds 2 levels up with a [%]% chance at upgrading quest ( MAX 100% )";
        DIMENTION_TEXT[1] = "Gains x2 Monster Gold when killing the monster by one hit with a [%]% chance ( MAX 100% )";
        DIMENTION_TEXT[2] = "Gains x2 Material when killing the monster by one hit with a [%]% chance ( MAX 100% )";
        // As in the Korean set, indices 3, 4 and 5 take PS3_SORT, PS2_SORT and PS1_SORT in that
        // order.
        DIMENTION_TEXT[3] = "[%7] Adds the skills of all pets by [%]% (Except Awaken & Transcendence) ( MAX 100% )".Replace("[%7]", PS3_SORT);
        DIMENTION_TEXT[4] = "[%7] Adds the skills of all pets by [%]% (Except Awaken & Transcendence) ( MAX 100% )".Replace("[%7]", PS2_SORT);
        DIMENTION_TEXT[5] = "[%7] Adds the skills of all pets by [%]% (Except Awaken & Transcendence) ( MAX 100% )".Replace("[%7]", PS1_SORT);
        // In the English template, [%7] comes after the percent token, while the Korean template
        // puts it first. The emblem index mapping is the same: 11, 10, 12, 7, 5, 9.
        DIMENTION_TEXT[6] = "Adds 2 levels up with a [%]% chance at upgrading [%7] ( MAX 100% )".Replace("[%7]", EMBLE_UP_NAME[11]);
        DIMENTION_TEXT[7] = "Adds 2 levels up with a [%]% chance at upgrading [%7] ( MAX 100% )".Replace("[%7]", EMBLE_UP_NAME[10]);
        DIMENTION_TEXT[8] = "Adds 2 levels up with a [%]% chance at upgrading [%7] ( MAX 100% )".Replace("[%7]", EMBLE_UP_NAME[12]);
        DIMENTION_TEXT[9] = "Adds 2 levels up with a [%]% chance at upgrading [%7] ( MAX 100% )".Replace("[%7]", EMBLE_UP_NAME[7]);
        DIMENTION_TEXT[10] = "Adds 2 levels up with a [%]% chance at upgrading [%7] ( MAX 100% )".Replace("[%7]", EMBLE_UP_NAME[5]);
        DIMENTION_TEXT[11] = "Adds 2 levels up with a [%]% chance at upgrading [%7] ( MAX 100% )".Replace("[%7]", EMBLE_UP_NAME[9]);
        // Worked example: after Set_EMBLE_UPGRADE_TEXT_EN, EMBLE_UP_NAME[1] is "[E5C956]Scroll of
        // the Powerful Punch Skill[-]". This entry then becomes "Decreases the Monster HP by [%]%
        // at using the [E5C956]Scroll of the Powerful Punch Skill[-] Skill ( MAX 50% )". The [%]
        // token is still unfilled.
        DIMENTION_TEXT[12] = "Decreases the Monster HP by [%]% at using the [%7] Skill ( MAX 50% )".Replace("[%7]", EMBLE_UP_NAME[1]);
        DIMENTION_TEXT[13] = "Decreases the Monster HP by [%]% at using the [%7] Skill ( MAX 50% )".Replace("[%7]", EMBLE_UP_NAME[0]);
        DIMENTION_TEXT[14] = "Decreases the Monster HP by [%]% at using the [%7] Skill ( MAX 50% )".Replace("[%7]", EMBLE_UP_NAME[2]);
        DIMENTION_TEXT[15] = "Decreases the Monster HP by [%]% at using the [%7] Skill ( MAX 50% )".Replace("[%7]", EMBLE_UP_NAME[3]);
        DIMENTION_TEXT[16] = "Decreases the Monster HP by [%]% at using 3+ kinds of Skill ( MAX 50% )";
        DIMENTION_TEXT[17] = "Decreases the Monster HP by [%]% at using 4+ kinds of Skill ( MAX 50% )";
        DIMENTION_TEXT[18] = "Adds Dimension Gem by 10% with a [%]% chance at rebirth ( MAX 100% )";
        DIMENTION_TEXT[19] = "Adds Dimension Gem by 20% with a [%]% chance at rebirth ( MAX 50% )";
        DIMENTION_TEXT[20] = "Adds Dimension Gem by 40% with a [%]% chance at rebirth ( MAX 40% )";
        DIMENTION_TEXT[21] = "Adds Dimension Gem by 60% with a [%]% chance at rebirth ( MAX 30% )";
        DIMENTION_TEXT[22] = "Adds Dimension Gem by 80% with a [%]% chance at rebirth ( MAX 20% )";
        DIMENTION_TEXT[23] = "Adds Dimension Gem by 100% with a [%]% chance at rebirth ( MAX 10% )";
        // Entries 24 to 29 mirror the Korean stage jump texts index for index. Their jump counts,
        // intervals and caps must be edited in both setters to stay in step.
        DIMENTION_TEXT[24] = "Skips one stage with a [%]% chance when killing the monster by one hit( MAX 10% )";
        DIMENTION_TEXT[25] = "Skips one stage with a [%]% chance when killing the boss monster by one hit( MAX 100% )";
        DIMENTION_TEXT[26] = "Skips 3 stages with a [%]% chance when killing the boss monster by one hit in 5 stages interval ( MAX 50% )";
        DIMENTION_TEXT[27] = "Skips 5 stages with a [%]% chance when killing the boss monster by one hit in 10 stages interval ( MAX 30% )";
        DIMENTION_TEXT[28] = "Skips 10 stages with a [%]% chance when killing the boss monster by one hit in 20 stages interval ( MAX 20% )";
        DIMENTION_TEXT[29] = "Skips 20 stages with a [%]% chance when killing the boss monster by one hit in 30 stages interval ( MAX 10% )";
    }
}

/*
 * Maps each TAG value to the Korean text that the game's interface shows, through one static
 * switch in the partial GLOBAL class. Most cases return a fixed literal. A few build their text by
 * putting other GLOBAL statics in place of a bracketed token with string.Replace, and the price
 * and login cases branch on Application.platform each time they run. Many results keep placeholder
 * tokens such as [%], [P], [C] or {C1} and bracketed hex tags closed by [-]; this method never
 * fills those tokens, so any filling happens after it returns. Nothing is stored between calls, so
 * every call reads the platform and the referenced statics afresh. Any tag with no case goes to
 * ALREADY_WORD.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

using LitJson;

public partial class GLOBAL
{
    /// <summary>
    /// The result depends only on nTag, on Application.platform for the branching cases, and on the
    /// current values of WORD_MANAGER, SOUL_SUPER_WEAPON, SOUL_RING, SOUL_RELICE, the WORD_GRADE_
    /// words, WORD_SOUL_SWORD, RANKING_ITEM_NAME_VIP, EMBLE_UP_NAME and
    /// DEF_Balancing_SoulMode.GradeColor. Every branch ends in a return, so a call never reaches
    /// the end of the method without a value. An enum value that no case names, including a numeric
    /// value outside the declared members, is answered by the default branch.
    /// </summary>
    public static string GetString(TAG nTag)
    {
        // C# rejects duplicate case labels, so each TAG appears here at most once and case order
        // never changes which text is chosen. Because of this, KNIGHT_SOUL_TEXT_1 can come before
        // _0 and BANK_OFFLINE_TITLE5 can come after BANK_LOCK. A new case can be inserted anywhere
        // in the list.
        switch (nTag)
        {
            // The TITLE_ block returns short headings with no markup and no tokens, so callers can
            // show the result without any substitution step.
            case TAG.TITLE_JEWEL_BAG:
                return "재료 가방";
            case TAG.TITLE_JEWEL_BAG_UPGRADE:
                return "가방 확장";
            case TAG.TITLE_AUTO_TARGET:
                return "목표 선택";
            case TAG.TITLE_PET_INFO:
                return "펫 정보";
            case TAG.TITLE_PET_SELL:
                return "획득 포인트";
            case TAG.TITLE_RESULT:
                return "결과";
            case TAG.TITLE_SETTING:
                return "설정";
            case TAG.TITLE_MISSION:
                return "할일";
            case TAG.TITLE_MANAGER:
                return "매니저를 찾습니다";
            case TAG.TITLE_FATHER:
                return "아버지를 찾습니다";
            case TAG.TITLE_PRESS:
                return "아무곳이나 터치하세요";
            case TAG.TITLE_GIFT_BOX:
                return "선물함";
            // Several WORD_ labels share exact text with other tags: WORD_CHANGE and
            // WORD_EXCHANGE, and WORD_MAKE_RING and WORD_ASSEMBLE. Each is its own case, so
            // editing one leaves the other unchanged.
            case TAG.WORD_BUY_FINISH:
                return "구매완료";
            case TAG.WORD_BUY_NOW:
                return "즉시구매";
            case TAG.WORD_TAGET:
                return "목표";
            // The running and stopped auto-exchange labels are two separate tags. This method
            // receives only the tag, so the caller decides which of the two states applies.
            case TAG.WORD_AUTO_JEWL:
                return "자동 교환 중";
            case TAG.WORD_AUTO_JEWL_STOP:
                return "자동 교환 정지";
            case TAG.WORD_CHANGE:
                return "교환";
            case TAG.WORD_BUY:
                return "구매";
            case TAG.WORD_SEARCH:
                return "탐색";
            case TAG.WORD_OK:
                return "확인";
            case TAG.WORD_YES:
                return "예";
            case TAG.WORD_NO:
                return "아니오";
            case TAG.WORD_BAG:
                return "가방";
            case TAG.WORD_STONE:
                return "펫 스톤";
            case TAG.WORD_INFO:
                return "자세히";
            case TAG.WORD_NEXT_TIME:
                return "다음 갱신 시간";
            case TAG.WORD_WAIT:
                return "대기";
            case TAG.WORD_SELL:
                return "판매";
            case TAG.WORD_ENTER:
                return "참여";
            case TAG.WORD_REINFORCE:
                return "강화";
            case TAG.WORD_SUPER_REINFORCE:
                return "차원 강화";
            case TAG.WORD_SUPER_ENTER:
                return "차원 입장";
            case TAG.WORD_SAVE:
                return "보관";
            case TAG.WORD_LEVELUP:
                return "레벨업";
            // WORD_SUPERUP, WORD_SUPER and AWAKEN_ABILITY all return the same word. They are three
            // independent cases, so a change to one does not reach the other two.
            case TAG.WORD_SUPERUP:
                return "초월";
            case TAG.WORD_COUNT:
                return "보유갯수";
            case TAG.WORD_EXP_COUNT:
                return "증가 경험치";
            case TAG.WORD_AUTO_LEVELUP:
                return "자동 레벨업";
            case TAG.WORD_AUTOSELL:
                return "자동판매";
            case TAG.WORD_SHOPBUILD:
                return "상점건설";
            case TAG.WORD_REBIRTH:
                return "명예환생";
            case TAG.WORD_SET:
                return "착용";
            case TAG.WORD_EMBLE_POINT:
                return "명예 포인트";
            case TAG.WORD_SET_OFF:
                return "해제";
            case TAG.WORD_EMBLERING:
                return "명예 반지";
            case TAG.WORD_SLOT_ENCHANT:
                return "슬롯 강화";
            case TAG.WORD_MAKE_RING:
                return "조합";
            case TAG.WORD_GET_RING:
                return "반지 획득";
            case TAG.WORD_EXCHANGE:
                return "교환";
            case TAG.WORD_TAP_SHOP_CASH:
                return "보석";
            case TAG.WORD_TAP_SHOP_COIN:
                return "코인";
            case TAG.WORD_TAP_SHOP_FREE:
                return "무료";
            case TAG.WORD_TAP_SHOP_EVENT:
                return "이벤트";
            case TAG.WORD_SHOP_POINT:
                return "행운포인트";
            case TAG.WORD_GET_GIFT:
                return "선물 받기";
            // Package and shop names return a name only. Amounts are shown through the separate
            // WORD_PRICE_ and WORD_PRICE_SALE_ cases below, which branch on the platform; the name
            // cases do not.
            case TAG.WORD_PACKAGE_29900:
                return "행운의 선물 세트";
            case TAG.WORD_PACKAGE_109900_SOUL:
                return "축복 받은 선물 세트";
            case TAG.WORD_PACKAGE_109900_RUBY:
                return "특별한 선물 세트";
            case TAG.WORD_PACKAGE_DAY_TITLE:
                return "평생받자";
            case TAG.WORD_PACKAGE_DAY_TEXT:
                return "매일 보석 보너스";
            case TAG.WORD_SHOP_1000:
                return "보석 몇개";
            // The bonus percentages in these shop names are typed into the literal text and not
            // read from any balance value. Changing a bonus elsewhere leaves these labels as they
            // are.
            case TAG.WORD_SHOP_5000:
                return "보석 한 움큼(+5%)";
            case TAG.WORD_SHOP_10000:
                return "보석 주머니 (+10%)";
            case TAG.WORD_SHOP_29900:
                return "보석 꾸러미(+20%)";
            case TAG.WORD_SHOP_109000:
                return "보석 상자(+50%)";
            case TAG.WORD_SHOP_29900_SOUL:
                return "필수 패키지";
            case TAG.WORD_SHOP_109900_SOUL1:
                return "럭셔리 패키지 1";
            case TAG.WORD_SHOP_109900_SOUL2:
                return "럭셔리 패키지 2";
            case TAG.WORD_SHOP_29900_RUBY:
                return "루비 필수 패키지";
            case TAG.WORD_SHOP_109900_RUBY:
                return "루비 럭셔리 패키지";
            case TAG.WORD_SHOP_COIN_1:
                return "코인 주머니";
            case TAG.WORD_SHOP_COIN_2:
                return "코인 바구니";
            case TAG.WORD_SHOP_KEY_1:
                return "황금 열쇠 꾸러미";
            case TAG.WORD_SHOP_KEY_2:
                return "황금 열쇠";
            case TAG.WORD_SHOP_FREE_CASH:
                return "무료 보석";
            case TAG.WORD_SHOP_CHECK_FREE:
                return "보상 확인";
            case TAG.WORD_SHOP_FREE_JEWEL:
                return "무료 재료";
            case TAG.WORD_SHOP_FREE_COIN:
                return "무료 코인";
            case TAG.WORD_SHOP_FREE_KEY:
                return "무료 열쇠";
            case TAG.WORD_SHOP_SHOW_VIDEO:
                return "동영상 보기";
            case TAG.WORD_2TIMES:
                return "2배";
            case TAG.WORD_10TIMES:
                return "10배";
            case TAG.WORD_DIMENTION:
                return "차원의 돌";
            // The [%] token is returned as is, because this case calls no Replace. The caller gets
            // '[%] 포함' literally, and the token goes away only if something replaces it after the
            // call.
            case TAG.WORD_DIMENTION_RESET:
                return "[%] 포함";
            // WORD_DUNGEON_1 to _4 map one-to-one to four different names. The digit in each tag
            // only selects its case and is not used in any calculation.
            case TAG.WORD_DUNGEON_1:
                return "기억의 던전";
            case TAG.WORD_DUNGEON_2:
                return "무한 던전";
            case TAG.WORD_DUNGEON_3:
                return "보스 던전";
            case TAG.WORD_DUNGEON_4:
                return "영혼 던전";
            case TAG.WORD_NACKLACE:
                return "목걸이";
            case TAG.WORD_STAGE:
                return "스테이지";
            case TAG.WORD_PET:
                return "펫";
            case TAG.WORD_COSTUME:
                return "코스튬";
            case TAG.WORD_RANKING_BONUS:
                return "랭킹 보너스";
            case TAG.WORD_TOTAL:
                return "총합";
            case TAG.WORD_ANCIENT_EMBLE:
                return "고대의 유물";
            case TAG.WORD_DUNGEON_REFRESH:
                return "초기화";
            case TAG.WORD_AUTO_DUNGEON:
                return "자동입장";
            case TAG.WORD_REWARD:
                return "보상";
            case TAG.WORD_DUNGEON_NORMAL:
                return "일반던전";
            case TAG.WORD_DUNGEON_PVP:
                return "콜로세움";
            // The stage count 300 is part of the literal. It is not taken from a variable, so a
            // change to a stage requirement elsewhere does not change this text.
            case TAG.WORD_LOCK_DUNGEON2:
                return "300 스테이지 이상";
            // Builds the text on each call by putting the current WORD_MANAGER in place of '[%]'.
            // String.Replace returns a new string and leaves the literal itself untouched. If
            // WORD_MANAGER is null, Replace removes the token. For example, with WORD_MANAGER
            // equal to 'M' the result is 'M가 필요합니다.'
            case TAG.WORD_LOCK_DUNGEON3:
                return "[%]가 필요합니다.".Replace("[%]", WORD_MANAGER);
            case TAG.WORD_FREE_10MIN:
                return "20분 무료"; 
            case TAG.WORD_BANK_BEFORE:
                return "시작 스테이지";
            case TAG.WORD_BANK_ING:
                return "진행 스테이지";
            case TAG.WORD_BANK_NOW:
                return "현재 스테이지";
            // This tag has its own case so that it returns an empty string directly instead of
            // going on to ALREADY_WORD in the default branch.
            case TAG.WORD_DUNGEON_REWARD_GET:
                return "";
            case TAG.WORD_NECKLESS_UP:
                return "목걸이 강화";
            case TAG.WORD_RING_MAKE:
                return "반지 조합";
            // WORD_FREE_1 to _3 differ only in their last digit. All three begin with the same
            // bracketed hex tag, which is returned as part of the text.
            case TAG.WORD_FREE_1:
                return "[AAFB12FF]무료 1";
            case TAG.WORD_FREE_2:
                return "[AAFB12FF]무료 2";
            case TAG.WORD_FREE_3:
                return "[AAFB12FF]무료 3";
            case TAG.WORD_MISSION_NEW_1:
                return "매니저 찾기";
            case TAG.WORD_MISSION_NEW_2:
                return "랭킹 16레벨 달성하기";
            case TAG.WORD_RELICE_TITLE:
                return "명예 훈장";
            // The five WORD_RELICE_GRADE entries and the five WORD_RELICE_BOSS_GRADE entries use
            // the same five prefixes in the same order and differ only in their last noun. Grade N
            // therefore carries the same prefix in both lists as long as the two blocks change
            // together.
            case TAG.WORD_RELICE_GRADE1:
                return "기사의 명예 훈장";
            case TAG.WORD_RELICE_GRADE2:
                return "마왕의 명예 훈장";
            case TAG.WORD_RELICE_GRADE3:
                return "전사의 명예 훈장";
            case TAG.WORD_RELICE_GRADE4:
                return "국왕의 명예 훈장";
            case TAG.WORD_RELICE_GRADE5:
                return "천사의 명예 훈장";
            case TAG.WORD_RELICE_BOSS_TITLE:
                return "불멸 훈장";
            case TAG.WORD_RELICE_BOSS_GRADE1:
                return "기사의 불멸 훈장";
            case TAG.WORD_RELICE_BOSS_GRADE2:
                return "마왕의 불멸 훈장";
            case TAG.WORD_RELICE_BOSS_GRADE3:
                return "전사의 불멸 훈장";
            case TAG.WORD_RELICE_BOSS_GRADE4:
                return "국왕의 불멸 훈장";
            case TAG.WORD_RELICE_BOSS_GRADE5:
                return "천사의 불멸 훈장";
            // Two bracketed tags and a blank line made of two \n sequences are part of the
            // literal. How the markup and line breaks are drawn depends on what displays the
            // string, not on this method.
            case TAG.WORD_EVENT_VERSION:
                return "[87FF00FF]스페셜 버전[-]에서 데이터 이동 후 오셨나요?\n\n[ffdd00](보석, 루비, 영혼석, 듀오 또는 콤보)";
            // The leading '* ' is literal text. It is not a marker this method adds or strips.
            case TAG.WORD_RELICE_TIP:
                return "* 훈장의 기능은 중복되어 적용되며 해당 스테이지를 클리어하면 구매 하실 수 있습니다.";
            case TAG.WORD_UPGRADE:
                return "승급";
            case TAG.WORD_SUCCESS_RATE:
                return "성공확률";
            case TAG.WORD_SHOP:
                return "상점";
            case TAG.WORD_SOUL_WEAPON_INVEN:
                return "장비관리";
            case TAG.WORD_SOUL_FIGHT:
                return "대결하기";
            case TAG.WORD_RETRY:
                return "한번더";
            // The count of ten is fixed in both shop labels, as it is in TEXT_SHIELD_CONFIRM. None
            // of them is linked to a variable.
            case TAG.WORD_SOUL_SHOP_DEFENSE:
                return "방어구 10개";
            case TAG.WORD_SOUL_SHOP_SWORD:
                return "무기 10개";
            // Two chained Replace calls fill the template. First '[%1]' becomes GradeColor(0)
            // followed by WORD_GRADE_1, then '[%2]' becomes GradeColor(2) followed by
            // WORD_GRADE_3. The second Replace works on the output of the first, so a '[%2]'
            // inside the text inserted for '[%1]' would also be replaced. String concatenation
            // treats a null operand as empty. The [-] lands right after WORD_GRADE_1's text, and '
            // ~ ' stays as it is.
            case TAG.WORD_SOUL_SHOP_MIN:
                return "[%1][-] ~ [%2]".Replace("[%1]", DEF_Balancing_SoulMode.GradeColor(0) + WORD_GRADE_1).Replace("[%2]", DEF_Balancing_SoulMode.GradeColor(2) + WORD_GRADE_3);
            // This uses the same template as WORD_SOUL_SHOP_MIN, but with GradeColor indices 1 and
            // 4 paired with WORD_GRADE_2 and WORD_GRADE_5. GradeColor is called twice on every
            // request, so the result reflects whatever it returns at that moment.
            case TAG.WORD_SOUL_SHOP_MAX:
                return "[%1][-] ~ [%2]".Replace("[%1]", DEF_Balancing_SoulMode.GradeColor(1) + WORD_GRADE_2).Replace("[%2]", DEF_Balancing_SoulMode.GradeColor(4) + WORD_GRADE_5);
            case TAG.WORD_REWARD_CHANGE:
                return "보상변경";
            case TAG.WORD_ROBIN:
                return "로빈 키우기";
            case TAG.WORD_SUPERCLAY_NEWGAME:
                return "노바게임즈의 새로운 게임";
            case TAG.WORD_DOWNLOAD:
                return "다운받기";
            case TAG.WORD_SUPERCOMBINE:
                return "차원 각성";
            case TAG.WORD_SUPERLEVELUP:
                return "차원 레벨업";
            case TAG.WORD_FOREVER:
                return "평생사용";
            case TAG.WORD_IOS_EVENT_GIFT:
                return "이벤트 선물 리스트";
            case TAG.WORD_SUPER:
                return "초월";
            case TAG.WORD_SUPER_UPGRADE:
                return "초월강화";
            // [P] is followed by a literal percent sign here and in WORD_SUPER_TIP,
            // WORD_SUPER_UPGRADE_TEXT and WORD_SUPERUP_EMBLE_TIP. None of these cases replaces it.
            // A caller that put 5 in its place would show '5%', and one that put '5%' would show
            // '5%%'.
            case TAG.WORD_SUPER_CONDITION:
                return "6성 반지 이상 가능\n(반지 능력 [P]% 상승)";
            case TAG.WORD_SUPER_TIP:
                return "초월 시 반지의 능력이 [P]% 상승합니다.";
            case TAG.WORD_SUPER_TEXT:
                return "동일한 6성 반지를 희생하여 초월합니다.\n[ff0000]( 희생된 반지는 사라집니다 )";
            case TAG.WORD_SUPER_UPGRADE_TEXT:
                return "강화 시 능력이 [P]%씩 상승합니다";
            case TAG.WORD_SUPER_UPGRADE_TIP:
                return "LV.10이 되면 다시 초월을 할 수 있으며\n최대 초월 6성까지 가능합니다.";
            case TAG.WORD_SUPER_ANOTHER:
                return "희생될 같은 종류의 6성 반지가 필요합니다.";
            case TAG.WORD_SUPER_MORELEVEL:
                return "랭킹 레벨 17 부터 가능합니다.";
            case TAG.WORD_DECOMPOSITION:
                return "분해하기";
            case TAG.WORD_DECOMPOSITION_TEXT:
                return "엠블럼을 분해하여 일정 확률로 조각을 획득합니다\n(초월된 엠블럼을 강화하는데 사용됩니다.)";
            case TAG.WORD_DECOMPOSITION_FIRST_TEXT:
                return "LV.60 엠블럼은 초월을 할 수 있습니다.\n( 엠블럼 조각은 초월한 엠블럼 강화에 상용됩니다 )";
            case TAG.WORD_SUPERUP_EMBLE_TIP:
                return "초월 시 능력치가 [P]% 증가합니다.";
            // This case uses the brace tokens {C1} and {C2} instead of square-bracket tokens, with
            // hex tags and [-] in between, so a caller must replace these exact brace forms. If
            // the string were passed to string.Format, {C1} would not parse as a format item and a
            // FormatException would be thrown.
            case TAG.WORD_RING_MAKE_COUNT:
                return "반지 제작 갯수 [ffdd00]★5[-]({C1}). [ffdd00]★6[-]({C2})";
            case TAG.WORD_DAILY_REWARD:
                return "매일 보상";
            case TAG.WORD_DAILY_PURCHASE_BONUS:
                return "구매 시 위 보너스를 즉시 획득합니다. ( 선택가능 )";
            case TAG.WORD_DAILY_PURCHASE_COUNT:
                return "매일 보석을 10배 획득합니다 ( 12회 )";
            case TAG.WORD_DAILY_10TIMES:
                return "10배 받기";
            case TAG.WORD_DAILY_LAST_DATE:
                return "마지막 보상 획득";
            case TAG.WORD_DAILY_UPGRADE_TEXT:
                return "[ffdd00]매일 받는 보석이 2배로 증가합니다.[-]\n( 업그레이드 시 보너스 획득 )";
            case TAG.WORD_DAILY_UPGRADE:
                return "업그레이드";
            case TAG.WORD_IOS_VIP_TIP:
                return "VIP 선물은 3일 간격으로 획득이 가능합니다.\n[ffdd00](앱스토어 전용 이벤트)";
            case TAG.WORD_CHANGE_OPTION:
                return "옵션 변경";
            case TAG.WORD_CHANGE_SET:
                return "세트 변경";
            case TAG.WORD_SOUL_FIELD:
                return "영혼 사냥터";
            case TAG.WORD_SOUL_POTION:
                return "회복 물약";
            case TAG.WORD_SOUL_ENTER:
                return "입장";
            case TAG.WORD_SOUL_POTION_TIP:
                return "물약은 자동 사용되며 HP가 0이 되면 자동으로 귀환합니다.";
            case TAG.WORD_SOUL_BAG_UPGRADE:
                return "가방 크기를 업그레이드 합니다.";
            // Returns the static SOUL_SUPER_WEAPON itself. The next case puts that same value in
            // place of '[N]', so both tags read the current value on each call and change
            // together.
            case TAG.WORD_SOUL_SUPER_WEAPON:
                return SOUL_SUPER_WEAPON;
            case TAG.WORD_SOUL_SUPER_WEAPON_TIP:
                return "[N]는 아버지 오픈 후 착용이 가능합니다.".Replace("[N]", SOUL_SUPER_WEAPON);
            // SOUL_RING and SOUL_RELICE are passed through without a fallback. If either static is
            // null, this method returns null for that tag instead of sending it to the default
            // branch.
            case TAG.WORD_SOUL_RING:
                return SOUL_RING;
            case TAG.WORD_SOUL_RELICE:
                return SOUL_RELICE;
            case TAG.WORD_DISASSEMBLE:
                return "분해";
            case TAG.WORD_ASSEMBLE:
                return "조합";
            case TAG.WORD_DISASSEMBLE_TIP: 
                return "분해 시 하위 등급 반지 3개를 획득합니다.";
            // \n separates a tagged heading from two numbered conditions. The heading's tag is
            // closed by [-] before the first break, so the numbered lines are outside it.
            case TAG.TEXT_AUTO_STOP:
                return "[ff0000]다음 상황에서 자동 교환이 정지 됩니다.[-]\n1.한번에 획득하는 재료량이 가방보다 클 경우\n2.현재 제작하는 검이 최고 레벨일 경우";
            case TAG.TEXT_AUTO_TIP:
                return "[ffaa00]가방 레벨 13부터는[ffffff] 자동 교환이 지속 적용됩니다.";
            case TAG.TEXT_BAG_UPGRADE:
                return "가방 크기를 확장 합니다";
            case TAG.TEXT_AUTO_TARGET:
                return "교환 될 최종 재료를 선택합니다";
            case TAG.TEXT_BAG_CONFIRM:
                return "가방을 확장합니다.";
            case TAG.TEXT_SLOT_OPEN:
                return "슬롯을 추가 할까요?";
            case TAG.TEXT_PET_SELL:
                return "펫을 판매하여 명예 포인트를 획득합니다";
            case TAG.TEXT_PET_SAVE:
                return "보관된 펫은 언제든 전투에 다시 참여할 수 있습니다.";
            case TAG.TEXT_PET_SUPER_ENTER:
                return "차원에 입장합니다.";
            case TAG.TEXT_PET_SUPER_ENTER_TIP:
                return "차원 입장 후부터 차원 레벨업이 가능합니다.";
            case TAG.TEXT_PET_SUPER_LEVELUP:
                return "[ffdd00]차원의 스킬로 초월 시 능력 2배 상승합니다";
            case TAG.TEXT_PET_SUPER_EXP:
                return "사용할 차원석을 선택하세요";
            case TAG.TEXT_PET_SUPER_CHANGE:
                return "차원 펫 : 일반 스킬의 능력이 2배 증가합니다.\n( 7.8번째 스킬 재외 )";
            case TAG.TEXT_BUY:
                return "구매하시겠습니까?";
            case TAG.TEXT_CASH_SEARCH:
                return "[ffdd00][즉시 탐색][-]\n탐색을 시작합니다.";
            case TAG.TEXT_PET_SAVE_5STAR:
                return "5성 이상의 펫이 존재합니다.\n탐색을 진행 할까요?";
            case TAG.TEXT_PET_INFO_TIP:
                return "명예 포인트를 사용하여 강화 레벨을 올릴 수 있습니다.";
            case TAG.TEXT_NEED_DUNGEON:
                return "[ffdd00]던전 오픈[-]후에 \n사용이 가능합니다.";
            case TAG.TEXT_NEED_RANKING_POTION:
                return "[ffdd00]정령의 물약[-]레벨이 부족합니다. \n(랭킹 샵에서 구매 가능 )";
            case TAG.TEXT_WEAPON_AUTO:
                return "조건을 만족한 장비는 자동으로 제작합니다.\n\n[ff0000](최고 검 제작은 제외)[-]";
            case TAG.TEXT_TOUCHSCREEN:
                return "터치하세요";
            case TAG.TEXT_SHOP_TIP1:
                return "상점 수익이 증가하면\n몬스터에서 획득하는 금액도 증가합니다";
            case TAG.TEXT_SHOP_TIP2:
                return "LV.25 전설의 지도 오픈 후\n몬스터 수익을 중심으로 공략합니다.";
            case TAG.TEXT_SHOP_TIP3:
                return "LV.25 전설의 지도의 레벨을 최고로\n올리면 몬스터 수익이 크게 증가합니다.";
            case TAG.TEXT_EMBLE_LIST1:
                return "명예 환생을 통해 \n명예 포인트를 획득합니다.";
            case TAG.TEXT_EMBLE_LIST2:
                return "금화 획득량. 공격력 . 명예획득량을\n증가시키는 반지를 착용합니다.";
            case TAG.TEXT_EXCHANGE_RING:
                return "선택한 반지를 다른\n능력의 반지로 교환 합니다.\n\n(현재 능력 이외의 반지로 변경)";
            case TAG.TEXT_RING_OFF:
                return "보석 사용 없이 반지를\n해제 할 수 있습니다.";
            case TAG.TEXT_RING_DOUBLE:
                return "해당 슬롯에 장착한 반지의\n능력이 2배로 상승합니다.";
            case TAG.TEXT_RING_BAG:
                return "현재 가방 (1.2.3 중 하나 ) 의 반지 능력만 적용 됩니다";
            case TAG.TEXT_RING_ALL_SET:
                return "LV.2이상 슬롯에 장착된 모든 반지";
            case TAG.TEXT_6STAR_TIP:
                return "*6성 반지는 교환을 통하여 다른 기능으로 변경 할 수 있습니다";
            case TAG.TEXT_RING_MAKE_TIP:
                return "같은 등급 반지 5개를 조합하여 상위 등급 반지를 만들 수 있습니다.\n[ffaa00](조합 시 상위 등급 반지의 능력은 랜덤으로 부여됩니다. )";
            case TAG.TEXT_RING_BAG_TIP:
                return "모든 슬롯 강화 레벨이 2이상 부터 사용이 가능합니다";
            case TAG.TEXT_IAP_VIP:
                return "상품 구매 시마다 행운 포인트가 누적됩니다";
            case TAG.TEXT_IAP_FREE:
                return "10회 마다 무료 보석 갯수가 1씩 증가\n(최대 시 지속 30보석 획득 가능)";
            // The reset reward texts for DIMENTION, JUMPESSENSE, POINT, POINT_VIP and
            // COSTUME_TICKET share one layout: a tagged first line stating a stage threshold, [-],
            // \n, then a plain second line. The thresholds of 2000, 3000, 4000 and 5000 are
            // literals in the text only.
            case TAG.TEXT_RESET_DIMENTION:
                return "[FF69F5FF]2000스테이지 이상에서 획득 가능[-]\n10스테이지 간격 10개씩 증가";
            case TAG.TEXT_RESET_JUMPESSENSE:
                return "[FF0000FF]5000스테이지 이상에서 획득 가능[-]\n1스테이지 간격 1개씩 증가";
            case TAG.TEXT_SOUL_WEAPON_GATCHA_TIP:
                return "정해진 장비를 구매하면 필요한 보석이 증가합니다.";
            case TAG.TEXT_RESET_POINT:
                return "[0095FFFF]3000스테이지 이상에서 획득 가능[-]\n일반 방패 구매 가능";
            case TAG.TEXT_RESET_POINT_VIP:
                return "[FFCE00FF]4000스테이지 이상에서 획득 가능[-]\n축복 방패 구매 가능";
            case TAG.TEXT_RESET_TEXT1:
                return "가지고 있는 모든 금화.장비를 기부하고 명예 상점을 이용할 수 있는 명예 포인트를 획득합니다. 명예 상점에 있는 강력한 마법 서적들로 더욱더 강하고 빠르게 영웅을 성장 시킬 수 있습니다.";
            case TAG.TEXT_RESET_TEXT2:
                return "[FFD800]보석.명예 상점.펫 강화.악세사리 유지";
            case TAG.TEXT_RESET_TEXT3:
                return "[ffcc00]스테이지 100[-]클리어 후 환생이 가능합니다.";
            case TAG.TEXT_FINAL_CONFIRM:
                return "계속 하시겠습니까?";
            case TAG.TEXT_DUNGEON_AUTO:
                return "티켓 소진 시 까지 자동으로 입장합니다.";
            // WORD_SOUL_SWORD is put in place of '[%]', and the level number 35 stays literal. For
            // example, with WORD_SOUL_SWORD equal to 'S', the result is '최고 S 레벨 35'.
            case TAG.TEXT_SOUL_LOCK_LEVEL:
                return "최고 [%] 레벨 35".Replace("[%]", WORD_SOUL_SWORD);
            case TAG.TEXT_WAIT: 
                return "잠시만 기다려 주세요";
            case TAG.TEXT_GIFT_EMPTY:
                return "도착한 선물이 없습니다.";
            case TAG.TEXT_BUY_DUNGEON_TICKET: 
                return "던전 티켓을 구매 합니다"; 
            // Nine \n sequences in a row open vertical space in the middle of the message, which
            // the text then refers to as an icon above. Removing them changes the layout but not
            // the wording.
            case TAG.TEXT_NEEDID_DUNGEON: 
                return "입장하기 위해서는[ffdd00]랭킹 ID[-]가 필요합니다.\n\n\n\n\n\n\n\n\n필드 화면에서 좌측에 위 아이콘을 터치하여 랭킹 ID를 생성 하시면 됩니다.";
            case TAG.TEXT_SHOP_AUTO:
                return "자동으로 레벨업을 진행 합니다";
            case TAG.TEXT_DIMENTION_ITEM_EMPTY:
                return "[D94AFDFF]차원의 보석[-]을 사용하여 아이템을 획득 할 수 있습니다.";
            case TAG.TEXT_DIMENTION_ITEM_MAX:
                return "최고 레벨의 아이템 입니다.";
            case TAG.TEXT_TIP_WING:
                return "날개 아이템은 세트에 포함 되지 않습니다.";
            case TAG.TEXT_LOAD_DATA_HELP:
                return "[ffdd00]데이터 이동 후 불러오기를 하실 수 없으 신가요?[-]\n\n랭킹전 아이디 (대소문자 구분)와 함께 메일 주시면\n바로 해결해 드리도록 하겠습니다 ^^\n\n[87FF00FF]랭킹전 아이디 (대소문자 구분)와 함께 메일 부탁드립니다[-]";
            case TAG.SETTING_WORD_COUPON_INPUT:
                return "쿠폰 번호를 입력하세요";
            // The platform is checked on every call. IPhonePlayer and OSXEditor get the one-line
            // label, and every other platform gets a second line in parentheses after \n. This is
            // the only case that treats OSXEditor like the iPhone, so in the macOS editor this
            // label shows the iPhone text while the price cases below show won amounts.
            case TAG.SETTING_WORD_FACEBOOK:
                if (Application.platform == RuntimePlatform.IPhonePlayer
                    || Application.platform == RuntimePlatform.OSXEditor)
                    return "페이스북";
                return "페이스북\n(쿠폰)";
            case TAG.SETTING_WORD_CAFE:
                return "공식카페\n(전략)";
            case TAG.SETTING_WORD_MAIL:
                return "메일보내기";
            case TAG.SETTING_WORD_DATA_MOVE:
                return "데이터 이동";
            case TAG.SETTING_WORD_DATA_GET:
                return "데이터 적용";
            case TAG.SETTING_WORD_RANKING:
                return "랭킹";
            case TAG.SETTING_WORD_MISSION:
                return "업적";
            case TAG.SETTING_WORD_RAW:
                return "이용약관";
            case TAG.SETTING_WORD_STAR:
                return "평가";
            case TAG.SETTING_WORD_BUGCHECK:
                return "공유하기"; 
            case TAG.SETTING_WORD_SOUND:
                return "사운드";
            case TAG.SETTING_WORD_RECOVERY:
                return "데이터 복구";
            case TAG.SETTING_WORD_RECOVERY_ID:
                return "복구 아이디";
            case TAG.SETTING_WORD_GET_COUPON:
                return "쿠폰 받으러 가기";
            case TAG.SETTING_WORD_RECOVERY_NEEDID:
                return "랭킹 아이디 ( 대소문자 구분 )";
            case TAG.SETTING_WORD_FIRST_LOGIN_ID:
                return "처음 로그인 아이디";
            case TAG.SETTING_WORD_RECOVERY_SEND:
                return "복구신청";
            case TAG.SETTING_WORD_RECOVERY_FINISH:
                return "복구완료";
            case TAG.SETTING_CLOUD_LOAD:
                return "데이터 적용을 위해 서버에 등록한 데이터를 가져옵니다.";
            case TAG.SETTING_CLOUD_SAVE:
                // This is one long literal with no \n, so where it breaks into lines is left to
                // whatever displays it.
                return "다른 기기로 데이터를 이동하기 위해 저장 데이터를 서버에 등록합니다. (서버에 안전히 등록된 후 현재 기기의 데이터는 초기화 됩니다)";
            case TAG.SETTING_MENU_RESTORE:
                return "구매 복구";
            case TAG.BANK_TITLE:
                return "시공의 틈";
            case TAG.BANK_MAX:
                return "최대 공격 횟수";
            case TAG.BANK_OFFLINE_TEXT1:
                return "오프라인중 획득한 코인"; 
            case TAG.BANK_OFFLINE_TEXT2:
                return "게임을 떠나있는 동안 진행한 상황입니다"; 
            case TAG.BANK_OFFLINE_TEXT3:
                return "오프라인 시 자동 공격"; 

            case TAG.BANK_OFFLINE_TEXT4:
                return "게임을 끄고 있는 동안 레벨에 따른 공격 속도로 몬스터를 공격합니다 ( 최대 공격 횟수를 초과 시 공격을 멈춥니다 )";
            case TAG.BANK_LEVEL_UP:
                return "은행의 레벨이 상승 하였습니다.\n[E9CA2AFF](보관량 10배 증가)";
            case TAG.BANK_OFFLINE_TITLE1:
                return "진행한 스테이지"; 
            case TAG.BANK_OFFLINE_TITLE2:
                return "몬스터에서 획득한 골드"; 
            case TAG.BANK_OFFLINE_TITLE3:
                return "상점에서 획득한 골드";
            case TAG.BANK_OFFLINE_TITLE4:
                return "획득한 목표 재료"; 
            case TAG.BANK_LOCK:
                return "2번의 환생 후 부터 사용이 가능합니다";
            case TAG.BANK_OFFLINE_TITLE5:
                return "획득한 보석";

            // This follows the same pattern as WORD_LOCK_DUNGEON3, with '[%]' replaced by
            // WORD_MANAGER. Both texts change together if that static changes.
            case TAG.MANAGER_MISSION_TITLE:
                return "[%]를 찾고 싶다면...".Replace("[%]", WORD_MANAGER);

            case TAG.MANAGER_MISSION_1:
                return "명예 환생 10회 하기";
            case TAG.MANAGER_MISSION_2:
                return "500 스테이지 돌파";
            case TAG.MANAGER_MISSION_3:
                return "LV.40검 만들기";

            case TAG.MANAGER_FATHER_TITLE:
                return "아버지를 찾아서";
            case TAG.MANAGER_FATHER_TEXT:
                // The second hex tag opens before two line breaks and has no [-] after it, so the
                // rest of the string follows it. The 8000 here matches FATHER_MISSION and
                // FATHER_NEED only because each literal is typed separately; there is no shared
                // constant.
                return "[00FF4BFF]마계의 성 앞에서 당신을 기다립니다.[ffdd00]\n\n8000 .. 그리고 ...";
            case TAG.NACKLACE_WORD_UP:
                return "흡수";
            case TAG.NACKLACE_TIP:
                return "각 조각은 영혼 던전에서 획득 할 수 있습니다."; 
            case TAG.TREASURE_TITLE:
                return "보물상자";
            case TAG.TREASURE_REMOVE:
                return "선택한 상자를 버립니다.";
            case TAG.TREASURE_ALERT:
                return "상자 최대 보관 개수가 10개 이상부터 사용이 가능합니다";
            case TAG.TREASURE_MAX:
                return "상자 최대 보관 갯수";
            case TAG.TREASURE_VIDEO:
                return "동영상을 보고 상자를 오픈합니다.";
            case TAG.TREASURE_WORD_REMOVE:
                return "삭제";
            // This text equals TEXT_GIFT_EMPTY except for the final period, so comparing the two
            // results with == gives false.
            case TAG.TREASUER_EMPTY:
                return "도착한 선물이 없습니다";
            case TAG.NETWORK_REFRESH:
                return "[ffffff]랭킹 정보를 업데이트 합니다.\n( 다시 시도해 주세요 )";
            // The 25-day figure is repeated as a literal in MONTH_SMALL, MONTH_BIG, MONTH_TEXT2,
            // MONTH_TIP1 and MONTH_25DAY. A change of duration needs each of these cases edited.
            case TAG.MONTH_SMALL:
                return "행복한 25일";
            case TAG.MONTH_BIG:
                return "특별한 25일";
            case TAG.MONTH_TEXT1:
                return "구매 시 바로 지급\n[FF6E11EE](축복 스킬 조건 없이 바로 적용)";
            case TAG.MONTH_TEXT2:
                return "매일 [ffdd00]25일간[-] 지급";
            case TAG.MONTH_BUY:
                return "구매하기";
            case TAG.MONTH_TIP1:
                return "매일 25일간 지급 보석 안내";
            case TAG.MONTH_TIP2:
                return "1.[ffdd00]특별한 25일은 구매 할 때마다 레벨이 올라가며 [5DFF00FF]추가 해택이 10%씩 늘어납니다.[-][-](최대 21레벨)\n\n2.해당 팝업을 통해서 매일 보석 획득이 가능하며 접속하지 않은 날은 보석을 획득 할 수 없습니다.";
            case TAG.MONTH_25DAY:
                return "+25일";
            case TAG.MONTH_1DAY:
                return "+1일";
            case TAG.MONTH_7DAY:
                return "+7일";
            // A [%] token is followed by a literal percent sign inside a tag pair. If a caller put
            // 10 in place of [%], the result would read '+10%' inside the tag followed by ' 보너스'
            // outside it.
            case TAG.MONTH_BONUS:
                return "[5DFF00FF]+[%]%[-] 보너스";
            case TAG.MONTH_DAY:
                return "[%]일";
            case TAG.RANKING_POINT_ROYAL_TIP: 
                return "VIP 포인트 [ 17레벨 부터 획득 가능 (기본 15P) ]";
            case TAG.RANKING_POINT_ROYAL: 
                return "VIP\n랭킹 포인트";
            case TAG.RANKING_POINT: 
                return "일반 레벨\n랭킹 포인트";
            case TAG.RANKING_POINT_SHOP:
                return "랭킹 상점";
            case TAG.RANKING_ID:
                return "아이디";
            case TAG.RANKING_STAGE:
                return "스테이지";
            case TAG.RANKING_REWARD:
                return "획득보상";
            case TAG.RANKING_TIME:
                return "남은 시간";
            case TAG.RANKING_TITLE:
                return "랭킹";
            case TAG.RANKING_GRADE:
                return "등급 상세";
            case TAG.RANKING_FINISH:
                return "랭킹전이 종료 되었습니다.";
            case TAG.RANKING_NEED_REBIRTH: 
                return "환생 후 새로운 랭킹전에 참여하실 수 있습니다.";
            case TAG.RANKING_YET_BONUS:
                return "최고 레벨에서만 보물 획득이 가능합니다.";
            case TAG.RANKING_NEED_MAXLEVEL: 
                return "랭킹 포인트는 16 레벨 이상에서 획득이 가능합니다.";
            // The pattern here is '[%]%'. The token takes a bare number and the percent sign is
            // already present, so putting '10%' in its place would show '10%%'.
            case TAG.RANKING_BUFF_GOLD:
                return "상점,몬스터,재료 +[%]%";
            case TAG.RANKING_BUFF_EMBLE:
                return "명예 +[%]% 획득";
            // This returns the same literal as ALERT_RANKING_CHEAT further down. The two are
            // independent cases with equal text.
            case TAG.RANKING_ALERT_CHEAT:
                return "치트 사용 유저로 등록되어 게임을 종료합니다.";
            case TAG.RANKING_MAKE_ID:
                return "랭킹전에 참여 할 아이디를 입력하세요";
            case TAG.RANKING_INPUT_ID:
                return "이곳에 입력하세요";
            // The ID rules in this text (letters and digits only, at least three characters) exist
            // only as display wording, as in TEXT_INPUT_RAININGID. This method checks no input.
            case TAG.RANKING_MAKE_ID_TIP:
                return "아이디는 변경이 불가능 합니다.\n[FFCD00FF]\n신중히 선택하셔야 해요\n\n[ff0000]\nID는 영어 대.소문자 / 숫자로만 만들 수 있습니다.\n( 3 글자 이상 )";
            case TAG.RANKING_ALREADY_ID_TIP:
                return "[ff0000]( 해당 폰으로 등록된 아이디 )[-]\n해당 아이디로 설정 > 복구 신청시 데이터 복구가 가능합니다.";
            case TAG.RANKING_ALREADY_ID: 
                return "현재 폰으로 등록된 랭킹 아이디가 있습니다.";
            case TAG.RANKING_EXIST_ID_TIP:
                return "존재하는 ID 입니다.";
            case TAG.RANKING_SERVER_CHECKTIME: 
                return "현재 서버 점검 중입니다\n조금만 기다려 주세요";
            case TAG.RANKING_POINT_LESS: 
                return "포인트가 부족합니다.";
            case TAG.RANKING_STAGE_BOUNCE: 
                return "[%]스테이지 이상";
            case TAG.RANKING_REWARD_EMPTY: 
                return "보상 없음";
            case TAG.RANKING_REWARD_TIP:
                return "TIP. [48FF00FF]보석 보상은[ffdd00] 선물함에서 확인하실 수 있습니다";
            // Only the current count is a token; the limit of 3 is literal. For example, putting 2
            // in place of [%] gives '( 2 / 3 )'.
            case TAG.RANKING_RING_COUNT_TEXT:
                return "[랭킹샵]이동반지 사용 횟수 ( [%] / 3 )";
            case TAG.RANKING_16LEVEL_TIP:
                return "LV.16에서는 [ff0000]최고 스테이지[-]보다 [ffdd00]이번 스테이지[-]가 10이상 높아야 보석 보상을 받을 수 있습니다 ( 랭킹 포인트는 획득 가능 )";
            // Here and in RANKING_TODAY_STAGE the [%] comes after a tagged label that is already
            // closed by [-], so any stage number put in its place sits outside the tag.
            case TAG.RANKING_BEST_STAGE: 
                return "[ff0000]최고 스테이지 :[-] [%]";
            case TAG.RANKING_TODAY_STAGE:
                return "[ffdd00]이번 스테이지 :[-] [%]";
            // Leading and trailing \n sequences are part of the literal, and they add blank lines
            // above and below the text.
            case TAG.RANKING_WAIT_RESULT:
                return "\n[FFFFFF]최종 등록 점수\n\n\n[FF0000]( 최대 10분의 시간이 소모 됩니다 )\n";
            case TAG.RANKING_WAIT_RESULT_ALERT: 
                return "현재 최종 결과 집계 중입니다.";
            case TAG.RANKING_WORD: 
                return "랭킹"; 
            case TAG.RANKING_WORD_READY: 
                return "준비중"; 
            case TAG.RANKING_WORD_FINISH: 
                return "종료"; 
            case TAG.RANKING_WORD_WAIT: 
                return "진행중"; 
            case TAG.RANKING_WORD_REWARD: 
                return "확인"; 
            case TAG.SHARE_TEXT_1:
                return "명예 기사에 입문하신 것 축하 드려요 ^^";
            case TAG.SHARE_TEXT_2:
                return "이건 축하 선물입니다";
            case TAG.SHARE_TEXT_3:
                return "선물";
            case TAG.SHARE_TEXT_4:
                return "좋은 게임으로 보답하겠습니다 ^^";
            case TAG.RATE_TEXT_1:
                return "게임 즐겁게 하고 계신가요?";
            case TAG.RATE_TEXT_2:
                return "부족한게 많지만 열심히 업데이트 하겠습니다. 꾸준히 함께 해주세요 ^^ 부족하지만 감사의 선물도 준비하였답니다.";
            case TAG.RATE_TEXT_3:
                return "감사합니다. 앞으로도 꾸준히 업데이트 하겠습니다.작은 선물하나 드릴께요 ^^";
            case TAG.RATE_TEXT_4:
                return "열심히 업데이트하며 운영 하겠습니다~ 멋진 응원의 한말씀 부탁드려요 ~";
            case TAG.KNIGHT_SOUL_TEXT_1: 

                return "전사의 혼"; 
            case TAG.KNIGHT_SOUL_TEXT_0: 

                return "매니저 오픈 후 500 스테이지 이상에서 몬스터를 10대 이상 타격 시 일정 확률로 획득이 가능하며 [ffdd00]스테이지가 증가 할 수록 획득 할 확률이 크게 증가합니다.[-]"; 
            case TAG.KNIGHT_SOUL_TIP:
                return "1회 최대 제한 횟수는 환생시 초기화 됩니다.";

            case TAG.KNIGHT_SOUL_TIP_TEXT: 
                return "1회 최대 횟수";
            // Each of the three skill package texts begins with a different tag, closed by [-]
            // before the \n, so only the package name on the first line is inside the tag.
            case TAG.TEXT_SKILL_PACKAGE_1:
                return "[FB00FFFF]스타터 스킬[-]\n모든 스킬이 6시간 충전됩니다.";
            case TAG.TEXT_SKILL_PACKAGE_2:
                return "[87FF00FF]축복받은 스킬[-]\n모든 스킬이 30일 충전됩니다.";
            case TAG.TEXT_SKILL_PACKAGE_3:
                return "[00D5FFFF]무한의 스킬[-]\n모든 스킬이 무제한 충전됩니다.\n[ffdd00]( 모든 스킬 능력 2배 증가 )";
            case TAG.TEXT_SHIELD_CONFIRM:
                return "방패 10개를 뽑으시겠습니까?";
            case TAG.TEXT_SHIELD_BLESSx2:
                return "축복확률+10%";
            case TAG.TEXT_SHIELD_NORMAL:
                return "일반";
            case TAG.TEXT_SHIELD_BLESS:
                return "고급";
            case TAG.TEXT_SHIELD_GET:
                return "방패획득"; 
            case TAG.TEXT_MANAGER_PACKAGE_TITLE: 
                return "매니저의 선물";
            case TAG.TEXT_MANAGER_PACKAGE_TITLE_NO2:
                return "두번째\n매니저의 선물";
            case TAG.TEXT_MANAGER_PACKAGE_TEXT:
                return "고수들의 필수 아이템!!"; 
            case TAG.TEXT_MANAGER_PACKAGE_TEXT_NO2: 
                return "6성 반지 입문하기"; 
            case TAG.TEXT_MANAGER_PACKAGE_ALERT:
                return "해당 상품은 단 한번만 구매가 가능합니다";
            case TAG.TEXT_INPUT_RAININGID:
                return "[ 3자 이상 입력하세요 ]";
            case TAG.TEXT_INPUT_COUPON:
                return "쿠폰 번호를 입력하세요";
            case TAG.TEXT_RECOVERY_IOS_FINISH:
                return "구매 복원 완료";
            case TAG.TEXT_RECOVERY_IOS_EMPTY:
                return "복원할 내역이 없습니다";
            // Only Android gets the first sentence. Every other platform, including iPhone and
            // both editors, falls through to the second literal.
            case TAG.TEXT_FIRST_LOADDATA:
                if (Application.platform == RuntimePlatform.Android)
                    return "로그인한 구글 아이디로 이동 등록된 데이터가 있습니다. 등록된 데이터를 불러올까요?";
                
                return "로그인한 게임센터 아이디로 이동 등록된 데이터가 있습니다. 등록된 데이터를 불러올까요?";
            case TAG.TEXT_FIRST_TERM:
                return "이용 약관에 동의 합니다";
            case TAG.TEXT_UPDATE_POP_1:
                return "[ff0000][ 긴급 필수 업데이트 요청 ][-]";
            case TAG.TEXT_UPDATE_POP_2:
                return "현재 버전";
            case TAG.TEXT_UPDATE_POP_3:
                return "최신 버전";
            // Dashed rule lines and runs of \n frame the body. Each of its three tags is closed by
            // [-], and the '[ 1.' after the last tag is a literal bracket, not markup.
            case TAG.TEXT_UPDATE_POP_4:
                return "---------------------------------------------\n[ffdd00]마켓에 최신 버전이 안보이는 것은 게임과 상관 없음으로[-]\n[ff0000]절대 게임을 삭제하시면 안됩니다.[-]\n---------------------------------------------\n\n\n\n업데이트 된 최신 버전이 마켓에\n노출되기 까지는 다소 시간이 필요합니다.\n\n혹 지속적으로 업데이트 버튼이 안보일 경우\n[ffdd00][ 1.스마트폰 설정 > 2.어플리케이션관리 > \n3.GooglePlay Store > 4.캐쉬 삭제][-]\n를 진행하시면 조금더 빠르게 확인 하실 수 있습니다.\n\n\n\n---------------------------------------------";

            case TAG.TEXT_UPDATE_POP_5:
                return "업데이트";
            case TAG.TEXT_ENDING_TITLE:
                return "이야기 속으로";
            case TAG.TEXT_ENDING_TEXT1:
                return "믿기 어렵겠지만 ... \n사실 나는 [ffaa00]왕.자.다";
            case TAG.TEXT_ENDING_TEXT2:
                return "우리 왕국을 제외한 모든 주변 왕국은 이미 몬스터의 침략으로 무너진지 오래였다";
            case TAG.TEXT_ENDING_TEXT3:
                return "아버지의 강인함으로 버티고는 있었지만 우리 왕국도 끝내 무너지고 말았다.\n[ffaa00]나의 장비가 깨진 그날 ....";
            case TAG.TEXT_ENDING_TEXT4:
                return "아버지에게 남은 마지막 희망이었던 [ffaa00]나를 강한 기사[-]로 만들어 달라는 부탁을 매니저에게 했던 것이다.";
            case TAG.TEXT_ENDING_TEXT5:
                return "아버지의 부탁은 한가지 였다."; 
            case TAG.TEXT_ENDING_TEXT6:
                return "훌륭한 기사로 성장해 반드시 찾아와 달라고 .. [ffaa00] 반드시 ..";
            case TAG.TEXT_ENDING_MANAGER:
                return "매니저가 게임에 참여합니다";
            case TAG.TEXT_SOUL_UPGRADE_TIP:
                return "진화를 하기 위해서는 동일 등급의 최대 레벨인 +10 강화 장비가 필요합니다.";
            case TAG.TEXT_SOUL_POWERUP_TIP:
                return "강화종류는 일반 강화와 축복 강화가 있습니다.";
            case TAG.TEXT_SOUL_PVP_TIP:
                return "콜로세움에서는 전사들의 [ffdd00]공격력이 10배[-]로 증가하며 [ff0000]크리티컬 시 방어력을 무시합니다";
            case TAG.TEXT_SETTING_EMBLE_STEP_TIP:
                return "LV.100000 이상인 명예 아이템들만 선택한 단위로 레벨업이 됩니다.";
            case TAG.TEXT_SOUL_DUNGEON_AUTO:
                return "영혼 조각을 모두 소진 할 때까지 던전에 계속 입장합니다.";
            case TAG.TEXT_SOUL_DUNGEON_AUTO_POP:
                return "[ffdd00]이어서 전투를 진행합니다\n잠시만 기다려 주세요";
            case TAG.TEXT_VIDEO_VIP:
                return "무료 보석 . 재료 . 스킬 등\n동영상 시청 없이 보상을 바로 획득합니다";
            case TAG.TEXT_HONOR_GET_CONDITION:
                return "500층 이상 부터 획득이 가능합니다"; 
            case TAG.TEXT_GET:
                return "[%] 획득"; 
            case TAG.TEXT_PVP_FIRST_TEXT:
                return "영혼 장비를 장착한 다른 유저와 함께 대결을 하여 승리 시[ffdd00] 영혼조각을 획득 할 수 있습니다.";
            case TAG.TEXT_PVP_CASH_START:
                return "대결을 시작합니다.";
            case TAG.TEXT_PVP_REFRESH:
                return "다시 탐색 합니다.";
            case TAG.TEXT_PVP_SEARCH:
                return "탐색 중"; 
            // This returns the same literal as TEXT_HONOR_GET_CONDITION, but as a separate case.
            case TAG.TEXT_GET_RESET_EMBLE_STAGE: 
                return "500층 이상 부터 획득이 가능합니다"; 
            // This differs from TEXT_EXCHANGE_RING only by the spaces inside the parentheses, so
            // the two results are not equal strings.
            case TAG.TEXT_RING_CHANGE:
                return "선택한 반지를 다른\n능력의 반지로 교환 합니다.\n\n( 현재 능력 이외의 반지로 변경 )";
            case TAG.TEXT_TITLE_EVENTPACKAGE_1: 
                return "딱 한번 !!";
            case TAG.TEXT_TITLE_EVENTPACKAGE_2:
                return "VIP 대박 패키지 !!";
            case TAG.TEXT_TIP_EVENTPACKAGE_1:
                return "해당 상품은 단한번만 구매가 가능합니다.";
            case TAG.TEXT_TIP_EVENTPACKAGE_2:
                return "해당 상품은 한달에 단 한번만 구매가 가능합니다.";
            case TAG.TEXT_TIP_NOBAG_COSTUNE: 
                return "해당 장비 보관함이 없어 이전 장비 기능 해제 후 구매 한 장비 기능이 적용 됩니다";
            case TAG.TEXT_PET_INFO_TIP_NEW: 
                return "조건을 만족하면 스킬이 자동 오픈됩니다.";
            case TAG.TEXT_SUPER_COMBINE_TEXT: 
                return "조합석을 사용하여 보유 하고 있는\n같은 종류의 초월 펫을 희생하여 각성 시킵니다.";
            case TAG.TEXT_SUPER_COMBINE_TIP: 
                return "[ff0000]조합에 희생된 초월 펫은 각성 시 사라지게 됩니다.";
            case TAG.TEXT_SUPER_COMBINE_TIP_PLUS: 
                return "[ffdd00]각성 : 펫의 모든 스킬 능력이 2배 상승합니다\n( 7,8 번째 포함 )";
            case TAG.TEXT_SUPER_CHANGE_TEXT: 
                return "초월석 하나를 사용하여\n차원의 펫으로 초월합니다.";
            case TAG.TEXT_TUTORIAL_FREE_SKILL: 
                return "~ [%]STAGE";
            case TAG.TEXT_RECOVERY_TIP1: 
                return "1.복구 완료 시 [ff0000]복구 완료[-] 버튼이 빨간색으로 변합니다";
            case TAG.TEXT_RECOVERY_TIP2:
                return "2.복구 신청 후 [7DFF00FF]메일을 보내주시면 [-]신속하게 진행되며 복구 완료시 답메일이 발송[-]됩니다.";
            case TAG.TEXT_RECOVERY_TIP3: 
                return "3.복구 신청 후 절대 게임을 삭제하시면 안됩니다.";
            // Two tokens, a lowercase [i] and [%], appear in one string. String.Replace compares
            // ordinally and case-sensitively, so replacing '[I]' (the uppercase token used in
            // ALERT_NEED_EMBLETICKET) leaves '[i]' untouched.
            case TAG.TEXT_DAILY1_TITLE:
                return "LV.[i] [%]스테이지 도달";
            case TAG.TEXT_DAILY2_TITLE:
                return "최고 스테이지 클리어";
            case TAG.TEXT_DAILY_TIME:
                return "미션 초기화";
            case TAG.TEXT_TITLE_EVENTPACKAGE_3: 
                return "한달 작은 패키지!!";
            case TAG.TEXT_BOOSTER_PACKAGE: 
                return "10일 부스터 LV.[%]";
            case TAG.TEXT_BOOSTER_PACKAGE_TIP: 
                return "[ffdd00]나의 랭킹 등급 이하의 부스터를 단 한번씩만 구매 가능하며\n각 보석들은 매일 1회씩 10회 지급 됩니다\n[ff0000]( 연속 출석이 아니어도 무조건 10회 지급됩니다 )";
            case TAG.TEXT_GET_SUCCESS:
                return "획득 완료";
            case TAG.TEXT_RANKING_LEVEL: 
                return "랭킹 레벨";
            case TAG.TEXT_TREASURE_SHOP: 
                return "보물창고";
            case TAG.TEXT_RELIC: 
                return "레벨업 시 성공 확률이\n10%늘어 납니다";
            case TAG.TEXT_RESET_AFTER_REBIRTH: 
                return "환생 후 초기화";
            case TAG.TEXT_RELIC_BOSS: 
                return "보스던전 입장횟수 1 증가";
            case TAG.TEXT_DAILY3_TITLE: 
                return "랭킹 [S]단계 점프";
            case TAG.TEXT_DAILY3_RESET: 
                return "랭킹 전 종료 시";
            case TAG.TEXT_RECOVERY_EVENTDATA_TITLE:
                return "스페셜 버전 랭킹전 아이디를 입력하세요";
            case TAG.TEXT_RECOVERY_HELP:
                return "스페셜 버전 데이터 복구에 문제가 생기시면 언제든\n랭킹전 아이디 ( 대소문자 구분 ) 하여 메일로 보내주세요~!!\n바로 찾아드리겠습니다~";
            case TAG.TEXT_RECOVERY_HELP_ID:
                return "[ff0000]혹시 아이디가 기억이 안나시나요~?[-]\n스페셜 버전 랭킹전 아이디는 스페셜 버전을\n다시 실행하시면 확인하실 수 있답니다";
            case TAG.TEXT_RECOVERY_HELP_ID2:
                return "* 튜토리얼 중 생성하신 아이디랍니다 *";
            case TAG.TEXT_RECOVERY_HELP_ID3:
                return "[ff0000]스페셜 버전을 삭제하여 아이디를 분실한 경우[-]\n\n[92FF00FF]아래와 같이 진행하여도 이벤트 선물을 받으실 수 있답니다 ^^.[-]\n[ffdd00]No1.[-] 현재 일반 버전을 진행하여 랭킹아이디를 만듭니다.\n[ffdd00]No2.[-] 스페셜 버전을 설치합니다.\n[ffdd00]No3.[-] 스페셜 버전 설정 화면에 일반 버전에서 만든 랭킹아이디를\n입력합니다.\n\n위와 같이 하시면 해당 아이디로 선물을 받으실 수 있답니다.";
            case TAG.TEXT_SHIELD_CHANGE_YET:
                return "모든 방패 제작 후 변경이 가능합니다";
            case TAG.TEXT_SHIELD_LAST_BONUS:
                return "마지막 방패 완성 시 별 한개가 증가합니다.";
            case TAG.TEXT_RESET_COSTUME_TICKET:
                return "[FF0000FF]5000 스테이지 이상에서 획득 가능[-]\n일정 확률로 1장 획득";
            case TAG.TEXT_SKILL_FOREVER_TITLE:
                return "고수의 선택";
            case TAG.TEXT_SKILL_FOREVER_TEXT:
                return "4가지 스킬이 평생 적용됩니다\n[ffdd00](모든 스킬 능력치가 평생 100 % 추가 상승합니다)";
            case TAG.WORD_SHOP_MONTH_CASH: 
                return "한달에 딱 한번!! 대박 보석";
            case TAG.WORD_SHOP_MONTH_SOUL: 
                return "한달에 딱 한번!! 대박 영혼석";
            case TAG.WORD_SHOP_MONTH_RUBY: 
                return "한달에 딱 한번!! 대박 루비";
                
            case TAG.WORD_PET_SKILL_OPEN:
                return "스킬오픈";
            case TAG.WORD_EMPTY:
                return "비어있음";
            case TAG.WORD_MAKE:
                return "제작하기";
            case TAG.WORD_NEED:
                return "제작재료";
            case TAG.WORD_6HOURS:
                return "6시간";
            case TAG.WORD_BLESS:
                return "축복";
            case TAG.WORD_PACKAGE_DAY_SOUL:
                return "매일 영혼석 보너스";
            case TAG.WORD_PACKAGE_DAY_RUBY : 
                return "매일 루비 보너스";
            case TAG.WORD_GET: 
                return "받기";
            case TAG.WORD_PRICE_REFRESH:
                return "매월 1일\n초기화";
            // The sale price cases return two lines: the higher amount wrapped in a bracketed tag
            // and closed by [-], then the lower amount. On Android this case gives
            // '[FFED00FF]109,900원[-]', \n, '33,000원'; on an iPhone build it gives $109.99 over
            // $32.99. The number in the tag name matches the second won figure, and the dollar
            // figures are separate literals not derived from it.
            case TAG.WORD_PRICE_SALE_33000:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "[FFED00FF]$109.99[-]\n$32.99"; 
                return "[FFED00FF]109,900원[-]\n33,000원";
            case TAG.WORD_PRICE_SALE_29900:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "[FFED00FF]$109.99[-]\n$29.99"; 
                return "[FFED00FF]109,900원[-]\n29,900원";
            case TAG.WORD_PRICE_SALE_109900:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "[FFED00FF]$220.00[-]\n$109.99";
                return "[FFED00FF]220,000원[-]\n109,900원";
            case TAG.WORD_PRICE_SALE_55000:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "[FFED00FF]$220.00[-]\n$54.99";
                return "[FFED00FF]220,000원[-]\n55,000원";
            case TAG.WORD_PRICE_SALE_99000:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "[FFED00FF]$440.00[-]\n$99.00";
                return "[FFED00FF]440,000원[-]\n99,000원";
            // The single-price cases follow one rule: IPhonePlayer gets a dollar string and any
            // other platform gets the won string. No conversion is done; each pair is typed by
            // hand. For example, WORD_PRICE_1000 gives '$0.99' on an iPhone build and '1,000원' on
            // Android and in either editor.
            case TAG.WORD_PRICE_1000: 
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "$0.99";
                return "1,000원";
            case TAG.WORD_PRICE_4900:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "$4.99";
                return "4,900원";
            case TAG.WORD_PRICE_9900:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "$9.99";
                return "9,900원";
            case TAG.WORD_PRICE_29900:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "$29.99";
                return "29,900원";
            case TAG.WORD_PRICE_109900:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "$109.99"; 
                return "109,900원";
            case TAG.WORD_PRICE_3000:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "$2.99";
                return "3,000원";
            case TAG.WORD_PRICE_49900:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "$49.99";
                return "49,900원";
            case TAG.WORD_PRICE_59900:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "$59.99";
                return "59,900원";
            // This returns exactly the same pair as WORD_PRICE_9900. It is a separate case, so the
            // two can differ if either one is edited.
            case TAG.WORD_PRICE_9900_2:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "$9.99";
                return "9,900원";
            case TAG.WORD_PRICE_330000:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "$330.00";
                return "330,000원";
            case TAG.WORD_PRICE_220000:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "$220.00";
                return "220,000원";
            case TAG.WORD_PRICE_99000:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "$99.00";
                return "99,000원";
            case TAG.WORD_PRICE_33000:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "$33.00";
                return "33,000원";
            case TAG.WORD_PRICE_150000:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "$150.00";
                return "150,000원";
            case TAG.WORD_TALK_ME:
                return "나";
            case TAG.WORD_SKILL:
                return "스킬";
            case TAG.WORD_GET_JEWEL:
                return "재료 획득";
            case TAG.WORD_START:
                return "시작";
            case TAG.WORD_AGREE:
                return "동의";
            case TAG.WORD_VIDEO_VIP:
                return "평생 무료 동영상";
            case TAG.WORD_HONOR_EMBLE:
                return "명예 엠블럼";
            case TAG.WORD_AUTO:
                return "오프라인\n자동전투";
            case TAG.WORD_SAFEMODE:
                return "안전모드";
            case TAG.ALERT_NEED_IAP_LEVEL:
                return "행운 게이지 LV.5 이후부터\n구매가 가능합니다.";
            case TAG.ALERT_IOS_RESTORE: 
                return "게임 데이터 관련 문의는 메일로 부탁드립니다";
            case TAG.ALERT_BAG_FULL:
                return "가방이 가득 찼습니다.";
            case TAG.ALERT_TREASURE_FULL: 
                return "보관함이 가득 찼습니다.\n상자를 버릴까요?";
            case TAG.ALERT_GAME_OFF: 
                return "게임을 종료 하시겠습니까?";
            case TAG.ALERT_LOCK: 
                return "5초 안에 모든 X 표시를 누르면 잠금이 해제 됩니다."; 
            case TAG.ALERT_LOCK_TITLE: 
                // The spaced-out letters end in a tab character that is part of the returned
                // string. Its length includes that \t.
                return "잠 김 모 드\t"; 
            case TAG.ALERT_RECOVERY_IOS: 
                return "[ffdd00][게임 데이터 복구 신청][-]\n\n현재 화면 스크린 샷을 메일로 보내주시면 복구 후 바로 메일드리도록 하겠습니다.";
            // This alert opens several tags one after another before a single [-] and spreads over
            // paragraphs with \n\n. It contains no tokens, so it can be shown as returned.
            case TAG.ALERT_CHEAT_1: 
                return "[ff0000][게임 종료][ffdd00]\n\n데이터 위변조가 감지 되어 게임을 종료시킵니다.[-]\n\n[00aaaa]게임 내 모든 데이터들에 대하여 모든 데이터에 대하여\n위변조 여부를 감지 하는 기능이 탑재 되어 있습니다. \n\n[ff0000]데이터 위변조가 한번 더 감지 될 경우[ffdd00]\n영구히 게임 접속이 차단[-]됨을 알려드립니다[-]\n\n[ffffff]문의 : support@game.example";
            case TAG.ALERT_RANKING_CHEAT:
                return "치트 사용 유저로 등록되어 게임을 종료합니다.";
            case TAG.ALERT_YET_DUNGEON:
                return "아직 던전에 입장할 수 없습니다.";
            case TAG.ALERT_GAME_OFF_BANK:
                return "오프라인 중에도 스테이지가 진행합니다";
            case TAG.ALERT_FAULT_INAPP:
                return "인앱 검증에 실패하였습니다.\nsupport@game.example\n으로 언제든 문의 부탁드립니다.";
            case TAG.ALERT_NEED_UPDATE:
                return "서버에 저장된 데이터 보다 현재 버전이 낮습니다\n( 최신 버전으로 업데이트 해 주세요 )";
            case TAG.ALERT_NEED_SUPER_START_STONE: 
                return "차원석이 필요합니다";
            case TAG.ALERT_IOS_EVENT_VIPFREE:
                return "[ffdd00]VIP 버전 무료 이벤트~!![-]\n\n\n\n\n\n\nVIP 버전을 다운로드 하신 후\n설정 팝업에 있는[ffdd00]데이터 이동[-] 메뉴를\n통해 데이터를 이동할 수 있습니다";
            case TAG.ALERT_ONLY10_BLESS:
                return "축복방패는 10개까지만\n선택할 수 있습니다";
            case TAG.ALERT_ALREADY_MAX:
                return "현재 방패가 최대 레벨입니다\n( 업그레이드가 필요합니다 )";
            // This is the only full English sentence in the switch. It has no platform branch, so
            // every platform gets the same text.
            case TAG.ALERT_NON_RENEWABLE_RESTORE: 
                return "You can't restore this item from other your device after purchasing. Because you didn't login with game center ID";
            case TAG.ALERT_NEEX_MAX_SHEILD: 
                return "마지막 방패에서만\n구매가 가능합니다.";
            // This uses an uppercase [I] token, unlike the lowercase [i] in TEXT_DAILY1_TITLE. The
            // two are not interchangeable under case-sensitive replacement.
            case TAG.ALERT_NEED_EMBLETICKET:
                return "[I]이(가) 필요합니다\n( 랭킹포인트 샵에서 구매 가능 )";
            case TAG.ALERT_NEED_EMBLEHONOR_10:
                return "초월하기 위해서는 10개의 엠블럼이 필요합니다.";
            case TAG.ALERT_AFTER_EMBLE_SUPER:
                return "엠블럼 초월 후 분해가 가능합니다"; 
            case TAG.ALERT_NEED_SUPER_COSTUME_TICKET:
                return "장비 초월 주문서가 필요합니다\n(5000층 이상에서 환생시 일정확률로 획득이 가능합니다)";
            case TAG.ALERT_CHANGE_ONLY_6STAR:
                return "초월 반지는 교환할 수 없습니다.";
            case TAG.ALERT_ALREADY_SUPER_RING:
                return "이미 초월한 반지가 있습니다.";
            case TAG.ALERT_SUPER_FROM_6STAR:
                return "6성 이상부터 초월이 가능합니다.";
            case TAG.ALERT_AFTER_EVENT_DECEMBER:
                return "이벤트 종료 후 구매가 가능합니다 ( ~ 2019.06 )";
            // The [SET] token also appears in EVENT_SWORD_NEED_SET. Neither case fills it.
            case TAG.ALERT_NEED_EVENT_SET: 
                return "[SET] 보유 시 구매가 가능합니다.";
            case TAG.ALERT_LESS_ORCH:
                return "재료가 부족합니다.\n(5000층 도달 시 획득 가능 )";
            case TAG.ALERT_NO_OPTION:
                return "옵션이 없는 장비 입니다."; 
            case TAG.ALERT_NO_ASSEMBLE:
                return "착용한 반지는 조합 할 수 없습니다.";
            case TAG.ALERT_NO_DISASSEMBLE:
                return "착용한 반지는 분해 할 수 없습니다.";
            case TAG.ALERT_OPTION_RESET:
                return "옵션 변경 최대 횟수 입니다.\n( 초기화 후 사용 가능 )";
            case TAG.STORY_1:
                return "이 이야기가 시작된 그날은 ..";
            case TAG.STORY_2:
                return "매우 매우 매우 매우 평화로운 날이었다 ..."; 
            case TAG.STORY_HERO:
                return "나 .. 주인공";
            case TAG.STORY_MANAGER:
                return "문제의 매니저";
            case TAG.STORY_TEXT_1:
                return "이 녀석 도망가 봤자 ..\n\n넌 잡히면 아주 !!";
            case TAG.STORY_TEXT_2:
                return "그런데 .. 하루 .. 이틀 .. 한달 ..."; 
            case TAG.STORY_TEXT_3:
                return "그 녀석은 어디에도 보이지 않았다.";
            case TAG.STORY_TEXT_4:
                return "그렇게 벌써 1년 ... "; 
            case TAG.STORY_TEXT_5:
                return "이제는 짐도 내가 들고 . ";
            case TAG.STORY_TEXT_6:
                return "세수도 내가 하고 ..";
            case TAG.STORY_TEXT_7:
                return "심지어 .. 혼잣말도 한다";
            case TAG.STORY_TEXT_8:
                return "매니저가 너무 너무 그립니다.";
            case TAG.STORY_TEXT_9: 
                return "그렇게 쓸쓸이 사냥을 하던\n\n어느날이었다 ... ";
            case TAG.TIP_SHIELD_EMPTY: 
                return "현재 레벨 이하의 방패들을 사용하여 레벨업을 할 수 있습니다.\n3000층 이상 부터 획득하는 포인트 혹은 영혼석으로 구매가 가능합니다.";
            case TAG.TIP_SHIELD_OPTION: 
                return "방패의 옵션은 별 개수만큼만 활성화 됩니다.\n더 많은 옵션을 활성화하기 위해서는 별개수를 늘려야 합니다.\n(현재 활성화 된 옵션: [C]개 )";
            case TAG.TIP_SHIELD_BLESS: 
                return "축복받은 방패를 재료로 사용할 경우 \n별을 획득 할수 있는 확률이 함께 늘어납니다.\n또한 축복받은 방패에서는 더 많은 경험치를 획득합니다.";
            // Three tokens, [F], [T] and [P], sit in one string, with [P] again followed by a
            // literal percent sign. Each must be replaced separately after the call.
            case TAG.TIP_SHIELD_GATCHA: 
                return "[F] ~ [T] 의 방패를 획득합니다\n[ffdd00]( 축복받은 방패 획득 확률 [P]% )";
            case TAG.TIP_SHIELD_STAR_PERCENT: 
                return "[FFAA00]별 획득 확률 [7E6857FF]( 현재 방패에 따라 확률이 정해집니다. )";
            case TAG.TITLE_EVENT_PET: 
                return "축복받은 펫 꾸러미";
            case TAG.TITLE_EVENT_PET_STONESUPER: 
                return "축복받은 스톤 상자";
            case TAG.TITLE_SELECT_PET: 
                return "펫을 선택하세요";
            case TAG.TITLE_SELECT_STONE: 
                return "차원 초월석을 선택하세요";
            case TAG.TITLE_SELECT_STONE_COMBINE: 
                return "차원 조합석을 선택하세요";
            // These cases use the same two-line sale layout and the same IPhonePlayer test as the
            // WORD_PRICE_SALE_ cases, even though their tags start with TITLE_. Every non-iPhone
            // platform gets the won pair.
            case TAG.TITLE_EVENT_PET_PRICE_S:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "[FFED00FF]$110.00[-]\n$59.99";
                return "[FFED00FF]110,000원[-]\n59,900원";
            case TAG.TITLE_EVENT_PET_PRICE_B:
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                    return "[FFED00FF]$330.00[-]\n$99.99";
                return "[FFED00FF]330,000원[-]\n99,900원";
            case TAG.TITLE_EVENT_SELECT:
                return "선택";
            case TAG.TITLE_EVENT_CHANGE:
                return "다음";
            case TAG.DAILY_REPEAT_MISSION_TITLE:
                return "매일 미션";
            case TAG.DAILY_REPEAT_MISSION_1:
                return "반지 조합하기";
            case TAG.DAILY_REPEAT_MISSION_2:
                return "펫 스톤 탭 터치";
            case TAG.DAILY_REPEAT_MISSION_3:
                return "영혼던전 입장";
            case TAG.DAILY_REPEAT_MISSION_4:
                return "방패 탭 터치";
            case TAG.DAILY_REPEAT_MISSION_5:
                return "보스던전 입장";
            case TAG.DUNGEON_KEY_COUNT:
                return "차원의 열쇠";
            case TAG.DUNGEON_KEY_MAXLEVEL:
                return "현재 가능한 최대 레벨 : LV.[L]";
            case TAG.DUNGEON_KEY_DESCRIPT:
                return "1. 레벨만큼 던전 전투 스킵이 가능합니다.\n2. 보스던전 초기화 시 전투 스킵 사용 횟수가 초기화 됩니다.\n[A6F141FF]3. 50스테이지 간격으로 최대 레벨이 증가합니다.[-]\n4. 던전 티켓이 있어야 전투 스킵이 가능합니다.\n5. 매니저 오픈 후 사용이 가능합니다.\n[A6F141FF]6. 레벨업마다 전투 스킵 가능 횟수가 3회씩 증가됩니다.[-]\n[ffdd00]7. 3000스테이지 이상부터 100스테이지 간격으로\n전투 스킵 가능 횟수가 5회씩 증가됩니다.";
            case TAG.DUNGEON_KEY_CONFIRM:
                return "진행하시겠습니까?";
            case TAG.DUNGEON_KEY_ALERT_MAXLEVEL:
                return "현재 최대 레벨입니다.";
            case TAG.DUNGEON_KEY_TEXT:
                return "무한던전.보스던전 전투를 스킵합니다.";
            case TAG.DUNGEON_SKIP_INFO1:
                return "무한던전 최대 레벨";
            case TAG.DUNGEON_SKIP_INFO2:
                return "무한던전 몬스터/1회";
            case TAG.DUNGEON_SKIP_INFO3:
                return "보스던전 횟수";
            case TAG.DUNGEON_SKIP_ALERT_SOUL:
                return "무한던전 최대 레벨까지만 스킵이 가능합니다.";
            case TAG.DUNGEON_SKIP_ALERT_BOSS:
                return "보스던전 입장 횟수를 모두 사용하였습니다.";
            case TAG.DUNGEON_ALERT_NOTICKET:
                return "던전티켓이 없습니다.\n(티켓 보유시만 스킵 가능)";
            case TAG.RING_BUY_TEXT:
                return "반지를 구매합니다\n( 종류는 랜덤으로 결정 됩니다 )";
            case TAG.EVENT_REMAIN_TIME: 
                return "이벤트 남은 시간"; 
            case TAG.EVENT_REMAIN_COUNT:
                return "구매 가능 횟수"; 
            case TAG.EVENT_ATLEAST_ONE: 
                return "하나 이상 선택하셔야 한답니다 ^^";
            // Unlike the WORD_PRICE_ cases, these three package texts include a won amount in the
            // literal and have no platform branch, so every platform, iPhone included, gets the
            // same won figure.
            case TAG.EVENT_PACKAGE_1: 
                return "보석 상자 ( 109,000원 )\nBONUS+50%";
            case TAG.EVENT_PACKAGE_2: 
                return "럭셔리 패키지 2 ( 109,000원 )\nBONUS+50%";
            case TAG.EVENT_PACKAGE_3: 
                return "루비 럭셔리 패키지 ( 109,000원 )\n+1,000 루비";
            case TAG.EVENT_TIP_SELECT: 
                // Two tags appear one after another with no [-] between them. The limit of three
                // products is literal text, and this method does not enforce it.
                return "[FF00E3FF]선택한 갯수에 상관 없이 구매 시 구매 회수가 1회가 됩니다[6F5B41FF]\n최대 3가지의 상품을 선택하실 수 있어요";
            case TAG.EVENT_TIP_LAST: 
                return "[FFDD00]해당 상품은 이벤트 기간동안 최대 5회만 구매 할 수 있습니다[ff0000]\n( 해당 상품은 일시적 진행하는 이벤트 상품입니다 )[-]";
            
            case TAG.AUTO_KEY_ALERT_USE_COUNT: 
                return "차원의 열쇠 [C]회 사용";
            case TAG.AUTO_KEY_1_AVAILABLE:
                return "1회\n사용";
            case TAG.AUTO_KEY_10_AVAILABLE:
                return "10회\n사용";
            case TAG.AUTO_KEY_AUTOKEY_ASK:
                return "차원의 열쇠를 사용할까요?";
            case TAG.EVENT_TITLE:
                return "크리스마스\n이벤트";
            case TAG.EVENT_ALPHABET_TITLE:
                return "알파벳\n이벤트";
            case TAG.EVENT_ALPHABET_TEXT:
                return "알파벳을 모두 모으면 보석을 획득할 수 있습니다.\n해당 이벤트는 24시간 간격으로 계속 참여 가능합니다.";
            case TAG.EVENT_ALPHABET_TIP:
                return "해당 상품은 이벤트 기간에만 구매가 가능합니다.";
            case TAG.EVENT_CHRISTMAS_PACKAGE_COSTUME:
                return "[FF00EDFF]크리스마스 전용 아이템[-]\n악동 산타 코스튬~!!";
            case TAG.EVENT_CHRISTMAS_PACKAGE_1: 
                return "[ffdd00]무조건 겟 이벤트[-]\n평생 동영상";
            case TAG.EVENT_CHRISTMAS_PACKAGE_2: 
                return "[ffdd00]강력 추천 이벤트[-]\n무한의 스킬";
            case TAG.EVENT_CHRISTMAS_PACKAGE_3:
                return "[ffdd00]1+2 파격 이벤트[-]\n3가지 상품을 한번에!!";
            case TAG.EVENT_ALPHABET_HOW:
                return "전투 중 나오는 하얀 상자에서 알파벳을 획득할 수 있습니다"; 
            case TAG.EVENT_2019NEW_PACKAGE_COSTUME: 
                return "[FF00EDFF]BRABO 2019 이벤트 전용[-]\n메카닉 수호전사 코스튬~!!";
            
            case TAG.EVENT_SWEET_PACKAGE_3: 
                return "[ffdd00]돌아온 1+2 파격 이벤트[-]\n3가지 상품을 한번에!!";
            case TAG.EVENT_SWEET_PACKAGE_4: 
                return "[ffdd00]보석은 사랑을 타고 [-]\nVIP 작은 패키지 보석 x5";
            case TAG.EVENT_SWEET_PACKAGE_5: 
                return "[ffdd00]영혼석은 사랑을 타고 [-]\nVIP 작은 패키지 영혼석 x5";
            case TAG.EVENT_SWEET_PACKAGE_6: 
                return "[ffdd00]루비는 사랑을 타고 [-]\nVIP 작은 패키지 루비 x5";
            case TAG.EVENT_SWEET_PACKAGE_7:
                return "[DC00FFFF]깜짝 보너스 1+2 한번더 ~!![-]\n한달의 단 한번 패키지 3가지";

            
            // Twelve numbered entries each carry their own 'NO.n' label inside the text. The
            // number in the tag name and the number in the text are separate literals that match
            // only because both were written that way.
            case TAG.EVENT_SWEET_NEW_PACKAGE_1:
                return "[ffdd00]NO.1 대박 1+1 이벤트[-]\n[00DFFFFF]보석[-] + [68FF00FF]영혼석[-]을 한번에!!";
            case TAG.EVENT_SWEET_NEW_PACKAGE_2:
                return "[ffdd00]NO.2 대박 1+1 이벤트[-]\n[68FF00FF]영혼석[-] + [FF00CEFF]루비[-] 을 한번에!!";
            case TAG.EVENT_SWEET_NEW_PACKAGE_3:
                return "[ffdd00]NO.3 대박 1+1 이벤트[-]\n[FF00CEFF]루비[-] + [00DFFFFF]보석[-] 을 한번에!!";
            case TAG.EVENT_SWEET_NEW_PACKAGE_4:
                return "[00DFFFFF]NO.4 보석은 사랑을 타고 [-]\nVIP 작은 패키지 [00DFFFFF]보석 x3";
            case TAG.EVENT_SWEET_NEW_PACKAGE_5:
                return "[68FF00FF]NO.5 영혼석은 사랑을 타고 [-]\nVIP 작은 패키지 [68FF00FF]영혼석 x3";
            case TAG.EVENT_SWEET_NEW_PACKAGE_6: 
                return "[FF00CEFF]NO.6 루비는 사랑을 타고 [-]\nVIP 작은 패키지 [FF00CEFF]루비 x3";
            case TAG.EVENT_SWEET_NEW_PACKAGE_7: 
                return "[ffdd00]NO.7 돌아온 1+1 이벤트[-]\n[00DFFFFF]보석[-] + [68FF00FF]영혼석[-] 을 한번에!!";
            case TAG.EVENT_SWEET_NEW_PACKAGE_8: 
                return "[ffdd00]NO.8 돌아온 1+1 이벤트[-]\n[68FF00FF]영혼석[-] + [FF00CEFF]루비[-] 을 한번에!!";
            case TAG.EVENT_SWEET_NEW_PACKAGE_9: 
                return "[ffdd00]NO.9 돌아온 1+1 이벤트[-]\n[FF00CEFF]루비[-] + [00DFFFFF]보석[-] 을 한번에!!";
            case TAG.EVENT_SWEET_NEW_PACKAGE_10: 
                return "[00DFFFFF]NO.10 무려 5배!! 보석 폭탄[-]\nVIP 작은 [00DFFFFF]보석[-] 패키지 [00DFFFFF]x5";
            case TAG.EVENT_SWEET_NEW_PACKAGE_11: 
                return "[68FF00FF]NO.11 무려 5배!! 영혼석 폭탄[-]\nVIP 작은 [68FF00FF]영혼석[-] 패키지 [68FF00FF]x5";
            case TAG.EVENT_SWEET_NEW_PACKAGE_12: 
                return "[FF00CEFF]NO.12 무려 5배!! 루비폭탄[-]\nVIP 작은 [FF00CEFF]루비[-] 패키지 [FF00CEFF]x5";
            case TAG.EVENT_SWEET_NEW_PACKAGE_LAST: 
                return "[DC00FFFF]파격 1+2 패키지[-]";
            case TAG.EVENT_SWEET_NEW_PACKAGE_LAST_TEXT: 
                return "대박 VIP [00DFFFFF]보석,[-][68FF00FF]영혼석,[-][FF00CEFF]루비[-] 패키지를 한번에 !!\n[ffdd00]( 3가지 대박 VIP 패키지 레벨업 적용 )";
            // The OK and NO texts are two independent cases. This method receives only the tag, so
            // the caller picks one.
            case TAG.EVENT_SWEET_UPGRADE_OK:
                return "구매 시 모든 패키지의 레벨이 올라갑니다.";
            case TAG.EVENT_SWEET_UPGRADE_NO:
                return "단 구매 시 각 패키지의 레벨은 올라기지 않습니다.";

            case TAG.FATHER_JUMP_COUNT:
                return "[7DFF00FF]점프 횟수 보유량 : [-][C]회"; 
            case TAG.FATHER_JUMP_NOW:
                return "[7DFF00FF]현재 스테이지 [FFFFFFFF][C]회[-] 점프를 진행 중입니다.";
            case TAG.FATHER_ALERT_NEED_ESSENSE:
                return "5000스테이지 이상에서 환생 시 점프 스킬 횟수가 증가합니다."; 
            case TAG.FATHER_ALERT_OVER_3000: 
                return "최고 기록이 3000스테이지 이상일 경우 사용이 가능합니다";
            case TAG.FATHER_MISSION: 
                return "8000스테이지 도착";
            case TAG.FATHER_ITEM_EMPTY: 
                return "마계 포인트를 사용하여\n마계 아이템을 획득할 수 있습니다."; 
            case TAG.FATHER_SHOP:
                return "마계 상점";
            case TAG.FATHER_NEED: 
                return "마계 상점은\n아버지와 함께 입장이 가능합니다.\n( 8000층 )";
            case TAG.FATHER_ALERT_NEED_OFF: 
                return "현재 슬롯에 착용한 아이템이 있습니다."; 
            // Three tokens, [M], [S] and [E], are left for the caller. If they were replaced with
            // 2, 5000 and 5100, the text would read '2마리씩' and '( 5000 ~ 5100 스테이지 )'.
            case TAG.FATHER_ESSENSE_ABILITY:
                return "현재 몬스터 [M]마리씩 점프중입니다.\n( [S] ~ [E] 스테이지 )"; 
            case TAG.FATHER_ESSENSE_HAVING_TIP:
                return "에센스를 보유한 곳에서는 횟수를 사용하지 않습니다."; 
            case TAG.FATHER_JUMPSKILL:
                return "점프 스킬"; 
            case TAG.FATHER_JUMPSKILL_TEXT:
                return "주인공 원킬 시 최소 2마리의 몬스터를 점프합니다.";
            case TAG.FATHER_JUMPSKILL_CASH:
                return "일정 시간동안 횟수 제한 없이 무조건 점프 스킬이 발동 됩니다.";
            case TAG.FATHER_ALERT_ITEM_DUPLICATE: 
                return "동일한 아이템은 한가지만 착용이 가능합니다."; 
            case TAG.FATHER_TUTORIAL_OPEN_SHOP: 
                return "마계 상점이 오픈되었습니다.";
            case TAG.FATHER_DISSEMBLE_STAR_ALERT: 
                return "1성 아이템은 분해 할 수 없습니다.";
            case TAG.FATHER_DISSEMBLE_TITLE:
                return "아이템을 분해하여 하위 아이템\n3개를 랜덤으로 획득합니다.";
            case TAG.FATHER_ALERT_EXCHANGE:
                return "2배 교환은 최대 10개까지만 가능합니다.";
            case TAG.FATHER_EXCHANGE_TIP: 
                return "명예 엠블럼을 마계 엠블럼으로 교환합니다.";
            // [N] here is returned as is, while in WORD_SOUL_SUPER_WEAPON_TIP the same token is
            // replaced by SOUL_SUPER_WEAPON before returning. The same token letter does not mean
            // the same treatment.
            case TAG.FATHER_EXCHANGE_TEXT_COUNT: 
                return "[N]번째 [33FF00FF]교환 시 필요한 엠블럼";
            case TAG.FATHER_EXCHANGE_TIP_DOUBLE: 
                return "교환 횟수가 증가 할 수록 필요한 명예 엠블럼도 증가합니다\n[ffdd00]2배 획득 시 교환 횟수가 증가하지 않습니다."; 
            // A literal '[' sits right before '[-]', and a literal ']' right after the second hex
            // tag, so visible brackets and markup are next to each other. A replace of '[C]'
            // matches only the token in the middle.
            case TAG.FATHER_EXCHANGE_COUNT:
                return "[7DFF00FF]마계 엠블럼 교환 횟수 [[-] [C] [7DFF00FF]][-]";
            case TAG.FATHER_EMPTY_TIP:
                return "마계 엠블럼은 명예 포인트로 구매가 가능합니다\n(교환 시 마다 필요 명예 포인트 증가)";
            case TAG.FATHER_EXCHANGE_RESET_RESULT: 
                return "교환 횟수가 초기화 되었습니다.";
            case TAG.FATHER_EXCHANGE_RESET_ASK: 
                return "마계 엠블럼 교환 횟수를 초기화 합니다.\n(초기화 시 교환 시작 명예량이 상승합니다)";
            case TAG.FATHER_EXCHANGE_RESET_ASK_MORE:
                return "초기화 할까요?.";
            case TAG.FATHER_EXCHANGE_CONFRIM_EMBLE:
                return "[ffdd00]교환하시겠습니까?[-]\n\n명예로 구매시에는 구매 카운트가 증가하여 다음 구매에 필요한 명예량이 증가하게 됩니다\n\n[ff0000](루비로 구매 시 필요 명예량은 증가하지 않습니다. )";
            case TAG.FATHER_EXCHANGE_CONFRIM_RUBY:
                return "[ffdd00]교환하시겠습니까?[-]\n\n마계 포인트롤 2배로 획득합니다.\n[48FF00FF]( 구매 횟수가 증가하지 않아 다음 교환 시 필요한 명예량이 그대로 유지됩니다. )";
            case TAG.JUMPSKILL_GET_FROM:
                return "( 마계 상점에서 획득이 가능합니다. )";
            case TAG.JUMPSKILL_START:
                return "원킬 시 점프 가능 횟수 만큼 점프를 시작합니다\n( 5000 스테이지 이상에서 획득 가능 )";
            case TAG.EVENT_SWORD_AVILITY:
                return "공격력 200% 증가";
            case TAG.EVENT_SWORD_NEED_SET:
                return "( [SET] 필요 )";
            case TAG.EVENT_SWORD_TIP:
                return "착용 유무에 상관 없이 검 구매 시 바로 적용 됩니다.";
            case TAG.WORD_TALK_FATHER:
                return "아버지";
            case TAG.AWAKEN_ABILITY:
                return "초월";
            case TAG.AWAKEN_TIP:
                return "강화 레벨이 올라갈 수록 상승폭이 증가합니다.\n짝수번째 강화에서는 보석을 사용합니다."; 
            case TAG.AWAKEN_DESCRIPTION:
                return "초월 시 기존 능력이 유지되며 초월 추가 능력이 적용됩니다."; 
            // GOLD_BOX_EMBLE_TICKET and GOLD_BOX_STAGE return the [C] and [S] tokens unfilled,
            // like the other token cases.
            case TAG.GOLD_BOX_TITLE:
                return "황금상자"; 
            case TAG.GOLD_BOX_EMBLE_TICKET:
                return "명예[C] 배 환생 티켓"; 
            case TAG.GOLD_BOX_STAGE:
                return "[S]층 도달 시 마다 획득 가능"; 
            case TAG.GOLD_BOX_TIP:
                return "황금 상자는 1~6성까지 존재하며 5000층 이상부터 1000층 간격으로 지속적으로 획득이 가능합니다."; 
            case TAG.SWEET_TITLE:
                return "달콤한 이벤트"; 
            case TAG.SWEET_CHANCE_GET_TIP:
                return "게이지는 하루에 한번만 채울 수 있습니다.";
            case TAG.SWEET_ACTIVITY_TIP:
                return "100스테이지 마다\nSWEET 버튼이 활성화 됩니다.";
            case TAG.SWEET_LEVELUP_TIP:
                return "더 큰 보상을 받기 위해 레벨업을 할 수도 있어요\n( 단, 한번에 누적된 보상을 받아야 해요 )";
            case TAG.SWEET_GET_REWARD:
                return "그냥받기";
            case TAG.SWEET_UPGRADE:
                return "업그레이드";
            case TAG.SWEET_EVENT_EMPTY:
                return "이벤트에 모두 참여하셨습니다.";
            case TAG.SWEET_EVENT_TIP:
                return "해당 상품은 이벤트 기간에만 구매가 가능하며\n이벤트 기간 내 단 한번만 구매가 가능합니다.";
            // RANKING_ITEM_NAME_VIP is indexed at 10 on every call, and at 11 in the next case, so
            // the array needs at least 12 elements or an IndexOutOfRangeException is thrown before
            // any text is returned. The element replaces '[R_ITEM]', and a null element removes
            // the token.
            case TAG.SOUL_CHANGE_OPT_TIP:
                return "[ffdd00]옵션 변경은 한번에 최대 50회까지 가능합니다.[-]\n옵션 변경 횟수 초기화를 위해서는 [R_ITEM]이 필요합니다.\n(VIP 랭킹샵에서 구매가 가능합니다 )".Replace("[R_ITEM]", RANKING_ITEM_NAME_VIP[10]);
            case TAG.SOUL_CHANGE_SORT_TIP:
                return "[ffdd00]세트 변경을 위해서는 [R_ITEM]가 필요합니다[-][ff0000]\n( 해당 아이템은 추후 VIP 랭킹 상점에서 구매가 가능합니다 )".Replace("[R_ITEM]", RANKING_ITEM_NAME_VIP[11]); 
            case TAG.SOUL_FIELD_OUT:
                return "사냥을 종료합니다";

            case TAG.NEW_TUTORIAL_1:
                return "미션1. 펫 추가 장착하기.";
            case TAG.NEW_TUTORIAL_2: 
                return "미션2. 반지 장착하기.";
            // EMBLE_UP_NAME[13] is read, so that array needs at least 14 elements. The name
            // replaces [S], the same token that GOLD_BOX_STAGE, TEXT_DAILY3_TITLE and
            // FATHER_ESSENSE_ABILITY return unfilled.
            case TAG.NEW_TUTORIAL_3:
                return "미션3. [S] 업그레이드.".Replace("[S]", EMBLE_UP_NAME[13]);
            // Any tag without a case above is passed with the same nTag to ALREADY_WORD, and its
            // result is returned unchanged; this method adds no markup, substitution or null
            // check.
            default:
                return ALREADY_WORD(nTag);
        }
    }
}

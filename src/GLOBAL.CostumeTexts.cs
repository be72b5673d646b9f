/*
 * Fills GLOBAL's static text tables with Korean display strings for costume sets and wings. Each
 * set index from 0 to 34 gets a base name and one effect line for each of the five slot arrays:
 * armor, helmet, shirt, pants and socks. Indices 5 to 11 also get alternate _SUPER lines, and
 * WING_TEXT gets entries 0 to 29. Many lines splice in names from other GLOBAL tables or lookups
 * through String.Replace at call time. Those sources must already hold their text, and the stored
 * result is a snapshot that does not follow later changes unless the method runs again. The [%]
 * tokens in set names and the [P] tokens in _SUPER lines are stored unreplaced.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;

public partial class GLOBAL  {

    /// <summary>
    /// Every entry is written by a literal index and no array is resized here. The target arrays
    /// must already exist with room for the highest index written: 35 entries for SET_BASE_NAME and
    /// the five slot arrays, 12 for the _SUPER arrays and 30 for WING_TEXT. A shorter array throws
    /// IndexOutOfRangeException partway through, leaving earlier entries filled and later ones as
    /// they were. Running the method again overwrites the same entries, so repeated calls give the
    /// same contents if the source names have not changed.
    /// </summary>
    public static void Set_SHIRT_NAME_TEXT()
    {

        // Each base name keeps a literal [%] token that this method never substitutes. The stored
        // text therefore still contains the brackets, and whatever displays it has to fill the
        // token.
        SET_BASE_NAME[0] = "사냥꾼 [%]";
        SET_BASE_NAME[1] = "상인 [%]";
        SET_BASE_NAME[2] = "악마 [%]";
        SET_BASE_NAME[3] = "황금 기사 [%]";
        SET_BASE_NAME[4] = "암살자 [%]";
        SET_BASE_NAME[5] = "조련사 [%]";
        SET_BASE_NAME[6] = "검투사 [%]";
        SET_BASE_NAME[7] = "황금 상인 [%]";
        SET_BASE_NAME[8] = "열정 [%]";
        SET_BASE_NAME[9] = "냉정 [%]";
        SET_BASE_NAME[10] = "흑마법사 [%]";
        SET_BASE_NAME[11] = "풍운 [%]";
        SET_BASE_NAME[12] = "불멸 [%]";
        SET_BASE_NAME[13] = "붉은 악마 [%]";
        SET_BASE_NAME[14] = "왕족 훈련용 [%]";
        SET_BASE_NAME[15] = "고수 [%]";
        SET_BASE_NAME[16] = "독거미 [%]";
        SET_BASE_NAME[17] = "왕눈이 [%]";
        SET_BASE_NAME[18] = "귀공자 [%]";
        SET_BASE_NAME[19] = "미래전사 [%]";
        SET_BASE_NAME[20] = "산타 [%]";
        SET_BASE_NAME[21] = "빛 기사단 [%]";
        SET_BASE_NAME[22] = "크루세이더 [%]";
        SET_BASE_NAME[23] = "천공 기사단장 [%]";
        SET_BASE_NAME[24] = "청룡 기사 [%]";
        SET_BASE_NAME[25] = "태양 전사 [%]";
        SET_BASE_NAME[26] = "해적왕 [%]";
        SET_BASE_NAME[27] = "로마단장 [%]";
        SET_BASE_NAME[28] = "로봇군단장 [%]";
        SET_BASE_NAME[29] = "귀족단장 [%]";
        // This name differs from SET_BASE_NAME[3] only by the space inside it. Any code that
        // compares names as text will see two distinct sets.
        SET_BASE_NAME[30] = "황금기사 [%]";
        SET_BASE_NAME[31] = "악동 산타의 [%]";
        SET_BASE_NAME[32] = "로봇 기동대 [%]";
        SET_BASE_NAME[33] = "메카닉 수호전사 [%]";
        SET_BASE_NAME[34] = "타이탄 [%]";


        // From here on, each set index i gets five parallel entries, written in armor, helmet,
        // shirt, pants, socks order. Code that reads a slot's text for set i must use the same
        // index in the matching array.
        ARMOR_TEXT[0] = "몬스터로 부터 일정확률로 재료를 2배 획득합니다.";
        HELMET_TEXT[0] = "100스테이지 이하에서 재료 획득 확률이 2배 상승합니다.";
        SHIRT_TEXT[0] = "펫 한마리당 상점 수익이 10% 증가합니다.";
        PANT_TEXT[0] = "펫 한마리당 몬스터 수익이 10% 증가합니다.";
        SOCK_TEXT[0] = "펫 한마리당 재료 획득량이 10% 증가합니다.";

        ARMOR_TEXT[1] = "판매 중인 상점 물건 중 하나를 랜덤으로 즉시 판매합니다.";
        HELMET_TEXT[1] = "판매 중인 상점 물건 수익이 50% 상승합니다.";
        SHIRT_TEXT[1] = "환생 할 때 마다 상점 수익이 10%씩 증가합니다.";
        PANT_TEXT[1] = "환생 할 때 마다 몬스터 수익이 10%씩 증가합니다.";
        SOCK_TEXT[1] = "환생 할 때 마다 재료 획득량이 10%씩 증가합니다.";

        ARMOR_TEXT[2] = "10번 공격 시 크리티컬 데미지 100%씩 상승 최대 누적 횟수만큼 누적 후 초기화 됩니다";
        HELMET_TEXT[2] = "모든 펫의 공격력이 100% 상승합니다.";
        // The shirt, pants and socks lines of a set usually share one sentence and change only the
        // income noun. A wording change therefore usually means editing three lines together.
        SHIRT_TEXT[2] = "스테이지가 100 증가할때 마다 상점 수익이 10%증가하며 환생 시 초기화 됩니다";
        PANT_TEXT[2] = "스테이지가 100 증가할때 마다 몬스터 수익이 10%증가하며 환생 시 초기화 됩니다";
        SOCK_TEXT[2] = "스테이지가 100 증가할때 마다 재료 획득량이 10%증가하며 환생 시 초기화 됩니다";

        ARMOR_TEXT[3] = "스킬 사용 시 몬스터의 체력이 크게 감소합니다";
        HELMET_TEXT[3] = "스킬 사용 시 공격력이 200% 증가합니다.";
        // EMBLE_UP_NAME is first read here: index 11 for shirt, 10 for pants and 12 for socks. The
        // same index-to-slot pairing recurs for set 8. If an entry is null, String.Replace removes
        // [%] instead of throwing, which leaves a gap in the sentence.
        SHIRT_TEXT[3] = "착용 후 명예 상점 [%] 10,000 레벨마다 상점 수익 100%씩 증가".Replace("[%]", EMBLE_UP_NAME[11]);
        PANT_TEXT[3] = "착용 후 명예 상점 [%] 10,000 레벨마다 몬스터 수익 100%씩 증가".Replace("[%]", EMBLE_UP_NAME[10]);
        SOCK_TEXT[3] = "착용 후 명예 상점 [%] 10,000 레벨마다 재료 획득량 100%씩 증가".Replace("[%]", EMBLE_UP_NAME[12]);

        ARMOR_TEXT[4] = "크리티컬 시 일정 확률로 30배의 데미지가 들어갑니다.";
        HELMET_TEXT[4] = "짝수 스테이지에서 크리티컬 데미지가 200% 상승합니다.";
        // ACCESSORY_NAME needs at least eight entries because index 7 is read. Shirt uses 5, pants
        // 7 and socks 6, so the pants and socks indices do not follow slot order.
        SHIRT_TEXT[4] = "착용 후 5성 이상 [%] 능력치 100% 상승".Replace("[%]", ACCESSORY_NAME[5]);
        PANT_TEXT[4] = "착용 후 5성 이상 [%] 능력치 100% 상승".Replace("[%]", ACCESSORY_NAME[7]);
        SOCK_TEXT[4] = "착용 후 5성 이상 [%] 능력치 100% 상승".Replace("[%]", ACCESSORY_NAME[6]);

        ARMOR_TEXT[5] = "펫 스킬을 오픈 할 때 마다 공격력이 20% 증가합니다.";
        HELMET_TEXT[5] = "펫 스킬을 오픈 할 때 마다 크리티컬 데미지가 20% 증가합니다.";
        SHIRT_TEXT[5] = "착용 후 5성 이상 반지 제작 시 마다 상점 수익 100%씩 증가 ( 최대 500% )";
        PANT_TEXT[5] = "착용 후 5성 이상 반지 제작 시 마다 몬스터 수익 100%씩 증가 ( 최대 500% )";
        SOCK_TEXT[5] = "착용 후 5성 이상 반지 제작 시 마다 재료 획득량 100%씩 증가 ( 최대 500% )";

        // The _SUPER arrays are written only for indices 5 through 11; this method leaves every
        // other index of those arrays as it was. [P] is kept as literal text for a caller to fill
        // with a number.
        ARMOR_TEXT_SUPER[5] = "펫 스킬을 오픈 할 때 마다 공격력이 [P]% 증가합니다.";
        HELMET_TEXT_SUPER[5] = "펫 스킬을 오픈 할 때 마다 크리티컬 데미지가 [P]% 증가합니다.";
        // Compared with SHIRT_TEXT[5], only the cap becomes [P], while the fixed 100% step per
        // ring stays in the text.
        SHIRT_TEXT_SUPER[5] = "착용 후 5성 이상 반지 제작 시 마다 상점 수익 100%씩 증가 ( 최대 [P]% )";
        PANT_TEXT_SUPER[5] = "착용 후 5성 이상 반지 제작 시 마다 몬스터 수익 100%씩 증가 ( 최대 [P]% )";
        SOCK_TEXT_SUPER[5] = "착용 후 5성 이상 반지 제작 시 마다 재료 획득량 100%씩 증가 ( 최대 [P]% )";

        ARMOR_TEXT[6] = "던전에서 공격력 300% 증가합니다.";
        HELMET_TEXT[6] = "던전에서 크리티컬 데미지가 300% 증가합니다.";
        SHIRT_TEXT[6] = "원킬로 처리한 몬스터 5마리당 상점 수익 10%씩 증가 ( 최대 500% )";
        PANT_TEXT[6] = "원킬로 처리한 몬스터 5마리당 몬스터 수익 10%씩 증가 ( 최대 500% )";
        SOCK_TEXT[6] = "원킬로 처리한 몬스터 5마리당 재료 획득량 10%씩 증가 ( 최대 500% )";

        // The base armor line at index 6 covers only the dungeon bonus, while this _SUPER line
        // names both dungeon and normal attack.
        ARMOR_TEXT_SUPER[6] = "던전 공격력 및 일반 공격력 [P]% 증가합니다.";
        HELMET_TEXT_SUPER[6] = "던전 크리티컬 및 일반 크리티컬 데미지가 [P]% 증가합니다.";
        SHIRT_TEXT_SUPER[6] = "원킬로 처리한 몬스터 5마리당 상점 수익 10%씩 증가 ( 최대 [P]% )";
        PANT_TEXT_SUPER[6] = "원킬로 처리한 몬스터 5마리당 몬스터 수익 10%씩 증가 ( 최대 [P]% )";
        SOCK_TEXT_SUPER[6] = "원킬로 처리한 몬스터 5마리당 재료 획득량 10%씩 증가 ( 최대 [P]% )";

        ARMOR_TEXT[7] = "상점에서 각 물건 판매 완료 시 10% 확률로 10배의 수익을 가져옵니다.";
        HELMET_TEXT[7] = "몬스터 포획 시 20% 확률로 5배의 금액을 획득합니다.";
        SHIRT_TEXT[7] = "환생 시 10% 확률로 상점 수익 10% 증가. 스테이지가 높을 수록 성공 확률 증가";
        PANT_TEXT[7] = "환생 시 10% 확률로 몬스터 수익 10% 증가. 스테이지가 높을 수록 성공 확률 증가";
        SOCK_TEXT[7] = "환생 시 10% 확률로 재료 획득량 10% 증가. 스테이지가 높을 수록 성공 확률 증가";

        // From index 7 on, the _SUPER lines no longer rework the base effect, and the same five
        // templates are stored for every index from 7 to 11. In the armor and helmet text, \n
        // breaks the line and [P] sits between the bracketed tags [53FF00FF] and [-], which are
        // passed through unchanged.
        ARMOR_TEXT_SUPER[7] = "검 구매 재료량 70% 감소\n( 강화 1레벨 당 [53FF00FF][P]%[-] 씩 반복 추가 감소 )";
        HELMET_TEXT_SUPER[7] = "검 구매 가격 70% 감소\n( 강화 1레벨 당 [53FF00FF][P]%[-] 씩 반복 추가 감소 )";
        SHIRT_TEXT_SUPER[7] = "상점 수익 [P]% 증가";
        PANT_TEXT_SUPER[7] = "몬스터 수익 [P]% 증가";
        SOCK_TEXT_SUPER[7] = "재료획득량 [P]% 증가";

        //열정
        ARMOR_TEXT[8] = "착용 후 [%] 100 레벨 증가 시 상점 수익률이 10%씩 증가합니다 ( 최대 200% )".Replace("[%]", EMBLE_UP_NAME[11]);
        // Unlike its siblings at index 8, the helmet line reads EMBLE_UP_NAME[4]. Together with
        // index 12 above, that table needs at least 13 entries.
        HELMET_TEXT[8] = "착용 후 [%] 1레벨 증가 시 환생 시 명예 획득량 10%씩 증가 ( 최대 50% )".Replace("[%]", EMBLE_UP_NAME[4]);
        SHIRT_TEXT[8] = "착용 후 [%] 레벨 증가 시 1% 확률로 상점 수익 10% 증가".Replace("[%]", EMBLE_UP_NAME[11]);
        PANT_TEXT[8] = "착용 후 [%] 레벨 증가 시 1% 확률로 몬스터 수익 10% 증가".Replace("[%]", EMBLE_UP_NAME[10]);
        SOCK_TEXT[8] = "착용 후 [%] 레벨 증가 시 1% 확률로 재료 획득량 10% 증가".Replace("[%]", EMBLE_UP_NAME[12]);

        // This is a repeat of the index 7 _SUPER templates. Each copy from 8 to 11 is a separate
        // literal, so editing one leaves the others unchanged.
        ARMOR_TEXT_SUPER[8] = "검 구매 재료량 70% 감소\n( 강화 1레벨 당 [53FF00FF][P]%[-] 씩 반복 추가 감소 )";
        HELMET_TEXT_SUPER[8] = "검 구매 가격 70% 감소\n( 강화 1레벨 당 [53FF00FF][P]%[-] 씩 반복 추가 감소 )";
        SHIRT_TEXT_SUPER[8] = "상점 수익 [P]% 증가";
        PANT_TEXT_SUPER[8] = "몬스터 수익 [P]% 증가";
        SOCK_TEXT_SUPER[8] = "재료획득량 [P]% 증가";

        //냉정
        ARMOR_TEXT[9] = "착용 후 [%] 100 레벨 마다 몬스터 골드량이 10%씩 증가합니다 ( 최대 200% )".Replace("[%]", EMBLE_UP_NAME[10]);
        HELMET_TEXT[9] = "착용 후 [%] 5레벨 이상부터 레벨 1마다 명예 획득량 10%씩 증가 ( 최대 50% )".Replace("[%]", EMBLE_UP_NAME[4]);
        SHIRT_TEXT[9] = "반지 조합 시 (반지등급*20)% 확률로 상점 수익 10% 증가";
        PANT_TEXT[9] = "반지 조합 시 (반지등급*20)% 확률로 몬스터 수익 10% 증가";
        SOCK_TEXT[9] = "반지 조합 시 (반지등급*20)% 확률로 재료 획득량 10% 증가";

        ARMOR_TEXT_SUPER[9] = "검 구매 재료량 70% 감소\n( 강화 1레벨 당 [53FF00FF][P]%[-] 씩 반복 추가 감소 )";
        HELMET_TEXT_SUPER[9] = "검 구매 가격 70% 감소\n( 강화 1레벨 당 [53FF00FF][P]%[-] 씩 반복 추가 감소 )";
        SHIRT_TEXT_SUPER[9] = "상점 수익 [P]% 증가";
        PANT_TEXT_SUPER[9] = "몬스터 수익 [P]% 증가";
        SOCK_TEXT_SUPER[9] = "재료획득량 [P]% 증가";
        
        // The armor line takes ACCESSORY_NAME[1] and the helmet line takes ACCESSORY_NAME[0], so
        // the first slot pairs with the higher index.
        ARMOR_TEXT[10] = "착용 후 4성 [%] 5개로 5성 조합 시 몬스터 골드량 100% 상승 ( 최대 300% )".Replace("[%]", ACCESSORY_NAME[1]); 
        HELMET_TEXT[10] = "착용 후 4성 [%] 5개로 5성 조합 시 상점 수익 100% 상승 ( 최대 300% )".Replace("[%]", ACCESSORY_NAME[0]);
        // At index 10, the shirt, pants and socks lines describe weapon level-up cost and material
        // gain instead of the usual shop, monster and material income split.
        SHIRT_TEXT[10] = "무기 레벨업 금화 20%감소 ( 구매한 셔츠 갯수가 10개 이상 시 50% 감소 )";
        PANT_TEXT[10] = "무기 레벨업 재료량 20%감소 ( 구매한 바지 갯수가 10개 이상 시 50% 감소 )";
        SOCK_TEXT[10] = "재료획득량 100%증가 ( 구매한 양말 갯수가 10개 이상 시 200% 증가 )";

        ARMOR_TEXT_SUPER[10] = "검 구매 재료량 70% 감소\n( 강화 1레벨 당 [53FF00FF][P]%[-] 씩 반복 추가 감소 )";
        HELMET_TEXT_SUPER[10] = "검 구매 가격 70% 감소\n( 강화 1레벨 당 [53FF00FF][P]%[-] 씩 반복 추가 감소 )";
        SHIRT_TEXT_SUPER[10] = "상점 수익 [P]% 증가";
        PANT_TEXT_SUPER[10] = "몬스터 수익 [P]% 증가";
        SOCK_TEXT_SUPER[10] = "재료획득량 [P]% 증가";
        
        // GetSetName is called once per Replace with the entry's own set index, five times for set
        // 11. The name it returns at this moment is frozen into each line.
        ARMOR_TEXT[11] = "검 구매 재료량 30% 감소 ( [%] 전부 구입 시 70% 감소 )".Replace("[%]", GetSetName(11));
        HELMET_TEXT[11] = "검 구매 가격 30% 감소 ( [%] 전부 구입 시 70% 감소 )".Replace("[%]", GetSetName(11));
        SHIRT_TEXT[11] = "상점 수익 100% 증가 ( [%] 전부 구입 시 300% 증가 )".Replace("[%]", GetSetName(11));
        PANT_TEXT[11] = "몬스터 수익 100% 증가 ( [%] 전부 구입 시 300% 증가 )".Replace("[%]", GetSetName(11));
        SOCK_TEXT[11] = "재료 획득량 100% 증가 ( [%] 전부 구입 시 300% 증가 )".Replace("[%]", GetSetName(11));

        ARMOR_TEXT_SUPER[11] = "검 구매 재료량 70% 감소\n( 강화 1레벨 당 [53FF00FF][P]%[-] 씩 반복 추가 감소 )";
        HELMET_TEXT_SUPER[11] = "검 구매 가격 70% 감소\n( 강화 1레벨 당 [53FF00FF][P]%[-] 씩 반복 추가 감소 )";
        SHIRT_TEXT_SUPER[11] = "상점 수익 [P]% 증가";
        PANT_TEXT_SUPER[11] = "몬스터 수익 [P]% 증가";
        SOCK_TEXT_SUPER[11] = "재료획득량 [P]% 증가";

        //불멸
        ARMOR_TEXT[12] = "검 구매 재료량 30% 감소 ( [%] 구매 시 50% )".Replace("[%]", GetSetName(12));
        HELMET_TEXT[12] = "검 구매 가격 30% 감소 ( [%] 구매 시 50% )".Replace("[%]", GetSetName(12));
        SHIRT_TEXT[12] = "상점 수익 10% 증가 ( [%] 구매 시 100% )".Replace("[%]", GetSetName(12));
        PANT_TEXT[12] = "몬스터 수익 10% 증가 ( [%] 구매 시 100% )".Replace("[%]", GetSetName(12));
        SOCK_TEXT[12] = "재료획득량 10% 증가 ( [%] 구매 시 100% ) ".Replace("[%]", GetSetName(12));

        //붉은 악마
        ARMOR_TEXT[13] = "검 구매 재료량 50% 감소( [%] 구매 시 70% )".Replace("[%]", GetSetName(13));
        HELMET_TEXT[13] = "검 구매 가격 50% 감소\t( [%] 구매 시 70% )".Replace("[%]", GetSetName(13));
        SHIRT_TEXT[13] = "상점 수익 50% 증가 ( [%] 구매 시 200% )".Replace("[%]", GetSetName(13));
        PANT_TEXT[13] = "몬스터 수익 50% 증가 ( [%] 구매 시 200% )".Replace("[%]", GetSetName(13));
        SOCK_TEXT[13] = "재료획득량 50% 증가 ( [%] 구매 시 200% )".Replace("[%]", GetSetName(13));

        //왕족 훈련용 세트
        ARMOR_TEXT[14] = "검 구매 재료량 50% 감소 ( [%] 오픈 후 60% )".Replace("[%]", WORD_MANAGER);
        HELMET_TEXT[14] = "검 구매 가격 50% 감소\t( [%] 오픈 후 60% )".Replace("[%]", WORD_MANAGER);
        SHIRT_TEXT[14] = "상점 수익 100% 증가 ( [%] 오픈 후 120% )".Replace("[%]", WORD_MANAGER);
        PANT_TEXT[14] = "몬스터 수익 100% 증가 ( [%] 오픈 후 120% ) ".Replace("[%]", WORD_MANAGER);
        SOCK_TEXT[14] = "재료획득량 100% 증가 ( [%] 오픈 후 120% )".Replace("[%]", WORD_MANAGER);

        //고수
        ARMOR_TEXT[15] = "검 구매 재료량 50% 감소 ( [%] 구매 시 80% 감소 )".Replace("[%]", GetSetName(15));
        HELMET_TEXT[15] = "검 구매 가격 50% 감소 ( [%] 구매 시 80% 감소 )".Replace("[%]", GetSetName(15));
        // Two tokens are filled by chained Replace calls: [%1] first with WORD_MANAGER, then [%2]
        // with GetSetName(15). Neither token contains the other, so the call order only matters if
        // the WORD_MANAGER text itself contains [%2], in which case the second call would rewrite
        // it.
        SHIRT_TEXT[15] = "상점 수익 50% [%1] 보유 시 300% 증가 ( [%2] 구매 시 200% 추가 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(15));
        PANT_TEXT[15] = "몬스터 수익 50% [%1] 보유 시 300% 증가 ( [%2] 구매 시 200% 추가 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(15));
        SOCK_TEXT[15] = "재료획득량 50% [%1] 보유 시 300% 증가 ( [%2] 구매 시 200% 추가 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(15));
        
        //독거미
        ARMOR_TEXT[16] = "깊은 숲 속에서 검 구매 재료량 10% 감소 ( [%] 구매 시 80% 감소 )".Replace("[%]", GetSetName(16));
        // This is the only line of set 16 without a token, so it needs no GetSetName call.
        HELMET_TEXT[16] = "깊은 숲 속에서 검 구매 가격 80% 감소";
        SHIRT_TEXT[16] = "깊은 숲 속에서 상점 수익 30% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]", GetSetName(16));
        PANT_TEXT[16] = "깊은 숲 속에서 몬스터 수익 30% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]", GetSetName(16));
        SOCK_TEXT[16] = "깊은 숲 속에서 재료획득량 30% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]", GetSetName(16));

        
        //왕눈이
        ARMOR_TEXT[17] = "검 구매 재료량 20% 감소";
        HELMET_TEXT[17] = "검 구매 가격 20% 감소";
        SHIRT_TEXT[17] = "상점 수익 100% 증가";
        PANT_TEXT[17] = "몬스터 수익 100% 증가";
        SOCK_TEXT[17] = "재료획득량 100% 증가";

        //귀공자
        ARMOR_TEXT[18] = "40검 이상 착용 시 검 구매 재료량 50% 감소";
        HELMET_TEXT[18] = "40검 이상 착용 시 검 구매 가격 50% 감소";
        SHIRT_TEXT[18] = "40검 이상 착용 시 상점 수익 100% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]", GetSetName(18));
        PANT_TEXT[18] = "40검 이상 착용 시 몬스터 수익 100% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]", GetSetName(18));
        SOCK_TEXT[18] = "40검 이상 착용 시 재료 획득량 100% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]", GetSetName(18));

        //미래전사
        ARMOR_TEXT[19] = "검 구매 재료량 20% 감소 및 미래전사 셔츠. 미래전사 바지. 미래전사 양말 능력 각각 100% 상승";
        HELMET_TEXT[19] = "검 구매 가격 20% 감소 및 미래전사 셔츠. 미래전사 바지. 미래전사 양말 능력 각각 100% 상승";
        SHIRT_TEXT[19] = "착용한 3성 이상 반지 하나당 상점 수익 10% 증가 ( 갑옷 . 투구 구매 시 반지 하나당 최대 30% 증가 )";
        PANT_TEXT[19] = "착용한 3성 이상 반지 하나당 몬스터 수익 10% 증가 ( 갑옷 . 투구 구매 시 반지 하나당 최대 30% 증가 )";
        SOCK_TEXT[19] = "착용한 3성 이상 반지 하나당 재료 획득량 10% 증가 ( 갑옷 . 투구 구매 시 반지 하나당 최대 30% 증가 )";

        //산타
        ARMOR_TEXT[20] = "검 구매 재료량 50% 감소 ( 구매 시 빨간 보석 10루비 즉시 선물 지급 )";
        HELMET_TEXT[20] = "검 구매 가격 50% 감소 ( 구매 시 빨간 보석 10루비 즉시 선물 지급 )";
        SHIRT_TEXT[20] = "상점 수익 300% 증가 ( 구매 시 빨간 보석 10루비 즉시 선물 지급 )";
        PANT_TEXT[20] = "몬스터 수익 300% 증가 ( 구매 시 빨간 보석 10 루비 즉시 선물 지급 )";
        SOCK_TEXT[20] = "재료획득량 300% 증가 ( 구매 시 빨간 보석 10루비 즉시 선물 지급 )";

        //빛의 기사단
        ARMOR_TEXT[21] = "검 구매 재료량 80% 감소 ( [%] 구매 시 90% )".Replace("[%]", GetSetName(21));
        HELMET_TEXT[21] = "검 구매 가격 80% 감소 ( [%] 구매 시 90% )".Replace("[%]", GetSetName(21));
        SHIRT_TEXT[21] = "상점 수익 100% 증가 ( [%] 구매 시 300% )".Replace("[%]", GetSetName(21));
        PANT_TEXT[21] = "몬스터 수익 100% 증가 ( [%] 구매 시 300% )".Replace("[%]", GetSetName(21));
        SOCK_TEXT[21] = "재료획득량 100% 증가 ( [%] 구매 시 300% )".Replace("[%]", GetSetName(21));
        
        //크루세이더
        ARMOR_TEXT[22] = "검 구매 재료량 50% 감소 ( [%2] 구매 시 70% )".Replace("[%2]", GetSetName(22));
        HELMET_TEXT[22] = "검 구매 가격 50% 감소 ( [%2] 구매 시 70% )".Replace("[%2]", GetSetName(22));
        SHIRT_TEXT[22] = "상점 수익 200% 증가 [%1] 100% 이상 시 20% 추가 증가 ( [%2] 구매 시 100% 추가 )".Replace("[%1]", NAME_SOUL_NECKLACE[4]).Replace("[%2]", GetSetName(22));
        PANT_TEXT[22] = "몬스터 수익 200% 증가 [%1] 100% 이상 시 20% 추가 증가 ( [%2] 구매 시 100% 추가 )".Replace("[%1]", NAME_SOUL_NECKLACE[5]).Replace("[%2]", GetSetName(22));
        SOCK_TEXT[22] = "재료획득량 200% 증가 [%1] 100% 이상 시 20% 추가 증가 ( [%2] 구매 시 100% 추가 )".Replace("[%1]", NAME_SOUL_NECKLACE[6]).Replace("[%2]", GetSetName(22));

        //천공 기사단장
        ARMOR_TEXT[23] = "검 구매 재료량 40% 감소 ( [%] 구매 시 90% 감소 )".Replace("[%]", GetSetName(23));
        HELMET_TEXT[23] = "검 구매 가격 40% 감소 ( [%] 구매 시 90% 감소 )".Replace("[%]", GetSetName(23));
        SHIRT_TEXT[23] = "상점 수익 100% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]", GetSetName(23));
        PANT_TEXT[23] = "몬스터 수익 100% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]", GetSetName(23));
        SOCK_TEXT[23] = "재료획득량 100% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]", GetSetName(23));

        //청룡 기사
        ARMOR_TEXT[24] = "검 구매 재료량 90% 감소 ( [%] 구매 시 20% 감소 한번더 적용 )".Replace("[%]", GetSetName(24));
        HELMET_TEXT[24] = "검 구매 가격 90% 감소 ( [%] 구매 시 20% 감소 한번더 적용 )".Replace("[%]", GetSetName(24));
        SHIRT_TEXT[24] = "상점 수익 1000% 증가 ( [%] 구매 시 2000% 증가 )".Replace("[%]", GetSetName(24));
        PANT_TEXT[24] = "몬스터 수익 1000% 증가 ( [%] 구매 시 2000% 증가 )".Replace("[%]", GetSetName(24));
        SOCK_TEXT[24] = "재료획득량 1000% 증가 ( [%] 구매 시 2000% 증가 )".Replace("[%]", GetSetName(24));

        //태양 전사
        ARMOR_TEXT[25] = "공격력 50% 증가 ( [%] 구매 시 100% 증가 )".Replace("[%]", GetSetName(25));
        HELMET_TEXT[25] = "공격력 50% 증가 ( [%] 구매 시 100% 증가 )".Replace("[%]", GetSetName(25));
        SHIRT_TEXT[25] = "공격력 20% 증가 ( [%] 구매 시 50% 증가 )".Replace("[%]", GetSetName(25));
        PANT_TEXT[25] = "공격력 20% 증가 ( [%] 구매 시 50% 증가 )".Replace("[%]", GetSetName(25));
        SOCK_TEXT[25] = "공격력 20% 증가 ( [%] 구매 시 50% 증가 )".Replace("[%]", GetSetName(25));

        //해적왕
        ARMOR_TEXT[26] = "[%1] 보유 시 명예 획득량 20% 증가 ( [%2] 구매 시 40% 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(26));
        HELMET_TEXT[26] = "[%1] 보유 시 명예 획득량 50% 증가 ( [%2] 구매 시 100% 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(26));
        SHIRT_TEXT[26] = "[%1] 보유 시 명예 획득량 10% 증가 ( [%2] 구매 시 20% 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(26));
        PANT_TEXT[26] = "[%1] 보유 시 명예 획득량 10% 증가 ( [%2] 구매 시 20% 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(26));
        SOCK_TEXT[26] = "[%1] 보유 시 명예 획득량 10% 증가 ( [%2] 구매 시 20% 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(26));

        //로마단장
        ARMOR_TEXT[27] = "검 구매 재료량 10% 감소 ( [%1] . [%2] 보유 시 70% )".Replace("[%1]", GetSetName(25)).Replace("[%2]", GetSetName(26));
        HELMET_TEXT[27] = "검 구매 가격 10% 감소 ( [%1] . [%2] 보유 시 70% )".Replace("[%1]", GetSetName(25)).Replace("[%2]", GetSetName(26));
        SHIRT_TEXT[27] = "상점 수익 50% 증가 ( [%1] . [%2] 보유 시 300% )".Replace("[%1]", GetSetName(25)).Replace("[%2]", GetSetName(26));
        PANT_TEXT[27] = "몬스터 수익 50% 증가 ( [%1] . [%2] 보유 시 300% )".Replace("[%1]", GetSetName(25)).Replace("[%2]", GetSetName(26));
        SOCK_TEXT[27] = "재료획득량 50% 증가 ( [%1] . [%2] 보유 시 300% )".Replace("[%1]", GetSetName(25)).Replace("[%2]", GetSetName(26));

        //로봇 군단장
        ARMOR_TEXT[28] = "검 구매 재료량 90% ( [%] 10000개 이상 보유 시 20% 추가 감소 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        HELMET_TEXT[28] = "검 구매 가격 90% ( [%] 10000개 이상 보유 시 20% 추가 감소 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        SHIRT_TEXT[28] = "상점 수익 1000% 증가 ( [%] 10000개 이상 보유 시 2000% 증가 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        PANT_TEXT[28] = "몬스터 수익 1000% 증가 ( [%] 10000개 이상 보유 시 2000% 증가 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        SOCK_TEXT[28] = "재료획득량 1000% 증가 ( [%] 10000개 이상 보유 시 2000% 증가 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));

        //귀족단장
        ARMOR_TEXT[29] = "검 구매 재료량 90% 감소 ( 축복 1개 이상 사용 시 50% 추가 감소 )";
        HELMET_TEXT[29] = "검 구매 가격 90% 감소 ( 축복 1개 이상 사용 시 50% 추가 감소 )";
        SHIRT_TEXT[29] = "상점 수익 500% 증가 ( 축복 1개 이상 사용 시 1000% 증가 )";
        PANT_TEXT[29] = "몬스터 수익 500% 증가 ( 축복 1개 이상 사용 시 1000% 증가 )";
        SOCK_TEXT[29] = "재료획득량 500% 증가 ( 축복 1개 이상 사용 시 1000% 증가 )";

        ARMOR_TEXT[30] = "검 구매 재료량 90% 감소 ( 날개 5개 이상 보유 시 50% 추가 감소 )";
        HELMET_TEXT[30] = "검 구매 가격 90% 감소 ( 날개 5개 이상 보유 시 50% 추가 감소 )";
        SHIRT_TEXT[30] = "상점 수익 500% 증가 ( 날개 5개 이상 보유 시 1000% 증가 )";
        PANT_TEXT[30] = "몬스터 수익 500% 증가 ( 날개 5개 이상 보유 시 1000% 증가 )";
        SOCK_TEXT[30] = "재료획득량 500% 증가 ( 날개 5개 이상 보유 시 1000% 증가 )";

        //악동 산타
        ARMOR_TEXT[31] = "검 구매 재료량 99% 감소";
        HELMET_TEXT[31] = "검 구매 가격 99% 감소";
        SHIRT_TEXT[31] = "상점 수익 2500% 증가";
        PANT_TEXT[31] = "몬스터 수익 2500% 증가";
        SOCK_TEXT[31] = "재료획득량 2500% 증가";

        //로봇 기동대
        ARMOR_TEXT[32] = "검 구매 재료량 99% 감소";
        HELMET_TEXT[32] = "검 구매 가격 99% 감소";
        SHIRT_TEXT[32] = "상점 수익 2500% 증가";
        PANT_TEXT[32] = "몬스터 수익 2500% 증가";
        SOCK_TEXT[32] = "재료획득량 2500% 증가";

        //메카닉 수호전사
        ARMOR_TEXT[33] = "검 구매 재료량 99% 감소";
        HELMET_TEXT[33] = "검 구매 가격 99% 감소";
        SHIRT_TEXT[33] = "상점 수익 2500% 증가";
        PANT_TEXT[33] = "몬스터 수익 2500% 증가";
        SOCK_TEXT[33] = "재료획득량 2500% 증가";

        //타이탄
        ARMOR_TEXT[34] = "검 구매 재료량 90% 감소, 보스던전 입장 횟수 +2";
        HELMET_TEXT[34] = "검 구매 가격 90% 감소, 보스던전 입장 횟수 +2";
        SHIRT_TEXT[34] = "상점 수익 2000% 증가, 보스던전 입장 횟수 +2";
        PANT_TEXT[34] = "몬스터 수익 2000% 증가, 보스던전 입장 횟수 +2";
        SOCK_TEXT[34] = "재료획득량 2000% 증가, 보스던전 입장 횟수 +2";



        // WING_TEXT has its own index range, 0 to 29, unrelated to the set indices above.
        WING_TEXT[0] = "던전 티켓 최대 보유 개수 1증가 ( 레벨업 +1 )";
        WING_TEXT[1] = "500층 이상 환생 시 획득 명예량 50% 증가 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        WING_TEXT[2] = "1000층 이상 환생 시 획득 명예량 50% 증가 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        // Wings 3 to 6 reuse one template whose [%7] token comes from EMBLE_UP_NAME at the wing
        // index minus three. For example, wing 5 takes EMBLE_UP_NAME[2].
        WING_TEXT[3] = "[%7] 능력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", EMBLE_UP_NAME[0]);
        WING_TEXT[4] = "[%7] 능력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", EMBLE_UP_NAME[1]);
        WING_TEXT[5] = "[%7] 능력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", EMBLE_UP_NAME[2]);
        WING_TEXT[6] = "[%7] 능력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", EMBLE_UP_NAME[3]);
        WING_TEXT[7] = "1500층 이상 환생 시 획득 명예량 50% 증가 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        WING_TEXT[8] = "2000층 이상 환생 시 획득 명예량 50% 증가 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        // Wings 9 to 12 fill [%7] from PS1_SORT, PS2_SORT, PS3_SORT and PS5_SORT in that order, so
        // wing 12 takes PS5_SORT.
        WING_TEXT[9] = "모든 [%7] 펫 6단계 이하 스킬 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", PS1_SORT);
        WING_TEXT[10] = "모든 [%7] 펫 6단계 이하 스킬 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", PS2_SORT);
        WING_TEXT[11] = "모든 [%7] 펫 6단계 이하 스킬 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", PS3_SORT);
        WING_TEXT[12] = "모든 [%7] 펫 6단계 이하 스킬 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", PS5_SORT);
        WING_TEXT[13] = "[%7] 1회 최대치 +20 증가 ( 레벨업 시 +10 증가 )".Replace("[%7]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
        WING_TEXT[14] = "2500층 이상 환생 시 획득 명예량 50% 증가 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        WING_TEXT[15] = "3000층 이상 환생 시 획득 명예량 50% 증가 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        // This method computes none of the percentages it names. Editing a number changes only the
        // stored display text.
        WING_TEXT[16] = "상점 수익 100% 증가 ( 레벨업 시 +50% 증가 , LV.10 완성 시 1000% )";
        WING_TEXT[17] = "짝수 스테이지 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        WING_TEXT[18] = "몬스터 골드 100% 증가 ( 레벨업 시 +50% 증가 , LV.10 완성 시 1000% )";
        WING_TEXT[19] = "홀수 스테이지 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        WING_TEXT[20] = "몬스터 재료 100% 증가 ( 레벨업 시 +50% 증가 , LV.10 완성 시 1000% )";
        // Wings 21 to 26 differ only in the threshold, 80 through 85, which rises by one per
        // index.
        WING_TEXT[21] = "80검 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        WING_TEXT[22] = "81검 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        WING_TEXT[23] = "82검 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        WING_TEXT[24] = "83검 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        WING_TEXT[25] = "84검 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        WING_TEXT[26] = "85검 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        // Wings 27 to 29 use stage thresholds of 3000, 3500 and 4000. WING_TEXT[29] is the last
        // write of the method.
        WING_TEXT[27] = "3000층 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        WING_TEXT[28] = "3500층 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
        WING_TEXT[29] = "4000층 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
    }
}

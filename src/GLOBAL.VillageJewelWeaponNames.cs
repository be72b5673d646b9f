/*
 * Fills static string tables of the GLOBAL class with display text: village item names, jewel
 * names, and necklace, soul stone, spirit stone, shield, sword and event sword names, plus effect
 * descriptions. Each table is written by plain indexed assignment, so every array must already be
 * allocated with enough slots before these methods run, or the write throws
 * IndexOutOfRangeException. The Korean and English setters for village items and jewels write the
 * same indices of the same array, so whichever runs last decides the language. Inside
 * Set_NAME_WEAPON the necklace names must be filled before the soul stone texts, because those
 * texts copy the names in.
 */
using UnityEngine;

public partial class GLOBAL {

    /// <summary>
    /// Writes the Korean names into VILLAGE_NAME slots 0 through 24, one string per slot; nothing
    /// else is read or changed, so calling it again just rewrites the same 25 entries.
    /// </summary>
    public static void Set_VILLAGE_NAME()
    {
        VILLAGE_NAME[0] = "따뜻한 우유";
        VILLAGE_NAME[1] = "빵 한조각";
        VILLAGE_NAME[2] = "열량 초코바";
        VILLAGE_NAME[3] = "날카로운 도끼";
        VILLAGE_NAME[4] = "랜턴";
        VILLAGE_NAME[5] = "피로회복 물약";
        VILLAGE_NAME[6] = "마법 호루라기";
        VILLAGE_NAME[7] = "마법의 알약";
        VILLAGE_NAME[8] = "몬스터 위치 추적기";
        VILLAGE_NAME[9] = "마법의 초코 케익";
        VILLAGE_NAME[10] = "요정족 말";
        VILLAGE_NAME[11] = "전설의 사냥꾼의 총";
        VILLAGE_NAME[12] = "요정족 티셔츠";
        VILLAGE_NAME[13] = "암흑의 망토";
        VILLAGE_NAME[14] = "마법사의 앵무새";
        VILLAGE_NAME[15] = "국왕의 축복";
        VILLAGE_NAME[16] = "예측의 여의주";
        VILLAGE_NAME[17] = "추억의 기타";
        VILLAGE_NAME[18] = "전설의 라이더";
        VILLAGE_NAME[19] = "마법의 날개";
        VILLAGE_NAME[20] = "혼돈의 카메라";
        VILLAGE_NAME[21] = "천사의 하프";
        VILLAGE_NAME[22] = "대마법사의 지팡이";
        VILLAGE_NAME[23] = "요술램프";
        VILLAGE_NAME[24] = "전설의 보물 지도";
    }
    /// <summary>
    /// English counterpart of Set_VILLAGE_NAME: it overwrites the same 25 slots of VILLAGE_NAME
    /// rather than a separate array, so index n names the same item in both lists (slot 3 is the
    /// axe in each). Calling it after the Korean setter switches every village name to English, and
    /// calling the Korean setter afterwards switches them back.
    /// </summary>
    public static void Set_VILLAGE_NAME_EN()
    {
        VILLAGE_NAME[0] = "Hot Milk";
        VILLAGE_NAME[1] = "A Piece of  Bread";
        VILLAGE_NAME[2] = "Energy Choco Bar";
        VILLAGE_NAME[3] = "Sharp Ax";
        VILLAGE_NAME[4] = "Lantern";
        VILLAGE_NAME[5] = "Recovery Potion";
        VILLAGE_NAME[6] = "Magical Whistle";
        VILLAGE_NAME[7] = "Magical pill";
        VILLAGE_NAME[8] = "Monster Tracker";
        VILLAGE_NAME[9] = "Magical Choco Cake";
        VILLAGE_NAME[10] = "Fairy Horse";
        VILLAGE_NAME[11] = "The Legendary Hunter's Gun";
        VILLAGE_NAME[12] = "Fairy T-shirt";
        VILLAGE_NAME[13] = "Cape of the Dark";
        VILLAGE_NAME[14] = "Wizard's Parrot";
        VILLAGE_NAME[15] = "The King's Blessings";
        VILLAGE_NAME[16] = "Mysterious Beads";
        VILLAGE_NAME[17] = "Precious Guitar";
        VILLAGE_NAME[18] = "Legendary Rider";
        VILLAGE_NAME[19] = "Magical Wings";
        VILLAGE_NAME[20] = "Chaotic Camera";
        VILLAGE_NAME[21] = "Half of the Angel";
        VILLAGE_NAME[22] = "Wand of the Great Wizard";
        VILLAGE_NAME[23] = "Magic Lamp";
        VILLAGE_NAME[24] = "Legendary Treasure Map";
    }
    /// <summary>
    /// Writes the Korean names of the nine jewel materials into NAME_JEWEL slots 0 through 8.
    /// </summary>
    public static void Set_NAME_JEWEL()
    {
        NAME_JEWEL[0] = "동물뼈";
        NAME_JEWEL[1] = "쓸만한 목재";
        NAME_JEWEL[2] = "단단한 돌맹이";
        NAME_JEWEL[3] = "요정족 나뭇잎";
        NAME_JEWEL[4] = "열정의 열매";
        NAME_JEWEL[5] = "늑대 송곳니";
        NAME_JEWEL[6] = "붉은 깃털";
        NAME_JEWEL[7] = "요정석";
        NAME_JEWEL[8] = "황금석";
    }
    /// <summary>
    /// Overwrites NAME_JEWEL slots 0 through 8 with English names in the same index order as
    /// Set_NAME_JEWEL, so slot 5 is the wolf fang in both languages; the last of the two setters
    /// called decides which language the array holds.
    /// </summary>
    public static void Set_NAME_JEWEL_EN()
    {
        NAME_JEWEL[0] = "Animal bone";
        NAME_JEWEL[1] = "Useful Wood";
        NAME_JEWEL[2] = "Hard Stone";
        NAME_JEWEL[3] = "Fairy Leaves";
        NAME_JEWEL[4] = "Fruit of passion";
        NAME_JEWEL[5] = "Wolf's Canine";
        NAME_JEWEL[6] = "Red Feather";
        NAME_JEWEL[7] = "Fairy stone";
        NAME_JEWEL[8] = "Golden Stone";
    }

    /// <summary>
    /// Fills six tables, not only weapons: necklace names and effect texts, soul stone names and
    /// texts, spirit stone names, shield names, sword names and event sword names, all in Korean.
    /// </summary>
    public static void Set_NAME_WEAPON()
    {
        // The necklace slots are assigned in the order 0, 1, 2, 3, 7, 4, 6, 5, 8, but each of
        // indices 0 through 8 gets exactly one name, so the resulting array does not depend on
        // that order. The same index ties a necklace to its effect text and to its soul stone
        // entries below.
        NAME_SOUL_NECKLACE[0] = "힘의 목걸이";
        NAME_SOUL_NECKLACE[1] = "기력의 목걸이";
        NAME_SOUL_NECKLACE[2] = "우정의 목걸이";
        NAME_SOUL_NECKLACE[3] = "탄력의 목걸이"; 
        NAME_SOUL_NECKLACE[7] = "명예의 목걸이"; 
        NAME_SOUL_NECKLACE[4] = "재력의 목걸이"; 
        NAME_SOUL_NECKLACE[6] = "수집가의 목걸이"; 
        NAME_SOUL_NECKLACE[5] = "탐욕의 목걸이"; 
        NAME_SOUL_NECKLACE[8] = "기회의 목걸이";

        // Effect descriptions keep the literal token {P}; this method stores it as-is and never
        // fills it in.
        TEXT_SOUL_NECKLACE[0] = "영웅의 공격력을 {P} 올려줍니다";
        TEXT_SOUL_NECKLACE[1] = "영웅의 크리티컬을 {P} 올려줍니다";

        TEXT_SOUL_NECKLACE[2] = "펫 공격력을 {P} 올려줍니다";
        TEXT_SOUL_NECKLACE[3] = "펫 크리티컬을 {P} 올려줍니다";

        TEXT_SOUL_NECKLACE[7] = "환생 시 명예 획득량을 {P} 올려줍니다";

        TEXT_SOUL_NECKLACE[4] = "상점 수익을 {P} 올려 줍니다";
        TEXT_SOUL_NECKLACE[6] = "몬스터 재료 획득량을 {P} 올려줍니다";
        TEXT_SOUL_NECKLACE[5] = "몬스터 골드 획득량을 {P} 올려줍니다";
        // Unlike slots 0 through 7, whose {P} is a percentage-style bonus, slot 8 phrases {P} as a
        // maximum number of super critical uses.
        TEXT_SOUL_NECKLACE[8] = "슈퍼 크리티컬을 최대 {P}회 할 수 있습니다";

        // Soul stone names carry a leading literal {G} token, stored unchanged just like {P} in
        // the effect texts.
        NAME_SOUL_STONE[0] = "{G} 힘의 조각";
        NAME_SOUL_STONE[1] = "{G} 기력의 조각";
        NAME_SOUL_STONE[2] = "{G} 우정의 조각";
        NAME_SOUL_STONE[3] = "{G} 탄력의 조각";
        NAME_SOUL_STONE[7] = "{G} 명예의 조각";
        NAME_SOUL_STONE[4] = "{G} 재력의 조각";
        NAME_SOUL_STONE[6] = "{G} 수집가의 조각";
        NAME_SOUL_STONE[5] = "{G} 탐욕의 조각";
        NAME_SOUL_STONE[8] = "{G} 기회의 조각";

        // Each soul stone text is built by replacing the [%] marker with the necklace name at the
        // same index, which is why these lines must come after the NAME_SOUL_NECKLACE assignments;
        // the {C} and {P} tokens are left untouched. For example slot 0 becomes "{C}" followed by
        // the slot 0 necklace name and the hero attack sentence, with {P} still in place.
        TEXT_SOUL_STONE[0] = "{C}[%]를 강화하여 영웅 공격력 {P}% 추가 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[0]);
        TEXT_SOUL_STONE[1] = "{C}[%]를 강화하여 영웅 크리티컬을 {P}% 추가 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[1]);
        TEXT_SOUL_STONE[2] = "{C}[%]를 강화하여 펫 공격력을 {P}% 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[2]);
        TEXT_SOUL_STONE[3] = "{C}[%]를 강화하여 펫 크리티컬을 {P}% 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[3]);
        TEXT_SOUL_STONE[7] = "{C}[%]를 강화하여 명예 획득량을 {P}% 추가 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[7]);
        TEXT_SOUL_STONE[4] = "{C}[%]를 강화하여 상점 수익을 {P}% 추가 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[4]);
        TEXT_SOUL_STONE[6] = "{C}[%]를 강화하여 재료 획득량을 {P}% 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[6]);
        TEXT_SOUL_STONE[5] = "{C}[%]를 강화하여 몬스터 골드 획득량을 {P}% 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[5]);
        // Like the necklace text at slot 8, this entry describes its {P} as a count of extra super
        // critical uses rather than a percentage.
        TEXT_SOUL_STONE[8] = "{C}[%]를 강화하여 슈퍼크리티컬 횟수를 {P}회 증가시킵니다".Replace("[%]", NAME_SOUL_NECKLACE[8]);

        // Spirit stone names use their own index range 0 through 14, independent of the necklace
        // and soul stone indices 0 through 8 above.
        NAME_NECKLACE[0] = "단단한 정령석";
        NAME_NECKLACE[1] = "붉은 정령석";
        NAME_NECKLACE[2] = "푸른 기운의 정령석";
        NAME_NECKLACE[3] = "숲의 정령석";
        NAME_NECKLACE[4] = "암흑의 정령석";
        NAME_NECKLACE[5] = "용기사의 정령석";
        NAME_NECKLACE[6] = "신비의 정령석";
        NAME_NECKLACE[7] = "치유의 정령석";
        NAME_NECKLACE[8] = "영웅의 정령석";
        NAME_NECKLACE[9] = "전설의 정령석";
        NAME_NECKLACE[10] = "요정의 정령석";
        NAME_NECKLACE[11] = "달빛의 정령석";
        NAME_NECKLACE[12] = "자연의 정령석";
        NAME_NECKLACE[13] = "혼란의 정령석";
        NAME_NECKLACE[14] = "미로의 정령석";

        // Shield names fill NAME_DEFENSE slots 0 through 20 consecutively; the blank line after
        // slot 5 only groups the entries and changes nothing.
        NAME_DEFENSE[0] = "연습용 방패";
        NAME_DEFENSE[1] = "수습기사의 방패";
        NAME_DEFENSE[2] = "기사단의 방패";
        NAME_DEFENSE[3] = "검투사의 방패";
        NAME_DEFENSE[4] = "푸른 기운의 방패";
        NAME_DEFENSE[5] = "용기사의 방패";

        NAME_DEFENSE[6] = "기사단장의 방패";
        NAME_DEFENSE[7] = "찬란한 빛의 방패";
        NAME_DEFENSE[8] = "축복의 방패";
        NAME_DEFENSE[9] = "악마의 방패";
        NAME_DEFENSE[10] = "황금 방패";
        NAME_DEFENSE[11] = "고대기사의 방패";
        NAME_DEFENSE[12] = "바이킹의 방패";
        NAME_DEFENSE[13] = "트롤의 방패";
        NAME_DEFENSE[14] = "타락전사의 방패";
        NAME_DEFENSE[15] = "성스러운 방패";
        NAME_DEFENSE[16] = "백사족의 방패";
        NAME_DEFENSE[17] = "순결의 방패";
        NAME_DEFENSE[18] = "붉은용의 방패";
        NAME_DEFENSE[19] = "백기사의 방패";
        NAME_DEFENSE[20] = "마족단장의 방패";

        // Sword names fill NAME_SWORD slots 0 through 138 with no gaps, so the array needs at
        // least 139 slots; the blank lines between groups have no effect on the indices.
        NAME_SWORD[0] = "몽둥이";
        NAME_SWORD[1] = "연습용 검";
        NAME_SWORD[2] = "단검";
        NAME_SWORD[3] = "장검";
        NAME_SWORD[4] = "삼단검";
        NAME_SWORD[5] = "대검";
        NAME_SWORD[6] = "기사의 장검";
        NAME_SWORD[7] = "기사의 삼단검";
        NAME_SWORD[8] = "기사의 대검";
        NAME_SWORD[9] = "영웅의 삼단검";
        NAME_SWORD[10] = "영웅의 대검";
        NAME_SWORD[11] = "기사단의 검";

        NAME_SWORD[12] = "붉은 기사의 검";
        NAME_SWORD[13] = "전사의 창";
        NAME_SWORD[14] = "지배자의 검";
        NAME_SWORD[15] = "피의 대검";
        NAME_SWORD[16] = "악마의 검";
        NAME_SWORD[17] = "지옥의 몽둥이";
        NAME_SWORD[18] = "영웅의 푸른 검";
        NAME_SWORD[19] = "거인의 망치";
        NAME_SWORD[20] = "분노의 망치";
        NAME_SWORD[21] = "마왕의 도끼";
        NAME_SWORD[22] = "전투 신의 철퇴";
        NAME_SWORD[23] = "지옥의 불";
        NAME_SWORD[24] = "황금 기사의 도끼";
        NAME_SWORD[25] = "광선검";
        NAME_SWORD[26] = "얼음꽃";
        NAME_SWORD[27] = "왜곡의 검";

        NAME_SWORD[28] = "태양의 검";
        NAME_SWORD[29] = "대마왕의 도끼";
        NAME_SWORD[30] = "썬더볼트";
        NAME_SWORD[31] = "롤리팝";
        NAME_SWORD[32] = "차원의 지배자";
        NAME_SWORD[33] = "기억의 부메랑";
        NAME_SWORD[34] = "악마의 발톱";
        NAME_SWORD[35] = "혼돈의 지배자";
        NAME_SWORD[36] = "헤라클레스";
        NAME_SWORD[37] = "대마법사의 빗자루";
        NAME_SWORD[38] = "청룡언월도";
        NAME_SWORD[39] = "테니스 라켓";

        NAME_SWORD[40] = "황금 골프채";
        NAME_SWORD[41] = "저승사자의 갈고리";
        NAME_SWORD[42] = "신비의 마법봉";
        NAME_SWORD[43] = "광전사의 검";
        NAME_SWORD[44] = "블레이드";
        NAME_SWORD[45] = "얼음 여왕의 검";
        NAME_SWORD[46] = "불의 정령의 검";
        NAME_SWORD[47] = "광속의 펜싱 검";
        NAME_SWORD[48] = "광전사의 도끼";
        NAME_SWORD[49] = "붉은 싸울아비 장검";
        NAME_SWORD[50] = "외계인의 기병창";
        NAME_SWORD[51] = "전설의 기병창";

        NAME_SWORD[52] = "화염의 검";
        NAME_SWORD[53] = "빙결의 검";
        NAME_SWORD[54] = "약탈자의 보검";
        NAME_SWORD[55] = "악의 심판자";
        NAME_SWORD[56] = "붉은 전사의 검";
        NAME_SWORD[57] = "검은 마녀의 검";
        NAME_SWORD[58] = "천상의 검";
        NAME_SWORD[59] = "국왕의 보검";
        NAME_SWORD[60] = "왕눈이의 나뭇잎";
        NAME_SWORD[61] = "검은 태양의 검";
        NAME_SWORD[62] = "고수의 죽도";
        NAME_SWORD[63] = "보석의 검";

        NAME_SWORD[64] = "붉은 악마의 검";
        NAME_SWORD[65] = "귀족의 검";
        NAME_SWORD[66] = "미래전사의 검";
        NAME_SWORD[67] = "파라오의 검";
        NAME_SWORD[68] = "루돌프의 뿔";
        NAME_SWORD[69] = "빛의 기사단장 검";
        NAME_SWORD[70] = "제국의 검";
        NAME_SWORD[71] = "수호자의 대검";
        NAME_SWORD[72] = "배쉬 슬레이어";
        NAME_SWORD[73] = "달빛 요정 지팡이";
        NAME_SWORD[74] = "매혹의 블러드 랜서";
        NAME_SWORD[75] = "블레스 크리스탈";

        NAME_SWORD[76] = "천공 기사단장의 검";
        NAME_SWORD[77] = "청룡 기사의 검";
        NAME_SWORD[78] = "절망의 망치";
        NAME_SWORD[79] = "해적왕의 보검";
        NAME_SWORD[80] = "황금기사의 도끼";
        NAME_SWORD[81] = "천공의 날개";
        NAME_SWORD[82] = "썬더 슬레이어";
        NAME_SWORD[83] = "흑룡 언월도";
        NAME_SWORD[84] = "황제의 비검";
        NAME_SWORD[85] = "천계의 지팡이";
        NAME_SWORD[86] = "황금기사의 비검";
        NAME_SWORD[87] = "신념의 대검";

        NAME_SWORD[88] = "블랙 쉐도우";
        NAME_SWORD[89] = "블레이드 드래곤";
        NAME_SWORD[90] = "운명의 심판자";
        NAME_SWORD[91] = "피의 장미";
        NAME_SWORD[92] = "메두사의 검";
        NAME_SWORD[93] = "스틸 커터";
        NAME_SWORD[94] = "드래곤 슬레이어";
        NAME_SWORD[95] = "악마의 사슬";
        NAME_SWORD[96] = "래드 드래곤";
        NAME_SWORD[97] = "레전드 파워";
        NAME_SWORD[98] = "블랙 썬더";
        NAME_SWORD[99] = "봉황의 숨결";

        NAME_SWORD[100] = "매두사의 검";
        NAME_SWORD[101] = "시공간의 검";
        NAME_SWORD[102] = "락의 혼";
        NAME_SWORD[103] = "마음의 꽃";
        NAME_SWORD[104] = "파라오의 비밀";
        NAME_SWORD[105] = "피닉스의 날개";
        NAME_SWORD[106] = "라이언킹";
        NAME_SWORD[107] = "매드니스";
        NAME_SWORD[108] = "천사의 숨결";
        NAME_SWORD[109] = "드래곤 파워";
        NAME_SWORD[110] = "무적 심판자";
        NAME_SWORD[111] = "지옥 화염검";

        NAME_SWORD[112] = "마계의 도깨비";
        NAME_SWORD[113] = "블루 드래곤";
        NAME_SWORD[114] = "마성의 타이탄";
        NAME_SWORD[115] = "봉황의 영혼";
        NAME_SWORD[116] = "차원의 절대검";
        NAME_SWORD[117] = "파라오의 심판자";
        NAME_SWORD[118] = "천계의 보검";
        NAME_SWORD[119] = "데빌 드래곤";
        NAME_SWORD[120] = "검황의 전설";
        NAME_SWORD[121] = "마르탄의 비밀";
        NAME_SWORD[122] = "검은 영혼";
        NAME_SWORD[123] = "메카닉 078";

        NAME_SWORD[124] = "절대 차원검 ";
        NAME_SWORD[125] = "광전사의 절대보검";
        NAME_SWORD[126] = "매카닉 플러스";
        NAME_SWORD[127] = "악마의 유혹";
        NAME_SWORD[128] = "성기사의 심장";
        NAME_SWORD[129] = "빛의 대검";
        NAME_SWORD[130] = "태극전사";
        NAME_SWORD[131] = "아나콘타스";
        NAME_SWORD[132] = "궁극의 힘";
        NAME_SWORD[133] = "썬더 트위스터";
        NAME_SWORD[134] = "오 마이치킨";
        NAME_SWORD[135] = "사이보그 2090";

        // The list stops at slot 138; any higher index in NAME_SWORD is not written by this method
        // and keeps whatever it held before.
        NAME_SWORD[136] = "마그마 대검";
        NAME_SWORD[137] = "드래곤의 숨결";
        NAME_SWORD[138] = "광전사의 전기톱";

        // Event swords are kept in their own table, EVENT_SWORD_NAME, with three entries at 0
        // through 2, separate from the NAME_SWORD indices.
        EVENT_SWORD_NAME[0] = "산타 지팡이";
        EVENT_SWORD_NAME[1] = "파워 스틱";
        EVENT_SWORD_NAME[2] = "골든 크로스";

    }
}

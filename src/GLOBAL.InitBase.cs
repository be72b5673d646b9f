public partial class GLOBAL
{
   	/// <summary>
   	/// Fills the class's static text fields with fixed Korean strings, in source order, and returns
   	/// nothing. Each field is simply overwritten, so a second call resets any text changed since
   	/// the first. Some later statements read fields set earlier in this method, or write into
   	/// arrays this method never allocates. Both the order of statements and the state before the
   	/// call therefore matter.
   	/// </summary>
   	public static void InitBase()
    {

        // 공용
		WORD_SET = "세트";
		WORD_ARMOR = "갑옷";
		WORD_HELMET = "헬멧";
		WORD_SHIRTS = "셔츠";
		WORD_PANTS = "바지";
		WORD_SOCKs = "양말";
		WORD_WING = "날개";

		// 명예 랭킹전
		WIN_COUNT = "[w]연승";
		// None of the tokens in these ranking strings ([w], {G}, {P}) are filled here. The code
		// that displays them must replace each one, or the token shows up literally.
		PVP_RANKING_INFO = "[1EFF00FF]{G}위[-] ( {P}P )";
		PVP_LOSE_TEXT = "[ffdd00][w]연승[-] 실패";

		// 유물 팝업
		RELIC_TEXT_INFO = "[%1] 시 [P1]% 확률로 [%2]를\n[67FF00FF][P2]%[-] 추가 획득합니다."; 
		// The relic template just above carries four separate tokens, [%1], [P1], [%2] and [P2],
		// plus an embedded line break. A caller has to substitute all four. This boss-dungeon line
		// has no tokens.
		RELIC_BOSS_TEXT_INFO = "보스던전 하루 최대 입장 횟수를 레벨만큼 증가 시킵니다.";

		// 공용부
		CONFIRM_TITLE_1 = "구매하시겠습니까?";
		CONFIRM_TITLE_2 = "강화하시겠습니까?";
		CONFIRM_TITLE_BANK = "업그레이드하시겠습니까?";
		CONFIRM_TITLE_DUNGEON = "던전에 입장하시겠습니까?\n( 차원의 열쇠 사용 불가 )";

		SHOW_INFO = "자세히";
		TEXT_GET = "획 득";
		TEXT_COMPLETE = "완료";

		// 스탯
		INFO_ATT = "공격력";
		INFO_SUPERCRT = "슈퍼 크리티컬";
		INFO_CRT = "크리티컬";
		INFO_GOLD_SHOP = "상점수익";
		INFO_GOLD_MONSTER = "몬스터수익";

		INFO_TIP_ATT		= string.Empty;
		INFO_TIP_CRT		= "크리티컬 데미지 : 영웅 공격력 + 영웅 크리티컬";
		INFO_TIP_SHOPGOLD   = "상인의 갑옷은 자동 판매 중인 물건에만 적용됩니다";
		INFO_TIP_MONGOLD    = "몬스터에서 획득하는 금액은 \n상점 수익이 올라갈 수록 기본 획득량이 증가합니다";
		INFO_TIP_COSTUME    = "갑옷과 투구는 각 능력이 곱으로 적용 됩니다";


		// 펫 신규분리
		// 펫강화부분
		PS1_SORT = "전사형";
		PS2_SORT = "지원형";
		PS3_SORT = "금화형";
		PS4_SORT = "만능형";
		PS5_SORT = "반지형";
		// PS6_SORT and PS7_SORT must stay above PET_SORT6_TIP and PET_SORT7_TIP. Those tips copy
		// the current values of these two fields into their text when they are built. If these
		// assignments moved below them, the tips would keep whatever the fields held before this
		// method ran.
		PS6_SORT = "엠블형";
		PS7_SORT = "펫지원형";

		// 코스튬 부분
		COSTUME_SET = "착용중";
		COSTUME_OFF = "착용하기";

		// 팝업
		RANKING_NETWORK_ING = "접속 중 입니다";
		RANKING_NETWORK_ERROR = "네트워크가 연결되지 않았습니다";
		RANKING_WAIT_REFRESH = "이전 랭킹전 종료 중";

		// 랭킹UI
		RANK_REWARD_LOCK = "[S] 이상 시 오픈";


		// *소모) 패키지
		PACKAGE_SALE = "이벤트";
		PACKAGE_READY = "확인하기";
		RELICE_READY = "구매가능";

		// 아이템명
		SOULITEM_BASE = "영혼 조각";
		SOULITEM_PLUS = "강화석";
		SOULITEM_PLUS2 = "축복 강화석";
		RUBY = "루비";
		SOUL = "영혼석";
		CASH = "보석";

		// 펫 스킬 자동 오픈
		POP_TEXT_PET_SUPERLEVELUP = "[%]번째 스킬이 차원의 스킬로 초월합니다";

		// 추가사항 - 알림
		ALERT_NEED_5STAR = "5성 펫만 입장이 가능합니다.";
		ALERT_RESET_AFTER_RANKING_FINISH =  "랭킹전 결산 진행 중에는 \n 환생을 할 수 없습니다.";
		ALERT_NETWORK_RETRY = "네트워크가 불안합니다.\n 다시 시도해 주세요";
		ALERT_FAULT_GIFT = "유효하지 않은 선물입니다";
		ALERT_NEED_RESET10 = "10회 환생 후 사용할 수 있습니다.";
		ALERT_NEED_SUPERPET = "차원의 펫으로 초월 후 사용 할 수 있습니다.";

		// 스테이지
		MAP1 = "깊은 숲 속";
		MAP2 = "어둠 골짜기";
		MAP3 = "무더운 황야";
		MAP4 = "순백의 설원";
		MAP5 = "성 외각";
		MAP6 = "신비의 숲속";
		MAP7 = "낭만 숲";
		MAP8 = "어둠 던전";
		MAP9 = "마계 성벽";
		MAP10 = "착각의 폭포";

		ID_GOOGLE = "구글 계정";
		ID_APPLE = "게임센터 계정";

		// 코스튬
		COSTUME_LEVEL_GET = "[9BEE2A][%] 스테이지 클리어";
		// The [%] here is a placeholder for the stage number. Nothing in this method fills it.
		COSTUME_LEVEL_INFO = "[%] 스테이지 [9BEE2A]클리어 시 획득";

		// Only the bracketed [%] is a token. A bare % after it stays as a literal percent sign.
		// For example, replacing [%] with 30 in COSTUME_EFFECT_1 yields "확률 30%", and the same
		// step in COSTUME_EFFECT_UP_1 yields "+30%".
		COSTUME_EFFECT_1 = "확률 [%]%";
		COSTUME_EFFECT_2 = "판매시간 [%]초";
		COSTUME_EFFECT_3 = "누적회수 [%]회";
		COSTUME_EFFECT_4 = "-[%]%";

		COSTUME_EFFECT_UP_1 = "+[%]%";
		COSTUME_EFFECT_UP_2 = "-[%]초";
		COSTUME_EFFECT_UP_3 = "+[%]회";


		//***** 강화부분 -----------------------------------------

		// 제너럴 스킬
		WORD_MANAGER = "매니저";
		WORD_ATTACK_SPD = "공격속도";
		WORD_ATTACK_POWER = "공격력";
		WORD_GET_JEWEL_AMOUNT = "재료 획득량";
		WORD_DUNGEON_TIME = "던전시간";

		// 공용
		WORD_ENCHANT_READY = "강화준비";
		WORD_ENCHANT = "강화";
		WORD_ENCHANT_END = "강화완료";

		WORD_TITLE_PLUS = "일반강화";
		WORD_TITLE_PLUSBLESS = "축복강화";

		WORD_SORT_GRADEUP = "높은 등급 순";
		WORD_SORT_GRADEDOWN = "낮은 등급 순";

		// 소울
		WORD_SOUL_SWORD = "검";
		WORD_SOUL_HELMET = "투구";
		WORD_SOUL_ARMOR = "갑옷";
		WORD_SOUL_SHIELD = "방패";
		WORD_SOUL_WING = "날개";
		WORD_SOUL_ACCESSORY = "장신구";
		WORD_SOUL_ALL_PARTS = "모든 방어구";
		WORD_SOUL_TITLE_ATT = "S-공격력";
		WORD_SOUL_TITLE_CRT = "S-치명타";
		WORD_SOUL_TITLE_DEF = "S-방어력";
		WORD_SOUL_TITLE_HP = "S-체력";
		WORD_SOUL_TITLE_CRT_RATE = "S-행운";
		WORD_SOUL_TITLE_SPD = "S-공격속도";

		WORD_SOUL_SET_NAME_1 = "차원의 세트";
		WORD_SOUL_SET_NAME_2 = "빛의 기사단 세트";
		WORD_SOUL_SET_TEXT_1 = "[FB00FF]차원 세트 효과[-] : 모든 장비의 능력치가 50% 상승합니다.";
		WORD_SOUL_SET_TEXT_2 = "[ffee00]빛 세트 효과[-] : 모든 장비의 능력치가 50% 상승합니다.";


		WORD_SOUL_SET1_NAME_SWORD = "차원 전사의 검";
		WORD_SOUL_SET1_NAME_HELMET = "차원 전사의 투구";
		WORD_SOUL_SET1_NAME_ARMOR = "차원 전사의 갑옷";
		WORD_SOUL_SET1_NAME_SHIELD = "차원의 전사 방패";
		WORD_SOUL_SET1_NAME_WING = "차원 전사의 날개";
		WORD_SOUL_SET1_NAME_ACCESSORY = "차원 전사의 목걸이";

		WORD_SOUL_SET2_NAME_SWORD = "빛의 기사단의 검";
		WORD_SOUL_SET2_NAME_HELMET = "빛의 기사단의 투구";
		WORD_SOUL_SET2_NAME_ARMOR = "빛의 기사단의 갑옷";
		WORD_SOUL_SET2_NAME_SHIELD = "빛의 기사단의 방패";
		WORD_SOUL_SET2_NAME_WING = "빛의 기사단의 날개";
		WORD_SOUL_SET2_NAME_ACCESSORY = "빛의 기사단의 팔찌";


		// 옵션텍스트
		WORD_GRADE_1 = "노멀";
		WORD_GRADE_2 = "고급";
		WORD_GRADE_3 = "마법";
		WORD_GRADE_4 = "영웅";
		WORD_GRADE_5 = "희귀";
		WORD_GRADE_6 = "전설";

		DUNGEON1_TIP = "기억의 던전 몬스터는 데미지가 누적으로 적용 됩니다.";
		DUNGEON2_TIP = "무한 던전은 [ffdd00]300스테이지[-] 부터 입장 할 수 있으며 환생 시 던전 레벨이 초기화 됩니다.";
		// The counts and stage limits in these dungeon tips are display text only. This method
		// does not enforce them, so changing a rule elsewhere does not update the wording.
		DUNGEON3_TIP = "[FFFFFF]최대 입장 횟수 10 ~ 100회[-] [ffcc00]( 24시간 간격으로 횟수 초기화 )[-]최고 스테이지 1500 이상부터 20스테이지 간격 갱신 시 최대 횟수 1회씩 증가";

		// 던전
		SOUL_DUNGEON_MONSTER[0] = "고블린";
        // SOUL_DUNGEON_MONSTER must already be allocated with at least five slots before this
        // method runs. Element writes do not create an array: a null array throws
        // NullReferenceException, and a shorter one throws IndexOutOfRangeException.
        SOUL_DUNGEON_MONSTER[1] = "골렘";
        SOUL_DUNGEON_MONSTER[2] = "이프리트";
        SOUL_DUNGEON_MONSTER[3] = "메두사";
        SOUL_DUNGEON_MONSTER[4] = "서큐버스";

		SOUL_DUNGEON_REWARD = "최고 보상 : {G}";
		// {G} and {M} are left for the caller to replace.
		SOUL_DUNGEON_MISSION = "보상 조건 : {M} 10마리 포획";

        // MISSION likewise needs at least twelve slots (0 to 11) allocated beforehand, for the
        // same reason as the dungeon monster array.
        MISSION[ 0 ] = "스킬 사용";
        MISSION[ 1 ] = "펫 구매";
        MISSION[ 2 ] = "투구 구매";
        MISSION[ 3 ] = "펫 강화";
        MISSION[ 4 ] = "반지 조합";
        MISSION[ 5 ] = "명예 업그레이드";
        MISSION[ 6 ] = "500 스테이지 클리어";
        MISSION[ 7 ] = "1000 스테이지 클리어";
        MISSION[ 8 ] = "1500 스테이지 클리어";
        MISSION[ 9 ] = "2000 스테이지 클리어";
        MISSION[ 10 ] = "2500 스테이지 클리어";
        MISSION[ 11 ] = "3000 스테이지 클리어";

        // EVENT needs at least seven slots. Entries 0, 4 and 6 contain a [%] token, and EVENT_BASE
        // uses {S} for the stage count; these are substituted by whatever code shows them.
        EVENT[0] = "[FFFFFF][%] 판매 하기 [EBBA28]";
        EVENT[1] = "[FFFFFF]검 강화 하기 [EBBA28]";
        EVENT[2] = "[FFFFFF]펫 레벨 50에서 스킬 오픈 [EBBA28]";
        EVENT[3] = "[FFFFFF]50스테이지 클리어 하기 [EBBA28]";
        EVENT[4] = "[FFFFFF][%] 클리어 하기 [EBBA28]";
        EVENT[5] = "[FFFFFF]100스테이지 클리어 하기 [EBBA28]";
        EVENT[6] = "[FFFFFF][%] 하기 [EBBA28]";
        EVENT_BASE = "[FFFFFF]{S}스테이지 클리어[EBBA28]";


		// 스킬
		SKILL_NAME_DESC_ATT = "강력한 한방";
		SKILL_NAME_DESC_JEWEL = "정신 집중";
		SKILL_NAME_DESC_SPEED = "푹풍의 칼질";
		SKILL_NAME_DESC_PET = "우렁찬 기합";

		SKILL_DESC_ATT = "영웅[A9F840] 공격력[-]이 증가합니다.";
		SKILL_DESC_JEWEL = "[A9F840]재료 획득량[-]이 증가합니다.";
		SKILL_DESC_SPEED = "영웅[A9F840] 공격속도[-]가 증가합니다.";
		SKILL_DESC_PET = "모든[A9F840] 펫의 공격력[-] 이 증가합니다.";

		// 버프스킬
		SKILL_PASSIVE_NAME_GOLD 	= "재화의 축복";
		SKILL_PASSIVE_NAME_MONGOLD 	= "탐욕의 축복";
		SKILL_PASSIVE_NAME_JEWEL 	= "고대의 축복";
		SKILL_PASSIVE_NAME_EMBLE 	= "고귀한 축복";

		SKILL_PASSIVE_TEXT_GOLD 	= "상점 금화 획득량이 1000 % 증가합니다";
		SKILL_PASSIVE_TEXT_MONGOLD 	= "몬스터 금화 획득량이 1000 % 증가합니다";
		SKILL_PASSIVE_TEXT_JEWEL 	= "몬스터 재료 획득량이 1000 % 증가합니다";
		SKILL_PASSIVE_TEXT_EMBLE 	= "환생 시 명예 획득량이 100 % 증가합니다";

		// **** 펫강화 부분
		PET_SKILL_NAME_PS3_EMBLE					= "[F3D722FF]존경:[-]";
		PET_SKILL_NAME_PS3_SHOP_SELL_GOLD 			= "[F3D722FF]상술:[-]";
		PET_SKILL_NAME_PS3_MONSTER_JEWEL 			= "[F3D722FF]채집:[-]";
		PET_SKILL_NAME_PS3_MONSTER_GOLD				= "[F3D722FF]끈기:[-]";
		PET_SKILL_NAME_PS_ALL2						= "[F3D722FF]각성:[-]";
		PET_SKILL_NAME_PS_ALL4						= "[F3D722FF]초월:[-]";

		PET_SKILL_NAME_PS2_HERO_ATT 				= "[CD5D9FFF]근성:[-]";
		PET_SKILL_NAME_PS2_HERO_SPD 				= "[CD5D9FFF]집중:[-]";
		PET_SKILL_NAME_PS2_HERO_CRT 				= "[CD5D9FFF]순발력:[-]";
		PET_SKILL_NAME_PS2_HERO_ATT_DUNGEON 		= "[CD5D9FFF]모험:[-]";
		PET_SKILL_NAME_PS2_HERO_CRT_RATE 			= "[CD5D9FFF]판단:[-]";
		PET_SKILL_NAME_PS2_HERO_CRT_DUNGEON 		= "[CD5D9FFF]암살:[-]";

		PET_SKILL_NAME_PS1_PET_ATT_ME 				= "[ADF224FF]특공:[-]";
		PET_SKILL_NAME_PS1_PET_CRT_RATE_ME 			= "[ADF224FF]전략:[-]";
		PET_SKILL_NAME_PS1_PET_CRT_ME 				= "[ADF224FF]돌파:[-]";
		PET_SKILL_NAME_PS1_PET_ATT_WE 				= "[ADF224FF]협공:[-]";
		PET_SKILL_NAME_PS1_PET_CRT_RATE_WE 			= "[ADF224FF]전술:[-]";
		PET_SKILL_NAME_PS1_PET_CRT_WE 				= "[ADF224FF]우정:[-]";

		PET_SKILL_NAME_PS5_3SHOP_RING 				= "[F12B25FF]행운:[-]";
		PET_SKILL_NAME_PS5_3JELWE_RING 				= "[F12B25FF]집착:[-]";
		PET_SKILL_NAME_PS5_3HEROATT_RING 			= "[F12B25FF]명상:[-]";
		PET_SKILL_NAME_PS5_4EMBLE_RING 				= "[F12B25FF]영광:[-]";
		PET_SKILL_NAME_PS5_5ALL_RING 				= "[F12B25FF]신기:[-]";
		PET_SKILL_NAME_PS5_6ALL_RING 				= "[F12B25FF]기적:[-]";

		PET_SKILL_NAME_PS6_PETATT					= "[00FFFFFF]응원:[-]";
		PET_SKILL_NAME_PS6_PETCRT					= "[00FFFFFF]조련:[-]";
		PET_SKILL_NAME_PS6_ATT						= "[00FFFFFF]최면:[-]";
		PET_SKILL_NAME_PS6_GOLD						= "[00FFFFFF]부유:[-]";
		PET_SKILL_NAME_PS6_JEWEL					= "[00FFFFFF]감각:[-]";
		PET_SKILL_NAME_PS6_MONGOLD					= "[00FFFFFF]노련:[-]";

		PET_SKILL_NAME_PS7_GOLD						= "[A700FFFF]저축:[-]";
		PET_SKILL_NAME_PS7_PETCRT					= "[A700FFFF]충성:[-]";
		PET_SKILL_NAME_PS7_PETATT					= "[A700FFFF]훈련:[-]";
		PET_SKILL_NAME_PS7_MONGOLD					= "[A700FFFF]습득:[-]";
		PET_SKILL_NAME_PS7_JEWEL					= "[A700FFFF]수집:[-]";
		PET_SKILL_NAME_PS7_ATT						= "[A700FFFF]기운:[-]";

		//***** 펫강화부분 -----------------------------------------
		// *** 1번형 ***
		PET_SKILL_TEXT_PS1_PET_ATT_ME 				= "{PS1_PET_ATT_ME}자신의 공격력 {PET_ATT}% 추가";
		// Each sort-1 template opens with a skill-specific token and carries a separate value
		// token. Neither is replaced here, so the consumer must substitute both before display.
		PET_SKILL_TEXT_PS1_PET_CRT_RATE_ME 		= "{PS1_PET_CRT_RATE_ME}자신의 크리티컬 확률 {PET_RATE}% 증가";
		PET_SKILL_TEXT_PS1_PET_CRT_ME 				= "{PS1_PET_CRT_ME}자신의 크리티컬 {PET_CRT}% 추가";
		PET_SKILL_TEXT_PS1_PET_ATT_WE 				= "{PS1_PET_ATT_WE}모든 펫 공격력 {PET_ATT_ALL}% 추가";
		PET_SKILL_TEXT_PS1_PET_CRT_RATE_WE 			= "{PS1_PET_CRT_RATE_WE}모든 펫 크리티컬 확률 {PET_RATE_ALL}% 증가";
		PET_SKILL_TEXT_PS1_PET_CRT_WE 				= "{PS1_PET_CRT_WE}모든 펫 크리티컬 {PET_CRT_ALL}% 추가";

		// *** 2번형 ***
		PET_SKILL_TEXT_PS2_HERO_ATT				= "{PS2_HERO_ATT}용사 공격력 증가량 {ATT}% 추가";
		// Unlike its neighbours, this template has only the leading token and no value token, so
		// only one substitution applies. The same holds for the shop-upgrade template in the
		// sort-3 group.
		PET_SKILL_TEXT_PS2_HERO_SPD				= "{PS2_HERO_SPD}기사의 공격속도 증가";
		PET_SKILL_TEXT_PS2_HERO_CRT				= "{PS2_HERO_CRT}용사 크리티컬 증가량 {CRT}% 추가";
		PET_SKILL_TEXT_PS2_HERO_ATT_DUNGEON 	= "{PS2_HERO_ATT_DUNGEON}던전에서 용사 공격력 증가량 {ATT_D}% 추가";
		PET_SKILL_TEXT_PS2_HERO_CRT_RATE 		= "{PS2_HERO_CRT_RATE}용사 크리티컬 확률 {CRT_RATE}% 증가";
		PET_SKILL_TEXT_PS2_HERO_CRT_DUNGEON 	= "{PS2_HERO_CRT_DUNGEON}던전에서 용사 크리티컬 증가량 {CRT_D}% 추가";

		////////////////// sort3
		// *** 3번형 ***
		PET_SKILL_TEXT_PS3_EMBLE				= "{PS3_EMBLE}환생 시 명예 획득 {EMBLE}% 추가 획득";
		PET_SKILL_TEXT_PS3_SHOP_SELL_GOLD 		= "{PS3_SHOP_SELL_GOLD}상점 수익 증가량 {SHOP_SELL}% 추가";
		PET_SKILL_TEXT_PS3_SHOP_UP_GOLD 		= "{PS3_SHOP_UP_GOLD}상점 업그레이드 금액 감소";
		PET_SKILL_TEXT_PS3_SHOP_CHANGE_GOLD 	= "{PS3_SHOP_CHANGE_GOLD}상점 골드 교환 금액 {SHOP_CHANGE}% 상승";
		PET_SKILL_TEXT_PS3_MONSTER_JEWEL 		= "{PS3_MONSTER_JEWEL}몬스터 획득 재료 증가량 {MONSTER_JEWEL}% 추가";
		PET_SKILL_TEXT_PS3_MONSTER_GOLD 		= "{PS3_MONSTER_GOLD}몬스터 획득 골드 증가량 {MONSTER_GOLD}% 추가";

		////////////////// SORT5
		// *** 5번형 ***
		PET_SKILL_TEXT_PS5_3SHOP_RING 			= "{PS5_3SHOP_RING}3성 이상 [%] 기능 {3SHOP_RING}% 상승".Replace( "[%]", ACCESSORY_NAME[ 5 ] );
		// These sort-5 templates substitute an accessory name while they are being built. Replace
		// swaps "[%]" for ACCESSORY_NAME at indices 5, 6, 2 and 4, in that order, and leaves the
		// brace tokens in place. ACCESSORY_NAME must therefore hold at least seven entries before
		// this method runs. Because strings are immutable, later edits to that array do not reach
		// these fields.
		PET_SKILL_TEXT_PS5_3JELWE_RING 			= "{PS5_3JELWE_RING}3성 이상 [%] 기능 {3JELWE_RING}% 상승".Replace( "[%]", ACCESSORY_NAME[ 6 ] );
		PET_SKILL_TEXT_PS5_3HEROATT_RING 		= "{PS5_3HEROATT_RING}3성 이상 [%] 기능 {3HEROATT_RING}% 상승".Replace( "[%]", ACCESSORY_NAME[ 2 ] );
		PET_SKILL_TEXT_PS5_4EMBLE_RING 			= "{PS5_4EMBLE_RING}4성 이상 [%] 기능 {4EMBLE_RING}% 상승".Replace("[%]",ACCESSORY_NAME[4] );
		// The two all-ring templates contain no [%] token, so they take no accessory name.
		PET_SKILL_TEXT_PS5_5ALL_RING 			= "{PS5_5ALL_RING}5성 이상 모든 반지 기능 {5ALL_RING}% 상승";
		PET_SKILL_TEXT_PS5_6ALL_RING 			= "{PS5_6ALL_RING}6성 이상 모든 반지 기능 {6ALL_RING}% 상승";

		////////////////// SORT6 행운의 반지 ( 구 엠블)
		// *** 6번형 ***
		PET_SKILL_TEXT_PS6_EMBLE_10				= "{PS6_SKILL_1}{P} 능력 {EMBLE_LV1}% 상승".Replace( "{P}", HONOR_EMBLE[0] );
		// The sort-6 templates read HONOR_EMBLE at indices 0, 1, 2, 5, 6 and 7, so that array
		// needs at least eight entries. Its values are fixed into the text at this moment, and the
		// {PS6_SKILL_n} and level tokens stay for later substitution.
		PET_SKILL_TEXT_PS6_EMBLE_20				= "{PS6_SKILL_2}{P} 능력 {EMBLE_LV1}% 상승".Replace( "{P}", HONOR_EMBLE[1] );
		PET_SKILL_TEXT_PS6_EMBLE_30				= "{PS6_SKILL_3}{P} 능력 {EMBLE_LV1}% 상승".Replace( "{P}", HONOR_EMBLE[2] );
		PET_SKILL_TEXT_PS6_EMBLE_40				= "{PS6_SKILL_4}{P} 능력 {EMBLE_LV1}% 상승".Replace( "{P}", HONOR_EMBLE[5] );
		PET_SKILL_TEXT_PS6_EMBLE_50				= "{PS6_SKILL_5}{P} 능력 {EMBLE_LV1}% 상승".Replace( "{P}", HONOR_EMBLE[6] );
		PET_SKILL_TEXT_PS6_EMBLE_60				= "{PS6_SKILL_6}{P} 능력 {EMBLE_LV1}% 상승".Replace( "{P}", HONOR_EMBLE[7] );

		////////////////// SORT7
		// *** 7번형 ***
		PET_SKILL_TEXT_PS7_SHOP_SELL_GOLD		= "{PS7_SKILL_1}{P} 능력 {NECKLACE_LV1}% 상승".Replace( "{P}", NAME_SOUL_NECKLACE[ 4 ] );
		// The sort-7 templates read NAME_SOUL_NECKLACE at indices 4, 3, 2, 5, 6 and 0, so it needs
		// at least seven entries. Each template gets its own NECKLACE_LVn value token.
		PET_SKILL_TEXT_PS7_PET_CRT_WE			= "{PS7_SKILL_2}{P} 능력 {NECKLACE_LV2}% 상승".Replace( "{P}", NAME_SOUL_NECKLACE[ 3 ] );
		PET_SKILL_TEXT_PS7_PET_ATT_WE			= "{PS7_SKILL_3}{P} 능력 {NECKLACE_LV3}% 상승".Replace( "{P}", NAME_SOUL_NECKLACE[ 2 ] );
		PET_SKILL_TEXT_PS7_MONSTER_GOLD			= "{PS7_SKILL_4}{P} 능력 {NECKLACE_LV4}% 상승".Replace( "{P}", NAME_SOUL_NECKLACE[ 5 ] );
		PET_SKILL_TEXT_PS7_MONSTER_JEWEL		= "{PS7_SKILL_5}{P} 능력 {NECKLACE_LV5}% 상승".Replace( "{P}", NAME_SOUL_NECKLACE[ 6 ] );
		PET_SKILL_TEXT_PS7_HERO_ATT				= "{PS7_SKILL_6}{P} 능력 {NECKLACE_LV6}% 상승".Replace( "{P}", NAME_SOUL_NECKLACE[ 0 ] );


		// *** 공용소팅 ***
		PET_SKILL_TEXT_PS_ALL_X2					= "{PS_ALL2}모든 스킬 능력 {ALL_1}배 상승";
		// {ALL_1} and {ALL_2} are multipliers filled by the caller, as the surrounding "배" text
		// shows.
		PET_SKILL_TEXT_PS_ALL_X4					= "{PS_ALL4}모든 스킬 능력 {ALL_2}배 상승";


		// 6번 펫 오픈 조건
		PET_SORT6_OPEN_CONDITION[ 0 ]			= "스킬 오픈 : 5성 이상 반지 3개 이상 제작";
		// PET_SORT6_OPEN_CONDITION and PET_SORT7_OPEN_CONDITION each need at least eight slots (0
		// to 7) allocated before this method runs.
		PET_SORT6_OPEN_CONDITION[ 1 ]			= "스킬 오픈 : 5성 이상 반지 6개 이상 제작";
		PET_SORT6_OPEN_CONDITION[ 2 ]			= "스킬 오픈 : 5성 이상 반지 9개 이상 제작";
		PET_SORT6_OPEN_CONDITION[ 3 ]			= "스킬 오픈 : 6성 반지 3개 이상 제작";
		PET_SORT6_OPEN_CONDITION[ 4 ]			= "스킬 오픈 : 6성 반지 6개 이상 제작";
		PET_SORT6_OPEN_CONDITION[ 5 ]			= "스킬 오픈 : 6성 반지 9개 이상 제작";
		PET_SORT6_OPEN_CONDITION[ 6 ]			= "스킬 오픈 : 6성 반지 10개 이상 제작";
		PET_SORT6_OPEN_CONDITION[ 7 ]			= "스킬 오픈 : 6성 반지 20개 이상 제작";

		// 7번 펫 오픈 조건
		PET_SORT7_OPEN_CONDITION[ 0 ]			= "스킬 오픈 : 펫 초월 1회 이상";
		PET_SORT7_OPEN_CONDITION[ 1 ]			= "스킬 오픈 : 펫 초월 2회 이상";
		PET_SORT7_OPEN_CONDITION[ 2 ]			= "스킬 오픈 : 펫 초월 3회 이상";
		PET_SORT7_OPEN_CONDITION[ 3 ]			= "스킬 오픈 : 펫 초월 4회 이상";
		PET_SORT7_OPEN_CONDITION[ 4 ]			= "스킬 오픈 : 펫 초월 5회 이상";
		PET_SORT7_OPEN_CONDITION[ 5 ]			= "스킬 오픈 : 펫 초월 6회 이상";
		PET_SORT7_OPEN_CONDITION[ 6 ]			= "스킬 오픈 : 펫 초월 10회 이상";
		PET_SORT7_OPEN_CONDITION[ 7 ]			= "스킬 오픈 : 펫 초월 15회 이상";

		// 쌍둥이펫 능력치 x2
		PET_SORT6_DOUBLE_CONDITION				= "[936B46]스킬 능력 {P}배 : 최고 스테이지 {L} 이상";
		// {P} and {L} are substituted by the caller in both doubling-condition strings.
		PET_SORT7_DOUBLE_CONDITION				= "[936B46]스킬 능력 {P}배 : 각성 펫 {L}마리 이상";

		// 팝업내용
		PET_SORT1_TIP							= "전사형 기본 공격력은 영웅 공격력에 영향을 받습니다.\n( 영웅의 {P}% )";

		// The sort-1 tip above leaves its percentage as {P}, while this sort-4 tip has its
		// percentage written directly into the text.
		PET_SORT4_TIP							= "만능형 기본 공격력은 영웅 공격력에 영향을 받습니다.\n( 영웅의 120% )";

		// Member access binds tighter than +, so both Replace calls act only on the first literal.
		// The appended second line keeps {C1} and {C2} for the caller. With the values assigned
		// earlier, the first line reads "... 엠블형 , 펫지원형 펫은 스킬 오픈이 따로 존재합니다".
		PET_SORT6_TIP							= "[A6815CFF]{P1} , {P2} 펫은 스킬 오픈이 따로 존재합니다".Replace("{P1}",PS6_SORT).Replace("{P2}",PS7_SORT) +
													"\n[ffffff]반지 제작 갯수 [ffdd00]★5[-]({C1}). [ffdd00]★6[-]({C2})";

		// The same precedence applies here. Only {P1} and {P2} are resolved now, and the count
		// tokens {C1} and {C2} remain in the result.
		PET_SORT7_TIP							= "[A6815CFF]{P1} , {P2} 펫은 스킬 오픈이 따로 존재합니다".Replace("{P1}",PS6_SORT).Replace("{P2}",PS7_SORT) +
													"\n[ffdd00]현재 펫 초월 횟수 {C1}회 / 펫 조합 횟수 {C2}회";
		
		PET_SORT_BASE_TIP						= "[A6815CFF]오픈된 스킬은 모두 누적으로 적용이 되며 강화된 스킬은 환생 후 레벨업 없이 바로 오픈할 수 있습니다.";

		// {P} and {L} in the before-text, and {C} and {P} in the after-text, are all left for the
		// display code.
		PET_DOUBLE_TEXT_BEFORE					= "[936B46]스킬 능력 {P}배 : 강화 레벨 +{L}";
		PET_DOUBLE_TEXT_AFTER					= "{C}스킬 능력 {P}배";

		// Both bag strings use [%] as a placeholder, to be replaced by the caller.
		HONOR_EMBLE_BAG							= "[%]의 가방";
		HONOR_EMBLE_BAG_TEXT					= "구매 시 보유하고 있는 [%] 중 가장 높은 레벨의 능력이 적용됩니다";

		// SHIELD_ABILITY needs at least six slots. In entries 0 to 3 the [P] token is followed by
		// a literal percent sign, while entries 4 and 5 show a plain count.
		SHIELD_ABILITY[ 0 ]		= "상점 수익 +[P]%";
        SHIELD_ABILITY[ 1 ]		= "몬스터 골드 +[P]%";
        SHIELD_ABILITY[ 2 ]		= "몬스터 재료 +[P]%";
        SHIELD_ABILITY[ 3 ]		= "영웅 공격력 +[P]%";
        SHIELD_ABILITY[ 4 ]		= "던전 티켓 최대 보유량 +[P]";
        SHIELD_ABILITY[ 5 ]		= "보스 던전 입장 횟수 +[P]";
    }

}

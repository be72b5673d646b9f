
/// <summary>
/// Costume rules of the guard page: armor, helmet, shirt, pants and sock sets (35 of each, set n
/// is index n of every sort), wings, and the manager's wand and five-piece sets. The player's
/// state lives in DEF (levels, focus, stones, SUPER counts); the tables here are fixed.
///
/// Ownership is read differently per sort, as the callers do:
/// - ARMOR, HELMET: Level above 0 is owned. Armors 0 to 4 open on their own at a stage and are
///   then levelled with cash (LV.1 to CostumeMax+1); every other piece only goes 0 -> 1.
///   Indices 0 to 4 are kept in DEF.gCostumeAuto[s, i], 5 to 34 in DEF.gCostumeCash[s, i-5]
///   (s = 0 armor, 1 helmet), so the 5 + 30 slots hold the 35 rows.
/// - SHIRT, PANTS, SOCK: LevelElse -1 is not owned, 0 or more is owned; the value is the
///   counter some pieces grow (pets, rebirths, stages, one-hit kills).
/// - WING: DEF.gCostumeWing, below 0 not owned, else the level (1 to WING_MAX_LEVEL).
/// - MANAGER_*: LevelManagerElse 0 is not owned. The wand focus is the 0-based index; the other
///   manager focus values are 1-based with 0 meaning none.
///
/// A piece gives its ability while it is worn (focus), or for every owned piece of the sort once
/// that sort's magic box (DEF.gStone*) is bought: "applies the abilities of pieces purchased
/// without wearing".
/// </summary>
public static class DEF_COSTUME
{
	public enum SORT
	{
		SHIRT,
		PANTS,
		SOCK,
		HELMET,
		ARMOR,
		MANAGER_SHOES,
		MANAGER_CAPE,
		MANAGER_GLOVE,
		MANAGER_DRESS,
		WING,
		MANAGER_WAND,
		MANAGER_TIARA,
	}

	/// <summary>
	/// Armor that was earned by stage and not yet looked at ("new" badge), -1 for none. Set by
	/// page_field from CheckGet, cleared when that armor is worn.
	/// </summary>
	public static int gOpen = -1;

	/// <summary>Armors 0 to 4: the stage that has to be cleared to earn each one.</summary>
	private static readonly int[] AUTO_OPEN_STAGE = { 20, 50, 100, 200, 300 };

	/// <summary>Armors 0 to 4: cash per level-up (and to open one before its stage).</summary>
	private static readonly int[] UPGRADE_CASH = { 100, 150, 200, 250, 300 };

	private const int AUTO_COUNT = 5;
	private const int COSTUME_MAX_LEVEL = 10;

	/// <summary>
	/// Open price of armor and helmet n, encoded as the rows read it: below 100000 a soul price,
	/// above it 100000 plus a ruby price (100300 is 300 rubies). Shirt, pants and socks cost half.
	/// Armors 0 to 4 are bought with cash instead (getUpgradeCash).
	/// </summary>
	private static readonly int[] OPEN_PRICE =
	{
		500, 1000, 2000, 3000, 5000,										// 0 ~ 4
		100300, 100400, 100500, 100600, 100700, 100800, 101000,			// 5 ~ 11 성물 (SUPER)
		10000, 12000, 14000, 16000, 18000, 20000, 22000, 25000,			// 12 ~ 19
		30000,																// 20 산타
		101000, 101200, 101500, 102000,										// 21 ~ 24
		102500, 102500,														// 25 ~ 26
		40000, 50000, 60000, 80000,											// 27 ~ 30
		102000, 102000,														// 31 ~ 32 이벤트 (루비)
		40000, 40000,														// 33 ~ 34 이벤트 (소울)
	};

	private const int RUBY_PRICE = 100000;

	/// <summary>Manager wands 0 to 16: soul price.</summary>
	private static readonly int[] MANAGER_WEAPON_SOUL =
	{
		1000, 3000, 5000, 5000, 5000, 10000, 20000, 20000, 20000,
		30000, 30000, 30000, 50000, 50000, 50000, 80000, 100000,
	};

	/// <summary>
	/// Manager wands 0 to 16: ruby price, or above 100000 a knight-soul price (100100 is 100
	/// knight souls and no rubies).
	/// </summary>
	private static readonly int[] MANAGER_WEAPON_RUBY =
	{
		100, 300, 500, 500, 500, 1000, 2000, 2000, 2000,
		100100, 100100, 100100, 100200, 100200, 100200, 100300, 100500,
	};

	/// <summary>First and last index that can be awakened (SUPER).</summary>
	private const int SUPER_FIRST = 5;
	private const int SUPER_LAST = 11;
	/// <summary>CheckSUPER runs 1 (awakened, +0) to 11 (+10, max).</summary>
	private const int SUPER_MAX_COUNT = 11;

	private const int WING_MAX = 10;

	// ------------------------------------------------------------------
	// 보유 / 레벨

	/// <summary>Armor or helmet level, 0 = not owned.</summary>
	public static int Level(SORT nSort, int nIndex)
	{
		int s = SortRow(nSort);
		if (s < 0)
			return 0;
		if (nIndex < AUTO_COUNT)
			return DEF.gCostumeAuto[s, nIndex];
		return DEF.gCostumeCash[s, nIndex - AUTO_COUNT];
	}

	static void SetLevel(SORT nSort, int nIndex, int nLevel)
	{
		int s = SortRow(nSort);
		if (nIndex < AUTO_COUNT)
			DEF.gCostumeAuto[s, nIndex] = nLevel;
		else
			DEF.gCostumeCash[s, nIndex - AUTO_COUNT] = nLevel;
	}

	static int SortRow(SORT nSort)
	{
		if (nSort == SORT.ARMOR)
			return 0;
		if (nSort == SORT.HELMET)
			return 1;
		return -1;
	}

	/// <summary>Shirt, pants or sock: -1 not owned, else the piece's counter.</summary>
	public static int LevelElse(SORT nSort, int nIndex)
	{
		int[] list = ElseList(nSort);
		if (list == null)
			return -1;
		return list[nIndex];
	}

	/// <summary>
	/// Sets the counter of an owned shirt, pants or sock; a piece not owned is left alone, so
	/// counting never hands out a piece. Pieces with a maximum (getMaxCheckCount) stop there;
	/// awakening raises that maximum with the SUPER ability.
	/// </summary>
	public static void LevelElseSet(SORT nSort, int nIndex, int nLevel)
	{
		if (LevelElse(nSort, nIndex) < 0)
			return;

		int nMax = getMaxCheckCount(nSort, nIndex);
		if (nMax > 0)
		{
			nMax = nMax * AbilitySUPER(nSort, nIndex, CheckSUPER(nSort, nIndex)) / AbilitySUPER(nSort, nIndex, 0);
			if (nLevel > nMax)
				nLevel = nMax;
		}
		ElseList(nSort)[nIndex] = nLevel;
	}

	static int[] ElseList(SORT nSort)
	{
		if (nSort == SORT.SHIRT)
			return DEF.gCostumeShirt;
		if (nSort == SORT.PANTS)
			return DEF.gCostumePants;
		if (nSort == SORT.SOCK)
			return DEF.gCostumeSock;
		return null;
	}

	/// <summary>Manager piece: 0 not owned, 1 owned.</summary>
	public static int LevelManagerElse(SORT nSort, int nIndex)
	{
		return ManagerList(nSort)[nIndex];
	}

	/// <summary>
	/// True when all five pieces of manager set nID (robe, tiara, gloves, shoes, cape) are owned:
	/// the cape then doubles every ability of that set.
	/// </summary>
	public static bool LevelManagerElseSet(int nID)
	{
		return DEF.gManagerDress[nID] > 0 && DEF.gManagerTiara[nID] > 0 && DEF.gManagerGlove[nID] > 0
			&& DEF.gManagerShoes[nID] > 0 && DEF.gManagerCape[nID] > 0;
	}

	static int[] ManagerList(SORT nSort)
	{
		switch (nSort)
		{
			case SORT.MANAGER_WAND:		return DEF.gManagerWeapon;
			case SORT.MANAGER_DRESS:	return DEF.gManagerDress;
			case SORT.MANAGER_TIARA:	return DEF.gManagerTiara;
			case SORT.MANAGER_GLOVE:	return DEF.gManagerGlove;
			case SORT.MANAGER_SHOES:	return DEF.gManagerShoes;
			case SORT.MANAGER_CAPE:		return DEF.gManagerCape;
		}
		return null;
	}

	/// <summary>
	/// Number of 6-star rings that must have been made before manager piece nIndex works: set 0
	/// needs 9, 10, 11, 12 for robe, tiara, gloves, shoes (13 for the cape), set 1 the same plus
	/// 5.
	/// </summary>
	public static int MANAGER_NEED_6RING_COUNT(SORT nSort, int nIndex)
	{
		int nPiece = 0;
		switch (nSort)
		{
			case SORT.MANAGER_DRESS:	nPiece = 0; break;
			case SORT.MANAGER_TIARA:	nPiece = 1; break;
			case SORT.MANAGER_GLOVE:	nPiece = 2; break;
			case SORT.MANAGER_SHOES:	nPiece = 3; break;
			case SORT.MANAGER_CAPE:		nPiece = 4; break;
		}
		return 9 + nIndex * 5 + nPiece;
	}

	// ------------------------------------------------------------------
	// 구매

	/// <summary>
	/// Armor or helmet bought (the price is paid by the caller). Armors 0 to 4 gain a level each
	/// time; any other piece just becomes owned at level 1.
	/// </summary>
	public static void Buy(SORT nSort, int nIndex)
	{
		int nLevel = Level(nSort, nIndex);
		if (nSort == SORT.ARMOR && nIndex < AUTO_COUNT)
			SetLevel(nSort, nIndex, nLevel + 1);
		else if (nLevel == 0)
			SetLevel(nSort, nIndex, 1);
	}

	/// <summary>Shirt, pants or sock bought: owned with its counter at 0.</summary>
	public static void BuyElse(SORT nSort, int nIndex)
	{
		if (LevelElse(nSort, nIndex) < 0)
			ElseList(nSort)[nIndex] = 0;
	}

	/// <summary>
	/// Open price in the rows' encoding: below 100000 soul, from 100000 up 100000 plus rubies.
	/// Armors 0 to 4 return their cash price.
	/// </summary>
	public static int getOpenCash(SORT nSort, int nIndex)
	{
		if (nSort == SORT.ARMOR && nIndex < AUTO_COUNT)
			return getUpgradeCash(nIndex);

		int nPrice = OPEN_PRICE[nIndex];
		if (nSort == SORT.SHIRT || nSort == SORT.PANTS || nSort == SORT.SOCK)
		{
			if (nPrice > RUBY_PRICE)
				return RUBY_PRICE + (nPrice - RUBY_PRICE) / 2;
			return nPrice / 2;
		}
		return nPrice;
	}

	/// <summary>Cash for one level of armor 0 to 4.</summary>
	public static int getUpgradeCash(int nIndex)
	{
		return UPGRADE_CASH[nIndex];
	}

	/// <summary>Highest level of armors 0 to 4 that still shows a number; one more is MAX.</summary>
	public static int CostumeMax(int nIndex)
	{
		return COSTUME_MAX_LEVEL;
	}

	/// <summary>
	/// Price of a sort's magic box: cash for armor and helmet, soul for every other sort.
	/// </summary>
	public static int getStoneCash(SORT nSort)
	{
		switch (nSort)
		{
			case SORT.ARMOR:
			case SORT.HELMET:
				return 3000;
			case SORT.SHIRT:
			case SORT.PANTS:
			case SORT.SOCK:
				return 30000;
		}
		return 50000;
	}

	public static int getManagerWeaponSoul(int nIndex)
	{
		return MANAGER_WEAPON_SOUL[nIndex];
	}

	public static int getManagerWeaponRuby(int nIndex)
	{
		return MANAGER_WEAPON_RUBY[nIndex];
	}

	/// <summary>Sets 31 to 34 are event sets, offered through the event costume popup first.</summary>
	public static bool EVENT_COSTUME(int nIndex)
	{
		return nIndex >= 31 && nIndex <= 34;
	}

	// ------------------------------------------------------------------
	// 착용

	/// <summary>
	/// Worn piece of a sort: -1 for none on armor, helmet, shirt, pants, socks and wings; the
	/// wand index; 1-based (0 none) for the other manager pieces.
	/// </summary>
	public static int getFocus(SORT nSort)
	{
		switch (nSort)
		{
			case SORT.ARMOR:			return DEF.gFocusArmor;
			case SORT.HELMET:			return DEF.gFocusHelmet;
			case SORT.SHIRT:			return DEF.gFocusShirt;
			case SORT.PANTS:			return DEF.gFocusPants;
			case SORT.SOCK:				return DEF.gFocusSock;
			case SORT.WING:				return DEF.gFocusWing;
			case SORT.MANAGER_WAND:		return DEF.gFocusManager;
			case SORT.MANAGER_DRESS:	return DEF.gFocusManagerDress;
			case SORT.MANAGER_TIARA:	return DEF.gFocusManagerTiara;
			case SORT.MANAGER_GLOVE:	return DEF.gFocusManagerGlove;
			case SORT.MANAGER_SHOES:	return DEF.gFocusManagerShoes;
			case SORT.MANAGER_CAPE:		return DEF.gFocusManagerCape;
		}
		return -1;
	}

	public static void setFocus(SORT nSort, int nFocus)
	{
		switch (nSort)
		{
			case SORT.ARMOR:			DEF.gFocusArmor = nFocus; break;
			case SORT.HELMET:			DEF.gFocusHelmet = nFocus; break;
			case SORT.SHIRT:			DEF.gFocusShirt = nFocus; break;
			case SORT.PANTS:			DEF.gFocusPants = nFocus; break;
			case SORT.SOCK:				DEF.gFocusSock = nFocus; break;
			case SORT.WING:				DEF.gFocusWing = nFocus; break;
			case SORT.MANAGER_WAND:		DEF.gFocusManager = nFocus; break;
			case SORT.MANAGER_DRESS:	DEF.gFocusManagerDress = nFocus; break;
			case SORT.MANAGER_TIARA:	DEF.gFocusManagerTiara = nFocus; break;
			case SORT.MANAGER_GLOVE:	DEF.gFocusManagerGlove = nFocus; break;
			case SORT.MANAGER_SHOES:	DEF.gFocusManagerShoes = nFocus; break;
			case SORT.MANAGER_CAPE:		DEF.gFocusManagerCape = nFocus; break;
		}
	}

	static int getStone(SORT nSort)
	{
		switch (nSort)
		{
			case SORT.ARMOR:			return DEF.gStoneArmor;
			case SORT.HELMET:			return DEF.gStoneHelmet;
			case SORT.SHIRT:			return DEF.gStoneShirt;
			case SORT.PANTS:			return DEF.gStonePants;
			case SORT.SOCK:				return DEF.gStoneSock;
			case SORT.WING:				return DEF.gStoneWing;
			case SORT.MANAGER_WAND:		return DEF.gStoneManager;
			case SORT.MANAGER_DRESS:	return DEF.gStoneManagerDress;
			case SORT.MANAGER_TIARA:	return DEF.gStoneManagerTiara;
			case SORT.MANAGER_GLOVE:	return DEF.gStoneManagerGlove;
			case SORT.MANAGER_SHOES:	return DEF.gStoneManagerShoes;
			case SORT.MANAGER_CAPE:		return DEF.gStoneManagerCape;
		}
		return -1;
	}

	/// <summary>
	/// Whether piece nIndex of the sort gives its ability: it is worn, or the sort's magic box is
	/// bought. nIndex is compared as getFocus returns it (1-based for the manager pieces other
	/// than the wand). Ownership is checked by the callers.
	/// </summary>
	public static bool CHECK_SET(SORT nSort, int nIndex)
	{
		if (getStone(nSort) > 0)
			return true;
		return getFocus(nSort) == nIndex;
	}

	/// <summary>All five pieces (armor, helmet, shirt, pants, socks) of set nSet are owned.</summary>
	public static bool CheckFullSet(int nSet)
	{
		return Level(SORT.ARMOR, nSet) > 0 && Level(SORT.HELMET, nSet) > 0
			&& LevelElse(SORT.SHIRT, nSet) >= 0 && LevelElse(SORT.PANTS, nSet) >= 0 && LevelElse(SORT.SOCK, nSet) >= 0;
	}

	public static bool CheckFullSet_11()
	{
		return CheckFullSet(11);
	}

	public static bool CheckFullSet_12()
	{
		return CheckFullSet(12);
	}

	public static bool CheckFullSet_13()
	{
		return CheckFullSet(13);
	}

	public static bool CheckFullSet_25()
	{
		return CheckFullSet(25);
	}

	public static bool CheckFullSet_26()
	{
		return CheckFullSet(26);
	}

	// ------------------------------------------------------------------
	// 스테이지로 얻는 갑옷 (0 ~ 4)

	/// <summary>Stage to clear for armor 0 to 4 to open on its own; 0 for every other piece.</summary>
	public static int AutoOpenStage(SORT nSort, int nIndex)
	{
		if (nSort == SORT.ARMOR && nIndex >= 0 && nIndex < AUTO_COUNT)
			return AUTO_OPEN_STAGE[nIndex];
		return 0;
	}

	/// <summary>The next armor still to be earned by stage, or -1 when all five are owned.</summary>
	public static int getArmor()
	{
		for (int i = 0; i < AUTO_COUNT; i++)
		{
			if (Level(SORT.ARMOR, i) == 0)
				return i;
		}
		return -1;
	}

	/// <summary>
	/// Called as a stage is cleared: the first armor whose stage has been cleared (the current
	/// stage is past it) and that is not owned yet opens at level 1. Returns its index, or -1.
	/// </summary>
	public static int CheckGet()
	{
		for (int i = 0; i < AUTO_COUNT; i++)
		{
			if (Level(SORT.ARMOR, i) == 0 && DEF.STAGE > AUTO_OPEN_STAGE[i])
			{
				SetLevel(SORT.ARMOR, i, 1);
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Armors 0 to 4 awaken once levelled past CostumeMax (shown as MAX): their chance or count
	/// effect grows (x5 material, x50 critical, doubled stacks, the best building's gold).
	/// </summary>
	public static void CheckGetAwake()
	{
		for (int i = 0; i < AUTO_COUNT; i++)
		{
			if (Level(SORT.ARMOR, i) > CostumeMax(i))
				DEF.gArmorAwake[i] = 1;
		}
	}

	public static bool getAwake(SORT nSort, int nIndex)
	{
		if (nSort != SORT.ARMOR)
			return false;
		return DEF.gArmorAwake[nIndex] > 0;
	}

	/// <summary>
	/// Ability of armor 0 to 4 at its level (0 when not owned):
	/// 0 material x2 chance in %, 1 seconds between instant shop sales, 2 most critical stacks,
	/// 3 monster HP taken by a skill in %, 4 chance of a x30 critical out of 200.
	/// </summary>
	public static float getAbillity(SORT nSort, int nIndex)
	{
		return AbillityAt(nSort, nIndex, Level(nSort, nIndex));
	}

	static int AbillityAt(SORT nSort, int nIndex, int nLevel)
	{
		if (nSort != SORT.ARMOR || nLevel <= 0)
			return 0;
		int n = nLevel - 1;
		switch (nIndex)
		{
			case 0: return 10 + n * 2;
			case 1: return 60 - n * 5;
			case 2: return 3 + n;
			case 3: return 20 + n * 5;
			case 4: return 10 + n * 2;
		}
		return 0;
	}

	/// <summary>What the next level adds (seconds taken off for armor 1).</summary>
	public static int getAbillityUP(SORT nSort, int nIndex)
	{
		int nLevel = Level(nSort, nIndex);
		return System.Math.Abs(AbillityAt(nSort, nIndex, nLevel + 1) - AbillityAt(nSort, nIndex, nLevel));
	}

	public static string getAbillityText(SORT nSort, int nIndex, float nValue)
	{
		int nShow = (int)nValue;
		string text = GLOBAL.COSTUME_EFFECT_1;
		switch (nIndex)
		{
			case 1: text = GLOBAL.COSTUME_EFFECT_2; break;
			case 2: text = GLOBAL.COSTUME_EFFECT_3; break;
			case 3: text = GLOBAL.COSTUME_EFFECT_4; break;
			case 4: nShow = nShow / 2; break;	// out of 200, shown in %
		}
		return text.Replace("[%]", nShow.ToString());
	}

	public static string getAbillityUPText(SORT nSort, int nIndex, int nValue)
	{
		int nShow = nValue;
		string text = GLOBAL.COSTUME_EFFECT_UP_1;
		switch (nIndex)
		{
			case 1: text = GLOBAL.COSTUME_EFFECT_UP_2; break;
			case 2: text = GLOBAL.COSTUME_EFFECT_UP_3; break;
			case 4: nShow = nShow / 2; break;
		}
		return text.Replace("[%]", nShow.ToString());
	}

	/// <summary>
	/// Shirt, pants and sock counters with a cap, for the "count/max" label: set 5 counts 5+
	/// star rings (100% each, max 500%), set 6 every 5 one-hit kills (10% each, max 500%).
	/// </summary>
	public static int getMaxCheckCount(SORT nSort, int nIndex)
	{
		if (ElseList(nSort) == null)
			return 0;
		if (nIndex == 5)
			return 5;
		if (nIndex == 6)
			return 50;
		return 0;
	}

	// ------------------------------------------------------------------
	// 각성 (SUPER)

	/// <summary>Sets 5 to 11 can be awakened.</summary>
	public static bool IsSUPER(int nIndex)
	{
		return nIndex >= SUPER_FIRST && nIndex <= SUPER_LAST;
	}

	static int[] SuperList(SORT nSort)
	{
		switch (nSort)
		{
			case SORT.ARMOR:	return DEF.gCostumeArmorSUPER;
			case SORT.HELMET:	return DEF.gCostumeHelmetSUPER;
			case SORT.SHIRT:	return DEF.gCostumeShirtSUPER;
			case SORT.PANTS:	return DEF.gCostumePantsSUPER;
			case SORT.SOCK:		return DEF.gCostumeSockSUPER;
		}
		return null;
	}

	/// <summary>
	/// Awakening count: 0 not awakened, 1 awakened (+0) up to 11 (+10, max). A piece index of -1
	/// (nothing worn) reads 0.
	/// </summary>
	public static int CheckSUPER(SORT nSort, int nIndex)
	{
		int[] list = SuperList(nSort);
		if (list == null || nIndex < 0 || nIndex >= list.Length)
			return 0;
		return list[nIndex];
	}

	/// <summary>Awakens the piece, or raises its awakening by one (costs are paid by the caller).</summary>
	public static void BuySUPER(SORT nSort, int nIndex)
	{
		SuperList(nSort)[nIndex]++;
	}

	/// <summary>
	/// The piece's ability for an awakening count (0 = not awakened, used as the base):
	/// - armor/helmet 5: % attack/critical per opened pet skill, 20 base, 30 rising when awakened;
	/// - armor/helmet 6: % attack/critical multiplier, 300 (x3, dungeon only) rising when awakened;
	/// - armor/helmet 7 to 11: % the sword's upgrade cost drops per awakening level (1);
	/// - shirt/pants/socks 5 and 6: the cap in %, 500 rising to 1000;
	/// - shirt/pants/socks 7 to 11: % gold or material, from 100 when awakened.
	/// Higher levels add more than lower ones.
	/// </summary>
	public static int AbilitySUPER(SORT nSort, int nIndex, int nCount)
	{
		int n = nCount - 1;
		int grow = n * (n + 1) / 2;		// 0, 1, 3, 6, 10 ... : 레벨이 높을수록 상승폭 증가
		bool armor = nSort == SORT.ARMOR || nSort == SORT.HELMET;

		if (nIndex == 5 && armor)
			return nCount > 0 ? 30 + grow * 2 : 20;
		if (nIndex == 6 && armor)
			return nCount > 0 ? 300 + grow * 20 : 300;
		if (armor)
			return nCount > 0 ? 1 : 0;

		if (nIndex == 5 || nIndex == 6)
			return nCount > 0 ? 500 + n * 50 : 500;
		return nCount > 0 ? 100 + grow * 10 : 0;
	}

	public static int AbilitySUPER_MAX(SORT nSort, int nIndex)
	{
		return AbilitySUPER(nSort, nIndex, SUPER_MAX_COUNT);
	}

	/// <summary>Cash to awaken armor or helmet nIndex.</summary>
	public static int GET_SUPER_UP_CASH(int nIndex)
	{
		return 5000 + (nIndex - SUPER_FIRST) * 1000;
	}

	/// <summary>Soul to awaken shirt, pants or socks nIndex.</summary>
	public static int GET_SUPER_UP_SOUL(int nIndex)
	{
		return 50000 + (nIndex - SUPER_FIRST) * 10000;
	}

	/// <summary>Super costume tickets to awaken piece nIndex of any sort.</summary>
	public static int GET_SUPER_UP_TICKET(int nIndex)
	{
		return 1 + (nIndex - SUPER_FIRST) / 2;
	}

	/// <summary>Whether the awakened look of an armor or helmet is shown (1) or not (0).</summary>
	public static int GetSUPER_TakeON(SORT nSort, int nIndex)
	{
		if (nSort == SORT.ARMOR)
			return DEF.gTakeON_ArmorSUPER[nIndex];
		if (nSort == SORT.HELMET)
			return DEF.gTakeON_HelmetSUPER[nIndex];
		return 0;
	}

	public static void SetSUPER_TakeON(SORT nSort, int nIndex, int nValue)
	{
		if (nSort == SORT.ARMOR)
			DEF.gTakeON_ArmorSUPER[nIndex] = nValue;
		else if (nSort == SORT.HELMET)
			DEF.gTakeON_HelmetSUPER[nIndex] = nValue;
	}

	/// <summary>
	/// Percent chance that a rebirth at this stage gives a super costume ticket: 1% per 100
	/// stages, at most 100.
	/// </summary>
	public static int GET_PERCENT_TO_GET(int nStage)
	{
		int nPercent = nStage / 100;
		return nPercent > 100 ? 100 : nPercent;
	}

	// ------------------------------------------------------------------
	// 날개

	/// <summary>
	/// Level of wing nWing as its ability uses it: 0 unless the wing is owned and worn, or the
	/// wing box is bought.
	/// </summary>
	public static int GET_WING_LEVEL(int nWing)
	{
		int nLevel = DEF.gCostumeWing[nWing];
		if (nLevel <= 0)
			return 0;
		if (CHECK_SET(SORT.WING, nWing))
			return nLevel;
		return 0;
	}

	/// <summary>A wing levels up to 10 (the abilities jump at LV.10).</summary>
	public static int WING_MAX_LEVEL(int nWing)
	{
		return WING_MAX;
	}

	/// <summary>Rubies to buy wing nWing (the wing before it must be owned).</summary>
	public static int WING_RUBY(int nWing)
	{
		return 300 + nWing * 100;
	}

	/// <summary>Knight souls per level-up of wing nWing.</summary>
	public static int WING_LEVELUP_KNIGHT(int nWing)
	{
		return 50 + nWing * 10;
	}

	/// <summary>Souls per level-up of wing nWing.</summary>
	public static int WING_LEVELUP_SOUL(int nWing)
	{
		return 5000 + nWing * 1000;
	}
}

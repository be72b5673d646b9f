using System.Text;
using UnityEngine;
using ScottGarland;

/// <summary>
/// The father's (king's) emblem items. The bag is DEF.gFatherItem[100]: -1 is an empty place,
/// otherwise star * 100 + item index, so a higher value is a higher star. The slots are
/// DEF.gFatherItemSetting[20]: -1 is empty, otherwise the bag index of the item set there. Slots
/// 0 to DEF.gFatherItemSlotCount are open.
/// Item indices follow GLOBAL.FATHER_ITEM_NAME: 0..7 essences, 8..15 totems, 16 warrior medal,
/// 17 power shoes, 18..21 power gloves and medals.
/// </summary>
public class DEF_Balancing_Emble_Father
{
	/// <summary>
	/// The hero's attack and critical items, by the stage they work on: ATT and CRT on even
	/// stages (items 18, 19), ATT_EVEN and CRT_EVEN on odd stages (items 20, 21).
	/// </summary>
	public enum ITME_KIND_EXTENSION
	{
		ATT = 18,
		CRT = 19,
		ATT_EVEN = 20,
		CRT_EVEN = 21,
	}

	private const int ITEM_KIND_COUNT = 22;
	private const int STAR_UNIT = 100;

	/// <summary>
	/// Ability per star, by item index: monsters caught per jump for the essences, percents for
	/// the rest. Ability(nIndex, nStar) is this times nStar + 1.
	/// </summary>
	private static readonly int[] ABILITY_PER_STAR =
	{
		2, 2, 2, 2, 2, 2, 2, 2,
		10, 10, 10, 10, 10, 10, 10, 10,
		10, 5, 10, 10, 10, 10,
	};

	private static readonly StringBuilder m_TempStr = new StringBuilder();

	//------------------------------------------------------------------------
	// 가방

	/// <summary>
	/// Puts a new item in the first empty bag place and returns that place, or -1 when the bag is
	/// full.
	/// </summary>
	public static int AddNewItem(int nIndex, int nStar)
	{
		for (int i = 0; i < DEF.gFatherItem.Length; i++)
		{
			if (DEF.gFatherItem[i] < 0)
			{
				DEF.gFatherItem[i] = nStar * STAR_UNIT + nIndex;
				return i;
			}
		}
		return -1;
	}

	public static void DeleteItem(int nList)
	{
		DEF.gFatherItem[nList] = -1;
	}

	public static int ItemHaveCount()
	{
		int nCount = 0;
		for (int i = 0; i < DEF.gFatherItem.Length; i++)
		{
			if (DEF.gFatherItem[i] >= 0)
				nCount++;
		}
		return nCount;
	}

	/// <summary>
	/// The stored value of bag place nList (star * 100 + index, or -1).
	/// </summary>
	public static int ItemInfo(int nList)
	{
		return DEF.gFatherItem[nList];
	}

	/// <summary>
	/// Item index of bag place nList, or -1 when the place is empty.
	/// </summary>
	public static int ItemInfoIndex(int nList)
	{
		if (DEF.gFatherItem[nList] < 0)
			return -1;
		return DEF.gFatherItem[nList] % STAR_UNIT;
	}

	/// <summary>
	/// Star of bag place nList, or 0 when the place is empty.
	/// </summary>
	public static int ItemInfoStar(int nList)
	{
		if (DEF.gFatherItem[nList] < 0)
			return 0;
		return DEF.gFatherItem[nList] / STAR_UNIT;
	}

	//------------------------------------------------------------------------
	// 슬롯

	/// <summary>
	/// The bag place set in slot nSlot, or -1.
	/// </summary>
	public static int ItemInfoSetting(int nSlot)
	{
		return DEF.gFatherItemSetting[nSlot];
	}

	/// <summary>
	/// Sets bag place nList in slot nSlot; -1 takes the slot's item off.
	/// </summary>
	public static void ItemSetting(int nSlot, int nList)
	{
		DEF.gFatherItemSetting[nSlot] = nList;
	}

	/// <summary>
	/// The slot that bag place nList is set in, or -1.
	/// </summary>
	public static int IsSetting(int nList)
	{
		for (int i = 0; i < DEF.gFatherItemSetting.Length; i++)
		{
			if (DEF.gFatherItemSetting[i] == nList)
				return i;
		}
		return -1;
	}

	/// <summary>
	/// The bag place of the set item with index nIndex, or -1 when none is set. Only one item of an
	/// index can be set.
	/// </summary>
	public static int IsSettingItem(int nIndex)
	{
		for (int i = 0; i < DEF.gFatherItemSetting.Length; i++)
		{
			int nList = DEF.gFatherItemSetting[i];
			if (nList >= 0 && ItemInfoIndex(nList) == nIndex)
				return nList;
		}
		return -1;
	}

	public static int IsSettingItem(ITME_KIND_EXTENSION nKind)
	{
		return IsSettingItem((int)nKind);
	}

	/// <summary>
	/// Ruby to open the next slot: 1000 for the second slot, 1000 more for each after.
	/// </summary>
	public static int OpenSlotRuby
	{
		get { return 1000 * (DEF.gFatherItemSlotCount + 1); }
	}

	//------------------------------------------------------------------------
	// 능력

	/// <summary>
	/// nStar counts from 0 (callers pass star - 1): a 1-star totem gives 10%, a 3-star 30%.
	/// </summary>
	public static int Ability(int nIndex, int nStar)
	{
		return ABILITY_PER_STAR[nIndex] * (nStar + 1);
	}

	public static string ItemSprite(int nIndex)
	{
		if (nIndex < 0)
			return string.Empty;

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("father_item_");
		m_TempStr.Append(nIndex);
		return m_TempStr.ToString();
	}

	/// <summary>
	/// Name, then the effect with [P] filled in for the star.
	/// </summary>
	public static string Text(int nIndex, int nStar)
	{
		if (nIndex < 0)
			return string.Empty;

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(GLOBAL.FATHER_ITEM_NAME[nIndex]);
		m_TempStr.Append("\n");
		m_TempStr.Append(GLOBAL.FATHER_ITEM_TEXT[nIndex].Replace("[P]", Ability(nIndex, nStar - 1).ToString()));
		return m_TempStr.ToString();
	}

	//------------------------------------------------------------------------
	// 획득

	/// <summary>
	/// A random item index for a new item.
	/// </summary>
	public static int GetNewItem
	{
		get { return Random.Range(0, ITEM_KIND_COUNT); }
	}

	/// <summary>
	/// Star of an item drawn with a father's emblem: 1 at 80%, 2 at 15%, 3 at 5%.
	/// </summary>
	public static int GetNewItemStar
	{
		get
		{
			int nRandom = Random.Range(0, 100);
			if (nRandom < 80) return 1;
			if (nRandom < 95) return 2;
			return 3;
		}
	}

	//------------------------------------------------------------------------
	// 교환

	/// <summary>
	/// Honor emblems for the first exchange: 1000, times 100 for each reset of the exchange count
	/// (DEF.gFatherEmblemResettime).
	/// </summary>
	public static BigInteger START_EMBLE
	{
		get
		{
			BigInteger nValue = 1000;
			for (long i = 0; i < DEF.gFatherEmblemResettime; i++)
				nValue *= 100;
			return nValue;
		}
	}

	/// <summary>
	/// Honor emblems for nCount exchanges that start nFrom exchanges after the ones already made.
	/// Exchange k (counting from 0 since the last reset) costs START_EMBLE * (k + 1), so with no
	/// exchange made EXCHANGE_EMBLEM(0, 3) is START_EMBLE * 6.
	/// </summary>
	public static BigInteger EXCHANGE_EMBLEM(int nFrom, int nCount)
	{
		long nFirst = DEF.gFatherExchangeCount + nFrom + 1;
		long nLast = nFirst + nCount - 1;
		return START_EMBLE * (nCount * (nFirst + nLast) / 2);
	}
}

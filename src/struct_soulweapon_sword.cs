/*
 * Holds static stat tables for soul swords and turns them into values and display text. Init must
 * run once to fill entries 0 to 14, three per grade from 1 to 5. The getters then scale those base
 * values by plus or level. Title and TitleVaule pair a label with its formatted value for a given
 * stat slot.
 */
using UnityEngine;
using System.Text;

public class struct_soulweapon_sword : MonoBehaviour
{
	public const int MAX = 9;

	public static void Init()
	{
		//////////////
		// Normal  //
		//////////////
		// 각 무기 별 'SoulOrbPage의 Label 설정'과 'UBSaveData의 GetItemSoulWeapon 부분 설정' 필요
		//	nIndex, nGrade, nATT, nSoulATT, nBestLevel, nSuperATT, nSuperRATE, nSuperMax, nLuck
		SetData(0, 1, 50, 3, 40, 15, 5, 100, 1);
		SetData(1, 1, 70, 2, 40, 10, 10, 100, 1);
		SetData(2, 1, 100, 1, 40, 5, 15, 100, 1);

		//////////////
		// Rare    //
		//////////////
		SetData(3, 2, 100, 7, 48, 17, 10, 150, 2);
		SetData(4, 2, 140, 5, 48, 12, 15, 150, 2);
		SetData(5, 2, 200, 3, 48, 7, 20, 150, 2);

		//////////////
		// Perfect //
		//////////////
		SetData(6, 3, 200, 14, 56, 19, 15, 200, 3);
		SetData(7, 3, 280, 10, 56, 14, 20, 200, 3);
		SetData(8, 3, 400, 6, 56, 9, 25, 200, 3);

		//////////////
		// Legend  //
		//////////////
		SetData(9, 4, 300, 27, 64, 21, 20, 250, 4);
		SetData(10, 4, 420, 19, 64, 16, 25, 250, 4);
		SetData(11, 4, 600, 11, 64, 11, 30, 250, 4);

		////////////////
		// Ancient   //
		////////////////
		SetData(12, 5, 400, 40, 72, 23, 25, 300, 5);
		SetData(13, 5, 560, 28, 72, 18, 30, 300, 5);
		SetData(14, 5, 800, 16, 72, 13, 35, 300, 5);
	}


	public static void SetData(int nIndex, int nGrade, int nATT, int nSoulATT, int nBestLevel, int nSuperATT, int nSuperRATE, int nSuperMax, int nLuck)
	{
		gGRADE[nIndex]			= nGrade;
		gATT[nIndex]			= nATT;
		gSoulATT[nIndex]		= nSoulATT;
		gBestLevel[nIndex]		= nBestLevel;
		
		gSuperATT[nIndex]		= nSuperATT;
		gSuperRATE[nIndex]		= nSuperRATE;
		gSuperMax[nIndex]		= nSuperMax;
		gLuck[nIndex]			= nLuck;
	}


	public static int GRADE(int nIndex)
	{
		return gGRADE[nIndex];
	}
	public static int ATT(int nIndex, int nPlus)
	{
		// Attack grows by the full base per plus; for example, index 4 at plus 2 gives 140 + 2 ×
		// 140 = 420.
		return gATT[nIndex] + nPlus * gATT[nIndex];
	}
	public static int SoulATT(int nIndex, int nPlus)
	{
		return gSoulATT[nIndex] + nPlus;
	}
	public static int BestLevel(int nIndex)
	{
		return gBestLevel[nIndex];
	}
	public static int SuperATT(int nIndex, int nLevel)
	{
		// The level bonus uses integer division, then doubles past level 10 and is capped at 100.
		// For example, index 0 at level 12 gives 15 + 180 / 10 = 33, doubled to 66.
		int nResult = gSuperATT[nIndex] + gSuperATT[nIndex] * nLevel / 10;

		if (nLevel > 10)
			nResult *= 2;

		nResult = nResult > 100 ? 100 : nResult;

		return nResult;
	}
	public static int SuperRATE(int nIndex, int nLevel)
	{
		// Adds one point per level, doubles past level 10 and caps at 100. For example, index 14
		// at level 11 gives (35 + 11) × 2 = 92.
		int nResult = gSuperRATE[nIndex] + nLevel;

		if (nLevel > 10)
			nResult *= 2;

		nResult = nResult > 100 ? 100 : nResult;

		return nResult;
	}
	public static int SuperMax(int nIndex, int nLevel)
	{
		// Adds half the base per level and doubles past level 10, with no cap. For example, index
		// 0 at level 4 gives 100 + 400 / 2 = 300.
		int nResult = gSuperMax[nIndex] + gSuperMax[nIndex] * nLevel / 2;

		if (nLevel > 10)
			nResult *= 2;

		return nResult;
	}
	public static int Luck(int nIndex)
	{
		return gLuck[nIndex];
	}
	/// <summary>
	/// Labels carry a colour tag for each grade above the first; indices outside 0 to 14 get an
	/// empty string.
	/// </summary>
	public static string Name(int nIndex)
	{
		if (nIndex == 0)
			return "[노멀] 영혼의 장검";
		else if (nIndex == 1)
			return "[노멀] 날카로운 영혼검";
		else if (nIndex == 2)
			return "[노멀] 차가운 영혼검";

		else if (nIndex == 3)
			return "[FFD800FF][레어] 암흑의 영혼검";
		else if (nIndex == 4)
			return "[FFD800FF][레어] 내면의 영혼검";
		else if (nIndex == 5)
			return "[FFD800FF][레어] 악령의 영혼검";

		else if (nIndex == 6)
			return "[72FF00FF][희귀] 마법사의 영혼검";
		else if (nIndex == 7)
			return "[72FF00FF][희귀] 천상의 영혼검";
		else if (nIndex == 8)
			return "[72FF00FF][희귀] 마녀의 영혼검";

		else if (nIndex == 9)
			return "[00FFCAFF][영웅] 기사단장의 영혼검";
		else if (nIndex == 10)
			return "[00FFCAFF][영웅] 국왕의 영혼검";
		else if (nIndex == 11)
			return "[00FFCAFF][영웅] 드래곤의 숨결";

		else if (nIndex == 12)
			return "[C600FFFF][고대] 대마왕의 영혼검";
		else if (nIndex == 13)
			return "[C600FFFF][고대] 붉은마왕의 영혼검";
		else if (nIndex == 14)
			return "[C600FFFF][고대] 천사의 영혼검";

		return string.Empty;
	}
	public static string Title(int nTitle, int nWeapon)
	{
		if (nTitle == 0)
			return "[ffdd00]영혼 공격력";
		else if (nTitle == 1)
			return "슈퍼 타격";
		else if (nTitle == 2)
			return "슈퍼 타격 확률";
		else if (nTitle == 3)
			return "슈퍼 타격 횟수";
		else if (nTitle == 4)
			return "필드 공격력";
		else if (nTitle == 5)
		{
			// The luck row is shown only for a weapon with positive luck; titles above 5 return
			// null.
			if (gLuck[nWeapon] > 0)
				return "행운";
			else
				return null;
		}
		else
			return null;
	}
	public static string TitleVaule(int nTitle, int nWeapon, int nPlus, int nLevel)
	{
		// The builder is static and shared, and it is cleared on each call; the returned string is
		// a separate copy.
		m_TempStr.Remove(0, m_TempStr.Length);

		if (nTitle == 0)
		{
			m_TempStr.Append("[ffdd00]");
			m_TempStr.Append(SoulATT(nWeapon, nPlus));
			return m_TempStr.ToString();
		}
		else if (nTitle == 1)
		{
			m_TempStr.Append(SuperATT(nWeapon, nLevel));
			m_TempStr.Append("%");
			return m_TempStr.ToString();
		}
		else if (nTitle == 2)
		{
			m_TempStr.Append(SuperRATE(nWeapon, nLevel));
			m_TempStr.Append("%");
			return m_TempStr.ToString();
		}
		else if (nTitle == 3)
		{
			// Shows the current count from DEF against this weapon's maximum.
			m_TempStr.Append(DEF.gSuperCrtCount);
			m_TempStr.Append("/");
			m_TempStr.Append(SuperMax(nWeapon, nLevel));
			return m_TempStr.ToString();
		}
		else if (nTitle == 4)
		{
			m_TempStr.Append("+");
			m_TempStr.Append(ATT(nWeapon, nPlus));
			m_TempStr.Append("%");
			return m_TempStr.ToString();
		}
		else if (nTitle == 5)
		{
			m_TempStr.Append(Luck(nWeapon));
			return m_TempStr.ToString();
		}
		else
			return null;
	}

	/// <summary>
	/// Each table holds 100 entries, but Init fills only 0 to 14, so unset entries read 0.
	/// </summary>
	public static int[] gGRADE = new int[100];
	public static int[] gATT = new int[100];
	public static int[] gSoulATT = new int[100];
	public static int[] gBestLevel = new int[100];
	public static int[] gSuperATT = new int[100];
	public static int[] gSuperRATE = new int[100];
	public static int[] gSuperMax = new int[100];
	public static int[] gLuck = new int[100];

	public static StringBuilder m_TempStr = new StringBuilder();
}

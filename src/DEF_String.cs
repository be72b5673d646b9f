using System.Text;
using UnityEngine;
using ScottGarland;

/// <summary>
/// Text helpers for numbers on labels. Values arrive as digit strings (BigInteger.ToString()), so
/// numbers of any size are handled without converting them back.
/// </summary>
public class DEF_String
{
	private static readonly StringBuilder m_TempStr = new StringBuilder();

	/// <summary>
	/// Shortens a big number to its first digits and a unit for each group of three digits:
	/// K, M, B, T, then aa, ab ... zz. "999" stays "999", "12345" gives "12.34K" and
	/// "1234567890123456" gives "1.23aa". The digits are cut, not rounded.
	/// </summary>
	public static string ShowShort(string nValue)
	{
		string tSign = string.Empty;
		if (nValue.StartsWith("-"))
		{
			tSign = "-";
			nValue = nValue.Substring(1);
		}

		if (nValue.Length <= 3)
			return tSign + nValue;

		int nGroup = (nValue.Length - 1) / 3;
		int nHead = nValue.Length - nGroup * 3;

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(tSign);
		m_TempStr.Append(nValue, 0, nHead);
		m_TempStr.Append(".");
		m_TempStr.Append(nValue, nHead, 2);
		m_TempStr.Append(Unit(nGroup));
		return m_TempStr.ToString();
	}

	/// <summary>
	/// Group 1 is K (thousand) up to 4, T (trillion); group 5 is "aa", 6 "ab", 30 "ba".
	/// </summary>
	private static string Unit(int nGroup)
	{
		if (nGroup == 1) return "K";
		if (nGroup == 2) return "M";
		if (nGroup == 3) return "B";
		if (nGroup == 4) return "T";

		int nIndex = nGroup - 5;
		return ((char)('a' + nIndex / 26)).ToString() + ((char)('a' + nIndex % 26)).ToString();
	}

	/// <summary>
	/// Full number with a comma between groups of three digits: "1234567" gives "1,234,567".
	/// </summary>
	public static string GetMoneyText(string nValue)
	{
		string tSign = string.Empty;
		if (nValue.StartsWith("-"))
		{
			tSign = "-";
			nValue = nValue.Substring(1);
		}

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(tSign);
		for (int i = 0; i < nValue.Length; i++)
		{
			// A comma goes before every digit that starts a group of three counted from the right.
			if (i > 0 && (nValue.Length - i) % 3 == 0)
				m_TempStr.Append(",");
			m_TempStr.Append(nValue[i]);
		}
		return m_TempStr.ToString();
	}

	/// <summary>
	/// Fill of a gauge: nNow / nMax, kept to 1/10000. It goes below 0 when nNow does, so callers
	/// clamp it. A max of 0 or less gives 0.
	/// </summary>
	public static float Gage(BigInteger nNow, BigInteger nMax)
	{
		if (nMax <= 0)
			return 0;

		BigInteger tRate = nNow * 10000 / nMax;
		return long.Parse(tRate.ToString()) / 10000f;
	}
}

/*
 * Models one soul-mode weapon: id, grade, plus, level, experience, a state code and six stat
 * options. It is built either fresh, with DEF_Balancing_SoulMode applying options, or from an
 * '@'-joined save string that getSaveData writes in the same field order. The stored id carries a
 * +100 offset that Weapon removes. The resulting value splits into a set of six and a position
 * within it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class struct_soulmode_weapon
{
	public struct_soulmode_weapon(int nIndex, int nGrade, int nPlus, int nLevel, int nExp)
	{
		m_Weapon	= nIndex + 100;
		m_Grade		= nGrade;
		m_Plus		= nPlus;
		m_Level		= nLevel;
		m_Exp		= nExp;
		m_State		= 0;
		
		DEF_Balancing_SoulMode.SetOption(this);
	}
	public struct_soulmode_weapon(string nData)
	{
		// Fields 0 to 6 are required. Option fields 7 to 12 may be absent or empty, in which case
		// they stay 0 from ReSetOption. The trailing '@' written by getSaveData yields an empty
		// last element, which the length checks skip.
		string[] nArray = nData.Split("@"[0]);

		m_Weapon	= int.Parse(nArray[0]);
		m_Plus		= int.Parse(nArray[1]);
		m_Level		= int.Parse(nArray[2]);
		m_Exp		= int.Parse(nArray[3]);
		m_Grade		= int.Parse(nArray[4]);
		m_State		= int.Parse(nArray[5]);
		m_MakeIndex	= int.Parse(nArray[6]);

		ReSetOption();
		if(nArray.Length > 7 && nArray[7].Length > 0)
			m_OptionATT	= int.Parse(nArray[7]);
		if(nArray.Length > 8 && nArray[8].Length > 0)
			m_OptionDEF	= int.Parse(nArray[8]);
		if(nArray.Length > 9 && nArray[9].Length > 0)
			m_OptionHP	= int.Parse(nArray[9]);
		if(nArray.Length > 10 && nArray[10].Length > 0)
			m_OptionCRT	= int.Parse(nArray[10]);
		if(nArray.Length > 11 && nArray[11].Length > 0)
			m_OptionLUK	= int.Parse(nArray[11]);
		if(nArray.Length > 12 && nArray[12].Length > 0)
			m_OptionSPD	= int.Parse(nArray[12]);
	}
	/////////////
	// State  //
	/////////////
	public bool IsFocus
	{
		get
		{
			// State codes are 0 normal, 1 focused, 2 ready to level up, -1 locked and -100
			// deleted. Only one state applies at a time.
			if (m_State == 1)
				return true;

			return false;
		}
	}
	public bool IsLock
	{
		get
		{
			if (m_State == -1)
				return true;

			return false;
		}
	}
	public bool IsReadyLevelUP
	{
		get
		{
			if (m_State == 2)
				return true;

			return false;
		}
	}
	public bool IsDelete
	{
		get
		{
			if (m_State == -100)
				return true;

			return false;
		}
	}
	public void ReadyLevelUP()
	{
		m_State = 2;
	}
	public void FocusOn()
	{
		m_State = 1;
	}
	public void FocusOff()
	{
		m_State = 0;
	}
	public void ReadyOff()
	{
		// Focus, lock and delete states are left as they are.
		if (IsReadyLevelUP)
			m_State = 0;
	}
	public void Delete()
	{
		m_State = -100;
	}
	public void ChangeSet()
	{
		// Moves between set 0 and set 1 while keeping the position; for example, Weapon 4 becomes
		// 10 (set 1, sort 4). From any set above 0 it steps down by 6.
		if (Set == 0)
			m_Weapon += 6;

		else
			m_Weapon -= 6;

	}

	///////////////
	// Get		 //
	///////////////
	public int Weapon
	{
		get
		{
			return m_Weapon - 100;
		}
	}
	public int WeaponSort
	{
		get
		{
			return Weapon % 6;
		}
	}
	public int Set
	{
		get
		{
			return Weapon / 6;
		}
	}
	public int Grade
	{
		get
		{
			return m_Grade;
		}
		set{
			m_Grade = value;
		}
	}
	public int Plus
	{
		get
		{
			return m_Plus;
		}
	}
	public int Level
	{
		get
		{
			return m_Level;
		}
		set
		{
			m_Level = value;
		}
	}
	public int Exp
	{
		get
		{
			return m_Exp;
		}
		set
		{
			m_Exp = value;
		}
	}
	public void GradeUP()
	{
		int nWeapon = Weapon;

		// Grade up clears plus and level but keeps experience and the current options before the
		// balancing call.
		m_Grade++;
		m_Plus = 0;
		m_Level = 0;

		DEF_Balancing_SoulMode.SetOption(this);
	}
	public void PlusUP(int nUP)
	{
		m_Plus += nUP;
		// Plus is capped at 10; for example, 8 + 5 gives 10.
		m_Plus = m_Plus > 10 ? 10 : m_Plus;
	}
	public int MakeIndex
	{
		get {
			return m_MakeIndex;
		}
		set {
			m_MakeIndex = value;
		}
	}
	public void ReSetOption()
	{
		m_OptionATT = 0;
		m_OptionDEF = 0;
		m_OptionHP = 0;
		m_OptionCRT = 0;
		m_OptionLUK = 0;
		m_OptionSPD = 0;
	}
	public void SetOption(int nIndex, int nValue)
	{
		DEF.DEBUG("SetOption : " + nIndex + " (" + nValue + ")");
		// A positive option accumulates, while zero or negative is replaced by nValue. Any index
		// above 4 goes to speed.
		if(nIndex == 0) m_OptionATT = m_OptionATT > 0 ? m_OptionATT + nValue : nValue;
		else if(nIndex == 1) m_OptionDEF = m_OptionDEF > 0 ? m_OptionDEF + nValue : nValue;
		else if(nIndex == 2) m_OptionHP = m_OptionHP > 0 ? m_OptionHP + nValue : nValue;
		else if(nIndex == 3) m_OptionCRT = m_OptionCRT > 0 ? m_OptionCRT + nValue : nValue;
		else if(nIndex == 4) m_OptionLUK = m_OptionLUK > 0 ? m_OptionLUK + nValue : nValue;
		else m_OptionSPD = m_OptionSPD > 0 ? m_OptionSPD + nValue : nValue;
	}
	public int GetOption(int nIndex)
	{
		if(nIndex == 0) return m_OptionATT;
		else if(nIndex == 1) return m_OptionDEF;
		else if(nIndex == 2) return m_OptionHP;
		else if(nIndex == 3) return m_OptionCRT;
		else if(nIndex == 4) return m_OptionLUK;
		else return m_OptionSPD;
	}
	public string getSaveData()
	{
		// The builder belongs to this instance and is cleared first, so each call returns only
		// this weapon's fields.
		m_TempStr.Remove(0, m_TempStr.Length);
		// The id is written with its +100 offset, and the string constructor reads it back
		// unchanged.
		m_TempStr.Append(m_Weapon.ToString());
		m_TempStr.Append("@");
		m_TempStr.Append(m_Plus.ToString());
		m_TempStr.Append("@");
		m_TempStr.Append(m_Level.ToString());
		m_TempStr.Append("@");
		m_TempStr.Append(m_Exp.ToString());
		m_TempStr.Append("@");
		m_TempStr.Append(m_Grade.ToString());
		m_TempStr.Append("@");
		m_TempStr.Append(m_State.ToString());
		m_TempStr.Append("@");
		m_TempStr.Append(m_MakeIndex.ToString());
		m_TempStr.Append("@");
		m_TempStr.Append(m_OptionATT.ToString());
		m_TempStr.Append("@");
		m_TempStr.Append(m_OptionDEF.ToString());
		m_TempStr.Append("@");
		m_TempStr.Append(m_OptionHP.ToString());
		m_TempStr.Append("@");
		m_TempStr.Append(m_OptionCRT.ToString());
		m_TempStr.Append("@");
		m_TempStr.Append(m_OptionLUK.ToString());
		m_TempStr.Append("@");
		m_TempStr.Append(m_OptionSPD.ToString());
		m_TempStr.Append("@");
		return m_TempStr.ToString();
	}
	//////////////
	// Field    //
	//////////////
	private int m_Weapon;
	private int m_Plus;
	private int m_Level;
	private int m_Exp;
	private int m_Grade;
	private int m_State;
	private int m_MakeIndex;			// 무기 제조 번호(옵션 적용)
	private int m_OptionATT;
	private int m_OptionDEF;
	private int m_OptionHP;
	private int m_OptionCRT;
	private int m_OptionLUK;
	private int m_OptionSPD;
	
	private StringBuilder m_TempStr = new StringBuilder();
}

/*
 * Represents one soul stone by level and a state that marks deletion, saved and restored as
 * 'level@state@'. Grade groups levels in threes, so level 7 is grade 2. Any negative state counts
 * as deleted.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class struct_soulstone
{
	///////////////////
	// Constructor  //
	///////////////////
	public struct_soulstone(int nLevel)
	{
		m_Level = nLevel;
		m_State = 0;
	}
	public struct_soulstone(string nData)
	{
		// The empty element after the final '@' is ignored.
		string[] nArray = nData.Split("@"[0]);

		m_Level = int.Parse(nArray[0]);
		m_State = int.Parse(nArray[1]);
	}

	///////////////
	// Get		 //
	///////////////
	public int Grade
	{
		get
		{
			return m_Level / 3;
		}
	}
	public int Level
	{
		get
		{
			return m_Level;
		}
	}
	public void Delete()
	{
		m_State = -1;
	}
	public bool IsDelete
	{
		get
		{
			if (m_State < 0)
				return true;

			return false;
		}
	}
	public string getSaveData()
	{
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(m_Level.ToString());
		m_TempStr.Append("@");
		m_TempStr.Append(m_State.ToString());
		m_TempStr.Append("@");
		return m_TempStr.ToString();
	}
	//////////////
	// Field    //
	//////////////
	private int m_Level;
	private int m_State;
	
	private StringBuilder m_TempStr = new StringBuilder();
}

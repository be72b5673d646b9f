/*
 * Shows the soul-dungeon reward for the focused dungeon slot: a stone icon, a background set by
 * grade, a name and a level. All of these are read from DEF arrays indexed by
 * DEF.gDungeonSoulFocus. Init must run before Open, because the UI references are resolved there
 * rather than in Awake. FixedUpdate then spins the effect sprite continuously.
 */
using UnityEngine;
using System.Collections.Generic;

public class pop_dungeon4_result : MonoBehaviour
{
	private UISprite m_UIBoxIcon;
	private UISprite m_UIBoxIconBack;
	private UISprite m_UIEffect;
	private UILabel m_UIName;
	private UILabel m_UILevel;
	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	private Vector3 m_TempVec = new Vector3();
	public void Open(int[,] nList, int nCount)
	{
		gameObject.SetActive(true);
		int nSort  = DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus];
		int nLevel = DEF.gDungeonSoulRewardLevel[DEF.gDungeonSoulFocus];
		int nGrade = DEF.gDungeonSoulRewardGrade[DEF.gDungeonSoulFocus];

		m_UIBoxIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameStone(nSort);
		m_UIBoxIconBack.spriteName = DEF_Balancing_SoulMode.SpriteNameStoneBack(nGrade);
		m_UIName.text = DEF_Balancing_SoulMode.PieceName(nSort,nGrade);		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		// Stored levels are zero-based, so level 0 displays as "LV.1".
		m_TempStr.Append(nLevel+1);
		m_UILevel.text = m_TempStr.ToString();	
	}
	
	public void Close()
	{
		gameObject.SetActive(false);
	}
	public void Init()
	{
		m_UIBoxIcon = transform.Find("icon").GetComponent<UISprite>();
		m_UIBoxIconBack = m_UIBoxIcon.transform.Find("back").GetComponent<UISprite>();
		m_UIEffect = m_UIBoxIcon.transform.Find("effect").GetComponent<UISprite>();

		m_UIName = transform.Find("name").GetComponent<UILabel>();
		m_UILevel = transform.Find("level").GetComponent<UILabel>();
	}

	private void FixedUpdate()
	{
		// Adds one degree of z rotation per fixed step.
		m_TempVec = m_UIEffect.transform.eulerAngles;
		m_TempVec.z += 1;
		m_UIEffect.transform.eulerAngles = m_TempVec;
	}
}

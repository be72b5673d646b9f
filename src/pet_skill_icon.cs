/*
 * Shows a pet's eight skill icons in a small grid. Init has to run first: it clones the template
 * "icon" child eight times into a 4 by 2 layout and hides the template. InitData then sets each
 * clone's sprite from the pet's skill ids. RefreshData dims locked slots and returns the first
 * locked index.
 */
using UnityEngine;
using System.Text;
using System;

public class pet_skill_icon : MonoBehaviour {
	//===============================
	private int				m_PetIndex;
	//===============================
	private UISprite[]		m_UIIcon;
	//===============================
	private Vector3			m_TempVec			= new Vector3();
	private StringBuilder	m_TempStr			= new StringBuilder();
	//===============================


	public void InitData(struct_save_pet nPet)
	{
		m_PetIndex			= nPet.Index;

		for(int i=0; i<m_UIIcon.Length; i++)
		{
			// Slots 6 and 7 use fixed sprites; the other slots are named from the pet's skill id.
			if(i == 6)	  { m_UIIcon[i].spriteName = "skill_103"; }
			else if(i == 7){ m_UIIcon[i].spriteName = "skill_104"; }
			else
			{
				m_TempStr.Remove(0,m_TempStr.Length);
				m_TempStr.Append("skill_");
				m_TempStr.Append(Datamanager.getPetInfo(nPet.Index).SKILL_INDEX(i).ToString());
				m_UIIcon[i].spriteName = m_TempStr.ToString();
			}
		}
	}


	public int RefreshData(struct_save_pet nPet, bool nJustShow)
	{
		// Show-only mode makes every icon fully opaque and returns 0 without checking locks.
		if(nJustShow) // GET UI
		{
			for(int i=0; i<m_UIIcon.Length; i++){ m_UIIcon[i].alpha = 1.0f; }
			return 0;
		}

		int _FirstLock = -1;
		for(int i=0; i<m_UIIcon.Length; i++)
		{
			// This is the same lock rule as the skill rows. The result is the lowest locked slot,
			// or -1 when none are locked.
			if(nPet.Level < DEF.SKILL_LEVEL[i] || i > nPet.Skill)
			{
				m_UIIcon[i].alpha			= 0.3f;
				if(_FirstLock < 0) { _FirstLock = i; }
			}
			else
			{
				m_UIIcon[i].alpha			= 1.0f;
			}
		}
		return _FirstLock;
	}


	public void Init()
	{
		m_UIIcon						= new UISprite[8];

		UISprite a_Icon					= transform.Find("icon").GetComponent<UISprite>();
		for(int i=0; i<m_UIIcon.Length; i++)
		{
			m_UIIcon[i]					= Instantiate(a_Icon, a_Icon.transform.position, Quaternion.identity) as UISprite;
			m_UIIcon[i].transform.parent	= a_Icon.transform.parent;
			m_UIIcon[i].transform.localScale= new Vector3(1,1,1);

			// Four icons per row, 30 units apart. Slot 5, for example, lands at (30, -30).
			m_TempVec.Set((30*(i%4)), (-30*(i/4)), 0);
			m_UIIcon[i].transform.localPosition	= m_TempVec;
		}

		a_Icon.gameObject.SetActive(false);

	}

}

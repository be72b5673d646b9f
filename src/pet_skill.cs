/*
 * Draws one row of a pet's skill list. Refresh stores the pet and slot, picks the icon sprite,
 * builds the description through SkillTextMake, and then switches the super-effect sprite, the tip
 * label and the open-condition label on or off. The super sprite's active state, set early in
 * Refresh, then chooses the colour tag on the level text and the values put into the tip's {P} and
 * {C} tokens, so those steps must keep their order. SkillTextMake reads the stored pet and slot,
 * so it only gives values after Refresh has set them. Awake finds the child widgets by name before
 * any Refresh runs.
 */
using UnityEngine;
using System.Text;
using System;

public class pet_skill : MonoBehaviour {
	//===============================
	private struct_save_pet	m_Pet;
	private int				m_ListIndex;
	//===============================
	private UISprite		m_UIIcon;
	private UISprite		m_UILock;
	private UILabel			m_UISkill;
	private UILabel			m_UITip;
	private UILabel			m_UILevel;
	private UILabel			m_UIOpen;
	private UISprite		m_UISuper;
	//===============================
	private Vector3			m_TempVec			= new Vector3();
	/// <summary>
	/// Reused buffer for the sprite name and the level text, cleared before each use so no new
	/// builder is made per refresh.
	/// </summary>
	private StringBuilder	m_TempStr			= new StringBuilder();
	private StringBuilder	m_TempStrTerm		= new StringBuilder();
	//===============================


	public void Refresh(struct_save_pet nPet, int nI, bool nJustInfo)
	{
		m_Pet		= nPet;
		m_ListIndex	= nI;

		int AIndex	= nPet.Index;
		// Skill id for slot nI from the pet's static info; it names the icon sprite and picks the
		// description text.
		int ASkill	= Datamanager.getPetInfo(AIndex).SKILL_INDEX(nI);
		// The sort is scaled by ten, so sort 6 becomes 60. It is compared below with 50, 60 and
		// 70.
		int ASort	= m_Pet.Sort*10;

		// Slots 6 and 7 always use the same sprite whatever their skill id. Other slots build
		// "skill_" plus the id, so id 12 gives "skill_12".
		if(nI == 6 || nI == 7){ m_UIIcon.spriteName =  "skill_53"; }
		else
		{
			m_TempStr.Remove(0,m_TempStr.Length);
			m_TempStr.Append("skill_");
			m_TempStr.Append(ASkill.ToString());
			m_UIIcon.spriteName =  m_TempStr.ToString();
		}

		// This must come after m_Pet and m_ListIndex are assigned, because SkillTextMake reads
		// both fields.
		m_UISkill.text		= SkillTextMake(DEF.getSkillText(ASkill));
		// The super sprite shows on every slot below the pet's SuperLevel (from its Exp). For
		// example, SuperLevel 3 covers slots 0 to 2. When LevelUPReady is set, the highest covered
		// slot (2) is hidden, so only slots 0 and 1 show it.
		if(m_Pet.SuperLevel(m_Pet.Exp) > m_ListIndex)
		{
			if(m_Pet.LevelUPReady)
			{
				if((m_Pet.SuperLevel(m_Pet.Exp)-1) == m_ListIndex){ m_UISuper.gameObject.SetActive(false); }
				else 												{ m_UISuper.gameObject.SetActive(true); }
			}
			else
			{
				m_UISuper.gameObject.SetActive(true);
			}
		}
		else
		{
			m_UISuper.gameObject.SetActive(false);
		}


		//=========================================
		// 스킬 효과 가능여부 체크
		//=========================================

		if(ASort == 60 || ASort == 70)
		{
            // For sorts 60 and 70 the tip is hidden first, and each branch below then turns on
            // either the tip or the open-condition label.
            m_UITip.gameObject.SetActive(false);

			if(ASort == 60)
			{
				// The tip shows only when this slot is open and the row is not info-only.
				// Otherwise the slot's open condition is shown. It is indexed by m_ListIndex, so
				// the condition array needs an entry for every slot shown.
				if(DEF_Balancing_Pet.IsPetSort6SkillOpen(m_ListIndex) && !nJustInfo)
				{
					m_UIOpen.gameObject.SetActive(false);
					m_UITip.gameObject.SetActive(true);
				}
				else
				{
					m_UIOpen.gameObject.SetActive(true);
					m_UITip.gameObject.SetActive(false);

					m_UIOpen.text = GLOBAL.PET_SORT6_OPEN_CONDITION[m_ListIndex];
				}
			}
			else if(ASort == 70)
			{
				// Same choice as the sort 60 branch, using the sort 7 open check and condition
				// table.
				if(DEF_Balancing_Pet.IsPetSort7SkillOpen(m_ListIndex) && !nJustInfo)
				{
					m_UIOpen.gameObject.SetActive(false);
					m_UITip.gameObject.SetActive(true);
				}
				else
				{
					m_UIOpen.gameObject.SetActive(true);
					m_UITip.gameObject.SetActive(false);

					m_UIOpen.text = GLOBAL.PET_SORT7_OPEN_CONDITION[m_ListIndex];
				}
			}
		}
		else
		{
			// Sorts other than 60 and 70 never show the open-condition label, and their tip always
			// shows.
			m_UIOpen.gameObject.SetActive(false);
			m_UITip.gameObject.SetActive(true);
		}

		//=========================================
		//=========================================

		m_TempStr.Remove(0,m_TempStr.Length);
		// Reads the super state set above. A colour tag goes in front only when the sprite is
		// active, and IsChange picks which tag. The text then reads like "LV.50", using the slot's
		// required level.
		if(m_UISuper.gameObject.activeSelf)
		{
			if(m_Pet.IsChange) { m_TempStr.Append("[00FFEAFF]"); }
			else               { m_TempStr.Append("[FF00F8FF]"); }
		}
		m_TempStr.Append("LV.");
		m_TempStr.Append(DEF.SKILL_LEVEL[nI].ToString());
		m_UILevel.text		= m_TempStr.ToString();

		// Tip text is rebuilt only while the tip is visible. A hidden tip keeps whatever text it
		// had before.
		if(m_UITip.gameObject.activeSelf)
		{
			// 확률
			if(DEF.SKILL_PLUS[nI] > nPet.Plus)
			{
				// This template is used while the pet's Plus is below the slot's SKILL_PLUS
				// threshold. Its {L} becomes the sort 6 stage value, the sort 7 combine value, or,
				// for other sorts, the threshold itself.
				string TempValue = GLOBAL.PET_DOUBLE_TEXT_BEFORE;
				// 만렙 레벨 필요 특수 스킬
				if(ASort == 60)
				{
					TempValue = GLOBAL.PET_SORT6_DOUBLE_CONDITION;
					TempValue = TempValue.Replace("{L}", DEF_Balancing_Pet.IsPetSort6SkillDoubleByStage(nI).ToString());
				}
				else if(ASort == 70)
				{
					TempValue = GLOBAL.PET_SORT7_DOUBLE_CONDITION;
					TempValue = TempValue.Replace("{L}", DEF_Balancing_Pet.IsPetSort7SkillDoubleByCombine(nI).ToString());
				}
				else
				{
					TempValue = TempValue.Replace("{L}", DEF.SKILL_PLUS[nI].ToString());
				}

				// Table for {P}: 2 without the super effect, and 4 with it when the pet is not
				// changed. A changed pet gets 8 on slots 0 to 5, or 16 if awakened, and 4 on later
				// slots, or 8 if awakened. For example, a changed, awakened pet on slot 3 gets
				// "16".
				if(m_UISuper.gameObject.activeSelf)
				{
					if(m_Pet.IsChange)
					{
						if(nI < 6)
						{
							if(m_Pet.IsAwaken) { TempValue = TempValue.Replace("{P}", "16"); }
							else               { TempValue = TempValue.Replace("{P}", "8"); }
						}
						else
						{
							if(m_Pet.IsAwaken) { TempValue = TempValue.Replace("{P}", "8"); }
							else               { TempValue = TempValue.Replace("{P}", "4"); }
						}
					}
					else { TempValue = TempValue.Replace("{P}", "4"); }
				}
				else { TempValue = TempValue.Replace("{P}", "2"); }

				m_UITip.text	= TempValue;

			}
			else	// 루팅 확률
			{
				// The after-threshold template uses the same {P} table as above. {C} is filled in
				// the same branch with the colour tag that goes with each case.
				string TempValue = GLOBAL.PET_DOUBLE_TEXT_AFTER;
				if(m_UISuper.gameObject.activeSelf)
				{
					if(m_Pet.IsChange)
					{
						if(nI < 6)
						{
							if(m_Pet.IsAwaken)
							{ TempValue = TempValue.Replace("{C}", "[FF008EFF]"); TempValue = TempValue.Replace("{P}", "16"); }
							else
							{ TempValue = TempValue.Replace("{C}", "[00FFEAFF]"); TempValue = TempValue.Replace("{P}", "8"); }
						}
						else
						{
							if(m_Pet.IsAwaken)
							{ TempValue = TempValue.Replace("{C}", "[00FFEAFF]"); TempValue = TempValue.Replace("{P}", "8"); }
							else
							{ TempValue = TempValue.Replace("{C}", "[FF00F8FF]"); TempValue = TempValue.Replace("{P}", "4"); }
						}
					}
					else { TempValue = TempValue.Replace("{C}", "[FF00F8FF]"); TempValue = TempValue.Replace("{P}", "4"); }
				}
				else { TempValue = TempValue.Replace("{C}", "[ADF140]"); TempValue = TempValue.Replace("{P}", "2"); }

				m_UITip.text	= TempValue;
			}
		}

		// LOCK ALPHA
		m_UIIcon.color					= UG.COLOR(255f, 255f, 255f);
		m_UISkill.GetComponent<UILabel>().color	= UG.COLOR(255f, 255f, 255f);


		// Info-only rows skip the lock dimming entirely.
		if(!nJustInfo)
		{
			// A slot counts as locked when the pet's level is below the slot's required level or
			// the slot index is above the pet's Skill value. The check applies to sorts up to 50
			// and to 60 and 70. For example, with Skill 2, slot 3 is locked, so the icon goes grey
			// at 100 and the text alpha drops to 0.3.
			if((nPet.Level < DEF.SKILL_LEVEL[nI] || nI > nPet.Skill) && ASort <= 50 || 
				(nPet.Level < DEF.SKILL_LEVEL[nI] || nI > nPet.Skill) && ASort == 60 || // Sort6 Skill lock
				(nPet.Level < DEF.SKILL_LEVEL[nI] || nI > nPet.Skill) && ASort == 70 // Sort7 Skill lock
				)
			{
				m_UIIcon.color						= UG.COLOR(100f, 100f, 100f);
				m_UISkill.GetComponent<UILabel>().alpha	= 0.3f;
			}
			else
			{
				// An unlocked slot gets full alpha back on both the icon and the text.
				m_UIIcon.alpha							= 1f;
				m_UISkill.GetComponent<UILabel>().alpha	= 1f;
			}
		}

	}



	/// <summary>
	/// Replaces the placeholder tokens in a skill's text with this pet's effect values and with
	/// name strings from GLOBAL.
	/// </summary>
	public string SkillTextMake(string nStr)
	{
		string _Return = nStr;

		// With no pet stored, or a negative pet index, the text comes back unchanged.
		if(m_Pet != null)
		{
			int AIndex = m_Pet.Index;
			if(AIndex < 0) { return _Return; }

			// Most numeric tokens show the slot's effect as a whole percentage: add 0.001,
			// multiply by 100 and truncate to long. For example, an effect of 0.15 held as
			// 0.1499999 gives 15.09, which shows as "15". Without the added 0.001 it would show
			// "14".
			_Return = _Return.Replace("{SHOP_SELL}",        ((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{MONSTER_JEWEL}",    ((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{MONSTER_GOLD}",     ((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{EMBLE}",            ((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{ATT}",              ((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{CRT}",              ((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{ATT_D}",            ((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{CRT_D}",            ((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			// Rate tokens multiply by 100, add a tiny offset, cap at 100 and format with one
			// decimal. So 0.1234 gives "12.3" and 1.5 gives "100.0". The N1 format also adds the
			// current culture's group and decimal separators.
			double ATempCrt = (Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex) * 100.0) + 0.00001f;
			ATempCrt = (ATempCrt > 100.0 ? 100.0 : ATempCrt);
			_Return = _Return.Replace("{CRT_RATE}",			string.Format("{0:N1}", ATempCrt));
			_Return = _Return.Replace("{JEWEL}",            ((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{PET_ATT}",          ((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{PET_ATT_ALL}",      ((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{PET_CRT}",          ((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{PET_CRT_ALL}",      ((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{3SHOP_RING}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{3JELWE_RING}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{3HEROATT_RING}",	((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{4EMBLE_RING}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{5ALL_RING}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{6ALL_RING}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{EMBLE_LV1}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{EMBLE_LV2}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{EMBLE_LV3}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{EMBLE_LV4}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{EMBLE_LV5}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{EMBLE_LV6}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{NECKLACE_LV1}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{NECKLACE_LV2}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{NECKLACE_LV3}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{NECKLACE_LV4}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{NECKLACE_LV5}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			_Return = _Return.Replace("{NECKLACE_LV6}",		((long)((Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)+0.001f)*100)).ToString() );
			// These two tokens use the raw effect truncated with no scaling, so 3.9 shows as "3".
			_Return = _Return.Replace("{ALL_1}",			((long)(Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)*1)).ToString() );
			_Return = _Return.Replace("{ALL_2}",			((long)(Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex)*1)).ToString() );

			// Computed the same way as {CRT_RATE} above, for the pet-rate tokens.
			double ATemp = (Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex) * 100.0) + 0.00001f;
			ATemp = (ATemp > 100.0 ? 100.0 : ATemp);
			_Return = _Return.Replace("{PET_RATE}",			string.Format("{0:N1}", ATemp));
			ATemp = (Datamanager.getPetInfo(AIndex).SKILL_EFFECT(m_Pet, m_ListIndex) * 100.0) + 0.00001f;
			ATemp = (ATemp > 100.0 ? 100.0 : ATemp);
			_Return = _Return.Replace("{PET_RATE_ALL}",		string.Format("{0:N1}", ATemp));

			// Name tokens take fixed strings from GLOBAL and do not depend on the effect value.
			_Return = _Return.Replace("{PS3_EMBLE}",			GLOBAL.PET_SKILL_NAME_PS3_EMBLE);
			_Return = _Return.Replace("{PS3_SHOP_SELL_GOLD}",	GLOBAL.PET_SKILL_NAME_PS3_SHOP_SELL_GOLD);
			_Return = _Return.Replace("{PS3_MONSTER_JEWEL}",	GLOBAL.PET_SKILL_NAME_PS3_MONSTER_JEWEL);
			_Return = _Return.Replace("{PS3_MONSTER_GOLD}",	GLOBAL.PET_SKILL_NAME_PS3_MONSTER_GOLD);
			_Return = _Return.Replace("{PS_ALL2}",			GLOBAL.PET_SKILL_NAME_PS_ALL2);
			_Return = _Return.Replace("{PS_ALL4}",			GLOBAL.PET_SKILL_NAME_PS_ALL4);
			_Return = _Return.Replace("{PS2_HERO_ATT}",		GLOBAL.PET_SKILL_NAME_PS2_HERO_ATT);
			_Return = _Return.Replace("{PS2_HERO_SPD}",		GLOBAL.PET_SKILL_NAME_PS2_HERO_SPD);
			_Return = _Return.Replace("{PS2_HERO_CRT}",		GLOBAL.PET_SKILL_NAME_PS2_HERO_CRT);
			_Return = _Return.Replace("{PS2_HERO_ATT_DUNGEON}",	GLOBAL.PET_SKILL_NAME_PS2_HERO_ATT_DUNGEON);
			_Return = _Return.Replace("{PS2_HERO_CRT_RATE}",		GLOBAL.PET_SKILL_NAME_PS2_HERO_CRT_RATE);
			_Return = _Return.Replace("{PS2_HERO_CRT_DUNGEON}",	GLOBAL.PET_SKILL_NAME_PS2_HERO_CRT_DUNGEON);

			_Return = _Return.Replace("{PS1_PET_ATT_ME}",		GLOBAL.PET_SKILL_NAME_PS1_PET_ATT_ME);
			_Return = _Return.Replace("{PS1_PET_CRT_RATE_ME}",	GLOBAL.PET_SKILL_NAME_PS1_PET_CRT_RATE_ME);
			_Return = _Return.Replace("{PS1_PET_CRT_ME}",		GLOBAL.PET_SKILL_NAME_PS1_PET_CRT_ME);
			_Return = _Return.Replace("{PS1_PET_ATT_WE}",		GLOBAL.PET_SKILL_NAME_PS1_PET_ATT_WE);
			_Return = _Return.Replace("{PS1_PET_CRT_RATE_WE}",	GLOBAL.PET_SKILL_NAME_PS1_PET_CRT_RATE_WE);
			_Return = _Return.Replace("{PS1_PET_CRT_WE}",		GLOBAL.PET_SKILL_NAME_PS1_PET_CRT_WE);

			_Return = _Return.Replace("{PS5_3SHOP_RING}",		GLOBAL.PET_SKILL_NAME_PS5_3SHOP_RING);
			_Return = _Return.Replace("{PS5_3JELWE_RING}",		GLOBAL.PET_SKILL_NAME_PS5_3JELWE_RING);
			_Return = _Return.Replace("{PS5_3HEROATT_RING}",		GLOBAL.PET_SKILL_NAME_PS5_3HEROATT_RING);
			_Return = _Return.Replace("{PS5_4EMBLE_RING}",		GLOBAL.PET_SKILL_NAME_PS5_4EMBLE_RING);
			_Return = _Return.Replace("{PS5_5ALL_RING}",			GLOBAL.PET_SKILL_NAME_PS5_5ALL_RING);
			_Return = _Return.Replace("{PS5_6ALL_RING}",			GLOBAL.PET_SKILL_NAME_PS5_6ALL_RING);

			_Return = _Return.Replace("{PS6_SKILL_1}",			GLOBAL.PET_SKILL_NAME_PS6_PETATT);
			_Return = _Return.Replace("{PS6_SKILL_2}",			GLOBAL.PET_SKILL_NAME_PS6_PETCRT);
			_Return = _Return.Replace("{PS6_SKILL_3}",			GLOBAL.PET_SKILL_NAME_PS6_ATT);
			_Return = _Return.Replace("{PS6_SKILL_4}",			GLOBAL.PET_SKILL_NAME_PS6_GOLD);
			_Return = _Return.Replace("{PS6_SKILL_5}",			GLOBAL.PET_SKILL_NAME_PS6_JEWEL);
			_Return = _Return.Replace("{PS6_SKILL_6}",			GLOBAL.PET_SKILL_NAME_PS6_MONGOLD);

			_Return = _Return.Replace("{PS7_SKILL_1}",			GLOBAL.PET_SKILL_NAME_PS7_GOLD);
			_Return = _Return.Replace("{PS7_SKILL_2}",			GLOBAL.PET_SKILL_NAME_PS7_PETCRT);
			_Return = _Return.Replace("{PS7_SKILL_3}",			GLOBAL.PET_SKILL_NAME_PS7_PETATT);
			_Return = _Return.Replace("{PS7_SKILL_4}",			GLOBAL.PET_SKILL_NAME_PS7_MONGOLD);
			_Return = _Return.Replace("{PS7_SKILL_5}",			GLOBAL.PET_SKILL_NAME_PS7_JEWEL);
			_Return = _Return.Replace("{PS7_SKILL_6}",			GLOBAL.PET_SKILL_NAME_PS7_ATT);
		}

		return _Return;
	}


	/// <summary>
	/// Every named child must exist under this row; if Find returns null, the chained GetComponent
	/// call throws.
	/// </summary>
	void Awake()
	{
		m_UIIcon								= transform.Find("skill_icon").GetComponent<UISprite>();
		m_UITip									= transform.Find("tip").GetComponent<UILabel>();
		m_UISkill								= transform.Find("skill").GetComponent<UILabel>();
		m_UILevel								= transform.Find("level").GetComponent<UILabel>();
		m_UIOpen								= transform.Find("open").GetComponent<UILabel>();
		m_UISuper								= transform.Find("super_effect").GetComponent<UISprite>();
	}
}

/*
 * A Unity pet detail popup that shows one saved pet's skills, upgrade cost, attack value and
 * super-evolution progress. It lets the player upgrade, sell or move the pet, or open the
 * super-evolution sub-popups. Init must run first: it finds every widget, clones the eight skill
 * rows and hands this object to the super sub-popups. Open then stores the pet and view mode and
 * calls Refresh, which redraws everything through RefreshSuper and PlusRefresh. Each frame Update
 * polls a pending confirm dialog, runs the opening scale count and then the flash effects, and
 * routes the back key to whichever child popup is open.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class pop_pet_skill : MonoBehaviour
{
	pet_icon m_UIIcon;
	
	pet_skill[] m_UISkill;
	
	UILabel m_UISkillSort;
	
	UILabel m_UIPlusEmble;
	UILabel m_UIEmble;
	UILabel m_UICash;
	
	UILabel m_UIDPS;
	
	UISprite m_UIBTPlus;
	UISprite m_UIBTSell;
	UILabel m_UIWarriorText;
	
	UILabel m_UIInfo;
	
	UISprite m_UIEffect;
	UISprite m_UIEffectBack;
	
	UISprite m_UIBTMoveSave;
	UISprite m_UIBTMoveField;
	
	pop_confirm m_POPConfirm;
	
	Vector3 m_TempVec = new Vector3();
	
	/// <summary>
	/// The pet shown. It is held by reference: upgrades change it in place, and Sell uses the
	/// reference itself to find its slot in DEF.gPetList.
	/// </summary>
	struct_save_pet m_Pet;
	/// <summary>
	/// View-only mode. When true, the upgrade, sell, save and field buttons are hidden, the info
	/// label is shown and the super lock button is dimmed.
	/// </summary>
	bool m_JustInfo;
	
	page_pet m_PagePet;
	page_field m_PageField;
	
	pop_pet_sell m_POPSell;
	pop_pet_move m_POPMove;
	
	pop m_POP;
	
	// SUPER STAR
	UILabel m_UISuperLevel;
	UILabel m_UISuperExp;
	
	UISprite m_UISuperGage;
	UISprite m_UISuperAwaken;
	
	UISprite m_UISuperButtonLevel;
	UISprite m_UISuperButtonLock;
	UISprite m_UISuperButtonExp;
	UISprite m_UISuperButtonChange;
	UISprite m_UISuperButtonCombine;
	
	StringBuilder m_TempStr = new StringBuilder();
	
	pop_pet_super_start m_POPSuperStart;
	pop_pet_super_levelup m_POPSuperLevelUP;
	pop_pet_super_exp m_POPSuperExp;
	pop_pet_super_change m_POPSuperChange;
	pop_pet_super_combine m_POPSuperCombine;
	
	/// <summary>
	/// Frame counter for the opening scale curve. Open sets it to 1, UpdateOpen advances it, and 0
	/// means idle.
	/// </summary>
	int m_OpenTimer;
	/// <summary>
	/// Frame counters for the front and back flash effects. A value of 1 starts one fade; UpEffect
	/// stops it at 10.
	/// </summary>
	int m_UPEffect;
	int m_UPEffectBack;
	
	/// <summary>
	/// While true, Confirm polls m_POPConfirm every frame for OK or cancel.
	/// </summary>
	bool m_WaitConfirm;

	/// <summary>
	/// The pet and mode must be stored before Refresh, because every refresh step reads them.
	/// </summary>
	public void Open(struct_save_pet nPet, bool nJustInfo)
	{
		gameObject.SetActive(true);
		
		m_Pet = nPet;
		m_JustInfo = nJustInfo;
		
		Refresh();
		
		m_OpenTimer = 1;
	}
	
	public void OnClick_Plus()
	{
		// The cost is read before the cap check. At 500 or more plus levels nothing happens and no
		// alert is shown.
		long tEmble = DEF_Balancing_Pet.getPlusNeedEmble(m_Pet);
		
		if(m_Pet.Plus < 500)
		{
			if(DEF.Emble >= tEmble)
			{
				// The cost is passed negated, after the balance was checked to cover it.
				DEF.UseEmble(-tEmble);
				
				m_UIBTPlus.GetComponent<motion_button>().Play();
				
				OnClick_Plus_Button();
				
				m_UPEffect = 1;
			}
			else
			{
				m_POP.Open("alert_less_emble");
			}
		}
	}
	
	/// <summary>
	/// After the upgrade only the icon, cost and stats are redrawn. A full Refresh, which rebuilds
	/// the skill rows, runs only when the new plus level equals an entry of DEF.SKILL_PLUS.
	/// </summary>
	void OnClick_Plus_Button()
	{
		DEF_MISSION.MissionComplete(3);
		
		m_Pet.PlusUP();
		
		PlusRefresh();
		
		for(int i=0; i<DEF.SKILL_PLUS.Length; i++)
		{
			if(m_Pet.Plus == DEF.SKILL_PLUS[i])
			{
				Refresh();
				
				break;
			}
		}
	}
	
	public void OnClick_Move()
	{
		m_POPMove.Open(m_Pet);
	}
	
	public void OnClick_Field()
	{
		// The move is allowed only while the field count is below DEF.gPetMaxCount. Otherwise only
		// the slot alert opens and the pet stays put.
		if(DEF.PetFieldCount < DEF.gPetMaxCount)
		{
			m_Pet.MoveToField();
			
			DEF_Balancing_Pet.setPet_DPS(m_Pet);
			
			// A tutorial at talk step 1 is moved to step 101 before the save, so the new step is
			// stored too.
			if(DEF.gTutorialTalkBox == 1)
			{
				DEF.gTutorialTalkBox = 101;
			}
			
			DEF.SAVE();
			
			m_POP.Open("alert_move_pet_field");
			
			// The popup hides itself before the field and pet pages redraw, so both pages show the
			// pet in its new place.
			gameObject.SetActive(false);
			
			m_PageField.PetRefresh(false);
			m_PagePet.ListRefresh(true);
			m_PagePet.SaveListRefresh();
		}
		else
		{
			m_POP.Open("alert_less_petslot");
		}
	}
	
	public void OnClick_Sell()
	{
		// Pets of grade 5 and up can't be sold. Sell checks the same rule again, since the sell
		// popup calls it later.
		if(m_Pet.Grade < 5)
		{
			m_UIBTSell.GetComponent<motion_button>().Play();
			
			StartCoroutine(OnClick_Sell_Button());
		}
	}
	
	/// <summary>
	/// Waits 0.15 s, while the button motion started by OnClick_Sell runs, then opens the sell
	/// popup with the soul value computed at that moment.
	/// </summary>
	IEnumerator OnClick_Sell_Button()
	{
		yield return new WaitForSeconds(0.15f);
		
		long tSoul = DEF_Balancing_Pet.getSellMakeSoul(m_Pet);
		
		m_POPSell.Open(tSoul);
		
		yield return null;
	}
	
	public void OnClick_Close()
	{
		// The panel is redrawn and the game saved before hiding. The back-key path in Update also
		// ends here.
		Refresh();
		
		DEF.SAVE();
		
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Called back by the sell popup with the amount to credit. The pet's slot is found by
	/// reference identity, not by index, and Init(-1) on that slot removes the pet. If no slot
	/// matches, the amount is still credited.
	/// </summary>
	public void Sell(long nEmble)
	{
		if(m_Pet.Grade < 5)
		{
			DEF.UseEmble(nEmble);
			
			for(int i=0; i<DEF.gPetList.Length; i++)
			{
				if((object)DEF.gPetList[i] == (object)m_Pet)
				{
					DEF.gPetList[i].Init(-1);
					
					break;
				}
			}
			
			gameObject.SetActive(false);
			
			m_PagePet.ListRefresh(true);
			m_PageField.PetRefresh(false);
			
			DEF.SAVE();
			
			DEF.SAVE_DEVICE();
		}
	}
	
	/// <summary>
	/// Called after a super change. It redraws the field pets, then this panel, and starts both
	/// flash effects.
	/// </summary>
	public void SuperChange()
	{
		m_PageField.PetRefresh(true);
		
		Refresh();
		
		StartEffect();
	}
	
	/// <summary>
	/// Full redraw: the skill rows, the skill sort label with its tip text, and the save/field move
	/// buttons. It ends with RefreshSuper and PlusRefresh, so the super widgets and the upgrade
	/// area always match m_Pet.
	/// </summary>
	public void Refresh()
	{
		for(int i=0; i<m_UISkill.Length; i++)
		{
			// Each of the eight rows gets its own index, so each row draws one skill slot of the
			// pet.
			m_UISkill[i].Refresh(m_Pet, i, m_JustInfo);
		}
		
		int tSkillSort = Datamanager.getPetInfo(m_Pet.Index).SKILL_SORT;
		
		m_UISkillSort.text = DEF.getSkillSortText(tSkillSort);
		m_UISkillSort.color = DEF.getSkillSortTextColor(tSkillSort);
		
		m_UIWarriorText.gameObject.SetActive(true);
		
		m_TempStr.Remove(0, m_TempStr.Length);
		
		if(tSkillSort == 10)
		{
			// For skill sort 10, {P} in the tip becomes 20 times the grade. A grade 3 pet shows
			// 60.
			m_UIWarriorText.text = GLOBAL.PET_SORT1_TIP.Replace("{P}", (20 * m_Pet.Grade).ToString());
		}
		else if(tSkillSort == 40)
		{
			m_UIWarriorText.text = GLOBAL.PET_SORT4_TIP;
		}
		else if(tSkillSort == 60) // CHANGE
		{
			int tCount1 = DEF_Accesory.get5RingMakeCount;
			int tCount2 = DEF_Accesory.get6RingMakeCount;
			
			m_UIWarriorText.text = GLOBAL.PET_SORT6_TIP.Replace("{C1}", tCount1.ToString()).Replace("{C2}", tCount2.ToString());
		}
		else if(tSkillSort == 70) // SUPER
		{
			int tCount1 = DEF_Balancing_Pet.getSuperUPCount;
			int tCount2 = DEF_Balancing_Pet.getSuperCombineCount;
			
			m_UIWarriorText.text = GLOBAL.PET_SORT7_TIP.Replace("{C1}", tCount1.ToString()).Replace("{C2}", tCount2.ToString());
		}
		else
		{
			m_UIWarriorText.text = GLOBAL.PET_SORT_BASE_TIP;
		}
		
		// The save button shows for a pet in state 0 and the field button for any other state. In
		// view-only mode both are hidden.
		if(m_JustInfo)
		{
			m_UIBTMoveSave.gameObject.SetActive(false);
			m_UIBTMoveField.gameObject.SetActive(false);
		}
		else if(m_Pet.State == 0)
		{
			m_UIBTMoveSave.gameObject.SetActive(true);
			m_UIBTMoveField.gameObject.SetActive(false);
		}
		else
		{
			m_UIBTMoveSave.gameObject.SetActive(false);
			m_UIBTMoveField.gameObject.SetActive(true);
		}
		
		RefreshSuper();
		
		PlusRefresh();
	}
	
	/// <summary>
	/// Sets the super widgets to one of four states. Exp 0 means not started. IsChange means final,
	/// with the awakening stone shown. LevelUPReady means a level-up is waiting. Otherwise EXP is
	/// gaining toward the next level. A button's alpha doubles as its enabled flag: each
	/// OnClick_Super handler ignores clicks while alpha is below 1.
	/// </summary>
	public void RefreshSuper()
	{
		// Defaults for the gauge and labels; the branches below overwrite them as needed.
		m_UISuperExp.text = "0 / 0";
		m_UISuperLevel.text = "READY";
		m_UISuperGage.fillAmount = 0;
		
		m_UISuperGage.gameObject.SetActive(true);
		
		m_UISuperAwaken.gameObject.SetActive(false);
		
		if(m_Pet.Exp == 0) // NOT APPLIED.
		{
			m_UISuperButtonLock.gameObject.SetActive(true);
			
			// The lock button stays visible but is dimmed, so it can't start a super change, in
			// view-only mode, for sort 6 or 7 pets, and for grades under 5.
			if(m_JustInfo || m_Pet.Sort*10 == 60 || m_Pet.Sort*10 == 70 || m_Pet.Grade < 5)
			{
				m_UISuperButtonLock.alpha = 0.1f;
			}
			else
			{
				m_UISuperButtonLock.alpha = 1f;
			}
			
			m_UISuperButtonLevel.gameObject.SetActive(false);
			
			m_UISuperButtonExp.gameObject.SetActive(false);
			
			m_UISuperButtonChange.spriteName = "button1_off";
			m_UISuperButtonChange.alpha = 0.1f;
			
			m_UISuperButtonCombine.spriteName = "button1_off";
			m_UISuperButtonCombine.alpha = 0.1f;
		}
		else
		{
			if(m_Pet.IsChange) // FINAL.
			{
				m_UISuperButtonLock.gameObject.SetActive(false);
				
				m_UISuperButtonLevel.gameObject.SetActive(false);
				
				m_UISuperButtonExp.gameObject.SetActive(true);
				m_UISuperButtonExp.spriteName = "button1_off";
				m_UISuperButtonExp.alpha = 0.1f;
				
				m_UISuperButtonChange.spriteName = "button1_off";
				m_UISuperButtonChange.alpha = 0.1f;
				
				m_UISuperGage.gameObject.SetActive(false);
				
				m_UISuperAwaken.gameObject.SetActive(true);
				
				// Before awakening, the combine button is enabled and the stone uses the _3 sprite
				// for its sort. After awakening it uses _5 and combine is dimmed. A sort outside 1
				// to 5 keeps the previous sprite.
				if(m_Pet.IsAwaken == false)
				{
					m_UISuperButtonCombine.spriteName = "button1_on";
					m_UISuperButtonCombine.alpha = 1f;
					
					switch(m_Pet.Sort*10)
					{
						case 10: m_UISuperAwaken.spriteName = "pet_stone_3_3"; break;
						case 20: m_UISuperAwaken.spriteName = "pet_stone_2_3"; break;
						case 30: m_UISuperAwaken.spriteName = "pet_stone_1_3"; break;
						case 40: m_UISuperAwaken.spriteName = "pet_stone_4_3"; break;
						case 50: m_UISuperAwaken.spriteName = "pet_stone_5_3"; break;
					}
					
					m_UISuperAwaken.GetComponent<motion_button>().Play();
				}
				else
				{
					m_UISuperButtonCombine.spriteName = "button1_off";
					m_UISuperButtonCombine.alpha = 0.1f;
					
					switch(m_Pet.Sort*10)
					{
						case 10: m_UISuperAwaken.spriteName = "pet_stone_3_5"; break;
						case 20: m_UISuperAwaken.spriteName = "pet_stone_2_5"; break;
						case 30: m_UISuperAwaken.spriteName = "pet_stone_1_5"; break;
						case 40: m_UISuperAwaken.spriteName = "pet_stone_4_5"; break;
						case 50: m_UISuperAwaken.spriteName = "pet_stone_5_5"; break;
					}
					
					m_UISuperAwaken.GetComponent<motion_button>().Play();
				}
			}
			else // SEMI-FINAL.
			{
				if(m_Pet.LevelUPReady == true)
				{
					// While a level-up waits, the label shows one below the computed level and the
					// gauge is measured against that level. If SuperLevel returns 4, the label
					// reads LV.3 and the text reads exp / 4.
					int tCurrentLevel = m_Pet.SuperLevel(m_Pet.Exp);
					
					m_TempStr.Remove(0, m_TempStr.Length);
					m_TempStr.Append("LV.");
					m_TempStr.Append((tCurrentLevel-1).ToString());
					m_UISuperLevel.text = m_TempStr.ToString();
					
					float tExp_1 = m_Pet.ExpByLevelUpReady;
					float tExp_2 = tCurrentLevel;
					
					m_TempStr.Remove(0, m_TempStr.Length);
					m_TempStr.Append(m_Pet.ExpByLevelUpReady);
					m_TempStr.Append(" / ");
					m_TempStr.Append(tCurrentLevel.ToString());
					m_UISuperExp.text = m_TempStr.ToString();
					
					float tFill = tExp_1 / tExp_2;
					m_UISuperGage.fillAmount = tFill;
					
					m_UISuperGage.GetComponent<motion_button>().Play();
					
					m_UISuperButtonLevel.gameObject.SetActive(true);
					m_UISuperButtonLevel.GetComponent<motion_button>().Play();
					
					m_UISuperButtonExp.gameObject.SetActive(false);
					
					m_UISuperButtonChange.spriteName = "button1_off";
					m_UISuperButtonChange.alpha = 0.1f;
					
					m_UISuperButtonCombine.spriteName = "button1_off";
					m_UISuperButtonCombine.alpha = 0.1f;
				}
				else
				{
					// Otherwise the need for the next level is the current level plus one. At
					// level 3 with ExpByLevelUpAfter 2 the text reads 2 / 4 and the gauge fills to
					// 0.5. From level 8 up it shows LV.MAX with a full gauge.
					int tCurrentLevel = m_Pet.SuperLevel(m_Pet.Exp);
					
					if(tCurrentLevel >= 8)
					{
						m_UISuperLevel.text = "LV.MAX";
						m_UISuperExp.text = string.Empty;
						m_UISuperGage.fillAmount = 1f;
					}
					else
					{
						m_TempStr.Remove(0, m_TempStr.Length);
						m_TempStr.Append("LV.");
						m_TempStr.Append(tCurrentLevel.ToString());
						m_UISuperLevel.text = m_TempStr.ToString();
						
						float tExp_1 = m_Pet.ExpByLevelUpAfter;
						float tExp_2 = tCurrentLevel + 1;
						
						m_TempStr.Remove(0, m_TempStr.Length);
						m_TempStr.Append(m_Pet.ExpByLevelUpAfter);
						m_TempStr.Append(" / ");
						m_TempStr.Append((tCurrentLevel + 1).ToString());
						m_UISuperExp.text = m_TempStr.ToString();
						
						float tFill = tExp_1 / tExp_2;
						m_UISuperGage.fillAmount = tFill;
					}
					
					m_UISuperGage.GetComponent<motion_button>().Play();
					
					m_UISuperButtonLevel.gameObject.SetActive(false);
						
					// At exactly level 8 the EXP button is dimmed and the change button enabled.
					// Below 8 the EXP button is enabled and change is dimmed.
					if(tCurrentLevel == 8)
					{
						m_UISuperButtonExp.gameObject.SetActive(true);
						m_UISuperButtonExp.spriteName = "button1_off";
						m_UISuperButtonExp.alpha = 0.1f;
						
						m_UISuperButtonChange.spriteName = "button1_on";
						m_UISuperButtonChange.alpha = 1f;
						
						m_UISuperButtonCombine.spriteName = "button1_off";
						m_UISuperButtonCombine.alpha = 0.1f;
					}
					else
					{
						m_UISuperButtonExp.gameObject.SetActive(true);
						m_UISuperButtonExp.spriteName = "button1_on";
						m_UISuperButtonExp.alpha = 1f;
						
						m_UISuperButtonChange.spriteName = "button1_off";
						m_UISuperButtonChange.alpha = 0.1f;
						
						m_UISuperButtonCombine.spriteName = "button1_off";
						m_UISuperButtonCombine.alpha = 0.1f;
					}
				}
				
				m_UISuperButtonLock.gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Redraws the icon, the upgrade cost, the currency totals and the attack value, and switches
	/// between the action buttons and the info label.
	/// </summary>
	void PlusRefresh()
	{
		m_UIIcon.Refresh(m_Pet, pet_icon.SHOW.PET_SELECTED);
		m_UIPlusEmble.text = DEF_String.ShowShort(DEF_Balancing_Pet.getPlusNeedEmble(m_Pet).ToString());
		m_UIEmble.text = DEF_String.ShowShort(DEF.Emble.ToString());
		m_UICash.text = DEF.Cash.ToString();
		m_UIDPS.text = DEF_String.ShowShort(DEF_Balancing_Pet.getPet_ATT(m_Pet).ToString());
		
		if(m_JustInfo)
		{
			m_UIBTPlus.gameObject.SetActive(false);
			m_UIBTSell.gameObject.SetActive(false);
			m_UIInfo.gameObject.SetActive(true);
		}
		else
		{
			m_UIBTPlus.gameObject.SetActive(true);
			m_UIBTSell.gameObject.SetActive(true);
			m_UIInfo.gameObject.SetActive(false);
			
			// In edit mode the pet page list also redraws without a full rebuild, so it shows the
			// new plus level and currency.
			m_PagePet.ListRefresh(false);
		}
		
		// Runs after the view-mode branch, so for sort 6 or 7 the upgrade button stays hidden even
		// though the branch above showed it.
		if(m_Pet.Sort*10 == 60 || m_Pet.Sort*10 == 70) // CHANGE
		{
			m_UIBTPlus.gameObject.SetActive(false);
			m_UIInfo.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_PET_INFO_TIP_NEW);
		}
		else
		{
			m_UIInfo.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_PET_INFO_TIP);
		}
	}
	
	/// <summary>
	/// Sort 6 and 7 pets exit silently. Below grade 5 an alert opens; otherwise the super start
	/// popup opens for this pet.
	/// </summary>
	public void OnClick_SuperLock()
	{
		if(m_Pet.Sort*10 == 60 || m_Pet.Sort*10 == 70) // CHANGE
		{
			return;
		}
		
		if(m_Pet.Grade < 5)
		{
			m_POP.OpenByString(GLOBAL.ALERT_NEED_5STAR);
		}
		else
		{
			m_POPSuperStart.Open(m_Pet);
		}
	}
	
	public void OnClick_SuperLevelUP()
	{
		if(m_UISuperButtonLevel.alpha < 1) return;
		
		m_POPSuperLevelUP.Open(m_Pet);
	}
	
	public void OnClick_SuperExpUP()
	{
		if(m_UISuperButtonExp.alpha < 1) return;
		
		m_POPSuperExp.Open(m_Pet);
	}
	
	public void OnClick_SuperChange()
	{
		if(m_UISuperButtonChange.alpha < 1) return;
		
		m_POPSuperChange.Open(m_Pet);
	}

	public void OnClick_SuperCombine()
	{
		if(m_UISuperButtonCombine.alpha < 1) return;
		
		// Combine needs a changed pet. Since RefreshSuper enables combine only for changed pets,
		// the alert opens only if the button was left enabled otherwise.
		if(!m_Pet.IsChange)
		{
			m_POP.OpenByString(GLOBAL.ALERT_NEED_SUPERPET);
		}
		else
		{
			m_POPSuperCombine.Open(m_Pet);
		}
	}
	
	/// <summary>
	/// Must run once before Open. The general alert popup and both game pages are found from the UI
	/// root, and the rest are found under this object by fixed child names. Any renamed child makes
	/// Find return null here.
	/// </summary>
	public void Init()
	{
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		// Eight rows are cloned from the template row under the same parent, and the template is
		// hidden so only the clones show.
		m_UISkill = new pet_skill[8];
		
		pet_skill tBase = transform.Find("pop").Find("Grid").Find("pet_skill").GetComponent<pet_skill>();
		
		for(int i=0; i<m_UISkill.Length; i++)
		{
			m_UISkill[i] = GameObject.Instantiate(tBase, tBase.transform.position, Quaternion.identity) as pet_skill;
			m_UISkill[i].transform.parent = tBase.transform.parent;
			// The scale is reset to 1 after reparenting each clone.
			m_UISkill[i].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			m_UISkill[i].gameObject.SetActive(true);
		}
		
		tBase.gameObject.SetActive(false);
		
		m_UIIcon = transform.Find("pop").Find("pet_info").Find("pet_show").GetComponent<pet_icon>();
		
		m_UISkillSort = transform.Find("pop").Find("pet_info").Find("skillsort").GetComponent<UILabel>();
		
		m_UIPlusEmble = transform.Find("pop").Find("button_plus").Find("emble").GetComponent<UILabel>();
		
		m_UIDPS = transform.Find("pop").Find("pet_info").Find("attack_state").GetComponent<UILabel>();
		
		m_UIWarriorText = transform.Find("pop").Find("warrior").GetComponent<UILabel>();

		m_UIEmble = transform.Find("emble").GetComponent<UILabel>();
		m_UICash = transform.Find("cash").GetComponent<UILabel>();
		
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_PagePet = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();
		
		m_POPSell = transform.Find("pop_pet_sell").GetComponent<pop_pet_sell>();
		m_POPSell.Init();
		
		m_POPMove = transform.Find("pop_pet_move").GetComponent<pop_pet_move>();
		
		m_UIBTPlus = transform.Find("pop").Find("button_plus").GetComponent<UISprite>();
		
		m_UIBTSell = transform.Find("pop").Find("button_sell").GetComponent<UISprite>();
		
		m_UIInfo = transform.Find("pop").Find("info").GetComponent<UILabel>();
		
		m_UIEffect = transform.Find("pop").Find("effect").GetComponent<UISprite>();
		
		m_UIEffectBack = transform.Find("effect_back").GetComponent<UISprite>();
		
		m_POPConfirm = m_PagePet.transform.Find("pop_confirm").GetComponent<pop_confirm>();
		
		m_UIBTMoveSave = transform.Find("pop").Find("button_save").GetComponent<UISprite>();
		
		m_UIBTMoveField = transform.Find("pop").Find("button_go").GetComponent<UISprite>();
		
		m_UISuperLevel = transform.Find("pop").Find("pet_change").Find("gage").Find("level").GetComponent<UILabel>();
		m_UISuperExp = transform.Find("pop").Find("pet_change").Find("gage").Find("exp").GetComponent<UILabel>();
		
		m_UISuperGage = transform.Find("pop").Find("pet_change").Find("gage").GetComponent<UISprite>();
		
		m_UISuperAwaken = transform.Find("pop").Find("pet_change").Find("awaken").GetComponent<UISprite>();
		
		m_UISuperButtonLevel = transform.Find("pop").Find("pet_change").Find("button_up").GetComponent<UISprite>();
		
		m_UISuperButtonLock = transform.Find("pop").Find("pet_change").Find("button_lock").GetComponent<UISprite>();
		
		m_UISuperButtonExp = transform.Find("pop").Find("pet_change").Find("button_exp").GetComponent<UISprite>();
		
		m_UISuperButtonChange = transform.Find("pop").Find("pet_change").Find("button_change").GetComponent<UISprite>();
		
		m_UISuperButtonCombine = transform.Find("pop").Find("pet_change").Find("button_combine").GetComponent<UISprite>();
		
		m_POPSuperStart = transform.Find("pop_pet_super_start").GetComponent<pop_pet_super_start>();
		// Each super sub-popup gets this object, so it can call back into it.
		m_POPSuperStart.Init(this);
		
		m_POPSuperLevelUP = transform.Find("pop_pet_super_levelup").GetComponent<pop_pet_super_levelup>();
		m_POPSuperLevelUP.Init(this);
		
		m_POPSuperExp = transform.Find("pop_pet_super_exp").GetComponent<pop_pet_super_exp>();
		m_POPSuperExp.Init(this);
		
		m_POPSuperChange = transform.Find("pop_pet_super_change").GetComponent<pop_pet_super_change>();
		m_POPSuperChange.Init(this);
		
		m_POPSuperCombine = transform.Find("pop_pet_super_combine").GetComponent<pop_pet_super_combine>();
		m_POPSuperCombine.Init(this);
	}
	
	/// <summary>
	/// Confirm and the opening count run every frame before the back key is handled.
	/// </summary>
	void Update()
	{
		Confirm();
		
		UpdateOpen();

		// While the super level-up button is shown, the back key is left alone here. Otherwise it
		// closes the first open child in this order, and this popup only when the general alert
		// popup is closed. Clearing gBACKKEY keeps one press from closing more than one layer.
		if(DEF.gBACKKEY && !m_UISuperButtonLevel.gameObject.activeSelf)
		{
			if(m_POPSell.gameObject.activeSelf)
			{
				m_POPSell.OnClick_Close();
				
				DEF.gBACKKEY = false;
			}
			else if(m_POPMove.gameObject.activeSelf)
			{
				m_POPMove.OnClick_Close();
				
				DEF.gBACKKEY = false;
			}
			else if(m_POPSuperStart.gameObject.activeSelf)
			{
				m_POPSuperStart.OnClick_Close();

				DEF.gBACKKEY = false;
			}
			else if(m_POPSuperLevelUP.gameObject.activeSelf)
			{
				m_POPSuperLevelUP.Close();
				
				DEF.gBACKKEY = false;
			}
			else if(m_POPSuperExp.gameObject.activeSelf)
			{
				m_POPSuperExp.Close();
				
				DEF.gBACKKEY = false;
			}
			else if(m_POPSuperChange.gameObject.activeSelf)
			{
				m_POPSuperChange.OnClick_Close();
				
				DEF.gBACKKEY = false;
			}
			else if(!m_POP.gameObject.activeSelf)
			{
				OnClick_Close();
				
				DEF.gBACKKEY = false;
			}
		}
	}
	
	/// <summary>
	/// Advances a scale curve over about nine frames. tTimer 0 to 5 gives 0.98 up to 1.03, 6 to 8
	/// gives 1.02 down to 1.00, and at 9 the count resets to 0. The flash effects run only while
	/// this count is idle.
	/// </summary>
	void UpdateOpen()
	{
		if(m_OpenTimer > 0)
		{
			m_OpenTimer++;
			
			int tTimer = m_OpenTimer - 2;
			
			float tSize = 1.0f;
			
			if(tTimer < 6)
			{
				// The first pass has m_OpenTimer at 2, so tTimer is 0 and the size is 0.98.
				tSize = 0.98f + ((float)tTimer * 0.01f);
			}
			else if(tTimer < 9)
			{
				tSize = 1.02f - ((float)(tTimer - 6) * 0.01f);
			}
			else
			{
				m_OpenTimer = 0;
			}

			m_TempVec.Set(tSize, tSize, tSize);
		}
		else
		{
			UpEffect();
		}
	}
	
	/// <summary>
	/// Each effect counter rises by one per frame. On its first drawn frame, value 2, the alpha is
	/// 0.2 - 0.04 = 0.16, and it fades by 0.02 per frame. At 10 the alpha is reset to 1 and the
	/// sprite hidden, so it shows at full alpha when next started.
	/// </summary>
	void UpEffect()
	{
		if(m_UPEffect > 0)
		{
			m_UPEffect++;
			
			m_UIEffect.gameObject.SetActive(true);
			m_UIEffect.spriteName = "basic_round";
			m_UIEffect.alpha = 0.2f - ((float)m_UPEffect*0.02f);
			
			// At 10 the front effect also switches back to the shop_once sprite. basic_round is
			// set again at the start of the next run.
			if(m_UPEffect == 10)
			{
				m_UIEffect.alpha = 1;
				
				m_UIEffect.gameObject.SetActive(false);
				m_UIEffect.spriteName = "shop_once";
			}
		}
		
		if(m_UPEffectBack > 0)
		{
			m_UPEffectBack++;
			
			m_UIEffectBack.gameObject.SetActive(true);
			m_UIEffectBack.alpha = 0.2f - ((float)m_UPEffectBack*0.02f);
			
			if(m_UPEffectBack == 10)
			{
				m_UIEffectBack.alpha = 1;
				
				m_UIEffectBack.gameObject.SetActive(false);
			}
		}
	}
	
	public void StartEffect()
	{
		m_UPEffect = 1;
		m_UPEffectBack = 1;
	}
	
	/// <summary>
	/// Once the confirm dialog reports OK, it spends its item and applies one plus upgrade, the
	/// mission and the front flash, then saves and fully redraws. On cancel it only stops waiting.
	/// Either way the dialog is polled once per frame until it answers.
	/// </summary>
	void Confirm()
	{
		if(m_WaitConfirm == true)
		{
			if(m_POPConfirm.IsOK() == true)
			{
				m_POPConfirm.UseItem();
				
				m_WaitConfirm = false;

				m_UPEffect = 1;
				DEF_MISSION.MissionComplete(3);
				m_Pet.PlusUP();
				
				DEF.SAVE();
				
				Refresh();
			}
			else if(m_POPConfirm.IsCancel() == true)
			{
				m_WaitConfirm = false;
			}
		}
	}
}

/*
 * Shows one pet as an icon. Awake caches the child widgets and the pet page, and Refresh fills
 * them from a saved pet record and a display mode. The sprite name, level text with super or
 * awaken state, plus label and skill-sort icon all come from the record and the pet info table.
 * For awakened pets, a separate awaken sprite is also placed at an offset that depends on the
 * display mode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Text;


public class pet_icon : MonoBehaviour {
	StringBuilder m_TempStr = new StringBuilder();

	int m_PetIndex;
	int m_FightListIndex = -1;
	int m_ShowLevel;
	bool m_UpEffect;

	/// <summary>
	/// Display contexts: PET_SELECTED and PET_HAVE_LIST set their own awaken sprite offsets, and
	/// PET_GATCHA hides the level label.
	/// </summary>
	public enum SHOW{PET_SETTING_LIST, PET_SELECTED, PET_HAVE_LIST , PET_GATCHA, PET_FOCUS};
	SHOW  m_Show;


	UISprite            m_UIImage;
	ug_arrow            m_UIGrade;
	UILabel             m_UILevel;
	UILabel             m_UIPlus;
	UISprite            m_UISortIcon;

	page_pet m_PagePet;
	UISprite            m_UIBack;
	UISprite 			m_UIIconAwaken;


	struct_save_pet m_Pet;

	/// <summary>
	/// Kept between calls, so in modes without their own offset the awaken sprite reuses whatever
	/// the last Refresh set.
	/// </summary>
	Vector3 m_TempVec;

	void Awake() {
		m_UIImage = transform.GetComponent<UISprite>();
		m_UIGrade = transform.Find("grade").GetComponent<ug_arrow>();
		m_UILevel = transform.Find("level").GetComponent<UILabel>();
		m_UIPlus = transform.Find("plus").GetComponent<UILabel>();
		m_UIBack = transform.Find("back").GetComponent<UISprite>();
		m_UISortIcon = transform.Find("sort_icon").GetComponent<UISprite>();
		m_UIIconAwaken = transform.Find("pet_awaken").GetComponent<UISprite>();
		
		m_PagePet = GameObject.Find("UI Root").transform.Find("screen_game").transform.Find("page_pet").GetComponent<page_pet>();
	}

	/// <summary>
	/// Forces the icon active and re-enables the grade, level and plus widgets before deciding what
	/// to hide, since an earlier call may have hidden them.
	/// </summary>
	public void Refresh(struct_save_pet nPet , SHOW nShow){
		
		gameObject.SetActive(true);

		m_Show = nShow;
		
		m_PetIndex = nPet.Index;
		m_UIGrade.gameObject.SetActive(true);
		m_UILevel.gameObject.SetActive(true);
		m_UIPlus.gameObject.SetActive(true);
		
		m_UpEffect = false;
		m_ShowLevel = nPet.Level;

		m_Pet = nPet;

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("pet_");
		// Indices ending in 5 use the next sprite when changed: index 15 becomes "pet_16", while
		// index 14 stays "pet_14".
		if(m_PetIndex % 10 == 5){
			if(m_Pet.IsChange){
				m_TempStr.Append((m_PetIndex+1).ToString());
			}else{
				m_TempStr.Append(m_PetIndex.ToString());
			}
		}else {
			m_TempStr.Append(m_PetIndex.ToString());
		}

		m_UIImage.spriteName = m_TempStr.ToString();
		
		m_UIGrade.Show(Datamanager.getPetInfo(nPet.Index).Grade , false , 0);
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(nPet.Level);
		
		// The super level is derived from experience. Above 0, the label gets an awaken tag, else
		// a super tag, else progress out of 8; for example, level 12 with super 3 reads "LV.12
		// [ffdd00](3/8)".
		int nSuperMax = nPet.SuperLevel(nPet.Exp);
		if(nSuperMax > 0){
			if(nPet.IsAwaken){
				m_TempStr.Append(" [68FF00FF]AWAKEN");
			}else if(nPet.IsChange){
				m_TempStr.Append(" [00FFEAFF]SUPER");
			}else {
				m_TempStr.Append(" [ffdd00](");
				m_TempStr.Append(nSuperMax.ToString());
				m_TempStr.Append("/8)");
			}
			
		}
		
		
		m_UILevel.text = m_TempStr.ToString();
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("+");
		m_TempStr.Append(nPet.Plus);
		m_UIPlus.text =  m_TempStr.ToString();
		
		// Sort values not listed keep the previous sprite name.
		int nSort = Datamanager.getPetInfo(m_Pet.Index).SKILL_SORT;
		if(nSort == (int)Balancing_Pet.PET_SKILL_SORT.WARRIOR){
			m_UISortIcon.spriteName = "pet_skill_warrior";
		}else if(nSort == (int)Balancing_Pet.PET_SKILL_SORT.HERO){
			m_UISortIcon.spriteName = "pet_skill_hero";
		}else if(nSort == (int)Balancing_Pet.PET_SKILL_SORT.GOLD){
			m_UISortIcon.spriteName = "pet_skill_gold";
		}else if(nSort == (int)Balancing_Pet.PET_SKILL_SORT.COMPLEX){
			m_UISortIcon.spriteName = "pet_skill_complex";
		}else if(nSort == (int)Balancing_Pet.PET_SKILL_SORT.RING){
			m_UISortIcon.spriteName = "pet_skill_ring";
		}else if(nSort == (int)Balancing_Pet.PET_SKILL_SORT.EMBLE){
			m_UISortIcon.spriteName = "pet_skill_emble";
		}else if(nSort == (int)Balancing_Pet.PET_SKILL_SORT.PET){
			m_UISortIcon.spriteName = "pet_skill_pet";
		}
		
		m_UIImage.enabled = true;
		m_UIIconAwaken.gameObject.SetActive(false);
		// Awakened pets hide the normal sprite and show the awaken sprite, which is chosen by
		// comparing the sort times 10 with the pet sort values.
		if(nPet.IsAwaken){
			m_UIImage.enabled = false;
			m_UIIconAwaken.gameObject.SetActive(true);
			
			if(nPet.Sort * 10 == (int)Balancing_Pet.PET_SORT.WARRIOR){
				m_UIIconAwaken.spriteName = "pet_17";


				if(m_Show == SHOW.PET_SELECTED){
					m_TempVec.Set(33   , -10f, 0f);
				}else if(m_Show == SHOW.PET_HAVE_LIST){
					m_TempVec.Set(19   , -8.87f, 0f);
				}
			}else if(nPet.Sort * 10 == (int)Balancing_Pet.PET_SORT.HERO){
				m_UIIconAwaken.spriteName = "pet_27";

				if(m_Show == SHOW.PET_SELECTED){
					m_TempVec.Set(18  , -6f , 0f);
				}else if(m_Show == SHOW.PET_HAVE_LIST){
					m_TempVec.Set(13   , -8.87f, 0f);
				}
			}else if(nPet.Sort * 10 == (int)Balancing_Pet.PET_SORT.GOLD){
				m_UIIconAwaken.spriteName = "pet_37";

				if(m_Show == SHOW.PET_SELECTED){
					m_TempVec.Set(33 , -9f , 0f);
				}else if(m_Show == SHOW.PET_HAVE_LIST){
					m_TempVec.Set(13   , -8.87f, 0f);
				}
			}else if(nPet.Sort * 10 == (int)Balancing_Pet.PET_SORT.RIGHT){
				m_UIIconAwaken.spriteName = "pet_47";

				if(m_Show == SHOW.PET_SELECTED){
					m_TempVec.Set(5   , -6f, 0f);
				}else if(m_Show == SHOW.PET_HAVE_LIST){
					m_TempVec.Set(-1   , -8.87f, 0f);
				}
			}else if(nPet.Sort * 10 == (int)Balancing_Pet.PET_SORT.EMBLE){
				m_UIIconAwaken.spriteName = "pet_57";

				if(m_Show == SHOW.PET_SELECTED){
					m_TempVec.Set(23   , 0f, 0f);
				}else if(m_Show == SHOW.PET_HAVE_LIST){
					m_TempVec.Set(21   , -8.87f, 0f);
				}
			}

			m_UIIconAwaken.transform.localPosition = m_TempVec;
		}
		
		// Gacha mode hides the level label.
		if(m_Show == SHOW.PET_GATCHA){
			m_UIPlus.gameObject.SetActive(false);
			
			
			m_UILevel.gameObject.SetActive(false);
		}
		
		// The plus label shows only when Plus is nonzero, and never for indices 65 and 75.
		m_UIPlus.gameObject.SetActive(true);
		if(m_Pet.Plus == 0){
			m_UIPlus.gameObject.SetActive(false);
		}
		if(nPet.Index == 65||
		   nPet.Index == 75){
			m_UIPlus.gameObject.SetActive(false);
		}
		
	}



}

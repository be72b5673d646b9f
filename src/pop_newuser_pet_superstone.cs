/*
 * Runs a popup where the player picks stones from five kinds for one of three packages, then
 * starts a store purchase and grants the stones when it succeeds. Init binds the child widgets and
 * must run before Open, and Open resets the picks and selects the big package. The selection
 * handlers change the cursor (m_Sort), the picks (gSelectList, m_Count) or the package (gPackage),
 * and then call Refresh, which redraws everything from that state. gPackage and gSelectList are
 * static so that the static BuySuccess can read them when the purchase completes. gBuyPackage
 * locks the selection handlers while a purchase is pending.
 */
using UnityEngine;

public class pop_newuser_pet_superstone : MonoBehaviour
{
	/// <summary>
	/// Cursor over the five stone kinds, from 0 to 4. OnClick_Change advances it with wraparound,
	/// and OnClick_Select copies it into the next free pick.
	/// </summary>
	int m_Sort = 0;
	/// <summary>
	/// Number of picks the current package allows, set by Refresh: 1 for small and combine, 3 for
	/// big. It also sets how many pick slots are shown.
	/// </summary>
	int m_Max = 2;
	/// <summary>
	/// Number of picks made so far, which is also the index of the next free entry in gSelectList.
	/// </summary>
	int m_Count = 0;
	/// <summary>
	/// Chosen stone kinds in pick order, with -1 for an empty entry. Only the first m_Max entries
	/// get filled, and BuySuccess reads the first one or three.
	/// </summary>
	public static int[] gSelectList = new int[5];
	public static PACKAGE gPackage = PACKAGE.BIG_CHANGE;
	public enum PACKAGE
	{
		SMALL_CHANGE = 0,
		BIG_CHANGE,
		COMBINE,
	};

	UISprite[] m_ImageBuyPet = new UISprite[3];
	pop m_POP = null;
	/// <summary>
	/// Set when a purchase starts and cleared by OnClick_Cancel_Buy or the next Open. While it is
	/// set, the select, change, reset and package handlers return at once, so the picks BuySuccess
	/// reads cannot change.
	/// </summary>
	public static bool gBuyPackage = false;
	motion_pop m_Motion;
	pop_event m_POPEvent;

	UISprite m_ButtonPackage1;
	UISprite m_ButtonPackage2;
	UISprite m_ButtonPackage3;

	UISprite m_ImageFocusPet;
	UILabel m_TextFocusPetName;
	UILabel m_TextBuyCount;

	UIGrid m_GridBuyList;

	UILabel m_TextBonusSmall;
	UILabel m_TextBonusBig;
	UILabel m_TextBonusCombine;

	GameObject m_UIPOPNetwork;

	UnityEngine.Vector3 m_TempVec = new UnityEngine.Vector3();
	#region TEMP_STRING
	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	#endregion

	public void Open()
	{
		// The lock is cleared first because OnClick_Reset and OnClick_Package_Big both return
		// early while it is set.
		gBuyPackage = false;
		m_UIPOPNetwork.gameObject.SetActive(false);
		this.gameObject.SetActive( true );
		m_Motion.Play();
		OnClick_Reset();

		// Selecting the big package resets the picks again and, through Refresh, sets m_Max to 3.
		OnClick_Package_Big();
	}

	
	public void OnClick_Close()
	{
		this.gameObject.SetActive( false );
		m_POPEvent.OnClick_Close();
	}

	/// <summary>
	/// Once m_Count reaches m_Max, further taps only redraw. The same kind can be picked more than
	/// once.
	/// </summary>
	public void OnClick_Select()
	{
		if( gBuyPackage )
		{
			return;
		}
		if( m_Count < m_Max )
		{
			gSelectList[m_Count] = m_Sort;
			m_Count++;
		}
		Refresh();
	}

	public void OnClick_Change()
	{
		if( gBuyPackage )
		{
			return;
		}
		m_Sort++;
		// Wraps 4 back to 0, so the cursor stays a valid index into the five names and icons.
		m_Sort %= 5;
		Refresh();
	}

	public void OnClick_Reset()
	{
		if( gBuyPackage )
		{
			return;
		}
		m_Sort = 0;
		m_Count = 0;

		// Clears all five entries, not only the m_Max in use, so no pick carries over to another
		// package.
		for( int ii = 0; ii < 5; ii++ )
		{
			gSelectList[ii] = -1;
		}
		Refresh();
	}

	
	public void OnClick_BUY_Package()
	{
		// A purchase needs as many picks as the package's m_Max (1, 3 or 1); with fewer it shows a
		// prompt and starts nothing. For example, the big package with 2 picks fails the 2 < 3
		// check.
		if( gPackage == PACKAGE.SMALL_CHANGE )
		{
			int nMax = 1;
			if( m_Count < nMax )
			{
				m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.TITLE_SELECT_STONE));
				return;
			}
		}
		else if( gPackage == PACKAGE.BIG_CHANGE )
		{
			int nMax = 3;
			if( m_Count < nMax )
			{
				m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.TITLE_SELECT_STONE));
				return;
			}
		}
		else if( gPackage == PACKAGE.COMBINE )
		{
			int nMax = 1;
			if( m_Count < nMax )
			{
				m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.TITLE_SELECT_STONE_COMBINE));
				return;
			}
		}


		// The selection is locked and the network overlay shown before the store is asked, so the
		// picks stay fixed until the result arrives.
		gBuyPackage = true;
		m_UIPOPNetwork.gameObject.SetActive(true);

		{
			
			// Each package sends its own product id to MyIAP.BuyItem.
			if( gPackage == PACKAGE.SMALL_CHANGE )
			{
				MyIAP.GetInstance().BuyItem("blessing_pet_superstone_small", "blessing_pet_superstone_small");		
            }
			else if( gPackage == PACKAGE.BIG_CHANGE )
			{
				MyIAP.GetInstance().BuyItem("blessing_pet_superstone_big", "blessing_pet_superstone_big");
			}
			else if( gPackage == PACKAGE.COMBINE )
			{
				MyIAP.GetInstance().BuyItem("blessing_pet_combine", "blessing_pet_combine");
			}
		}
	
	}

	/// <summary>
	/// Releases the purchase lock and hides the overlay, so the player can change the picks again.
	/// </summary>
	public void OnClick_Cancel_Buy()
	{
		gBuyPackage = false;
		m_UIPOPNetwork.gameObject.SetActive(false);
	}

	/// <summary>
	/// Switching package also resets the picks, because the pick count and the icon set differ
	/// between packages.
	/// </summary>
	public void OnClick_Package_Small()
	{
		if( gBuyPackage )
		{
			return;
		}
		gPackage = PACKAGE.SMALL_CHANGE;
		OnClick_Reset();
		Refresh();
	}

	public void OnClick_Package_Big()
	{
		if( gBuyPackage )
		{
			return;
		}
		gPackage = PACKAGE.BIG_CHANGE;
		OnClick_Reset();
		Refresh();
	}

	public void OnClick_Package_Combine()
	{
		if( gBuyPackage )
		{
			return;
		}
		gPackage = PACKAGE.COMBINE;
		OnClick_Reset();
		Refresh();
	}


	/// <summary>
	/// Rebuilds every widget from gPackage, m_Sort, m_Count and gSelectList. It highlights the
	/// chosen package button and its bonus label, sets m_Max, and draws the focused stone, the
	/// counter and the pick slots. Callers must update that state before calling it.
	/// </summary>
	void Refresh()
	{
		if( gPackage == PACKAGE.SMALL_CHANGE )
		{
			m_Max = 1;

			m_ButtonPackage1.spriteName = "button3";
			m_ButtonPackage2.spriteName = "button1_off";
			m_ButtonPackage3.spriteName = "button1_off";

			m_TextBonusSmall.gameObject.SetActive(true);
			m_TextBonusBig.gameObject.SetActive(false);
			m_TextBonusCombine.gameObject.SetActive(false);
		}
		else if( gPackage == PACKAGE.BIG_CHANGE )
		{
			m_Max = 3;

			m_ButtonPackage1.spriteName = "button1_off";
			m_ButtonPackage2.spriteName = "button3";
			m_ButtonPackage3.spriteName = "button1_off";

			m_TextBonusSmall.gameObject.SetActive(false);
			m_TextBonusBig.gameObject.SetActive(true);
			m_TextBonusCombine.gameObject.SetActive(false);
		}
		else if( gPackage == PACKAGE.COMBINE )
		{
			m_Max = 1;

			m_ButtonPackage1.spriteName = "button1_off";
			m_ButtonPackage2.spriteName = "button1_off";
			m_ButtonPackage3.spriteName = "button3";

			m_TextBonusSmall.gameObject.SetActive(false);
			m_TextBonusBig.gameObject.SetActive(false);
			m_TextBonusCombine.gameObject.SetActive(true);
		}

		spriteIcon(m_ImageFocusPet,m_Sort);
		// Kind k gets PET_NAME[k] and the text color for (k+1)*10; for example, kind 2 uses color
		// 30.
		switch(m_Sort)
		{
			case 2:
				m_TextFocusPetName.color = DEF.getSkillSortTextColor(30);
				m_TextFocusPetName.text = GLOBAL.PET_NAME[2];
				break;
			case 1:
				m_TextFocusPetName.color = DEF.getSkillSortTextColor(20);
				m_TextFocusPetName.text = GLOBAL.PET_NAME[1];
				break;
			case 0:
				m_TextFocusPetName.color = DEF.getSkillSortTextColor(10);
				m_TextFocusPetName.text = GLOBAL.PET_NAME[0];
				break;
			case 3:
				m_TextFocusPetName.color = DEF.getSkillSortTextColor(40);
				m_TextFocusPetName.text = GLOBAL.PET_NAME[3];
				break;
			case 4:
				m_TextFocusPetName.color = DEF.getSkillSortTextColor(50);
				m_TextFocusPetName.text = GLOBAL.PET_NAME[4];
				break;
		}

		// Builds the counter text, for example "( 2 / 3 )" with two of three big-package picks.
		// The builder is cleared first because spriteIcon above reuses it.
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("( ");
		m_TempStr.Append(m_Count.ToString());
		m_TempStr.Append(" / ");
		m_TempStr.Append(m_Max.ToString());
		m_TempStr.Append(" )");
		m_TextBuyCount.text = m_TempStr.ToString();

		// Slots at or beyond m_Max are hidden, so with m_Max 1 only the first of the three stays.
		// A shown slot with no pick (-1) keeps its object active but has its sprite disabled.
		for( int ii = 0; ii < m_ImageBuyPet.Length; ii++ )
		{
			if( ii >= m_Max )
			{
				m_ImageBuyPet[ii].gameObject.SetActive(false);
			}
			else
			{
				m_ImageBuyPet[ii].gameObject.SetActive(true);

				if( gSelectList[ii] >= 0 )
				{
					m_ImageBuyPet[ii].enabled = true;
					spriteIcon(m_ImageBuyPet[ii],gSelectList[ii]);
				}
				else
				{
					m_ImageBuyPet[ii].enabled = false;
				}
			}
		}
	}

	/// <summary>
	/// Names the sprite from the stone kind and the package. Kind 0 gives "pet_stone_1_3" for the
	/// small and big packages and "pet_stone_1_5" for combine. It overwrites m_TempStr, so a caller
	/// must not keep partial text in it across the call.
	/// </summary>
	void spriteIcon(UISprite nIcon, int nIndex)
	{

		int focus = nIndex;
		if( gPackage == PACKAGE.SMALL_CHANGE || gPackage == PACKAGE.BIG_CHANGE )
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("pet_stone_");
			m_TempStr.Append((focus+1).ToString());
			m_TempStr.Append("_3");
			nIcon.spriteName = m_TempStr.ToString();
		}
		else
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("pet_stone_");
			m_TempStr.Append((focus+1).ToString());
			m_TempStr.Append("_5");
			nIcon.spriteName = m_TempStr.ToString();
		}
		
	}

	
	/// <summary>
	/// Static purchase callback that reads gPackage and gSelectList as they stood when the purchase
	/// began. Each package passes fixed cash, soul and ruby amounts to the DEF IAP methods,
	/// increments one DEF.gPetStoneList counter per pick, then saves and shows the finish message.
	/// </summary>
	public static void BuySuccess()
	{
		if( gPackage == PACKAGE.SMALL_CHANGE )
		{
			int nMax = 1;
			DEF.UseCashIAP(20000);
			DEF.UseSoulIAP(10000);
			DEF.UseRubyIAP(2000);
			for( int ii = 0; ii < nMax; ii++ )
			{
				// DEF.gPetStoneList holds five counters per stone kind. The change packages add to
				// offset 2 of the kind's group, so kind 3 increments entry 17.
				int nAccIndex = gSelectList[ii]*5 + 2;
				DEF.gPetStoneList[nAccIndex]++;
			}
		}
		else if( gPackage == PACKAGE.BIG_CHANGE )
		{
			int nMax = 3;
			DEF.UseCashIAP(50000);
			DEF.UseSoulIAP(25000);
			DEF.UseRubyIAP(5000);
			for( int ii = 0; ii < nMax; ii++ )
			{
				int nAccIndex = gSelectList[ii]*5 + 2;
				DEF.gPetStoneList[nAccIndex]++;
			}
			
		}
		else if( gPackage == PACKAGE.COMBINE )
		{
			int nMax = 1;
			DEF.UseCashIAP(30000);
			DEF.UseSoulIAP(15000);
			DEF.UseRubyIAP(3000);
			for( int ii = 0; ii < nMax; ii++ )
			{
				// The combine package uses offset 4 instead, so kind 1 increments entry 9.
				int nAccIndex = gSelectList[ii]*5 + 4;
				DEF.gPetStoneList[nAccIndex]++;
			}
		}
		
		
		DEF.SAVE();
		DEF.SAVE_DEVICE();

		GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_BUY_FINISH));
	}


	/// <summary>
	/// Finds the shared popup and every child widget by fixed hierarchy names. It must run before
	/// Open or Refresh, which use these references without checks. The three pick slots are icon_1
	/// to icon_3 under title_buy/Grid_Pet.
	/// </summary>
	public void Init( pop_event nPOPEvent)
	{
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_POPEvent = nPOPEvent;
		m_Motion = this.transform.GetComponent<motion_pop>();


		m_ButtonPackage1 = this.transform.Find("button_package_1").GetComponent<UISprite>();
		m_ButtonPackage2 = this.transform.Find("button_package_2").GetComponent<UISprite>();
		m_ButtonPackage3 = this.transform.Find("button_package_3").GetComponent<UISprite>();
		
		m_ImageFocusPet = this.transform.Find("pet").Find("icon").GetComponent<UISprite>();
		m_TextFocusPetName = this.transform.Find("pet").Find("name").GetComponent<UILabel>();
		m_TextBuyCount = this.transform.Find("title_buy").GetComponent<UILabel>();
		m_GridBuyList = this.transform.Find("title_buy").Find("Grid_Pet").GetComponent<UIGrid>();
		for( int ii = 0; ii < m_ImageBuyPet.Length; ii++ )
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("icon_");
			m_TempStr.Append(ii+1);
			m_ImageBuyPet[ii] = this.transform.Find("title_buy").Find("Grid_Pet").Find(m_TempStr.ToString()).GetComponent<UISprite>();
		}


		m_TextBonusSmall = this.transform.Find("title_bonus_small").GetComponent<UILabel>();
		m_TextBonusBig = this.transform.Find("title_bonus_big").GetComponent<UILabel>();
		m_TextBonusCombine = this.transform.Find("title_bonus_combine").GetComponent<UILabel>();
		m_UIPOPNetwork = this.transform.Find("network").gameObject;
	}

}

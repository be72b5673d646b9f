/*
 * Runs a five-tab pet page. Init locates the popups and labels, clones one template row into nine
 * pet rows and fills the counts; it must run before Open or any tab handler. Tab 1 shows the pet
 * list, tab 2 the saved list and tab 3 the buy popup. Tabs 4 and 5 show the stone buy and stone
 * list popups and need a nonzero manager level. Each tab handler moves the focus sprite and closes
 * the other tabs' popups.
 */
using UnityEngine;
using System;

public class page_pet : MonoBehaviour
{
	UIScrollView m_UIScroll;
	UIGrid m_UIGrid;
	scroll_item_pet[] m_UIPet;
	
	RootUI m_UIRoot = null;
	pop m_POP = null;
	
	pop_pet_savelist m_POPSaveList;
	pop_pet_skill m_POPSkill = null;
	pop_pet_buy m_POPBuy = null;
	pop_pet_stone_buy m_POPBuyStone = null;
	pop_pet_stone_list m_POPListStone = null;
	
	UILabel m_UICount;
	UILabel m_UISaveCount;

	UIPanel m_UIOpen;

	UISprite m_UIFocus;
	UISprite m_UILockTap4;
	UISprite m_UILockTap5;
	
	motion_button m_UIFirstPetBuyButton;
	
	
	Vector3 m_TempVec;
	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	/// <summary>
	/// Opens tutorial step 3 when gEventIndex is 2 and gEvent is -1, and shows the tab 4 and 5
	/// locks at manager level 0. It ends on tab 1, which runs ListRefresh a second time.
	/// </summary>
	public void Open()
	{
		gameObject.SetActive(true);
		
		ListRefresh(true);
		
		for(int i = 0; i < m_UIPet.Length; ++i)
		{
			m_UIPet[i].MoveEffect();
		}
		
		if(DEF.gEventIndex == 2 && DEF.gEvent == -1)
		{
			m_UIRoot.Tutorial.Open(3);	
		}
		
		if(DEF.gManagerLevel == 0)
		{
			m_UILockTap4.gameObject.SetActive(true);
			m_UILockTap5.gameObject.SetActive(true);
		}
		else
		{
			m_UILockTap4.gameObject.SetActive(false);
			m_UILockTap5.gameObject.SetActive(false);
		}
		
		OnClick_Tap1();
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	public void OpenSkillPOP(struct_save_pet nPet, bool nJustInfo)
	{
		m_POPSkill.Open(nPet, nJustInfo);
	}
	
	/// <summary>
	/// Always opens the skill popup in info-only mode.
	/// </summary>
	public void OpenSkillPOPFromBuy(struct_save_pet nPet)
	{
		m_POPSkill.Open(nPet, true);

	}

	public void CloseSkillPOP()
	{
		m_POPSkill.OnClick_Close();
	}

	public void ListRefresh(bool nScrollInit)
	{
		if(nScrollInit)
			m_UIScroll.ResetPosition();
		
		ItemRefresh();
		int i = 0;
		int j = 0;
		
		// Counts pets with a non-negative Index by state: State 0 goes into i and State 1 into j;
		// other states are skipped. Example: three State 0 pets with gPetMaxCount 10 show "3 /
		// 10".
		for(int k = 0; k < DEF.gPetList.Length; k++)
		{
			if(DEF.gPetList[k].Index >= 0 && DEF.gPetList[k].State == 0)
				i++;
			
			if(DEF.gPetList[k].Index >= 0 && DEF.gPetList[k].State == 1)
				j++;
				
		}

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(i.ToString());
		m_TempStr.Append(" / ");
		m_TempStr.Append(DEF.gPetMaxCount.ToString());
		m_UICount.text = m_TempStr.ToString();
		
		
		m_UISaveCount.text = j.ToString();
		
		// The open panel stays visible only when no pet has State 0; the first such pet hides it.
		m_UIOpen.gameObject.SetActive(true);
		
		for(int k = 0; k < DEF.gPetList.Length; k++)
		{
			if(DEF.gPetList[k].Index >= 0 && DEF.gPetList[k].State == 0)
			{
				m_UIOpen.gameObject.SetActive(false);
				break;
			}
				
				
		}
		
		// Repositions the grid after the rows were refreshed above.
		m_UIGrid.Reposition();
	}

	public void SaveListRefresh()
	{
        m_POPSaveList.Refresh();
    }

    public void ItemRefresh()
    {
        for (int i = 0; i < m_UIPet.Length; ++i)
        {
            m_UIPet[i].RefreshInfo();
        }
    }
	
	/// <summary>
	/// Plays the button animation, then opens the buy popup without moving the focus to tab 3.
	/// </summary>
	public void OnClick_FirstOpenPetList()
	{
		m_UIFirstPetBuyButton.Play();
		
		
		m_POPBuy.Open();
	}
	
	public void OnClick_Tap1()
	{
		m_TempVec.Set(-266f, 148f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
		
		m_POPSaveList.Close();
		m_POPBuy.OnClick_Close();
		
		m_UIScroll.gameObject.SetActive(true);
		
		m_POPBuyStone.Close();
		m_POPListStone.Close();
		
		ListRefresh(true);
	}
	
	public void OnClick_Tap2()
	{
		m_TempVec.Set(-132f, 148f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
		
		m_POPSaveList.Open();
		m_POPBuy.OnClick_Close();
		
		m_UIScroll.gameObject.SetActive(false);
		
		m_POPBuyStone.Close();
		m_POPListStone.Close();
	}
	
	public void OnClick_Tap3()
	{
		m_TempVec.Set(0f, 148f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
		
		m_POPSaveList.Close();
		m_POPBuy.Open();
		
		m_UIScroll.gameObject.SetActive(false);
		
		m_POPBuyStone.Close();
		m_POPListStone.Close();
	}
    
	public void OnClick_Tap4()
	{
		// Blocked with an alert at manager level 0 before the focus moves, so the current tab
		// stays selected.
		if(DEF.gManagerLevel == 0)
		{
			m_POP.Open("alert_need_manager");
			
			return;
		}
		
		m_TempVec.Set(132f, 148f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
		
		m_POPSaveList.Close();
		m_POPBuy.OnClick_Close();
		
		m_UIScroll.gameObject.SetActive(false);
	
		
		m_POPBuyStone.Open();
		m_POPListStone.Close();
	}
	
	public void OnClick_Tap5()
	{
		if(DEF.gManagerLevel == 0)
		{
			m_POP.Open("alert_need_manager");
			
			return;
		}
		
		m_TempVec.Set(266f, 148f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
		
		m_POPSaveList.Close();
		m_POPBuy.OnClick_Close();
		
		m_UIScroll.gameObject.SetActive(false);
		
		
		m_POPBuyStone.Close();
		m_POPListStone.Open();
	}

	public void Init()
	{
		m_UIRoot = GameObject.Find("UI Root").transform.Find("Camera").Find("RootUI").GetComponent<RootUI>();
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		m_UIScroll = transform.Find("Scroll View").GetComponent<UIScrollView>();
		
		m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();
		
		// Nine rows are cloned from the template, each given its index through Init.
		m_UIPet = new scroll_item_pet[9];
		
		scroll_item_pet copyPet = m_UIGrid.transform.Find("item").GetComponent<scroll_item_pet>();
		
		for(int i = 0; i < m_UIPet.Length; ++i)
		{
            m_UIPet[i] = (scroll_item_pet)Instantiate(copyPet, copyPet.transform.position, Quaternion.identity);
            m_UIPet[i].transform.parent = copyPet.transform.parent;
			m_UIPet[i].transform.localScale = new Vector3(1f, 1f, 1f);
			m_UIPet[i].gameObject.SetActive(true);
			
			m_UIPet[i].Init(i);
		}
		
		copyPet.gameObject.SetActive(false);
				
		m_UIFocus = transform.Find("focus").GetComponent<UISprite>();
		
		m_UICount = transform.Find("count").GetComponent<UILabel>();
		m_UISaveCount = transform.Find("save_count").GetComponent<UILabel>();
		
		m_POPSkill = transform.Find("pop_pet_skill").GetComponent<pop_pet_skill>();
		
		m_POPBuy = transform.Find("pop_pet_buy").GetComponent<pop_pet_buy>();
		m_POPBuy.Init();
		
		m_POPBuyStone = transform.Find("pop_pet_stone_buy").GetComponent<pop_pet_stone_buy>();
		m_POPBuyStone.Init();
		
		m_POPListStone = transform.Find("pop_pet_stone_list").GetComponent<pop_pet_stone_list>();
		m_POPListStone.Init();

		transform.Find("pop_pet_list").GetComponent<pop_pet_list>().Init();
		
		m_UIOpen = transform.Find("open").GetComponent<UIPanel>();
		
		m_UIFirstPetBuyButton = transform.Find("open").Find("pop").Find("button").GetComponent<motion_button>();
		
		m_POPSaveList = transform.Find("pop_pet_savelist").GetComponent<pop_pet_savelist>();
		
		m_UILockTap4 = transform.Find("tap_4").Find("lock").GetComponent<UISprite>();
		m_UILockTap5 = transform.Find("tap_5").Find("lock").GetComponent<UISprite>();
		
		// The skill popup is initialised after the other popups and before the first ListRefresh.
		m_POPSkill.Init();
	
		ListRefresh(true);
	}

	/// <summary>
	/// Forwards to the stone buy popup's RefreshCheck.
	/// </summary>
	public void RefreshCheck()
	{
		m_POPBuyStone.RefreshCheck();
	}
}

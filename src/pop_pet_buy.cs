/*
 * Runs the pet shop popup, which lists two offered pets and lets the player reroll them: free once
 * the cooldown is over, for cash while it runs. Init clones the list item template into two
 * entries and binds the subpopups, and it must run before Open. Refresh, reached through the click
 * handlers, rolls a new list through DEF_Balancing_Pet, restarts a ten-minute cooldown in
 * DEF.gPetRefreshTime and redraws. Each frame, Update shows the time left, swaps the free and cash
 * buttons to match, and routes the back key to whichever subpopup is open.
 */
using UnityEngine;

public class pop_pet_buy : MonoBehaviour 
{
	pop_jewel m_POPJewel;
	pop m_POP;
	pop_pet_skill m_POPSkill;
	pop_confirm m_POPConfirm;

	scroll_item_pet_buy[] m_UIPet = null;

	page_pet m_PagePet;
	page_field m_PageField;

	motion_pop m_POPRefresh;
	motion_pop m_POP5Star;
	UILabel m_UITime;

	UIGrid m_UIGrid;
	UISprite m_UISearchCash;
	UISprite m_UISearch;

	/// <summary>
	/// Rerolls since the last Open. After four rerolls, the cash reroll skips its confirmation
	/// popup.
	/// </summary>
	int m_RefreshCount = 0;
	string m_ResetTime;

	public void Open()
	{
		this.gameObject.SetActive( true );
		BuyListRefresh();

		m_RefreshCount = 0;
	}
	
	public void OnClick_Close()
	{
		this.gameObject.SetActive( false );
		m_PagePet.ListRefresh(true);
		// Closing the popup redraws the pet page list and the field pets.
		m_PageField.PetRefresh(false);
	}


	public void OnClick_Refresh()
	{
		m_UISearch.GetComponent<motion_button>().Play();
		
		OnClick_Refresh_Button();
	}
	private void OnClick_Refresh_Button()
	{
		// Rerolling while a 5-star pet is on offer asks for confirmation first, and
		// OnClick_Refresh_ConfirmPOP completes the reroll.
		if( m_UIPet[0].Is5Star || m_UIPet[1].Is5Star )
		{
			m_POP5Star.Play();

			return;
		}
		

		Refresh();
		
		DEF.SAVE();
		DEF.SAVE_DEVICE();
	}

	public void OnClick_Open_CashRefreshPOP()
	{
		m_UISearch.GetComponent<motion_button>().Play();
		
		OnClick_Open_CashRefreshPOP_Button();
	}
	private void OnClick_Open_CashRefreshPOP_Button()
	{
		// Past the fourth reroll, the 5-star warning appears only when the player has enough cash.
		// Otherwise OnClick_CashReset runs, which does its own cash check.
		if( m_RefreshCount > 3 )
		{
			if( ( m_UIPet[0].Is5Star || m_UIPet[1].Is5Star ) && DEF.Cash >= 30 )
			{
				m_POP5Star.Play();
			}
			else
			{
				OnClick_CashReset();
			}
		}
		else
		{
			m_POPRefresh.Play();
		}
	}

	public void OnClick_CashReset()
	{
		// Needs at least 30 cash; with less it shows an alert. In both cases the cash confirmation
		// popup is closed at the end.
		if( DEF.Cash >= 30 )
		{
			m_UISearchCash.GetComponent<motion_button>().Play();
			
			
			if( m_UIPet[0].Is5Star || m_UIPet[1].Is5Star )
			{
				m_POP5Star.Play();
			}
			else
			{
				DEF.UseCash(-30);
				Refresh();
				
				DEF.SAVE();
				DEF.SAVE_DEVICE();
			}
		}
		else
		{
			m_POP.Open("alert_less_cash");
		}
		
		OnClick_CloseCashPOP();
	}

	public void OnClick_CloseCashPOP()
	{
		m_POPRefresh.OnClick_Close();
	}

	public void BuyListRefresh()
	{
		for( int ii = 0; ii < m_UIPet.Length; ii++ )
		{
			m_UIPet[ii].RefeshInfo();
		}

		m_UIGrid.Reposition();
	}

	public void OnClick_Refresh_ConfirmPOP()
	{
		// Charges 30 only while the cash button is shown, that is, while the cooldown runs. A
		// reroll confirmed after the cooldown is free.
		if( m_UISearchCash.gameObject.activeSelf )
		{
			DEF.UseCash(-30);
		}
		
		Refresh();
		
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		
		m_POP5Star.OnClick_Close();
	}

	public void Init()
	{
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_POPJewel = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_jewel").GetComponent<pop_jewel>();

		m_PagePet = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_POPSkill = m_PagePet.transform.Find("pop_pet_skill").GetComponent<pop_pet_skill>();
		m_POPConfirm = m_PagePet.transform.Find("pop_confirm").GetComponent<pop_confirm>();

		// Two list entries are cloned from the template item, parented beside it with unit scale
		// and initialised with their index. The template is then hidden.
		m_UIPet = new scroll_item_pet_buy[2];
		scroll_item_pet_buy UI_POP_BUY_LIST =this.transform.Find("Grid").Find("pet_list").GetComponent<scroll_item_pet_buy>();
		for( int ii = 0; ii < m_UIPet.Length; ii++ )
		{
			m_UIPet[ii] = (scroll_item_pet_buy)Instantiate( UI_POP_BUY_LIST, 
			                                               UI_POP_BUY_LIST.transform.position,
			                                               Quaternion.identity);
			m_UIPet[ii].transform.parent = UI_POP_BUY_LIST.transform.parent;
			m_UIPet[ii].transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			m_UIPet[ii].gameObject.SetActive(true);
			
			m_UIPet[ii].Init(ii);
		}
		UI_POP_BUY_LIST.gameObject.SetActive(false);
		
		m_POPRefresh = this.transform.Find("pop_cash_reset").GetComponent<motion_pop>();
		m_POP5Star = this.transform.Find("pop_5star").GetComponent<motion_pop>();

		m_UITime = this.transform.Find("time").GetComponent<UILabel>();
		m_UIGrid = this.transform.Find("Grid").GetComponent<UIGrid>();
		m_UISearchCash = this.transform.Find("button_cash").GetComponent<UISprite>();
		m_UISearch = this.transform.Find("button").GetComponent<UISprite>();
	}

	void Update()
	{
		if( DEF.gPetRefreshTime > 0 )
		{
			// gPetRefreshTime uses 10,000,000 units per second, as Refresh sets it, so multiplying
			// by 1e-7 gives the seconds left. A null result from GetIngTimeFormat is treated as an
			// expired cooldown.
			m_ResetTime = DEF.GetIngTimeFormat( (long)((DEF.gPetRefreshTime - DEF.GetSystemTime())*0.0000001f) );

			if( m_ResetTime == null )
			{
				DEF.gPetRefreshTime = 0;
				m_UITime.text = "-";

				m_UISearchCash.gameObject.SetActive(false);
				m_UISearch.gameObject.SetActive(true);
			}
			else
			{
				m_UITime.text = m_ResetTime;
				
				m_UISearchCash.gameObject.SetActive(true);
				m_UISearch.gameObject.SetActive(false);
			}
		}
		else
		{
			m_UITime.text = "-";
			
			m_UISearchCash.gameObject.SetActive(false);
			m_UISearch.gameObject.SetActive(true);
		}

		// The back key is left alone while the shared pop is shown. The cash and 5-star popups
		// close and consume the key, the confirm and skill popups close but leave it set, and
		// otherwise it is consumed while this page stays open.
		if( DEF.gBACKKEY && !m_POP.gameObject.activeSelf )
		{
			if( m_POPRefresh.gameObject.activeSelf )
			{
				m_POPRefresh.OnClick_Close();
				DEF.gBACKKEY = false;
			}
			else if( m_POP5Star.gameObject.activeSelf )
			{
				m_POP5Star.OnClick_Close();
				DEF.gBACKKEY = false;
			}
			else if( m_POPConfirm.gameObject.activeSelf )
			{
				m_POPConfirm.OnClick_Close();
			}
			else if( m_POPSkill.gameObject.activeSelf )
			{
				m_POPSkill.OnClick_Close();
			}
			else								
			{
				DEF.gBACKKEY = false;
			}
		}
	}

	void Refresh()
	{
		m_RefreshCount++;

		long nSec = 1;

		nSec = 10*60;

		// The cooldown ends 600 seconds from now, times 10,000,000, which is the same scale Update
		// divides back out.
		DEF.gPetRefreshTime = DEF.GetSystemTime() + nSec*10000000;
		DEF_Balancing_Pet.ResetPetBuyList();

		for( int ii = 0; ii < m_UIPet.Length; ii++ )
		{
			m_UIPet[ii].RefeshInfo();
		}

		BuyListRefresh();
	}
}

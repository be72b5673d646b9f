/*
 * Runs one list row for a manager weapon, picked by m_Index, that the player can make or select.
 * Init caches the popups and widgets and sets the icon, and Load writes the name text and then
 * calls Refresh. Refresh shows the cost while gManagerWeapon[m_Index] is 0 and then calls
 * ButtonRefresh. OnClick_Button either checks the costs and opens pop_confirm_manager_weapon, or
 * makes an owned weapon the selected one through DEF.gFocusManager.
 */
using UnityEngine;
using System.Text;

public class scroll_item_armor_manager : MonoBehaviour {
	
	private pop m_POP;
	private page_field m_PageField;
	private page_guard m_PageGuard;
	private pop_confirm_manager_weapon m_POPConfirm;
	
	private UISprite m_UIIcon;
	private UILabel m_UIName;
	
	private UILabel m_UINeed;
	private UILabel m_UINeedSoul;
	private UILabel m_UINeedRuby;
	private UILabel m_UINeedKnightSoul;
	
	private UISprite m_UIButton;
	private UILabel m_UIButtonSetIng;
	private UILabel m_UIButtonSetWait;
	private UILabel m_UIButtonMake;
	
	private int m_Index;
	private StringBuilder m_TempStr = new StringBuilder();
	private Vector3 m_TempVec;

	private int m_NeedSoul;
	private int m_NeedRuby;
	/// <summary>
	/// Knight soul cost, taken from a ruby value above 100000 in Refresh.
	/// </summary>
	private int m_NeedKnight;
	
	public void OnClick_Button ()
	{
		if(DEF.gManagerWeapon[m_Index] == 0)
		{
			if(DEF.Soul < m_NeedSoul)
			{
				m_POP.Open("alert_less_soul");
				return;
			}
			else if(DEF.Ruby < m_NeedRuby)
			{
				m_POP.Open("alert_less_ruby");
				return;
			}
			else if(DEF.KnightSoul < m_NeedKnight)
			{
				m_POP.Open("alert_less_knightsoul");
				return;
			}
			// This row only checks the costs; the popup gets the costs and index and handles the
			// purchase itself.
			m_POPConfirm.Open(DEF_COSTUME.SORT.MANAGER_WAND, m_NeedSoul, m_NeedRuby, m_NeedKnight, m_Index);
		}
		else if(DEF.gFocusManager != m_Index)
		{
			// An owned weapon that is not selected becomes selected; clicking the selected one
			// does nothing.
			DEF.gFocusManager = m_Index;
			m_PageGuard.ButtonRefresh(DEF_COSTUME.SORT.MANAGER_WAND);
			m_PageField.RefreshManager();
			DEF_Balancing.AllDataRefresh();
		}
	}
	
	public void Refresh()
	{
		if(DEF.gManagerWeapon[m_Index] == 0)
		{
			m_UINeed.gameObject.SetActive(true);
			// While the cost line is shown, the name moves up to y 16 to make room, and it returns
			// to y 0 once the weapon is owned.
			m_TempVec.Set(-44.0f, 16.0f, 0.0f);
			m_UIName.transform.localPosition = m_TempVec;
			
			m_NeedSoul = DEF_COSTUME.getManagerWeaponSoul(m_Index);
			m_NeedRuby = DEF_COSTUME.getManagerWeaponRuby(m_Index);

			m_UINeedSoul.text = m_NeedSoul.ToString();
			// Ruby values above 100000 hold a knight soul cost instead, so 100200 means 200 knight
			// soul and 0 ruby. Exactly 100000 stays a ruby cost.
			if(m_NeedRuby > 100000)
			{
				m_NeedKnight = m_NeedRuby - 100000;
				m_NeedRuby = 0;
				m_UINeedRuby.gameObject.SetActive(false);
				m_UINeedKnightSoul.gameObject.SetActive(true);
				m_UINeedKnightSoul.text = m_NeedKnight.ToString();
			}
			else
			{
				m_UINeedRuby.gameObject.SetActive(true);
				m_UINeedKnightSoul.gameObject.SetActive(false);
				m_UINeedRuby.text = m_NeedRuby.ToString();
			}
		}
		else
		{
			m_UINeed.gameObject.SetActive(false);
			m_TempVec.Set(-44.0f, 0.0f, 0.0f);
			m_UIName.transform.localPosition = m_TempVec;
		}

		ButtonRefresh();
	}
	
	public void Load()
	{
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[ffdd00]");
		
		m_TempStr.Append(GLOBAL.MANAGER_WEAPON_NAME[m_Index]);
		m_TempStr.Append("[F3D39DFF]\n");
		
		m_TempStr.Append(GLOBAL.MANAGER_WEAPON_TEXT[m_Index]);
		
		m_UIName.text = m_TempStr.ToString();

		Refresh();
	}
	
	public void ButtonRefresh()
	{
		// All three labels are hidden first, so exactly one is turned on below.
		m_UIButtonSetIng.gameObject.SetActive(false);
		m_UIButtonSetWait.gameObject.SetActive(false);
		m_UIButtonMake.gameObject.SetActive(false);
		
		m_UIButton.spriteName = "button1_off";
		// The selected weapon is shown faded with the in-use label, whether or not gManagerWeapon
		// is 0 for it.
		if(DEF.gFocusManager == m_Index)
		{
			m_UIButton.alpha = 0.2f;
			m_UIButtonSetIng.gameObject.SetActive(true);
		}
		else
		{
			m_UIButton.alpha = 1.0f;
			if(DEF.gManagerWeapon[m_Index] == 0)
			{
				m_UIButtonMake.gameObject.SetActive(true);
				m_UIButton.spriteName = "button2_on";
			}
			else
			{
				m_UIButtonSetWait.gameObject.SetActive(true);
			}
		}
	}
	
	public void Init (int nIndex)
	{
		// Must run before Load, Refresh and the click handler, because it fills every field they
		// use.
		m_Index = nIndex;
		
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_PageGuard = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>();
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_POPConfirm = m_PageGuard.transform.Find("pop_confirm_manager_weapon").GetComponent<pop_confirm_manager_weapon>();
		
		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("manager_wand_");
		// Icon sprites count from 1, so index 0 uses "manager_wand_1".
		m_TempStr.Append((m_Index + 1).ToString());
		m_UIIcon.spriteName = m_TempStr.ToString();
		
		m_UIName = transform.Find("name").GetComponent<UILabel>();
		
		m_UINeed = transform.Find("need").GetComponent<UILabel>();
		m_UINeedSoul = m_UINeed.transform.Find("soul").GetComponent<UILabel>();
		m_UINeedRuby = m_UINeed.transform.Find("ruby").GetComponent<UILabel>();
		m_UINeedKnightSoul = m_UINeed.transform.Find("knight").GetComponent<UILabel>();
		
		m_UIButton = transform.Find("button").GetComponent<UISprite>();
		m_UIButtonSetIng = m_UIButton.transform.Find("set_ing").GetComponent<UILabel>();
		m_UIButtonSetWait = m_UIButton.transform.Find("set_wait").GetComponent<UILabel>();
		m_UIButtonMake = m_UIButton.transform.Find("make").GetComponent<UILabel>();
	}
}

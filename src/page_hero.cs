/*
 * Drives a four-tab equipment page. Init finds the child widgets, clones one template row into 139
 * sword, 15 necklace and 11 defense rows, and syncs the auto toggle; it must run before any other
 * method, because the row arrays stay null until then. Each tab handler records its index in
 * m_CheckBeforeTap, swaps which scroll view or popup is visible, lights its tab icon, moves the
 * focus sprite and scrolls its list to the row given by DEF.GetHeroWeaponPlus. Init_Tap then
 * recomputes the "new" badges of the tabs that are not focused.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class page_hero : MonoBehaviour {

	/// <summary>
	/// Public static. Init sets it from DEF.GetHeroWeaponPlus for the sword, and OnClick_Tap_Sword
	/// passes it to every sword row as the focus index.
	/// </summary>
	public static int gSword = 0;
	public static int gDefense = 0;
	
	/// <summary>
	/// Index of the last tab opened: 0 sword, 1 necklace, 2 defense, 3 soul necklace. BeforeTap
	/// reads it back so it can be fed to ReTap.
	/// </summary>
	int m_CheckBeforeTap = 0;
	
	/// <summary>
	/// Scratch vector reused for every position and scroll offset set in this class.
	/// </summary>
	Vector3 m_TempVec;
	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	/// <summary>
	/// The focused list; Init_Tap skips the badge of this tab. The soul necklace tab never sets it.
	/// </summary>
	DEF.WEAPON m_FocusWeapon;
	UISprite m_UIFocus;
	
	RootUI m_UIRoot = null;
	
	public static bool gWeaponChange = false;
	public static bool gArmorChange = false;
	
	/// <summary>
	/// Row components per list, filled by Init with lengths 139, 15 and 11.
	/// </summary>
	scroll_item_weapon[] m_UISword = null;
	scroll_item_weapon[] m_UINeckless = null;
	scroll_item_weapon[] m_UIDefense = null;
	
	/// <summary>
	/// Icons of the four tabs; indexes 0 to 3 match m_CheckBeforeTap.
	/// </summary>
	UISprite[] m_TapTitle = null;
	
	UIScrollView m_UIScroll_1;
	UIScrollView m_UIScroll_2;
	UIScrollView m_UIScroll_3;
	
	pop_soul_stone m_POPStone;
	
	I2.Loc.Localize m_UINameLocalize;
	
	/// <summary>
	/// Badges exist for the first three tabs only; the fourth tab has none.
	/// </summary>
	SpriteRenderer m_Tap1New;
	SpriteRenderer m_Tap2New;
	SpriteRenderer m_Tap3New;
	
	/// <summary>
	/// Shown when the defense or soul necklace tab is still locked; FixedUpdate also closes it on
	/// the back key.
	/// </summary>
	GameObject m_POPYet;
	GameObject m_POPYetNacklace;
	motion_pop m_POPYetMotion;
	
	pop m_POP;
	
	motion_pop m_POPAuto;
	UISprite m_UIAutoOn;
	UISprite m_UIAutoOff;
	
	UISprite m_UIEventSwordIcon;
	
	pop_shield_upgrade m_POPShieldUpgrade;
	
	pop_event_sword m_POPEventSword;

	/// <summary>
	/// Shows the page at a fixed local position and refreshes every row and the badges. It then
	/// always lands on the sword tab and updates the event sword icon.
	/// </summary>
	public void Open()
	{
		gameObject.SetActive(true);
		
		m_TempVec.Set(2000f, -252f, 0f);
		gameObject.transform.localPosition = m_TempVec;

		RefreshInfo();
		
		OnClick_Tap_Sword();
		
		RefreshEventSwordIcon();

	}
	
	/// <summary>
	/// Forwards AfterReset to every row of all three lists, so Init must already have filled the
	/// arrays.
	/// </summary>
	public void AfterReset()
	{
		for(int i = 0; i < m_UISword.Length; ++i)
		{
			m_UISword[i].AfterReset();
		}
		
		for(int i = 0; i < m_UINeckless.Length; ++i)
		{
			m_UINeckless[i].AfterReset();
		}
		
		for(int i = 0; i < m_UIDefense.Length; ++i)
		{
			m_UIDefense[i].AfterReset();
		}
	}

	public void RefreshInfo()
	{
        for (int i = 0; i < m_UISword.Length; ++i)
        {
            m_UISword[i].RefreshInfo();
        }

        for (int i = 0; i < m_UINeckless.Length; ++i)
        {
            m_UINeckless[i].RefreshInfo();
        }

        for (int i = 0; i < m_UIDefense.Length; ++i)
        {
            m_UIDefense[i].RefreshInfo();
        }
	
		// Only the first three icons are reset here; the fourth keeps its sprite until a tab
		// handler sets all four.
		m_TapTitle[0].spriteName = "weapon_off_1";
		m_TapTitle[1].spriteName = "weapon_off_2";
		m_TapTitle[2].spriteName = "weapon_off_3";
		
		Init_Tap();
	}

	/// <summary>
	/// Passes nFocus unchanged to each sword row's RefreshFocus.
	/// </summary>
	public void RefreshSwordFocus(int nFocus)
	{
        
		for(int i = 0; i < m_UISword.Length; ++i)
		{
			m_UISword[i].RefreshFocus(nFocus);
		}
	}

    public void Close()
	{
        gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Hides all three badges. It then shows a tab's badge when that tab is not focused and at
	/// least one of its rows reports CheckNew, breaking on the first hit. Example: with the sword
	/// tab focused, one necklace row new and no defense row new, only m_Tap2New is shown.
	/// </summary>
	public void Init_Tap()
	{
		m_Tap1New.gameObject.SetActive(false);
		m_Tap2New.gameObject.SetActive(false);
		m_Tap3New.gameObject.SetActive(false);
		
		
		if(m_FocusWeapon != DEF.WEAPON.SWORD)
		{
			for(int i = 0; i < m_UISword.Length; ++i)
			{
				if(m_UISword[i].CheckNew == true)
				{
					m_Tap1New.gameObject.SetActive(true);
					break;
				}
			}
		}
		
		if(m_FocusWeapon != DEF.WEAPON.NECKLESS)
		{
			for(int i = 0; i < m_UINeckless.Length; ++i)
			{
				if(m_UINeckless[i].CheckNew == true)
				{
					m_Tap2New.gameObject.SetActive(true);
					break;
				}
			}
		}
		
		if(m_FocusWeapon != DEF.WEAPON.DEFENCE)
		{
			for(int i = 0; i < m_UIDefense.Length; ++i)
			{
				if(m_UIDefense[i].CheckNew == true)
				{
					m_Tap3New.gameObject.SetActive(true);
					break;
				}
			}
		}
	}
	
	public int BeforeTap()
	{
		
		return m_CheckBeforeTap;
	}
	
	/// <summary>
	/// Reopens the tab saved by BeforeTap. Any value other than 0, 1 or 2 opens the soul necklace
	/// tab, so 3 and out-of-range values both land there. The defense and soul necklace tabs can
	/// still be refused by their lock check.
	/// </summary>
	public void ReTap(int nTap)
	{
		if(nTap == 0)
			OnClick_Tap_Sword();
		else if(nTap == 1)
			OnClick_Tap_Neckless();
		else if(nTap == 2)
			OnClick_Tap_Defense();
		else
			OnClick_Tap_SoulNecklace();
	}
	
	public void OnClick_Tap_Sword()
	{
		m_CheckBeforeTap = 0;
		
		m_FocusWeapon = DEF.WEAPON.SWORD;
		
		m_UIScroll_1.gameObject.SetActive(true);
		m_UIScroll_2.gameObject.SetActive(false);
		m_UIScroll_3.gameObject.SetActive(false);
		
		// Closes the shield upgrade popup and the soul stone popup that the defense and soul
		// necklace tabs may have left open.
		m_POPShieldUpgrade.Close();
		m_POPStone.OnClick_Close();
		
		m_TapTitle[0].spriteName = "weapon_on_1";
		m_TapTitle[1].spriteName = "weapon_off_2";
		m_TapTitle[2].spriteName = "weapon_off_3";
		m_TapTitle[3].spriteName = "weapon_off_4";
		
		m_TempVec.Set(-265f, 156f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
		
		for(int i = 0; i < m_UISword.Length; ++i)
		{
			m_UISword[i].MoveEffect();
			m_UISword[i].RefreshInfo();
		}


        // Scrolls 128 units per level from DEF.GetHeroWeaponPlus. Negative results become 0, and
        // 17536 (137 levels) or more is held at 17406. Example: level 5 gives 640, and level 140
        // gives 17920, which is clamped to 17406.
        int y = 128 * DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD);
        if (y < 0)
            y = 0;
        if (y >= 17536)
            y = 17406;
		m_TempVec.Set(0f, y, 0f);
		// ResetPosition comes first, so MoveRelative offsets from the top of the list rather than
		// adding to the previous scroll.
		m_UIScroll_1.ResetPosition();
		m_UIScroll_1.MoveRelative(m_TempVec);
		
		// Init assigns gSword only after calling this handler, so on that call the rows receive
		// gSword's earlier value.
		RefreshSwordFocus(gSword);
		
		Init_Tap();
	}
	
	public void OnClick_Tap_Neckless()
	{
		m_CheckBeforeTap = 1;
		
		m_FocusWeapon = DEF.WEAPON.NECKLESS;
		
		m_UIScroll_1.gameObject.SetActive(false);
		m_UIScroll_2.gameObject.SetActive(true);
		m_UIScroll_3.gameObject.SetActive(false);
		
		m_POPShieldUpgrade.Close();
		m_POPStone.OnClick_Close();
		
		m_TapTitle[0].spriteName = "weapon_off_1";
		m_TapTitle[1].spriteName = "weapon_on_2";
		m_TapTitle[2].spriteName = "weapon_off_3";
		m_TapTitle[3].spriteName = "weapon_off_4";
		
		m_TempVec.Set(-88f, 156f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
		
		for(int i = 0; i < m_UINeckless.Length; ++i)
		{
			m_UINeckless[i].MoveEffect();
			m_UINeckless[i].RefreshInfo();
		}

        // Same 128-per-level offset, capped for the 15-row list: 1664 (13 levels) or more becomes
        // 1534.
        int y = 128 * DEF.GetHeroWeaponPlus(DEF.WEAPON.NECKLESS);
        if (y < 0)
            y = 0;
        if (y >= 1664)
            y = 1534;
		m_TempVec.Set(0f, y, 0f);
		m_UIScroll_2.ResetPosition();
		m_UIScroll_2.MoveRelative(m_TempVec);
		
		Init_Tap();
	}

	public void OnClick_Tap_Defense()
	{
		// Lock check: if gEventIndex is below 4, or is 4 with gEvent at -1, and gResetCount is 0,
		// only the locked popup opens. The method then returns without changing the tab, the icons
		// or m_CheckBeforeTap.
		if(DEF.gEventIndex < 4 || (DEF.gEventIndex == 4 && DEF.gEvent == -1))
		{
			if(DEF.gResetCount == 0)
			{
				m_POPYet.gameObject.SetActive(true);
				
				m_POPYetMotion.gameObject.SetActive(true);
				
				return;
			}
		}
		
		m_CheckBeforeTap = 2;
		
		m_FocusWeapon = DEF.WEAPON.DEFENCE;
		
		// All three lists are hidden first; the defense list is shown again below only in the list
		// branch.
		m_UIScroll_1.gameObject.SetActive(false);
		m_UIScroll_2.gameObject.SetActive(false);
		m_UIScroll_3.gameObject.SetActive(false);
		
		m_POPShieldUpgrade.Close();
		m_POPStone.OnClick_Close();
		
		m_TapTitle[0].spriteName = "weapon_off_1";
		m_TapTitle[1].spriteName = "weapon_off_2";
		m_TapTitle[2].spriteName = "weapon_on_3";
		m_TapTitle[3].spriteName = "weapon_off_4";
		
		m_TempVec.Set(88f, 156f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
		
		// Runs every time the defense tab opens past the lock check, including when it leads to
		// the upgrade popup.
		DEF_MISSION.CLEAR_REPEAT(DEF_MISSION.REPEAT.MISSION_4_DEFENCE); 
		
		// With gBestDefense below 10 the 11-row defense list is shown. At 10 or more the shield
		// upgrade popup opens instead and no list is visible.
		if(DEF.gBestDefense < 10)
		{
			
			m_UIScroll_3.gameObject.SetActive(true);
			
			for(int i = 0; i < m_UIDefense.Length; ++i)
			{
				m_UIDefense[i].MoveEffect();
				m_UIDefense[i].RefreshInfo();
			}


            int y = 128 * DEF.GetHeroWeaponPlus(DEF.WEAPON.DEFENCE);
            if (y < 0)
                y = 0;
            // Cap for the 11-row list: 1152 (9 levels) or more becomes 1022.
            if (y >= 1152)
                y = 1022;


            m_TempVec.Set(0f, y, 0f);
			m_UIScroll_3.ResetPosition();
			m_UIScroll_3.MoveRelative(m_TempVec);
		}
		else
		{
			m_POPShieldUpgrade.Open();
		}
		
		Init_Tap();
	}
	
	/// <summary>
	/// Opens the shield upgrade popup directly, without the tab state changes of
	/// OnClick_Tap_Defense.
	/// </summary>
	public void OpenShieldUpgrade()
	{
		m_POPShieldUpgrade.Open();
	}
	
	/// <summary>
	/// Hides the locked popup container and runs the close of its motion_pop.
	/// </summary>
	public void OnClick_Close_YetPOP()
	{
		m_POPYet.gameObject.SetActive(false);
		
		m_POPYetMotion.OnClick_Close();
	}
	
	public void OnClick_Tap_SoulNecklace()
	{
		// Same lock check as the defense tab.
		if(DEF.gEventIndex < 4 || (DEF.gEventIndex == 4 && DEF.gEvent == -1))
		{
			if(DEF.gResetCount == 0)
			{
				m_POPYet.gameObject.SetActive(true);
				
				m_POPYetMotion.gameObject.SetActive(true);
				
				return;
			}
		}

		// m_FocusWeapon is not changed here, so Init_Tap keeps hiding the badge of the tab that
		// was focused before.
		m_CheckBeforeTap = 3;
		
		m_UIScroll_1.gameObject.SetActive(false);
		m_UIScroll_2.gameObject.SetActive(false);
		m_UIScroll_3.gameObject.SetActive(false);
		
		m_POPShieldUpgrade.Close();
		// This tab's content is the soul stone popup rather than a scroll view.
		m_POPStone.OnClick_Open();
		
		m_TapTitle[0].spriteName = "weapon_off_1";
		m_TapTitle[1].spriteName = "weapon_off_2";
		m_TapTitle[2].spriteName = "weapon_off_3";
		m_TapTitle[3].spriteName = "weapon_on_4";
		
		m_TempVec.Set(265f, 156f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;

		Init_Tap();
	}
	
	/// <summary>
	/// Builds the sprite name "w_sword_event_" plus a 1-based index. When pop_event_sword.gSword is
	/// negative, the index is the last slot of DEF.gEventSword holding a positive value; otherwise
	/// it is gSword. Example: gEventSword {2, 0, 1} gives slot 2 and "w_sword_event_3"; with no
	/// positive slot, -1 gives "w_sword_event_0".
	/// </summary>
	public void RefreshEventSwordIcon()
	{
		int nIndex = -1;
		
		// Empties the reused builder so text from the previous call does not remain.
		m_TempStr.Remove(0, m_TempStr.Length);
		
		m_TempStr.Append("w_sword_event_");
		
		if(pop_event_sword.gSword < 0)
		{
			for(int i = 0; i < DEF.gEventSword.Length; ++i)
			{
				// There is no break, so later positive slots overwrite earlier ones.
				if(DEF.gEventSword[i] > 0)
				{
					
					nIndex = i;
				}
			}
			
			m_TempStr.Append(nIndex + 1);
		}
		else
		{
			m_TempStr.Append(pop_event_sword.gSword + 1);
		}
		
		m_UIEventSwordIcon.spriteName = m_TempStr.ToString();
	}
	
	/// <summary>
	/// Clicked while auto is on: swaps the buttons and sets DEF.gAutoWeapon to 0 at once, with no
	/// confirmation.
	/// </summary>
	public void OnClick_AutoOn()
	{
		m_UIAutoOn.gameObject.SetActive(false);
		m_UIAutoOff.gameObject.SetActive(true);
		DEF.gAutoWeapon = 0;
	}
	
	public void OnClick_AutoOK()
	{
		m_UIAutoOn.gameObject.SetActive(true);
		m_UIAutoOff.gameObject.SetActive(false);
		DEF.gAutoWeapon = 1;
		
		m_POPAuto.OnClick_Close();
	}
	
	public void OnClick_AutoCancel()
	{
		m_POPAuto.OnClick_Close();
	}
	
	/// <summary>
	/// Clicked while auto is off. A manager level of 0 opens an alert; otherwise the confirm popup
	/// plays. Auto is turned on only later, by OnClick_AutoOK.
	/// </summary>
	public void OnClick_AutoOff()
	{
		if(DEF.gManagerLevel == 0)
		{
			m_POP.Open("alert_need_manager");
		}
		else
		{
			m_POPAuto.Play();
		}	
	}
	
	public void OnClick_OpenEventSword()
	{
		m_POPEventSword.Open();
	}
	
	/// <summary>
	/// Every chained Find here throws if a named child is missing, because the next call is made on
	/// null.
	/// </summary>
	public void Init()
	{
		gameObject.SetActive(true);
		
		m_UIRoot = GameObject.Find("UI Root").transform.Find("Camera").Find("RootUI").GetComponent<RootUI>();
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		m_POPShieldUpgrade = transform.Find("pop_shield_upgrade").GetComponent<pop_shield_upgrade>();
		m_POPShieldUpgrade.Init();
		
		m_TapTitle = new UISprite[4];
		m_TapTitle[0] = transform.Find("tap_1").Find("icon").GetComponent<UISprite>();
		m_TapTitle[1] = transform.Find("tap_2").Find("icon").GetComponent<UISprite>();
		m_TapTitle[2] = transform.Find("tap_3").Find("icon").GetComponent<UISprite>();
		m_TapTitle[3] = transform.Find("tap_4").Find("icon").GetComponent<UISprite>();
		
		m_Tap1New = transform.Find("tap_1").Find("alert").GetComponent<SpriteRenderer>();
		m_Tap2New = transform.Find("tap_2").Find("alert").GetComponent<SpriteRenderer>();
		m_Tap3New = transform.Find("tap_3").Find("alert").GetComponent<SpriteRenderer>();
		
		m_UIFocus = transform.Find("focus").GetComponent<UISprite>();
		
		m_POPYet = transform.Find("pop_yet").gameObject;
		
		m_POPYetMotion = m_POPYet.transform.Find("pop").GetComponent<motion_pop>();
		
		m_POPYetNacklace = transform.Find("pop_neckless_yet").gameObject;
		
		m_UIScroll_1 = transform.Find("scroll_1").GetComponent<UIScrollView>();

        // Clones the template row 139 times under the same grid; each clone receives its index and
        // list type through Init.
        m_UISword = new scroll_item_weapon[139];
		scroll_item_weapon swordItem = m_UIScroll_1.transform.Find("Grid").Find("item").GetComponent<scroll_item_weapon>();

        for (int i = 0; i < m_UISword.Length; ++i)
		{
			m_UISword[i] = (scroll_item_weapon) Instantiate(swordItem, swordItem.transform.position, Quaternion.identity);
			
			// Assigning transform.parent keeps world scale, so localScale is set back to 1
			// afterwards.
			m_UISword[i].transform.parent = swordItem.transform.parent;
			
			m_UISword[i].transform.localScale = new Vector3(1f, 1f, 1f);
			m_UISword[i].gameObject.SetActive(true);
			
			m_UISword[i].Init(i, DEF.WEAPON.SWORD);
		}
		
		// The template stays in the grid but inactive.
		swordItem.gameObject.SetActive(false);
		
		m_UIScroll_2 = transform.Find("scroll_2").GetComponent<UIScrollView>();
		
		m_UINeckless = new scroll_item_weapon[15];
		scroll_item_weapon nItem = m_UIScroll_2.transform.Find("Grid").Find("item").GetComponent<scroll_item_weapon>();
		
		for(int i = 0; i < m_UINeckless.Length; ++i)
		{
			m_UINeckless[i] = (scroll_item_weapon) Instantiate(nItem, nItem.transform.position, Quaternion.identity);
			
			m_UINeckless[i].transform.parent = nItem.transform.parent;
			
			m_UINeckless[i].transform.localScale = new Vector3(1f, 1f, 1f);
			m_UINeckless[i].gameObject.SetActive(true);
			
			m_UINeckless[i].Init(i, DEF.WEAPON.NECKLESS);
		}
		
		nItem.gameObject.SetActive(false);
		
		m_UIScroll_3 = transform.Find("scroll_3").GetComponent<UIScrollView>();
		
		m_UIDefense = new scroll_item_weapon[11];
		scroll_item_weapon dItem = m_UIScroll_3.transform.Find("Grid").Find("item").GetComponent<scroll_item_weapon>();
		
		for(int i = 0; i < m_UIDefense.Length; ++i)
		{
			m_UIDefense[i] = (scroll_item_weapon) Instantiate(dItem, dItem.transform.position, Quaternion.identity);
			
			m_UIDefense[i].transform.parent = dItem.transform.parent;
			
			m_UIDefense[i].transform.localScale = new Vector3(1f, 1f, 1f);
			m_UIDefense[i].gameObject.SetActive(true);
			
			m_UIDefense[i].Init(i, DEF.WEAPON.DEFENCE);
		}
		
		dItem.gameObject.SetActive(false);
		
		// All three lists are active here; OnClick_Tap_Sword below leaves only the sword list
		// visible.
		m_UIScroll_1.gameObject.SetActive(true);
		m_UIScroll_2.gameObject.SetActive(true);
		m_UIScroll_3.gameObject.SetActive(true);
		
		m_POPStone = transform.Find("pop_soul_stone").GetComponent<pop_soul_stone>();
		m_POPStone.Init();
		
		m_POPAuto = transform.Find("pop_auto").GetComponent<motion_pop>();
		m_UIAutoOn = transform.Find("list_auto").Find("button_on").GetComponent<UISprite>();
		m_UIAutoOff = transform.Find("list_auto").Find("button_off").GetComponent<UISprite>();
		
		m_UIEventSwordIcon = transform.Find("list_auto").Find("event_icon").Find("icon").GetComponent<UISprite>();
		
		// The page ends inactive until Open shows it; the tab handler below still sets up the
		// sword tab.
		gameObject.SetActive(false);
		
		OnClick_Tap_Sword();
		
		// Matches the auto buttons to the stored DEF.gAutoWeapon: 0 shows the off button, any
		// other value the on button.
		if(DEF.gAutoWeapon == 0)
		{
			m_UIAutoOn.gameObject.SetActive(false);
			m_UIAutoOff.gameObject.SetActive(true);
		}
		else
		{
			m_UIAutoOn.gameObject.SetActive(true);
			m_UIAutoOff.gameObject.SetActive(false);
		}
		
		gSword = DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD);
		gDefense = DEF.GetHeroWeaponPlus(DEF.WEAPON.DEFENCE);

        m_POPEventSword = transform.Find("pop_event_sword").GetComponent<pop_event_sword>();
		m_POPEventSword.Init(this);
	}
	
	/// <summary>
	/// Reports whether any row is new, scanning the sword, necklace and defense lists in that order
	/// and stopping at the first hit; a later list is scanned only when earlier ones found nothing.
	/// While the auto-on button is visible, a flagged row counts only if its OnClick_CheckNew
	/// returns true, and each flagged row is called until one does. With auto off, the flag alone
	/// counts.
	/// </summary>
	public bool CheckNew()
	{
		bool isNew = false;
		
        for (int i = 0; i < m_UISword.Length; ++i)
        {
            if (m_UISword[i].CheckNew == true)
            {
                if (m_UIAutoOn.gameObject.activeSelf)
                {
                    if (m_UISword[i].OnClick_CheckNew())
                    {
                        isNew = true;
                        break;
                    }
                }
                else
                {
                    isNew = true;
                    break;
                }
            }
        }

        if (isNew == false)
        {
            for (int i = 0; i < m_UINeckless.Length; ++i)
            {
                if (m_UINeckless[i].CheckNew == true)
                {
                    if (m_UIAutoOn.gameObject.activeSelf)
                    {
                        if (m_UINeckless[i].OnClick_CheckNew())
                        {
                            isNew = true;
                            break;
                        }
                    }
                    else
                    {
                        isNew = true;
                        break;
                    }
                }
            }

            if (isNew == false)
            {
                for (int i = 0; i < m_UIDefense.Length; ++i)
                {
                    if (m_UIDefense[i].CheckNew == true)
                    {
                        if (m_UIAutoOn.gameObject.activeSelf)
                        {
                            if (m_UIDefense[i].OnClick_CheckNew())
                            {
                                isNew = true;
                                break;
                            }
                        }
                        else
                        {
                            isNew = true;
                            break;
                        }
                    }
                }
            }
        }

		return isNew;
	}
	
	/// <summary>
	/// On the back key, closes every open one of the three popups in the same step and clears
	/// DEF.gBACKKEY. If none is open, the flag stays set.
	/// </summary>
	void FixedUpdate()
	{
		if(DEF.gBACKKEY == true)
		{
			if(m_POPYet.gameObject.activeSelf == true)
			{
				m_POPYet.gameObject.SetActive(false);
				
				DEF.gBACKKEY = false;
			}
			
			if(m_POPYetNacklace.gameObject.activeSelf == true)
			{
				m_POPYetNacklace.gameObject.SetActive(false);
				
				DEF.gBACKKEY = false;	
			}
			
			if(m_POPAuto.gameObject.activeSelf == true)
			{
				m_POPAuto.gameObject.SetActive(false);
				
				DEF.gBACKKEY = false;
			}
		}
	}
}

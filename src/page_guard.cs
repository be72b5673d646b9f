/*
 * Drives an equipment page with seven tabs: five costume slots (armor, helmet, shirt, pants,
 * sock), a wing list and a manager panel that has six sub-tabs of its own. Init must run first. It
 * resolves every widget by name, clones a template row into each scroll grid, and finishes on tab
 * 1. Each tab handler shows one scroll view and moves the focus marker. It also refreshes that
 * list's rows and swaps the tab icon sprites. Stone purchases are two-step: a buy handler opens a
 * shared confirm popup and stores a pending code in m_WaitConfirm, then Update polls Confirm every
 * frame until the popup reports OK or cancel. Costume state is read from and written to the static
 * DEF and DEF_COSTUME globals, and DEF.SAVE persists it after each change.
 */
using UnityEngine;

public class page_guard : MonoBehaviour {

    /// <summary>
    /// Scratch builder reused for text assembly. Every use first clears it with Remove(0, Length),
    /// so nothing carries over from the previous use.
    /// </summary>
    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    /// <summary>
    /// Manager sub-tab last chosen in RefreshManagerIconImage, from 0 (wand) to 5 (cape).
    /// OnClick_BuyStoneManager dispatches on it.
    /// </summary>
    int m_ManagerFocus;

    /// <summary>
    /// Scratch vector for localPosition writes. Vector3 is a struct, so it is set here and then
    /// assigned to the transform.
    /// </summary>
    Vector3 m_TempVec;
    /// <summary>
    /// Root UI and field page are found through the "UI Root" hierarchy in Init. m_PageField is
    /// told to redraw the character after costume changes.
    /// </summary>
    RootUI m_UIRoot;
	page_field m_PageField;
	/// <summary>
	/// Info popup that sits under this page. Open closes it each time the page is shown.
	/// </summary>
	pop_guard_info		m_PopGuard;
    /// <summary>
    /// Stone purchase confirm popup. Its IsOK/IsCancel results are polled by Confirm, and Update
    /// checks it along with the two popups below.
    /// </summary>
    pop_confirm m_POPConfirm;
    pop_confirm_manager_weapon m_POPConfirmManager;
    pop_confirm_wing_up m_POPConfirmWing;
    /// <summary>
    /// Tip animation that Update plays while a confirm popup is open and the visible list has no
    /// stone.
    /// </summary>
    motion_pop m_TextConfirmTip;
    /// <summary>
    /// Global alert popup. It is used when a locked tab (wing or manager) is clicked while
    /// gManagerLevel is 0.
    /// </summary>
    pop m_POP;

    /// <summary>
    /// One scroll view per main tab; the sixth holds wings. The tab handlers keep at most one of
    /// these active, and Refresh and Update use activeSelf to tell which list is on screen.
    /// </summary>
    UIScrollView m_UIScroll1;
    UIScrollView m_UIScroll2;
    UIScrollView m_UIScroll3;
    UIScrollView m_UIScroll4;
    UIScrollView m_UIScroll5;
    UIScrollView m_UIScroll6;

    /// <summary>
    /// Manager panel lists. 1_1 holds wand rows; 1_2 is shared by the other five manager parts,
    /// which are told apart only by the sort passed to their rows.
    /// </summary>
    UIScrollView m_UIScroll1_1;
    UIScrollView m_UIScroll1_2;

    /// <summary>
    /// Grids that parent the cloned rows. Init calls Reposition on each after cloning so the rows
    /// are laid out.
    /// </summary>
    UIGrid m_UIGridTap1;
    UIGrid m_UIGridTap2;
    UIGrid m_UIGridTap3;
    UIGrid m_UIGridTap4;
    UIGrid m_UIGridTap5;
    UIGrid m_UIGridTap6;

    UIGrid m_UIGridTap1_1;
    UIGrid m_UIGridTap1_2;

    // Manager Tap
    UISprite m_UITapManager;
    /// <summary>
    /// Labels on the manager panel: ticket count and ring-making count. RefreshManagerTap fills
    /// them, and Update also rewrites the ticket count every frame.
    /// </summary>
    UILabel m_UITapManagerBoxCount;
    UILabel m_UITapManagerRingCountText;

    /// <summary>
    /// Focus marker under the tab strip. Handlers move it along x in steps of 100, from -300 for
    /// tab 1 to 300 for the manager tab, with y fixed at -23.61.
    /// </summary>
    UISprite m_UITapFocus;
    /// <summary>
    /// Stone buttons found at "item/button" in each scroll. ButtonRefreshStone switches each one
    /// between its bought and price states. 4_1_2 serves all five non-wand manager parts.
    /// </summary>
    UISprite m_UIButton4_1;
    UISprite m_UIButton4_2;
    UISprite m_UIButton4_3;
    UISprite m_UIButton4_4;
    UISprite m_UIButton4_5;
    UISprite m_UIButton4_6;
    UISprite m_UIButton4_1_1;
    UISprite m_UIButton4_1_2;

    /// <summary>
    /// Row arrays sized in Init: 35 each for the five costume slots, 29 wing rows, 17 manager wand
    /// rows, and 2 rows for the shared manager list.
    /// </summary>
    scroll_item_armor [] m_UIItem1;
    scroll_item_armor [] m_UIItem2;
    scroll_item_armor_else [] m_UIItem3;
    scroll_item_armor_else [] m_UIItem4;
    scroll_item_armor_else [] m_UIItem5;
    scroll_item_wing [] m_UIItem6;

    scroll_item_armor_manager[] m_UIItem1_1;
    scroll_item_armor_manager_else[] m_UIItem1_2;

    UISprite m_ManagerTap;
    
    UISprite m_TapManagerMainIcon; // Not use
    UISprite m_TapManagerMainIconLock;
    UISprite m_TapWingIconLock;

    /// <summary>
    /// Box title and text labels for seven lists. Indexes 0-4 are the costume scrolls, 5 is the
    /// manager wand scroll and 6 is the wing scroll, as wired in Init.
    /// </summary>
    UILabel[] m_ItemBoxName = new UILabel[7];
    UILabel[] m_ItemBoxText = new UILabel[7];

    /// <summary>
    /// Box labels of the shared manager list. RefreshManagerIconImage rewrites them for each part.
    /// </summary>
    UILabel m_ItemManagerElseBoxName;
    UILabel m_ItemManagerElseBoxText;

    UILabel m_UITicketCount;

    /// <summary>
    /// Tab icons. Index 5 is tap_6 (wing) and index 6 is tap_hero (manager). Each tab handler sets
    /// exactly one of the seven to an "_on" sprite and the rest to "_off".
    /// </summary>
    UISprite[] m_TapIcon = new UISprite[7];
    /// <summary>
    /// Six manager sub-tab backgrounds and their icons, filled from "tap_1".."tap_6" in Init.
    /// </summary>
    UISprite[] m_TapImageManager = new UISprite[6];
    UISprite[] m_TapImageManagerIcon = new UISprite[6];

    pop_guard_awaken m_POPAwake;


    /// <summary>
    /// Pending purchase code: 0 means none, 1-6 are the six main lists in tab order, and 11-16 are
    /// the manager parts wand through cape. It is set by the OnClick_BuyStone handlers and cleared
    /// by Confirm.
    /// </summary>
    int m_WaitConfirm;

    /// <summary>
    /// Shows the page and refreshes the armor, helmet, shirt, pants, sock and manager wand rows.
    /// The wing rows and the shared manager rows are refreshed only when their tabs are opened.
    /// </summary>
    public void Open()
    {
        this.gameObject.SetActive(true);
		m_PopGuard.Close();

        for (int i = 0; i < m_UIItem1.Length; i++)
        {
            m_UIItem1[i].Refresh();
        }
        for (int i = 0; i < m_UIItem2.Length; i++)
        {
            m_UIItem2[i].Refresh();
        }
        for (int i = 0; i < m_UIItem3.Length; i++)
        {
            m_UIItem3[i].Refresh();
        }
        for (int i = 0; i < m_UIItem4.Length; i++)
        {
            m_UIItem4[i].Refresh();
        }
        for (int i = 0; i < m_UIItem5.Length; i++)
        {
            m_UIItem5[i].Refresh();
        }
        for (int i = 0; i < m_UIItem1_1.Length; i++)
        {
            m_UIItem1_1[i].Refresh();
        }

        // Opens tutorial step 5 only when event index is 4 and no event is running (gEvent is -1).
        if (DEF.gEventIndex == 4 && DEF.gEvent == -1)
        {
            m_UIRoot.Tutorial.Open(5);
        }

        // While gManagerLevel is 0, the wing and manager tabs show a lock and hide their icons;
        // otherwise the reverse. OnClick_Tap6 and OnClick_Tap1_1 also refuse to open at level 0.
        if (DEF.gManagerLevel == 0)
        {
            m_TapWingIconLock.gameObject.SetActive(true);
            m_TapManagerMainIconLock.gameObject.SetActive(true);

            m_TapIcon[6].gameObject.SetActive(false);
            m_TapIcon[5].gameObject.SetActive(false);
        }
        else
        {
            m_TapWingIconLock.gameObject.SetActive(false);
            m_TapManagerMainIconLock.gameObject.SetActive(false);

            m_TapIcon[6].gameObject.SetActive(true);
            m_TapIcon[5].gameObject.SetActive(true);
        }
    }

    public void OnClick_Tap1()
    {
        // Tab 1 focus position is x = -300. Each later tab adds 100.
        m_TempVec.Set(-300.0f, -23.61f, 0);
        m_UITapFocus.transform.localPosition = m_TempVec;

        // Exactly one main scroll is left active, and the manager panel with its two sub-scrolls
        // is hidden.
        m_UIScroll1.gameObject.SetActive(true);
        m_UIScroll2.gameObject.SetActive(false);
        m_UIScroll3.gameObject.SetActive(false);
        m_UIScroll4.gameObject.SetActive(false);
        m_UIScroll5.gameObject.SetActive(false);
        m_UIScroll6.gameObject.SetActive(false);

        m_UIScroll1_1.gameObject.SetActive(false);
        m_UIScroll1_2.gameObject.SetActive(false);
        m_UITapManager.gameObject.SetActive(false); ;

        // Two separate passes: every row's data is refreshed before any row's MoveEffect starts.
        for (int i = 0; i < m_UIItem1.Length; i++)
        {
            m_UIItem1[i].Refresh();
        }

        for (int i = 0; i < m_UIItem1.Length; i++)
        {
            m_UIItem1[i].MoveEffect();
        }

        // For ARMOR, ButtonRefresh goes through ButtonRefreshArmor. The stone button then reflects
        // gStoneArmor: a positive value shows it dimmed, zero or less shows the price.
        ButtonRefresh(DEF_COSTUME.SORT.ARMOR);
        ButtonRefreshStone(m_UIButton4_1, DEF.gStoneArmor);


        // Only index 0 gets its "_on" sprite; the other six show "_off".
        m_TapIcon[0].spriteName = "armor_on_1";
        m_TapIcon[1].spriteName = "armor_off_2";
        m_TapIcon[2].spriteName = "armor_off_3";
        m_TapIcon[3].spriteName = "armor_off_4";
        m_TapIcon[4].spriteName = "armor_off_5";
        m_TapIcon[5].spriteName = "armor_off_wing";
        m_TapIcon[6].spriteName = "armor_off_6";
    }

    public void OnClick_Tap2()
    {
        // Same steps as tab 1, for the helmet list and gStoneHelmet, with the marker at x = -200.
        m_TempVec.Set(-200.0f, -23.61f, 0);
        m_UITapFocus.transform.localPosition = m_TempVec;

        m_UIScroll1.gameObject.SetActive(false);
        m_UIScroll2.gameObject.SetActive(true);
        m_UIScroll3.gameObject.SetActive(false);
        m_UIScroll4.gameObject.SetActive(false);
        m_UIScroll5.gameObject.SetActive(false);
        m_UIScroll6.gameObject.SetActive(false);

        m_UIScroll1_1.gameObject.SetActive(false);
        m_UIScroll1_2.gameObject.SetActive(false);
        m_UITapManager.gameObject.SetActive(false); ;

        for (int i = 0; i < m_UIItem2.Length; i++)
        {
            m_UIItem2[i].Refresh();
        }

        for (int i = 0; i < m_UIItem2.Length; i++)
        {
            m_UIItem2[i].MoveEffect();
        }

        ButtonRefresh(DEF_COSTUME.SORT.HELMET);
        ButtonRefreshStone(m_UIButton4_2, DEF.gStoneHelmet);


        m_TapIcon[0].spriteName = "armor_off_1";
        m_TapIcon[1].spriteName = "armor_on_2";
        m_TapIcon[2].spriteName = "armor_off_3";
        m_TapIcon[3].spriteName = "armor_off_4";
        m_TapIcon[4].spriteName = "armor_off_5";
        m_TapIcon[5].spriteName = "armor_off_wing";
        m_TapIcon[6].spriteName = "armor_off_6";
    }

    public void OnClick_Tap3()
    {
        // Shirt tab, marker at x = -100. Here the row buttons are refreshed before the row data,
        // the reverse of tabs 1 and 2.
        m_TempVec.Set(-100.0f, -23.61f, 0);
        m_UITapFocus.transform.localPosition = m_TempVec;

        m_UIScroll1.gameObject.SetActive(false);
        m_UIScroll2.gameObject.SetActive(false);
        m_UIScroll3.gameObject.SetActive(true);
        m_UIScroll4.gameObject.SetActive(false);
        m_UIScroll5.gameObject.SetActive(false);
        m_UIScroll6.gameObject.SetActive(false);

        m_UIScroll1_1.gameObject.SetActive(false);
        m_UIScroll1_2.gameObject.SetActive(false);
        m_UITapManager.gameObject.SetActive(false); ;


        ButtonRefresh(DEF_COSTUME.SORT.SHIRT);

        for (int i = 0; i < m_UIItem3.Length; i++)
        {
            m_UIItem3[i].Refresh();
        }

        for (int i = 0; i < m_UIItem3.Length; i++)
        {
            m_UIItem3[i].MoveEffect();
        }

        ButtonRefreshStone(m_UIButton4_3, DEF.gStoneShirt);


        m_TapIcon[0].spriteName = "armor_off_1";
        m_TapIcon[1].spriteName = "armor_off_2";
        m_TapIcon[2].spriteName = "armor_on_3";
        m_TapIcon[3].spriteName = "armor_off_4";
        m_TapIcon[4].spriteName = "armor_off_5";
        m_TapIcon[5].spriteName = "armor_off_wing";
        m_TapIcon[6].spriteName = "armor_off_6";
    }

    public void OnClick_Tap4()
    {
        // Pants tab, marker at x = 0, with the same order as tab 3.
        m_TempVec.Set(0.0f, -23.61f, 0);
        m_UITapFocus.transform.localPosition = m_TempVec;

        m_UIScroll1.gameObject.SetActive(false);
        m_UIScroll2.gameObject.SetActive(false);
        m_UIScroll3.gameObject.SetActive(false);
        m_UIScroll4.gameObject.SetActive(true);
        m_UIScroll5.gameObject.SetActive(false);
        m_UIScroll6.gameObject.SetActive(false);

        m_UIScroll1_1.gameObject.SetActive(false);
        m_UIScroll1_2.gameObject.SetActive(false);
        m_UITapManager.gameObject.SetActive(false); ;

        ButtonRefresh(DEF_COSTUME.SORT.PANTS);

        for (int i = 0; i < m_UIItem4.Length; i++)
        {
            m_UIItem4[i].Refresh();
        }

        for (int i = 0; i < m_UIItem4.Length; i++)
        {
            m_UIItem4[i].MoveEffect();
        }

        ButtonRefreshStone(m_UIButton4_4, DEF.gStonePants);

        m_TapIcon[0].spriteName = "armor_off_1";
        m_TapIcon[1].spriteName = "armor_off_2";
        m_TapIcon[2].spriteName = "armor_off_3";
        m_TapIcon[3].spriteName = "armor_on_4";
        m_TapIcon[4].spriteName = "armor_off_5";
        m_TapIcon[5].spriteName = "armor_off_wing";
        m_TapIcon[6].spriteName = "armor_off_6";
    }

    public void OnClick_Tap5()
    {
        // Sock tab, marker at x = 100, with the same order as tab 3.
        m_TempVec.Set(100.0f, -23.61f, 0);
        m_UITapFocus.transform.localPosition = m_TempVec;

        m_UIScroll1.gameObject.SetActive(false);
        m_UIScroll2.gameObject.SetActive(false);
        m_UIScroll3.gameObject.SetActive(false);
        m_UIScroll4.gameObject.SetActive(false);
        m_UIScroll5.gameObject.SetActive(true);
        m_UIScroll6.gameObject.SetActive(false);

        m_UIScroll1_1.gameObject.SetActive(false);
        m_UIScroll1_2.gameObject.SetActive(false);
        m_UITapManager.gameObject.SetActive(false); ;

        ButtonRefresh(DEF_COSTUME.SORT.SOCK);

        for (int i = 0; i < m_UIItem5.Length; i++)
        {
            m_UIItem5[i].Refresh();
        }

        for (int i = 0; i < m_UIItem5.Length; i++)
        {
            m_UIItem5[i].MoveEffect();
        }

        ButtonRefreshStone(m_UIButton4_5, DEF.gStoneSock);


        m_TapIcon[0].spriteName = "armor_off_1";
        m_TapIcon[1].spriteName = "armor_off_2";
        m_TapIcon[2].spriteName = "armor_off_3";
        m_TapIcon[3].spriteName = "armor_off_4";
        m_TapIcon[4].spriteName = "armor_on_5";
        m_TapIcon[5].spriteName = "armor_off_wing";
        m_TapIcon[6].spriteName = "armor_off_6";
    }

    public void OnClick_Tap6()
    {
        // 일단 막아보자
        if (DEF.gManagerLevel == 0)
        {
            m_POP.Open("alert_need_manager");
            return;
        }

        // Wing tab, marker at x = 200. It is reached only once gManagerLevel is non-zero.
        m_TempVec.Set(200.0f, -23.61f, 0);
        m_UITapFocus.transform.localPosition = m_TempVec;

        m_UIScroll1.gameObject.SetActive(false);
        m_UIScroll2.gameObject.SetActive(false);
        m_UIScroll3.gameObject.SetActive(false);
        m_UIScroll4.gameObject.SetActive(false);
        m_UIScroll5.gameObject.SetActive(false);
        m_UIScroll6.gameObject.SetActive(true);

        m_UIScroll1_1.gameObject.SetActive(false);
        m_UIScroll1_2.gameObject.SetActive(false);
        m_UITapManager.gameObject.SetActive(false); ;


        // Scrolls the wing list back to its start each time the tab opens.
        m_UIScroll6.ResetPosition();

        // Wing rows only get Refresh. There is no MoveEffect pass, and ButtonRefresh is not called
        // for WING here.
        for (int i = 0; i < m_UIItem6.Length; i++)
        {
            m_UIItem6[i].Refresh();
        }
        
        ButtonRefreshStone(m_UIButton4_6, DEF.gStoneWing);

        m_TapIcon[0].spriteName = "armor_off_1";
        m_TapIcon[1].spriteName = "armor_off_2";
        m_TapIcon[2].spriteName = "armor_off_3";
        m_TapIcon[3].spriteName = "armor_off_4";
        m_TapIcon[4].spriteName = "armor_off_5";
        m_TapIcon[5].spriteName = "armor_on_wing";
        m_TapIcon[6].spriteName = "armor_off_6";
    }

    public void OnClick_Tap1_1()
    {
        // 일단 막아보자
        if (DEF.gManagerLevel == 0)
        {
            m_POP.Open("alert_need_manager");
            return;
        }

        // Manager tab, marker at x = 300. The two manager sub-scrolls are not set here;
        // OnClick_Tap_Manager_Wand, through RefreshManagerIconImage, picks which one is shown.
        m_TempVec.Set(300.0f, -23.61f, 0);
        m_UITapFocus.transform.localPosition = m_TempVec;

        m_UIScroll1.gameObject.SetActive(false);
        m_UIScroll2.gameObject.SetActive(false);
        m_UIScroll3.gameObject.SetActive(false);
        m_UIScroll4.gameObject.SetActive(false);
        m_UIScroll5.gameObject.SetActive(false);
        m_UIScroll6.gameObject.SetActive(false);

        // Shows the manager panel; the six main scrolls were hidden just above.
        m_UITapManager.gameObject.SetActive(true);

        RefreshManagerTap();

        // The manager tab always opens on the wand sub-tab (focus 0), whatever sub-tab was chosen
        // last time.
        OnClick_Tap_Manager_Wand();

        m_TapIcon[0].spriteName = "armor_off_1";
        m_TapIcon[1].spriteName = "armor_off_2";
        m_TapIcon[2].spriteName = "armor_off_3";
        m_TapIcon[3].spriteName = "armor_off_4";
        m_TapIcon[4].spriteName = "armor_off_5";
        m_TapIcon[5].spriteName = "armor_off_wing";
        m_TapIcon[6].spriteName = "armor_on_6";
    }

    /// <summary>
    /// Calls Load on the armor, helmet and manager wand rows, then has the field page re-read the
    /// equipped armor. Load and ChanngeCostume both end with this call.
    /// </summary>
    public void ScrollLoad()
    {
        for (int i = 0; i < m_UIItem1.Length; i++)
        {
            m_UIItem1[i].Load();
        }
        for (int i = 0; i < m_UIItem2.Length; i++)
        {
            m_UIItem2[i].Load();
        }
        for (int i = 0; i < m_UIItem1_1.Length; i++)
        {
            m_UIItem1_1[i].Load();
        }
        m_PageField.RefreshGetArmor();
    }

    /// <summary>
    /// Refreshes only the costume lists among tabs 1-5 whose scroll is active, data first and then
    /// buttons. Wing and manager lists are not touched here; RefreshManager covers the manager
    /// rows.
    /// </summary>
    public void Refresh()
    {
        if (m_UIScroll1.gameObject.activeSelf)
        {
            for (int i = 0; i < m_UIItem1.Length; i++)
            {
                m_UIItem1[i].Refresh();
                m_UIItem1[i].ButtonRefresh();
            }
        }
        if (m_UIScroll2.gameObject.activeSelf)
        {
            for (int i = 0; i < m_UIItem2.Length; i++)
            {
                m_UIItem2[i].Refresh();
                m_UIItem2[i].ButtonRefresh();
            }
        }
        if (m_UIScroll3.gameObject.activeSelf)
        {
            for (int i = 0; i < m_UIItem3.Length; i++)
            {
                m_UIItem3[i].Refresh();
                m_UIItem3[i].ButtonRefresh();
            }
        }
        if (m_UIScroll4.gameObject.activeSelf)
        {
            for (int i = 0; i < m_UIItem4.Length; i++)
            {
                m_UIItem4[i].Refresh();
                m_UIItem4[i].ButtonRefresh();
            }
        }
        if (m_UIScroll5.gameObject.activeSelf)
        {
            for (int i = 0; i < m_UIItem5.Length; i++)
            {
                m_UIItem5[i].Refresh();
                m_UIItem5[i].ButtonRefresh();
            }
        }
    }

    /// <summary>
    /// Redraws the row buttons of the list for nSort. WING refreshes whole rows instead of just
    /// buttons. Any sort not named falls to the two shared manager rows with nSort passed on. For
    /// example, MANAGER_CAPE makes both m_UIItem1_2 rows call ButtonRefresh(MANAGER_CAPE).
    /// </summary>
    public void ButtonRefresh(DEF_COSTUME.SORT nSort)
    {
        if (nSort == DEF_COSTUME.SORT.ARMOR)
        {
            ButtonRefreshArmor();
        }
        else if (nSort == DEF_COSTUME.SORT.HELMET)
        {
            for (int i = 0; i < m_UIItem2.Length; i++)
            {
                m_UIItem2[i].ButtonRefresh();
            }
        }
        else if (nSort == DEF_COSTUME.SORT.SHIRT)
        {
            for (int i = 0; i < m_UIItem3.Length; i++)
            {
                m_UIItem3[i].ButtonRefresh();
            }
        }
        else if (nSort == DEF_COSTUME.SORT.PANTS)
        {
            for (int i = 0; i < m_UIItem4.Length; i++)
            {
                m_UIItem4[i].ButtonRefresh();
            }
        }
        else if (nSort == DEF_COSTUME.SORT.SOCK)
        {
            for (int i = 0; i < m_UIItem5.Length; i++)
            {
                m_UIItem5[i].ButtonRefresh();
            }
        }
        else if (nSort == DEF_COSTUME.SORT.WING)
        {
            for (int i = 0; i < m_UIItem6.Length; i++)
            {
                m_UIItem6[i].Refresh();
            }	
        }
        else if (nSort == DEF_COSTUME.SORT.MANAGER_WAND)
        {
            for (int i = 0; i < m_UIItem1_1.Length; i++)
            {
                m_UIItem1_1[i].ButtonRefresh();
            }
        }
        else
        {
            for (int i = 0; i < m_UIItem1_2.Length; i++)
            {
                m_UIItem1_2[i].ButtonRefresh(nSort);
            }
        }
    }

    /// <summary>
    /// Wand refreshes the 17 wand rows. Every other sort refreshes the two shared rows with that
    /// sort, data then buttons.
    /// </summary>
    public void RefreshManager(DEF_COSTUME.SORT nSort)
    {
        if (nSort == DEF_COSTUME.SORT.MANAGER_WAND)
        {
            for (int i = 0; i < m_UIItem1_1.Length; i++)
            {
                m_UIItem1_1[i].Refresh();
                m_UIItem1_1[i].ButtonRefresh();
            }
        }
        else
        {
            for (int i = 0; i < m_UIItem1_2.Length; i++)
            {
                m_UIItem1_2[i].Refresh(nSort);
                m_UIItem1_2[i].ButtonRefresh(nSort);
            }
        }
    }

    /// <summary>
    /// A focus of -1 means no armor item is selected. The rows' buttons and the field character are
    /// then redrawn from that value.
    /// </summary>
    public void OnClick_SetBasicArmor()
    {
        DEF.gFocusArmor = -1;
        ButtonRefreshArmor();
        m_PageField.ChangeCostume();
    }

    /// <summary>
    /// Redraws the buttons of all 35 armor rows.
    /// </summary>
    public void ButtonRefreshArmor()
    {
        for (int i = 0; i < m_UIItem1.Length; i++)
        {
            m_UIItem1[i].ButtonRefresh();
        }
    }

    /// <summary>
    /// The popup opens only while gStoneArmor is negative. Once Confirm sets it to 1, further
    /// clicks do nothing. The cost is read before the check even when it goes unused.
    /// </summary>
    public void OnClick_BuyStoneArmor()
    {
        int cost;
        cost = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.ARMOR);
        if (DEF.gStoneArmor < 0)
        {
            m_POPConfirm.Open(cost, pop_confirm.ICON.CASH);
            m_WaitConfirm = 1;  // 갑옷 구매 시도
        }
    }
    /// <summary>
    /// Same flow as armor, with pending code 2. Armor and helmet show the CASH icon; shirt, pants,
    /// sock and wing show SOUL.
    /// </summary>
    public void OnClick_BuyStoneHelmet()
    {
        int cost;
        cost = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.HELMET);
        if (DEF.gStoneHelmet < 0)
        {
            m_POPConfirm.Open(cost, pop_confirm.ICON.CASH);
            m_WaitConfirm = 2;
        }
    }
    /// <summary>
    /// Pending code 3.
    /// </summary>
    public void OnClick_BuyStoneShirt()
    {
        int cost;
        cost = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.SHIRT);
        if (DEF.gStoneShirt < 0)
        {
            m_POPConfirm.Open(cost, pop_confirm.ICON.SOUL);
            m_WaitConfirm = 3;
        }
    }
    /// <summary>
    /// Pending code 4.
    /// </summary>
    public void OnClick_BuyStonePants()
    {
        int cost;
        cost = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.PANTS);
        if (DEF.gStonePants < 0)
        {
            m_POPConfirm.Open(cost, pop_confirm.ICON.SOUL);
            m_WaitConfirm = 4;
        }
    }
    /// <summary>
    /// Pending code 5.
    /// </summary>
    public void OnClick_BuyStoneSock()
    {
        int cost;
        cost = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.SOCK);
        if (DEF.gStoneSock < 0)
        {
            m_POPConfirm.Open(cost, pop_confirm.ICON.SOUL);
            m_WaitConfirm = 5;
        }
    }
    /// <summary>
    /// Pending code 6. Like the costume slots, it tests for a negative value.
    /// </summary>
    public void OnClick_BuyStoneWing()
    {
        int cost;
        cost = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.WING);
        if (DEF.gStoneWing < 0)
        {
            m_POPConfirm.Open(cost, pop_confirm.ICON.SOUL);
            m_WaitConfirm = 6;
        }
    }
    public void OnClick_BuyStoneManager()
    {
        // Dispatches on the sub-tab last chosen in RefreshManagerIconImage. A focus outside 0-5
        // does nothing.
        switch (m_ManagerFocus)
        {
            case 0:
                OnClick_BuyStoneManager_Wand();
                break;
            case 1:
                OnClick_BuyStoneManager_Dress();
                break;
            case 2:
                OnClick_BuyStoneManager_Tiara();
                break;
            case 3:
                OnClick_BuyStoneManager_Glove();
                break;
            case 4:
                OnClick_BuyStoneManager_Shoes();
                break;
            case 5:
                OnClick_BuyStoneManager_Cape();
                break;
        }
    }
    /// <summary>
    /// Manager parts test for a value &lt;= 0, so zero also opens the popup. All six use the SOUL
    /// icon and pending codes 11-16, wand through cape.
    /// </summary>
    public void OnClick_BuyStoneManager_Wand()
    {
        int cost;
        cost = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.MANAGER_WAND);
        if (DEF.gStoneManager <= 0)
        {
            m_POPConfirm.Open(cost, pop_confirm.ICON.SOUL);
            m_WaitConfirm = 11;
        }
    }
    public void OnClick_BuyStoneManager_Dress()
    {
        int cost;
        cost = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.MANAGER_DRESS);
        if (DEF.gStoneManagerDress <= 0)
        {
            m_POPConfirm.Open(cost, pop_confirm.ICON.SOUL);
            m_WaitConfirm = 12;
        }
    }
    public void OnClick_BuyStoneManager_Tiara()
    {
        int cost;
        cost = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.MANAGER_TIARA);
        if (DEF.gStoneManagerTiara <= 0)
        {
            m_POPConfirm.Open(cost, pop_confirm.ICON.SOUL);
            m_WaitConfirm = 13;
        }
    }
    public void OnClick_BuyStoneManager_Glove()
    {
        int cost;
        cost = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.MANAGER_GLOVE);
        if (DEF.gStoneManagerGlove <= 0)
        {
            m_POPConfirm.Open(cost, pop_confirm.ICON.SOUL);
            m_WaitConfirm = 14;
        }
    }
    public void OnClick_BuyStoneManager_Shoes()
    {
        int cost;
        cost = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.MANAGER_SHOES);
        if (DEF.gStoneManagerShoes <= 0)
        {
            m_POPConfirm.Open(cost, pop_confirm.ICON.SOUL);
            m_WaitConfirm = 15;
        }
    }
    public void OnClick_BuyStoneManager_Cape()
    {
        int cost;
        cost = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.MANAGER_CAPE);
        if (DEF.gStoneManagerCape <= 0)
        {
            m_POPConfirm.Open(cost, pop_confirm.ICON.SOUL);
            m_WaitConfirm = 16;
        }
    }


    /// <summary>
    /// Always activates the button. A positive stone value dims it to alpha 0.2 and shows the
    /// "text" child in place of "cash"; zero or negative restores alpha 1 and shows the price. The
    /// button must have children named "text" and "cash", or Find returns null and the SetActive
    /// call throws.
    /// </summary>
    public void ButtonRefreshStone(UISprite nUIButton, int nStone)
    {
        nUIButton.gameObject.SetActive(true);

        if (nStone > 0)
        {
            nUIButton.alpha = 0.2f;
            nUIButton.transform.Find("text").gameObject.SetActive(true);
            nUIButton.transform.Find("cash").gameObject.SetActive(false);
        }
        else
        {
            nUIButton.alpha = 1.0f;
            nUIButton.transform.Find("text").gameObject.SetActive(false);
            nUIButton.transform.Find("cash").gameObject.SetActive(true);
        }
    }

    public void OpenInfo(int nIndex)
    {
        // Indexes only the armor rows, so nIndex must be 0-34.
        m_UIItem1[nIndex].OnClick_OpenInfo();
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    // --------------------------------------------
    // 날개 레벨업

    public void OnClick_LevelUP_Wing(int nWing, int nKnight, int nSoul)
    {
        // Hands the values to the wing level-up popup, which Init linked back to this page.
        m_POPConfirmWing.Open(nWing, nKnight, nSoul);
    }

    // 마나실 구매

    public void RefreshManagerTap()
    {
        // Ticket count comes from DEF.gMANAGER_TICKET. Update later overwrites this label every
        // frame from DEF.MANAGER_TICKET.
        m_UITapManagerBoxCount.text = DEF.gMANAGER_TICKET.ToString();

        int nCount5 = DEF_Accesory.get5RingMakeCount;
        int nCount6 = DEF_Accesory.get6RingMakeCount;

        // Builds the ring label: the fixed tag prefix, then the localized template with {C1}
        // replaced by the 5-ring count and {C2} by the 6-ring count. With counts 3 and 1, "{C1}"
        // becomes "3" and "{C2}" becomes "1".
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("[707070FF]");
        m_TempStr.Append(GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_RING_MAKE_COUNT).Replace("{C1}", nCount5.ToString()).Replace("{C2}", nCount6.ToString()));
        m_UITapManagerRingCountText.text = m_TempStr.ToString();

    }

    // --------------------------------------------
    // 마나실 보관함

    public void OnClick_Tap_Manager_Wand()
    {
        // Each manager sub-tab handler sets the focus index, redraws that part's row buttons and
        // updates the stone button. Wand uses m_UIButton4_1_1; dress, tiara, glove, shoes and cape
        // all reuse m_UIButton4_1_2, because they share scroll 1_2.
        RefreshManagerIconImage(0);

        ButtonRefresh(DEF_COSTUME.SORT.MANAGER_WAND);
        ButtonRefreshStone(m_UIButton4_1_1, DEF.gStoneManager);
    }
    public void OnClick_Tap_Manager_Dress()
    {
        RefreshManagerIconImage(1);

        ButtonRefresh(DEF_COSTUME.SORT.MANAGER_DRESS);
        ButtonRefreshStone(m_UIButton4_1_2, DEF.gStoneManagerDress);
    }
    public void OnClick_Tap_Manager_Tiara()
    {
        RefreshManagerIconImage(2);

        ButtonRefresh(DEF_COSTUME.SORT.MANAGER_TIARA);
        ButtonRefreshStone(m_UIButton4_1_2, DEF.gStoneManagerTiara);
    }
    public void OnClick_Tap_Manager_Glove()
    {
        RefreshManagerIconImage(3);

        ButtonRefresh(DEF_COSTUME.SORT.MANAGER_GLOVE);
        ButtonRefreshStone(m_UIButton4_1_2, DEF.gStoneManagerGlove);
    }
    public void OnClick_Tap_Manager_Shoes()
    {
        RefreshManagerIconImage(4);

        ButtonRefresh(DEF_COSTUME.SORT.MANAGER_SHOES);
        ButtonRefreshStone(m_UIButton4_1_2, DEF.gStoneManagerShoes);
    }
    public void OnClick_Tap_Manager_Cape()
    {
        RefreshManagerIconImage(5);

        ButtonRefresh(DEF_COSTUME.SORT.MANAGER_CAPE);
        ButtonRefreshStone(m_UIButton4_1_2, DEF.gStoneManagerCape);
    }
    void RefreshManagerIconImage(int nFocus)
    {
        // Stores the focus for OnClick_BuyStoneManager. nFocus must be 0-5, because
        // m_TapImageManager has six entries and a larger index throws.
        m_ManagerFocus = nFocus;

        // Resets all six backgrounds to off, then lights only the chosen one. The icons below
        // follow the same pattern through the switch.
        for (int i = 0; i < m_TapImageManager.Length; i++)
        {
            m_TapImageManager[i].spriteName = "tap5_off";
        }
        m_TapImageManager[nFocus].spriteName = "tap5_on";

        m_TapImageManagerIcon[0].spriteName = "wand_inactive";
        m_TapImageManagerIcon[1].spriteName = "dress_inactive";
        m_TapImageManagerIcon[2].spriteName = "tiara_inactive";
        m_TapImageManagerIcon[3].spriteName = "glove_inactive";
        m_TapImageManagerIcon[4].spriteName = "shoes_inactive";
        m_TapImageManagerIcon[5].spriteName = "cape_inactive";

        switch (nFocus)
        {
            case 0:
                m_TapImageManagerIcon[0].spriteName = "wand_active";
                break;
            case 1:
                m_TapImageManagerIcon[1].spriteName = "dress_active";
                break;
            case 2:
                m_TapImageManagerIcon[2].spriteName = "tiara_active";
                break;
            case 3:
                m_TapImageManagerIcon[3].spriteName = "glove_active";
                break;
            case 4:
                m_TapImageManagerIcon[4].spriteName = "shoes_active";
                break;
            case 5:
                m_TapImageManagerIcon[5].spriteName = "cape_active";
                break;
        }

        // Wand has its own scroll. Parts 1-5 share scroll 1_2, whose box labels are rewritten by
        // replacing "[I]" with the part's name. For focus 3, both templates get
        // GLOBAL.MANAGER_GLOVE_NAME and the rows refresh as MANAGER_GLOVE. Focus 1 fills in
        // MANAGER_ARMOR_NAME and refreshes as MANAGER_DRESS.
        if (nFocus == 0)
        {
            m_UIScroll1_1.gameObject.SetActive(true);
            m_UIScroll1_2.gameObject.SetActive(false);
            m_UIScroll1_1.ResetPosition();
            RefreshManager(DEF_COSTUME.SORT.MANAGER_WAND);
        }
        else
        {
            m_UIScroll1_1.gameObject.SetActive(false);
            m_UIScroll1_2.gameObject.SetActive(true);
            m_UIScroll1_2.ResetPosition();
            switch (nFocus)
            {
                case 1:
                    m_ItemManagerElseBoxName.text = GLOBAL.MANAGER_MAGIC_BOX_NAME.Replace("[I]", GLOBAL.MANAGER_ARMOR_NAME);
                    m_ItemManagerElseBoxText.text = GLOBAL.MANAGER_MAGIC_BOX_TEXT.Replace("[I]", GLOBAL.MANAGER_ARMOR_NAME);
                    RefreshManager(DEF_COSTUME.SORT.MANAGER_DRESS);
                    break;
                case 2:
                    m_ItemManagerElseBoxName.text = GLOBAL.MANAGER_MAGIC_BOX_NAME.Replace("[I]", GLOBAL.MANAGER_TIARA_NAME);
                    m_ItemManagerElseBoxText.text = GLOBAL.MANAGER_MAGIC_BOX_TEXT.Replace("[I]", GLOBAL.MANAGER_TIARA_NAME);
                    RefreshManager(DEF_COSTUME.SORT.MANAGER_TIARA);
                    break;
                case 3:
                    m_ItemManagerElseBoxName.text = GLOBAL.MANAGER_MAGIC_BOX_NAME.Replace("[I]", GLOBAL.MANAGER_GLOVE_NAME);
                    m_ItemManagerElseBoxText.text = GLOBAL.MANAGER_MAGIC_BOX_TEXT.Replace("[I]", GLOBAL.MANAGER_GLOVE_NAME);
                    RefreshManager(DEF_COSTUME.SORT.MANAGER_GLOVE);
                    break;
                case 4:
                    m_ItemManagerElseBoxName.text = GLOBAL.MANAGER_MAGIC_BOX_NAME.Replace("[I]", GLOBAL.MANAGER_SHOES_NAME);
                    m_ItemManagerElseBoxText.text = GLOBAL.MANAGER_MAGIC_BOX_TEXT.Replace("[I]", GLOBAL.MANAGER_SHOES_NAME);
                    RefreshManager(DEF_COSTUME.SORT.MANAGER_SHOES);
                    break;
                case 5:
                    m_ItemManagerElseBoxName.text = GLOBAL.MANAGER_MAGIC_BOX_NAME.Replace("[I]", GLOBAL.MANAGER_CAPE_NAME);
                    m_ItemManagerElseBoxText.text = GLOBAL.MANAGER_MAGIC_BOX_TEXT.Replace("[I]", GLOBAL.MANAGER_CAPE_NAME);
                    RefreshManager(DEF_COSTUME.SORT.MANAGER_CAPE);
                    break;
            }
        }
    }

    public void BuyFromEvent(DEF_COSTUME.SORT nSort, int nIndex)
    {

        // Switches to the matching tab first, which shows its scroll and refreshes its rows, and
        // then fires the row's action. Armor and helmet call OnClick_UP; shirt, pants and sock
        // call OnClick_Buy. Any other sort does nothing, and nIndex must be 0-34.
        if (nSort == DEF_COSTUME.SORT.ARMOR)
        {
            this.OnClick_Tap1();
            this.m_UIItem1[nIndex].OnClick_UP();
        }
        else if (nSort == DEF_COSTUME.SORT.HELMET)
        {
            this.OnClick_Tap2();
            this.m_UIItem2[nIndex].OnClick_UP();
        }
        else if (nSort == DEF_COSTUME.SORT.SHIRT)
        {
            this.OnClick_Tap3();
            this.m_UIItem3[nIndex].OnClick_Buy();
        }
        else if (nSort == DEF_COSTUME.SORT.PANTS)
        {
            this.OnClick_Tap4();
            this.m_UIItem4[nIndex].OnClick_Buy();
        }
        else if (nSort == DEF_COSTUME.SORT.SOCK)
        {
            this.OnClick_Tap5();
            this.m_UIItem5[nIndex].OnClick_Buy();
        }
  
    }

    public void OpenAwake(DEF_COSTUME.SORT nSort, int nIndex, string nSpriteName, string nItemName)
    {
        // Forwards to the awaken popup, which Init gave a reference to this page.
        m_POPAwake.Open(nSort, nIndex, nSpriteName, nItemName);
    }


    public void ChanngeCostume(DEF_COSTUME.SORT nSort, int nIndex)
    {

        // Only an item with level above 0 can be put on. Otherwise the method returns without any
        // change or save.
        int nLevel = DEF_COSTUME.Level(nSort, nIndex);


        if (nLevel > 0)
        {
            int nItem = nIndex;
            // Marks the item as equipped, then redraws the buttons of nSort's list and the
            // character on the field page.
            DEF_COSTUME.setFocus(nSort, nItem);
            ButtonRefresh(nSort);
            m_PageField.ChangeCostume();

            // gOpen is cleared when it equals nIndex. The comparison uses the index alone,
            // whatever the sort.
            if (nIndex == DEF_COSTUME.gOpen)
            {
                DEF_COSTUME.gOpen = -1;
            }

            // Saves before reloading the armor, helmet and wand rows and the field's equipped
            // armor.
            DEF.SAVE();
            ScrollLoad();
        }
    }

    public void Init()
    {
        // Must run before any other method, since every field is assigned here. Each path segment
        // is looked up by name, so a renamed object makes Find return null and the following
        // GetComponent call throws.
        this.gameObject.SetActive(true);
        m_UIRoot = GameObject.Find("UI Root").transform.Find("Camera").Find("RootUI").GetComponent<RootUI>();
        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_PopGuard = transform.Find("pop_guard_info").GetComponent<pop_guard_info>();
        m_PopGuard.Init();
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

        m_UIScroll1 = transform.Find("Scroll View1").GetComponent<UIScrollView>();
        m_UIScroll2 = transform.Find("Scroll View2").GetComponent<UIScrollView>();
        m_UIScroll3 = transform.Find("Scroll View3").GetComponent<UIScrollView>();
        m_UIScroll4 = transform.Find("Scroll View4").GetComponent<UIScrollView>();
        m_UIScroll5 = transform.Find("Scroll View5").GetComponent<UIScrollView>();
        m_UIScroll6 = transform.Find("Scroll View_wing").GetComponent<UIScrollView>();

        m_UIScroll1_1 = transform.Find("Scroll View1_1").GetComponent<UIScrollView>();
        m_UIScroll1_2 = transform.Find("Scroll View1_2").GetComponent<UIScrollView>();


        m_UIGridTap1 = m_UIScroll1.transform.Find("Grid").GetComponent<UIGrid>();
        m_UIGridTap2 = m_UIScroll2.transform.Find("Grid").GetComponent<UIGrid>();
        m_UIGridTap3 = m_UIScroll3.transform.Find("Grid").GetComponent<UIGrid>();
        m_UIGridTap4 = m_UIScroll4.transform.Find("Grid").GetComponent<UIGrid>();
        m_UIGridTap5 = m_UIScroll5.transform.Find("Grid").GetComponent<UIGrid>();
        m_UIGridTap6 = m_UIScroll6.transform.Find("Grid").GetComponent<UIGrid>();

        m_UIGridTap1_1 = m_UIScroll1_1.transform.Find("Grid").GetComponent<UIGrid>();
        m_UIGridTap1_2 = m_UIScroll1_2.transform.Find("Grid").GetComponent<UIGrid>();

        m_UITapManager = transform.Find("tap_manager").GetComponent<UISprite>();
        m_UITapManagerBoxCount = m_UITapManager.transform.Find("ticket_manager").Find("count").GetComponent<UILabel>();

        m_UITapManagerRingCountText = m_UITapManager.transform.Find("ring_info").Find("count").GetComponent<UILabel>();

        // Manager sub-tab objects are named "tap_1" to "tap_6", built as i + 1 into the scratch
        // builder. Each one's "icon" child becomes its icon sprite.
        for (int i = 0; i < m_TapImageManager.Length; i++)
        {
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("tap_");
            m_TempStr.Append(i + 1);
            m_TapImageManager[i] = m_UITapManager.transform.Find(m_TempStr.ToString()).GetComponent<UISprite>();
            m_TapImageManagerIcon[i] = m_TapImageManager[i].transform.Find("icon").GetComponent<UISprite>();
        }

        m_UIButton4_1 = m_UIScroll1.transform.Find("item").Find("button").GetComponent<UISprite>();
        m_UIButton4_2 = m_UIScroll2.transform.Find("item").Find("button").GetComponent<UISprite>();
        m_UIButton4_3 = m_UIScroll3.transform.Find("item").Find("button").GetComponent<UISprite>();
        m_UIButton4_4 = m_UIScroll4.transform.Find("item").Find("button").GetComponent<UISprite>();
        m_UIButton4_5 = m_UIScroll5.transform.Find("item").Find("button").GetComponent<UISprite>();
        m_UIButton4_6 = m_UIScroll6.transform.Find("item").Find("button").GetComponent<UISprite>();

        m_UIButton4_1_1 = m_UIScroll1_1.transform.Find("item").Find("button").GetComponent<UISprite>();
        m_UIButton4_1_2 = m_UIScroll1_2.transform.Find("item").Find("button").GetComponent<UISprite>();

        // Box labels come from the "item" child of each scroll, in the index order noted on
        // m_ItemBoxName. Index 5 is the wand scroll and 6 is the wing scroll.
        m_ItemBoxName[0] = m_UIScroll1.transform.Find("item").Find("name_show").GetComponent<UILabel>();
        m_ItemBoxText[0] = m_UIScroll1.transform.Find("item").Find("text_show").GetComponent<UILabel>();

        m_ItemBoxName[1] = m_UIScroll2.transform.Find("item").Find("name_show").GetComponent<UILabel>();
        m_ItemBoxText[1] = m_UIScroll2.transform.Find("item").Find("text_show").GetComponent<UILabel>();

        m_ItemBoxName[2] = m_UIScroll3.transform.Find("item").Find("name_show").GetComponent<UILabel>();
        m_ItemBoxText[2] = m_UIScroll3.transform.Find("item").Find("text_show").GetComponent<UILabel>();

        m_ItemBoxName[3] = m_UIScroll4.transform.Find("item").Find("name_show").GetComponent<UILabel>();
        m_ItemBoxText[3] = m_UIScroll4.transform.Find("item").Find("text_show").GetComponent<UILabel>();

        m_ItemBoxName[4] = m_UIScroll5.transform.Find("item").Find("name_show").GetComponent<UILabel>();
        m_ItemBoxText[4] = m_UIScroll5.transform.Find("item").Find("text_show").GetComponent<UILabel>();

        m_ItemBoxName[5] = m_UIScroll1_1.transform.Find("item").Find("name_show").GetComponent<UILabel>();
        m_ItemBoxText[5] = m_UIScroll1_1.transform.Find("item").Find("text_show").GetComponent<UILabel>();

        m_ItemBoxName[6] = m_UIScroll6.transform.Find("item").Find("name_show").GetComponent<UILabel>();
        m_ItemBoxText[6] = m_UIScroll6.transform.Find("item").Find("text_show").GetComponent<UILabel>();

        m_ItemManagerElseBoxName = m_UIScroll1_2.transform.Find("item").Find("name_show").GetComponent<UILabel>();
        m_ItemManagerElseBoxText = m_UIScroll1_2.transform.Find("item").Find("text_show").GetComponent<UILabel>();

        // Fills all seven boxes from the global name and text arrays. Both arrays need at least
        // seven entries.
        for (int i = 0; i < 7; i++)
        {
            m_ItemBoxName[i].text = GLOBAL.COSTUME_BOX_NAME[i];
            m_ItemBoxText[i].text = GLOBAL.COSTUME_BOX_TEXT[i];
        }

        // Price labels for the five costume stone buttons come from getStoneCash. Both manager
        // buttons take the MANAGER_WAND price, so the five parts sharing m_UIButton4_1_2 display
        // that one value.
        m_UIButton4_1.transform.Find("cash").GetComponent<UILabel>().text = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.ARMOR).ToString();
        m_UIButton4_2.transform.Find("cash").GetComponent<UILabel>().text = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.HELMET).ToString();
        m_UIButton4_3.transform.Find("cash").GetComponent<UILabel>().text = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.SHIRT).ToString();
        m_UIButton4_4.transform.Find("cash").GetComponent<UILabel>().text = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.PANTS).ToString();
        m_UIButton4_5.transform.Find("cash").GetComponent<UILabel>().text = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.SOCK).ToString();

        m_UIButton4_1_1.transform.Find("cash").GetComponent<UILabel>().text = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.MANAGER_WAND).ToString();
        m_UIButton4_1_2.transform.Find("cash").GetComponent<UILabel>().text = DEF_COSTUME.getStoneCash(DEF_COSTUME.SORT.MANAGER_WAND).ToString();

        m_UITapFocus = transform.Find("focus").GetComponent<UISprite>();

        // tap_hero's icon is stored both here and as m_TapIcon[6] below.
        m_TapManagerMainIcon = transform.Find("tap_hero").Find("icon").GetComponent<UISprite>();
        m_TapManagerMainIconLock = transform.Find("tap_hero").Find("lock").GetComponent<UISprite>();
        m_TapWingIconLock = transform.Find("tap_6").Find("lock").GetComponent<UISprite>();

        m_TapIcon[0] = transform.Find("tap_1").Find("icon").GetComponent<UISprite>();
        m_TapIcon[1] = transform.Find("tap_2").Find("icon").GetComponent<UISprite>();
        m_TapIcon[2] = transform.Find("tap_3").Find("icon").GetComponent<UISprite>();
        m_TapIcon[3] = transform.Find("tap_4").Find("icon").GetComponent<UISprite>();
        m_TapIcon[4] = transform.Find("tap_5").Find("icon").GetComponent<UISprite>();
        m_TapIcon[5] = transform.Find("tap_6").Find("icon").GetComponent<UISprite>();
        m_TapIcon[6] = transform.Find("tap_hero").Find("icon").GetComponent<UISprite>();

        m_POPConfirm = transform.Find("pop_confirm").GetComponent<pop_confirm>();
        m_POPConfirmManager = transform.Find("pop_confirm_manager_weapon").GetComponent<pop_confirm_manager_weapon>();


        // Each list follows the same pattern. The template "item" in the grid is cloned the set
        // number of times, each clone is reparented to the template's parent, given local scale 1,
        // activated and initialised with its sort and index. Setting transform.parent keeps the
        // world scale, hence the explicit localScale reset. The template is then deactivated,
        // leaving only the clones.
        m_UIItem1 = new scroll_item_armor[35];
        scroll_item_armor sourceItem = m_UIGridTap1.transform.Find("item").GetComponent<scroll_item_armor>();
        for (int i = 0; i < m_UIItem1.Length; i++)
        {
            m_UIItem1[i] = GameObject.Instantiate(sourceItem, sourceItem.transform.position, Quaternion.identity) as scroll_item_armor;
            m_UIItem1[i].transform.parent = sourceItem.transform.parent;
            m_UIItem1[i].transform.localScale = new Vector3(1, 1, 1);
            m_UIItem1[i].gameObject.SetActive(true);
            m_UIItem1[i].Init(DEF_COSTUME.SORT.ARMOR, i);
        }
        sourceItem.gameObject.SetActive(false);

        m_UIItem2 = new scroll_item_armor[35];
        sourceItem = m_UIGridTap2.transform.Find("item").GetComponent<scroll_item_armor>();
        for (int i = 0; i < m_UIItem2.Length; i++)
        {
            m_UIItem2[i] = GameObject.Instantiate(sourceItem, sourceItem.transform.position, Quaternion.identity) as scroll_item_armor;
            m_UIItem2[i].transform.parent = sourceItem.transform.parent;
            m_UIItem2[i].transform.localScale = new Vector3(1, 1, 1);
            m_UIItem2[i].gameObject.SetActive(true);
            m_UIItem2[i].Init(DEF_COSTUME.SORT.HELMET, i);
        }
        sourceItem.gameObject.SetActive(false);

        m_UIItem3 = new scroll_item_armor_else[35];
        scroll_item_armor_else sourceItem2 = m_UIGridTap3.transform.Find("item").GetComponent<scroll_item_armor_else>();
        for (int i = 0; i < m_UIItem3.Length; i++)
        {
            m_UIItem3[i] = GameObject.Instantiate(sourceItem2, sourceItem2.transform.position, Quaternion.identity) as scroll_item_armor_else;
            m_UIItem3[i].transform.parent = sourceItem2.transform.parent;
            m_UIItem3[i].transform.localScale = new Vector3(1, 1, 1);
            m_UIItem3[i].gameObject.SetActive(true);
            m_UIItem3[i].Init(DEF_COSTUME.SORT.SHIRT, i);
        }
        sourceItem2.gameObject.SetActive(false);

        m_UIItem4 = new scroll_item_armor_else[35];
        sourceItem2 = m_UIGridTap4.transform.Find("item").GetComponent<scroll_item_armor_else>();
        for (int i = 0; i < m_UIItem4.Length; i++)
        {
            m_UIItem4[i] = GameObject.Instantiate(sourceItem2, sourceItem2.transform.position, Quaternion.identity) as scroll_item_armor_else;
            m_UIItem4[i].transform.parent = sourceItem2.transform.parent;
            m_UIItem4[i].transform.localScale = new Vector3(1, 1, 1);
            m_UIItem4[i].gameObject.SetActive(true);
            m_UIItem4[i].Init(DEF_COSTUME.SORT.PANTS, i);
        }
        sourceItem2.gameObject.SetActive(false);

        m_UIItem5 = new scroll_item_armor_else[35];
        sourceItem2 = m_UIGridTap5.transform.Find("item").GetComponent<scroll_item_armor_else>();
        for (int i = 0; i < m_UIItem5.Length; i++)
        {
            m_UIItem5[i] = GameObject.Instantiate(sourceItem2, sourceItem2.transform.position, Quaternion.identity) as scroll_item_armor_else;
            m_UIItem5[i].transform.parent = sourceItem2.transform.parent;
            m_UIItem5[i].transform.localScale = new Vector3(1, 1, 1);
            m_UIItem5[i].gameObject.SetActive(true);
            m_UIItem5[i].Init(DEF_COSTUME.SORT.SOCK, i);
        }
        sourceItem2.gameObject.SetActive(false);

        // 29 wing rows, initialised by index only, with no sort.
        m_UIItem6 = new scroll_item_wing[29];
        scroll_item_wing wingItem = m_UIGridTap6.transform.Find("item").GetComponent<scroll_item_wing>();
        for (int i = 0; i < m_UIItem6.Length; i++)
        {
            m_UIItem6[i] = GameObject.Instantiate(wingItem, wingItem.transform.position, Quaternion.identity) as scroll_item_wing;
            m_UIItem6[i].transform.parent = wingItem.transform.parent;
            m_UIItem6[i].transform.localScale = new Vector3(1, 1, 1);
            m_UIItem6[i].gameObject.SetActive(true);
            m_UIItem6[i].Init(i);
        }
        wingItem.gameObject.SetActive(false);

        // 17 manager wand rows, initialised by index only.
        m_UIItem1_1 = new scroll_item_armor_manager[17];
        scroll_item_armor_manager sourceItem3 = m_UIGridTap1_1.transform.Find("item").GetComponent<scroll_item_armor_manager>();
        for (int i = 0; i < m_UIItem1_1.Length; i++)
        {
            m_UIItem1_1[i] = GameObject.Instantiate(sourceItem3, sourceItem3.transform.position, Quaternion.identity) as scroll_item_armor_manager;
            m_UIItem1_1[i].transform.parent = sourceItem3.transform.parent;
            m_UIItem1_1[i].transform.localScale = new Vector3(1, 1, 1);
            m_UIItem1_1[i].gameObject.SetActive(true);
            m_UIItem1_1[i].Init(i);
        }
        sourceItem3.gameObject.SetActive(false);

        // Only two rows for the shared manager list. They are built once, and each call passes the
        // current part's sort.
        m_UIItem1_2 = new scroll_item_armor_manager_else[2];
        scroll_item_armor_manager_else sourceItem4 = m_UIGridTap1_2.transform.Find("item").GetComponent<scroll_item_armor_manager_else>();
        for (int i = 0; i < m_UIItem1_2.Length; i++)
        {
            m_UIItem1_2[i] = GameObject.Instantiate(sourceItem4, sourceItem4.transform.position, Quaternion.identity) as scroll_item_armor_manager_else;
            m_UIItem1_2[i].transform.parent = sourceItem4.transform.parent;
            m_UIItem1_2[i].transform.localScale = new Vector3(1, 1, 1);
            m_UIItem1_2[i].gameObject.SetActive(true);
            m_UIItem1_2[i].Init(i);
        }
        sourceItem4.gameObject.SetActive(false);

        // After building, the page stays active and is moved to (10000, 10000). Every scroll is
        // then reset and every grid repositioned so the new clones are laid out.
        this.gameObject.SetActive(true);
        m_TempVec.Set(10000, 10000, 0);
        this.transform.localPosition = m_TempVec;


        m_UIScroll1.ResetPosition();
        m_UIScroll2.ResetPosition();
        m_UIScroll3.ResetPosition();
        m_UIScroll4.ResetPosition();
        m_UIScroll5.ResetPosition();
        m_UIScroll6.ResetPosition();
        m_UIScroll1_1.ResetPosition();
        m_UIScroll1_2.ResetPosition();
      

        m_UIGridTap1.Reposition();
        m_UIGridTap2.Reposition();
        m_UIGridTap3.Reposition();
        m_UIGridTap4.Reposition();
        m_UIGridTap5.Reposition();
        m_UIGridTap6.Reposition();
        m_UIGridTap1_1.Reposition();
        m_UIGridTap1_2.Reposition();

        // Both popups get this page through Init, so they can call back into it.
        m_POPConfirmWing = transform.Find("pop_confirm_wing_up").GetComponent<pop_confirm_wing_up>();
        m_POPConfirmWing.Init(this);
        m_TextConfirmTip = transform.Find("tip_no_bag").GetComponent<motion_pop>();

        m_UITicketCount = transform.Find("ticket").Find("count").GetComponent<UILabel>();

        m_POPAwake = transform.Find("pop_guard_awaken").GetComponent<pop_guard_awaken>();
        m_POPAwake.Init(this);

        // Starts on tab 1, which sets the marker, the scroll states, the armor rows and the tab
        // icons.
        OnClick_Tap1();
    }

	public void Load()
    {
        // Activates the page and the first three grids, then reloads row data through ScrollLoad.
        this.gameObject.SetActive(true);
        m_UIGridTap1.gameObject.SetActive(true);
        m_UIGridTap2.gameObject.SetActive(true);
        m_UIGridTap3.gameObject.SetActive(true);

        ScrollLoad();
    }

    public void LoadEnd()
    {
        // Hides the page and parks it at (2000, -73). Open reactivates it but does not move it.
        this.gameObject.SetActive(false);
        m_TempVec.Set(2000, -73, 0);
        this.transform.localPosition = m_TempVec;
    }

    // Update is called once per frame
    void Update()
    {
        // Runs once per frame. Any pending purchase is resolved before the tip check, so a
        // purchase that just completed clears m_WaitConfirm and updates the stone flag before that
        // check reads them.
        Confirm();

        // 보강석 장착했는지 체크
        if (m_POPConfirm.gameObject.activeSelf || m_POPConfirmManager.gameObject.activeSelf || m_POPConfirmWing.gameObject.activeSelf)
        {
            // True when the list on screen has a stone value below 1 for its slot. The shared
            // manager scroll 1_2 is not part of this check. For example: scroll 3 active,
            // gStoneShirt 0, wing popup open gives true.
            if ((m_UIScroll1.gameObject.activeSelf && DEF.gStoneArmor < 1) || (m_UIScroll2.gameObject.activeSelf && DEF.gStoneHelmet < 1) || (m_UIScroll3.gameObject.activeSelf && DEF.gStoneShirt < 1) || (m_UIScroll4.gameObject.activeSelf && DEF.gStonePants < 1) || (m_UIScroll5.gameObject.activeSelf && DEF.gStoneSock < 1) || (m_UIScroll6.gameObject.activeSelf && DEF.gStoneWing < 1) || (m_UIScroll1_1.gameObject.activeSelf && DEF.gStoneManager < 1))
            {
                // The tip plays only if it is not already showing and no stone purchase is
                // pending. The popup this page opens for its own purchase therefore never triggers
                // it.
                if ((false == m_TextConfirmTip.gameObject.activeSelf) && (m_WaitConfirm == 0))
                {
                    m_TextConfirmTip.Play();
                }
            }
        }
        else
        {
            // With every confirm popup closed, a visible tip is hidden at once.
            if (m_TextConfirmTip.gameObject.activeSelf)
            {
                m_TextConfirmTip.gameObject.SetActive(false);
            }
        }

        // Both ticket labels are rewritten every frame from DEF, whether or not their panels are
        // visible.
        m_UITicketCount.text = DEF.COSTUME_SUPER_TICKET.ToString();
        m_UITapManagerBoxCount.text = DEF.MANAGER_TICKET.ToString();

    }

    void Confirm()
    {
        // With a code pending, the shared popup is polled each frame. On OK the item is used, the
        // matching stone flag set to 1 and its button redrawn, then the state is saved and the
        // code cleared. Cancel clears the code with no change. Neither result leaves the code
        // pending for the next frame.
        if (m_WaitConfirm > 0)
        {
            if (m_POPConfirm.IsOK())
            {
                m_POPConfirm.UseItem();
                if (m_WaitConfirm == 1)
                {
                    DEF.gStoneArmor = 1;
                    ButtonRefreshStone(m_UIButton4_1, DEF.gStoneArmor);
                }
                else if (m_WaitConfirm == 2)
                {
                    DEF.gStoneHelmet = 1;
                    ButtonRefreshStone(m_UIButton4_2, DEF.gStoneHelmet);
                }
                else if (m_WaitConfirm == 3)
                {
                    DEF.gStoneShirt = 1;
                    ButtonRefreshStone(m_UIButton4_3, DEF.gStoneShirt);
                }
                else if (m_WaitConfirm == 4)
                {
                    DEF.gStonePants = 1;
                    ButtonRefreshStone(m_UIButton4_4, DEF.gStonePants);
                }
                else if (m_WaitConfirm == 5)
                {
                    DEF.gStoneSock = 1;
                    ButtonRefreshStone(m_UIButton4_5, DEF.gStoneSock);
                }
                else if (m_WaitConfirm == 6)
                {
                    DEF.gStoneWing = 1;
                    ButtonRefreshStone(m_UIButton4_6, DEF.gStoneWing);
                }
                else if (m_WaitConfirm == 11)
                {
                    DEF.gStoneManager = 1;
                    ButtonRefreshStone(m_UIButton4_1_1, DEF.gStoneManager);
                }
                else if (m_WaitConfirm == 12)
                {
                    DEF.gStoneManagerDress = 1;
                    ButtonRefreshStone(m_UIButton4_1_2, DEF.gStoneManagerDress);
                }
                else if (m_WaitConfirm == 13)
                {
                    DEF.gStoneManagerTiara = 1;
                    ButtonRefreshStone(m_UIButton4_1_2, DEF.gStoneManagerTiara);
                }
                else if (m_WaitConfirm == 14)
                {
                    DEF.gStoneManagerGlove = 1;
                    ButtonRefreshStone(m_UIButton4_1_2, DEF.gStoneManagerGlove);
                }
                else if (m_WaitConfirm == 15)
                {
                    DEF.gStoneManagerShoes = 1;
                    ButtonRefreshStone(m_UIButton4_1_2, DEF.gStoneManagerShoes);
                }
                else if (m_WaitConfirm == 16)
                {
                    DEF.gStoneManagerCape = 1;
                    ButtonRefreshStone(m_UIButton4_1_2, DEF.gStoneManagerCape);
                }
                // Saved once after whichever flag was set. A code outside 1-6 and 11-16 still
                // saves and clears.
                DEF.SAVE();
                m_WaitConfirm = 0;

            }
            else if (m_POPConfirm.IsCancel())
            {
                m_WaitConfirm = 0;
            }
        }
    }

}

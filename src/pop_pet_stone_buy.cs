/*
 * Runs the pet stone shop popup: two list items show the stones for sale, a purchase popup
 * confirms the price, and a timer decides when the offers reroll. Init must run first, because it
 * finds the shared alert popup, the two list items and every label by child path. Each
 * RefreshCheck call reads the shared refresh deadline and either shows the remaining time or
 * rerolls once the deadline is cleared. It also sends the back key to whichever sub-popup is open.
 * Buying charges the currencies, adds the stone to the inventory counts in DEF, clears the bought
 * slot and saves.
 */
using UnityEngine;
using Facebook;

//-------------------------------- Pet 석상사기 팝업 ----------------------------
public class pop_pet_stone_buy : MonoBehaviour {
    pop             m_POP;
    motion_pop      m_POPRefresh,m_POPBuy;
    UILabel         m_POPBuyCash,m_POPBuySoul,m_POPBuyRuby;
    UILabel         m_UITime;
    UIGrid          m_UIGrid;
    UISprite        m_UISearchCash,m_UISearch;
    scroll_item_pet_stone[] m_UIPet;
    /// <summary>
    /// Price of the item whose buy popup is open. OpenBuyPOP stores it and OnClick_Buy charges it;
    /// m_BuyList is that item's slot in the DEF offer arrays.
    /// </summary>
    int             m_Cash,m_Soul,m_Ruby;
    int             m_BuyList;
    string          m_ResetTime;
    /// <summary>
    /// Counts the rerolls made through Refresh since the last Open, both free and paid.
    /// </summary>
    int             m_RefreshCount;

    /// <summary>
    /// Seconds between automatic rerolls. Refresh multiplies it by ten million to match the units
    /// of the stored deadline.
    /// </summary>
    public const int PET_STONE_REFRESH_TIME = 43200;  //12시간

    /// <summary>
    /// Resetting the counter here means the cash confirmation popup comes back each time the shop
    /// is opened.
    /// </summary>
    public void Open() {
        m_RefreshCount = 0;
        this.gameObject.SetActive(true);
        DEF_MISSION.CLEAR_REPEAT(DEF_MISSION.REPEAT.MISSION_2_PET_STONE);
    }

    public void Close() {
        this.gameObject.SetActive(false);
    }

    //-------------- 리프레쉬 -----
    public void OnClick_Refresh_Button() {
        DEF.DEBUG("--------- OnClick_Refresh_Button ---------");
        Refresh();
    }
    //-------------- 캐쉬로 재구매 알림창 보여주기 -------
    public void OnClick_Refresh_Cash_Button() {
        // After more than three rerolls in this session, a paid reroll skips the confirmation
        // popup and charges at once.
        if (m_RefreshCount > 3)
        {
            OnClick_Refresh_Cash_Button_FromPOP();
        }
        else
        {
            m_POPRefresh.Play();
        }
    }
    public void OnClick_Refresh_Cash_Button_FromPOP() {
        // A paid reroll costs 100 cash, and UseCash takes the amount as a negative change. The
        // refresh popup is closed afterwards whether or not the charge went through.
        if (DEF.Cash >= 100) {
            m_UISearchCash.GetComponent<motion_button>().Play();
            DEF.UseCash(-100);
            Refresh();
        } else {
            m_POP.Open("alert_less_cash");
        }
        OnClick_CloseCashPOP();
    }
    public void OnClick_CloseCashPOP() {
        m_POPRefresh.OnClick_Close();
    }
    
    //-------------------- 팝업창 ------------
    public void OpenBuyPOP(int nList,int nCash,int nSoul,int nRuby) {
        m_POPBuy.Play();
        m_Cash = nCash;     m_Soul = nSoul;     m_Ruby = nRuby;
        m_BuyList = nList;
        // All three price labels are hidden first, so only currencies with a positive price show;
        // for example cash 0, soul 50 and ruby 0 shows only the soul label.
        m_POPBuyCash.gameObject.SetActive(false);
        m_POPBuySoul.gameObject.SetActive(false);
        m_POPBuyRuby.gameObject.SetActive(false);
        if (m_Cash > 0) {
            m_POPBuyCash.gameObject.SetActive(true);
            m_POPBuyCash.text = m_Cash.ToString();
        }
        if (m_Soul > 0) {
            m_POPBuySoul.gameObject.SetActive(true);
            m_POPBuySoul.text = m_Soul.ToString();
        }
        if (m_Ruby > 0) {
            m_POPBuyRuby.gameObject.SetActive(true);
            m_POPBuyRuby.text = m_Ruby.ToString();
        }
    }
    public void OnClick_Buy() {
        // Currencies are checked and charged one at a time, in the order cash, soul, ruby. The
        // first shortfall opens its alert and returns before the stone is granted.
        m_POPBuy.OnClick_Close();
        //-------------------- 가격 체크 --------
        if (m_Cash > 0)
        {
            if (DEF.Cash >= m_Cash)
            {
                DEF.UseCash(-m_Cash);
            }
            else
            {
                m_POP.Open("alert_less_cash");
                return;
            }
        }
        if (m_Soul > 0)
        {
            if (DEF.Soul >= m_Soul)
            {
                DEF.UseSoul(-m_Soul);
            }
            else
            {
                m_POP.Open("alert_less_soul");
                return;
            }
        }
        if (m_Ruby > 0)
        {
            if (DEF.Ruby >= m_Ruby)
            {
                DEF.UseRuby(-m_Ruby);
            }
            else
            {
                m_POP.Open("alert_less_ruby");
                return;
            }
        }
        // The inventory slot is the group number times five plus the stone's index within the
        // group; for example group 2 and stone 3 give slot 13.
        int nIndex = DEF_Balancing_Pet.getStoneListIndex(DEF.gPetBuyStoneSort[m_BuyList]) * 5;
        nIndex += DEF.gPetBuyStoneIndex[m_BuyList];
        DEF.gPetStoneList[nIndex]++;

        // The bought offer is set to -1 in both arrays and saved before the list items redraw from
        // those arrays.
        DEF.gPetBuyStoneIndex[m_BuyList] = -1;
        DEF.gPetBuyStoneSort[m_BuyList] = -1;
        DEF.SAVE();
        DEF.SAVE_DEVICE();
        //---------------- 제거된 리스트에 대한 리프레쉬 --------
        for (int i = 0; i < m_UIPet.Length; i++) {
            m_UIPet[i].RefreshInfo();
            }
        m_UIGrid.Reposition();
    }
    //-------------------------------------------------------------
    public void OnClick_BuyCancel() {
        m_POPBuy.OnClick_Close();
    }
    //-------------------------- [ INIT ] -------------------------
    public void Init() {
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_UIPet = new scroll_item_pet_stone[2];
        m_UIPet[0] = transform.Find("Grid").Find("stone_list_1").GetComponent<scroll_item_pet_stone>();
        m_UIPet[0].Init(0,this);
        m_UIPet[1] = transform.Find("Grid").Find("stone_list_2").GetComponent<scroll_item_pet_stone>();
        m_UIPet[1].Init(1,this);

        m_POPRefresh = transform.Find("pop_cash_reset").GetComponent<motion_pop>();
        m_POPBuy = transform.Find("pop_buy").GetComponent<motion_pop>();
        m_POPBuyCash = m_POPBuy.transform.Find("pop").Find("cash").GetComponent<UILabel>();
        m_POPBuySoul = m_POPBuy.transform.Find("pop").Find("soul").GetComponent<UILabel>();
        m_POPBuyRuby = m_POPBuy.transform.Find("pop").Find("ruby").GetComponent<UILabel>();
        m_UITime = transform.Find("time").GetComponent<UILabel>();
        m_UIGrid = transform.Find("Grid").GetComponent<UIGrid>();
        m_UISearchCash = transform.Find("button_cash").GetComponent<UISprite>();
        m_UISearch = transform.Find("button").GetComponent<UISprite>();
    }
    public void RefreshCheck() {
        //---------------- 시간표 -------------
        if (DEF.gPetStoneRefreshTime > 0) {
            // The stored deadline minus the current system time, times 0.0000001, gives the
            // remaining seconds, because Refresh stores ten million units per second.
            m_ResetTime = DEF.GetIngTimeFormat((long)((DEF.gPetStoneRefreshTime - DEF.GetSystemTime()) * 0.0000001f));
            if (m_ResetTime == null) {
                // Clearing the deadline lets the next RefreshCheck take the else branch and reroll
                // the list.
                DEF.gPetStoneRefreshTime = 0;
            } else {
                m_UITime.text = m_ResetTime;
                m_UISearchCash.gameObject.SetActive(true);
                m_UISearch.gameObject.SetActive(false);
            }
        } else {
            OnClick_Refresh_Button();
        }
        
        //--------------- 백키 --------------
        if (DEF.gBACKKEY && !m_POP.gameObject.activeSelf) {
            if (m_POPRefresh.gameObject.activeSelf) {
                m_POPRefresh.OnClick_Close();       DEF.gBACKKEY = false;
            } else
            if (m_POPBuy.gameObject.activeSelf) {
                m_POPBuy.OnClick_Close();           DEF.gBACKKEY = false;
            }
        }
    }
    //-------------------------------------------------------
    private void Refresh() {
        m_RefreshCount++;
        // nTime is a long, so 43200 times ten million (432,000,000,000) is worked out in 64 bits
        // and does not overflow int.
        long nTime = 1;
        nTime = PET_STONE_REFRESH_TIME;
        // Each reroll restarts the twelve-hour timer from now, whether the player paid for it or
        // it fired from RefreshCheck.
        DEF.gPetStoneRefreshTime = DEF.GetSystemTime() + nTime * 10000000;
        //-------------- 리프레쉬 ---------
        for (int i = 0; i < m_UIPet.Length; i++) {
            m_UIPet[i].Refesh();
        }
        m_UIGrid.Reposition();
        DEF.SAVE();
        DEF.SAVE_DEVICE();
        
        
    }

}

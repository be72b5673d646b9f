/*
 * Shows a bundle purchase popup that offers up to three monthly currency packs (cash, soul and
 * ruby), each scaled by a saved level. Init caches the widgets, and Open receives the mode and
 * flags, lays out a two-card or a three-card view and computes each pack amount. OnClick_Buy
 * records a log string and starts the in-app purchase. Completion is detected by polling the
 * static gSuccess in FixedUpdate, which nothing in this class sets to true. On success it marks
 * event-specific flags, grants the amounts computed in Open, optionally raises levels, saves, and
 * clears gSuccess.
 */
using UnityEngine;
using System.Text;

public class pop_event_alphabet_big : MonoBehaviour
{
    /// <summary>
    /// Purchase summary built by OnClick_Buy, in the form " [cash,soul,ruby]" followed by letters
    /// for the enabled packs.
    /// </summary>
    public static string gLog = string.Empty;

    //-----------------------
    public enum EVENT
    {
        /// <summary>
        /// The values are not contiguous; FixedUpdate checks each member by name, not by range.
        /// </summary>
        ALPHABET = 0,
        SWEET = 1,
        SWEET_PACKAGE_1 = 2,
        SWEET_PACKAGE_2 = 3,
        SWEET_PACKAGE_3 = 4,
        SWEET_PACKAGE_7 = 8,
        SWEET_PACKAGE_8 = 9,
        SWEET_PACKAGE_9 = 10,
        SWEET_PACKAGE_LAST = 14,
    }

    /// <summary>
    /// Selects which saved flags FixedUpdate sets after a successful purchase.
    /// </summary>
    EVENT m_Event = EVENT.ALPHABET;

    //-----------------------
    public static bool gSuccess;
    /// <summary>
    /// Flags copied in Open that decide which packs FixedUpdate grants and whether their levels
    /// rise.
    /// </summary>
    bool m_LevelUP;
    bool m_CashON;
    bool m_SoulON;
    bool m_RubyON;

    /// <summary>
    /// Pack amounts computed in Open and granted later in FixedUpdate, so they reflect the levels
    /// as they were when the popup opened.
    /// </summary>
    int m_MonthlyCash;
    int m_MonthlySoul;
    int m_MonthlyRuby;

    //-------------------------
    motion_pop m_POPMotion;
    pop_event m_POPEvent;

    //-------------------------
    motion_pop m_POPResult;
    UIGrid m_UIGridResult;
    UILabel m_UIResultCash;
    UILabel m_UIResultSoul;
    UILabel m_UIResultRuby;

    //-------------------------
    GameObject m_BigPOP;
    GameObject m_MiddlePOP;
    /// <summary>
    /// Index 0 is cash, 1 is soul and 2 is ruby; the same order is used by the level and amount
    /// label arrays.
    /// </summary>
    UISprite[] m_MonthPackage = new UISprite[3];
    UIGrid m_UIGrid;
    UILabel[] m_MonthPackageLevel = new UILabel[3];
    UILabel[] m_MonthPackageCash = new UILabel[3];
    UILabel m_UITitle;
    UISprite m_UIButtonBuy;
    UILabel m_TextBeforePrice;

    UILabel m_UITipLevelUP_NO;
    UILabel m_UITipLevelUP_OK;
    UISprite m_UIClose;

    Vector3 m_TempVec = new Vector3();
    StringBuilder m_TempStr = new StringBuilder();

    /// <summary>
    /// Open
    /// </summary>
    public void Open(EVENT nEvent, bool nLevelUP, bool nCash, bool nSoul, bool nRuby)
    {
        //-------------------
        m_Event = nEvent;
        m_LevelUP = nLevelUP;
        m_CashON = nCash;
        m_SoulON = nSoul;
        m_RubyON = nRuby;

        //-------------------
        gameObject.SetActive(true);

        m_POPMotion.Play();

        // Cleared on every open, so a success flag from an earlier purchase cannot fire again.
        gSuccess = false;

        //-------------------
        m_UITipLevelUP_NO.gameObject.SetActive(!nLevelUP);
        m_UITipLevelUP_OK.gameObject.SetActive(nLevelUP);
        m_MonthPackage[0].gameObject.SetActive(nCash);
        m_MonthPackage[1].gameObject.SetActive(nSoul);
        m_MonthPackage[2].gameObject.SetActive(nRuby);
        // The grid is repositioned after the cards are toggled, so hidden cards leave no gaps.
        m_UIGrid.Reposition();

        //-------------------
        int tCount = 0;

        // Counts the cards that are shown; activeSelf reflects the flags just passed in.
        for (int i = 0; i < m_MonthPackage.Length; i++)
        {
            if (m_MonthPackage[i].gameObject.activeSelf == true)
            {
                tCount++;
            }
        }

        // Exactly two cards use the shorter middle layout and the lower price label; any other
        // count, including one or three, uses the tall layout.
        if (tCount == 2)
        {
            m_TempVec.Set(0, 415, 0);
            m_UITitle.transform.localPosition = m_TempVec;

            m_TempVec.Set(0, -215, 0);
            m_UIGrid.transform.localPosition = m_TempVec;

            m_TempVec.Set(120, -312, 0);
            m_UIButtonBuy.transform.localPosition = m_TempVec;

            m_TempVec.Set(0, -445, 0);
            m_UITipLevelUP_NO.transform.localPosition = m_TempVec;
            m_UITipLevelUP_OK.transform.localPosition = m_TempVec;

            m_TempVec.Set(303, 405, 0);
            m_UIClose.transform.localPosition = m_TempVec;

            //-------------------
            m_BigPOP.gameObject.SetActive(false);
            m_MiddlePOP.gameObject.SetActive(true);

            //-------------------
            m_TextBeforePrice.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_PRICE_220000);
        }
        else
        {
            m_TempVec.Set(0, 515, 0);
            m_UITitle.transform.localPosition = m_TempVec;

            m_TempVec.Set(0, -75, 0);
            m_UIGrid.transform.localPosition = m_TempVec;

            m_TempVec.Set(120, -417, 0);
            m_UIButtonBuy.transform.localPosition = m_TempVec;

            m_TempVec.Set(0, -554, 0);
            m_UITipLevelUP_NO.transform.localPosition = m_TempVec;
            m_UITipLevelUP_OK.transform.localPosition = m_TempVec;

            m_TempVec.Set(303, 580, 0);
            m_UIClose.transform.localPosition = m_TempVec;

            //-------------------
            m_BigPOP.gameObject.SetActive(true);
            m_MiddlePOP.gameObject.SetActive(false);

            //-------------------
            m_TextBeforePrice.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_PRICE_330000);
        }

        //-------------------
        int tLevelCash = DEF.gMonthPackageCash;
        // The level is capped at 10, both for the amount and for the label.
        tLevelCash = tLevelCash > 10 ? 10 : tLevelCash;

        // For example, level 3 gives 150000 + 45000 = 195000 and the label "LV.4 ... +30%"; level
        // 10 reaches 300000, so the cap on the next line matches that top level.
        m_MonthlyCash = 150000 + 15000 * tLevelCash;
        m_MonthlyCash = m_MonthlyCash >= 300000 ? 300000 : m_MonthlyCash;

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");

        if (tLevelCash >= 10)
        {
            m_TempStr.Append("MAX");
        }
        else
        {
            // The label shows the level plus one until the cap is reached, and then it shows MAX.
            m_TempStr.Append(tLevelCash + 1);
        }

        // The bracketed hex sequence is a color tag used by the label text, followed by a bonus of
        // ten percent per level.
        m_TempStr.Append(" [ffffff55]+");
        m_TempStr.Append(tLevelCash * 10);
        m_TempStr.Append("%");

        m_MonthPackageLevel[0].text = m_TempStr.ToString();
        m_MonthPackageCash[0].text = string.Format("{0:n0}", m_MonthlyCash);

        // The result popup reuses the formatted card text, so both always show the same amount.
        m_UIResultCash.text = m_MonthPackageCash[0].text;

        //-------------------
        int tLevelSoul = DEF.gMonthPackageSoul;
        // Soul follows the same pattern at half the cash rate: 75000 plus 7500 per level, capped
        // at 150000.
        tLevelSoul = tLevelSoul > 10 ? 10 : tLevelSoul;

        m_MonthlySoul = 75000 + 7500 * tLevelSoul;
        m_MonthlySoul = m_MonthlySoul >= 150000 ? 150000 : m_MonthlySoul;

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");

        if (tLevelSoul >= 10)
        {
            m_TempStr.Append("MAX");
        }
        else
        {
            m_TempStr.Append(tLevelSoul + 1);
        }

        m_TempStr.Append(" [ffffff55]+");
        m_TempStr.Append(tLevelSoul * 10);
        m_TempStr.Append("%");

        m_MonthPackageLevel[1].text = m_TempStr.ToString();
        m_MonthPackageCash[1].text = string.Format("{0:n0}", m_MonthlySoul);

        m_UIResultSoul.text = m_MonthPackageCash[1].text;

        //-------------------
        int tLevelRuby = DEF.gMonthPackageRuby;
        tLevelRuby = tLevelRuby > 10 ? 10 : tLevelRuby;

        // Ruby uses 15000 plus 1500 per level, capped at 30000; level 4 gives 21000.
        m_MonthlyRuby = 15000 + 1500 * tLevelRuby;
        m_MonthlyRuby = m_MonthlyRuby >= 30000 ? 30000 : m_MonthlyRuby;

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");

        if (tLevelRuby >= 10)
        {
            m_TempStr.Append("MAX");
        }
        else
        {
            m_TempStr.Append(tLevelRuby + 1);
        }

        m_TempStr.Append(" [ffffff55]+");
        m_TempStr.Append(tLevelRuby * 10);
        m_TempStr.Append("%");

        m_MonthPackageLevel[2].text = m_TempStr.ToString();
        m_MonthPackageCash[2].text = string.Format("{0:n0}", m_MonthlyRuby);

        m_UIResultRuby.text = m_MonthPackageCash[2].text;
    }

    /// <summary>
    /// Close
    /// </summary>
    public void OnClick_Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Buy
    /// </summary>
    public void OnClick_Buy()
    {
        // For example, levels 2, 0 and 5 with cash and ruby enabled give " [2,0,5]GB".
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(" [");
        m_TempStr.Append(DEF.gMonthPackageCash);
        m_TempStr.Append(",");
        m_TempStr.Append(DEF.gMonthPackageSoul);
        m_TempStr.Append(",");
        m_TempStr.Append(DEF.gMonthPackageRuby);
        m_TempStr.Append("]");

        if (m_CashON == true)
        {
            m_TempStr.Append("G");
        }

        if (m_SoulON == true)
        {
            m_TempStr.Append("S");
        }

        if (m_RubyON == true)
        {
            m_TempStr.Append("B");
        }

        gLog = m_TempStr.ToString();

        // One product id is used for every mode and flag combination; the amounts granted are
        // decided locally from the flags.
        MyIAP.GetInstance().BuyItem("event_3_in_1_vip", "event_3_in_1_vip");
        // Shows the parent's network state while the purchase is pending.
        m_POPEvent.StartNetwork();
    }

    /// <summary>
    /// Result
    /// </summary>
    public void OnClick_Result()
    {
        // Hides the result, closes this popup, and then redraws the parent so its package buttons
        // reflect the new flags.
        m_POPResult.gameObject.SetActive(false);
        OnClick_Close();
        m_POPEvent.Refresh();
    }

    /// <summary>
    /// Init
    /// </summary>
    public void Init(pop_event nPOPEvent)
    {
        //-------------------------
        m_POPMotion = transform.GetComponent<motion_pop>();

        // Must run before Open, since Open and FixedUpdate use every widget cached here.
        m_POPEvent = nPOPEvent;

        //-------------------------
        m_POPResult = transform.Find("result").GetComponent<motion_pop>();
        m_UIGridResult = m_POPResult.transform.Find("Grid").GetComponent<UIGrid>();
        m_UIResultCash = m_POPResult.transform.Find("Grid").Find("event_cash").GetComponent<UILabel>();
        m_UIResultSoul = m_POPResult.transform.Find("Grid").Find("event_soul").GetComponent<UILabel>();
        m_UIResultRuby = m_POPResult.transform.Find("Grid").Find("event_ruby").GetComponent<UILabel>();

        //-------------------------
        m_UIGrid = transform.Find("tap_month_package").Find("Grid").GetComponent<UIGrid>();

        // Each card's level and amount labels are found under the card itself, in the same index
        // order as m_MonthPackage.
        m_MonthPackage[0] = transform.Find("tap_month_package").Find("Grid").Find("item_starter1").GetComponent<UISprite>();
        m_MonthPackageLevel[0] = transform.Find("tap_month_package").Find("Grid").Find("item_starter1").Find("level").GetComponent<UILabel>();
        m_MonthPackageCash[0] = transform.Find("tap_month_package").Find("Grid").Find("item_starter1").Find("cash").GetComponent<UILabel>();

        m_MonthPackage[1] = transform.Find("tap_month_package").Find("Grid").Find("item_starter2").GetComponent<UISprite>();
        m_MonthPackageLevel[1] = transform.Find("tap_month_package").Find("Grid").Find("item_starter2").Find("level").GetComponent<UILabel>();
        m_MonthPackageCash[1] = transform.Find("tap_month_package").Find("Grid").Find("item_starter2").Find("cash").GetComponent<UILabel>();

        m_MonthPackage[2] = transform.Find("tap_month_package").Find("Grid").Find("item_starter3").GetComponent<UISprite>();
        m_MonthPackageLevel[2] = transform.Find("tap_month_package").Find("Grid").Find("item_starter3").Find("level").GetComponent<UILabel>();
        m_MonthPackageCash[2] = transform.Find("tap_month_package").Find("Grid").Find("item_starter3").Find("cash").GetComponent<UILabel>();

        //-------------------------
        m_BigPOP = transform.Find("bigpop").gameObject;
        m_MiddlePOP = transform.Find("bigpop_middle").gameObject;
        m_UITitle = transform.Find("title").GetComponent<UILabel>();
        m_UIButtonBuy = transform.Find("button_event").GetComponent<UISprite>();
        m_TextBeforePrice = m_UIButtonBuy.transform.Find("before_price").GetComponent<UILabel>();
        m_UITipLevelUP_NO = transform.Find("tip_levelup_no").GetComponent<UILabel>();
        m_UITipLevelUP_OK = transform.Find("tip_levelup_ok").GetComponent<UILabel>();
        m_UIClose = transform.Find("close").GetComponent<UISprite>();
    }

    /// <summary>
    /// FixedUpdate
    /// </summary>
    void FixedUpdate()
    {
        // Polled every fixed step; the block runs once per success because gSuccess is cleared at
        // its end.
        if (gSuccess == true)
        {
            m_POPResult.gameObject.SetActive(true);
            m_POPResult.Play();

            // Marks the alphabet bundle as bought, which pop_event_alphabet.Refresh shows as
            // finished.
            if (m_Event == EVENT.ALPHABET)
            {
                DEF.gAlphabet_MonthVIPPackage = 1;
            }

            if (m_Event == EVENT.SWEET)
            {
                // The first SWEET purchase sets slot 2; any later purchase sets slot 6.
                if (DEF.gSWeetEvent[2] == 0)
                {
                    DEF.gSWeetEvent[2] = 1;
                }
                else
                {
                    DEF.gSWeetEvent[6] = 1;
                }
            }

            // Modes 1 and 7, 2 and 8, and 3 and 9 share package slots 0, 1 and 2.
            if (m_Event == EVENT.SWEET_PACKAGE_1 || m_Event == EVENT.SWEET_PACKAGE_7) DEF.gEVENT_PACKAGE[0] = 1;
            if (m_Event == EVENT.SWEET_PACKAGE_2 || m_Event == EVENT.SWEET_PACKAGE_8) DEF.gEVENT_PACKAGE[1] = 1;
            if (m_Event == EVENT.SWEET_PACKAGE_3 || m_Event == EVENT.SWEET_PACKAGE_9) DEF.gEVENT_PACKAGE[2] = 1;

            // The last package resets the step and all three package slots.
            if (m_Event == EVENT.SWEET_PACKAGE_LAST)
            {
                DEF.gEVENT_PACKAGE_STEP = 0;

                //--------
                DEF.gEVENT_PACKAGE[0] = 0;
                DEF.gEVENT_PACKAGE[1] = 0;
                DEF.gEVENT_PACKAGE[2] = 0;
            }

            //------
            m_UIResultCash.gameObject.SetActive(false);
            m_UIResultSoul.gameObject.SetActive(false);
            m_UIResultRuby.gameObject.SetActive(false);

            int tCount = 0;

            // Each enabled pack adds to the count, shows its result label and grants its amount;
            // the level rises only after the grant, so the new level takes effect the next time
            // Open runs.
            if (m_CashON == true)
            {
                tCount++;
                m_UIResultCash.gameObject.SetActive(true);

                DEF.UseCashIAP(m_MonthlyCash);
                if (m_LevelUP == true) DEF.gMonthPackageCash++;
            }

            if (m_SoulON == true)
            {
                tCount++;
                m_UIResultSoul.gameObject.SetActive(true);

                DEF.UseSoulIAP(m_MonthlySoul);
                if (m_LevelUP == true) DEF.gMonthPackageSoul++;
            }

            if (m_RubyON == true)
            {
                tCount++;
                m_UIResultRuby.gameObject.SetActive(true);

                DEF.UseRubyIAP(m_MonthlyRuby);
                if (m_LevelUP == true) DEF.gMonthPackageRuby++;
            }

            m_UIGridResult.Reposition();

            // Two result rows sit 30 units lower than any other count.
            if (tCount == 2)
            {
                m_TempVec.Set(26, 122, 0);
                m_UIGridResult.transform.localPosition = m_TempVec;
            }
            else
            {
                m_TempVec.Set(26, 152, 0);
                m_UIGridResult.transform.localPosition = m_TempVec;
            }

            //------
            DEF.SAVE();

            //------
            gSuccess = false;
        }
    }
}

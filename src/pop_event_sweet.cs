/*
 * Runs a daily growth meter with cash rewards and a list of purchasable event packages, reading
 * and writing its progress in the static fields of DEF. Init caches the widgets and must run
 * before Open, Refresh or the click handlers, because they read those cached fields. Open records
 * a base time, starts GetInfo to fetch the event end time, and calls Refresh. Refresh redraws
 * everything from DEF, and each click handler changes DEF, saves, and calls Refresh again.
 * UpdateOutSide grants one meter chance when the stage reaches a multiple of 100, and FixedUpdate
 * keeps the countdown labels current from gEventEndDay and m_ServerBaseTime.
 */
using UnityEngine;
using System;
using System.Collections;

public class pop_event_sweet : MonoBehaviour
{
    /// <summary>
    /// Parent popup that opens the purchase dialogs for every package button. It is set only by
    /// Init.
    /// </summary>
    private pop_event m_POPEvent;

    private UILabel m_UINowRewardLevel;
    private UILabel m_UINowRewardCash;
    private UILabel m_UINowRewardPercent;
    private UISprite m_UINowRewardGage;

    private UISprite m_UIButtonExp;
    private UILabel m_UIButtonExpTitle;
    private UILabel m_UIButtonExpTime;
    private UISprite m_UIButtonExpArrow;

    private UISprite m_UIButtonGet;
    private UISprite m_UIButtonGetNext;
    private UILabel m_UIButtonGetTodayLevel;
    private UILabel m_UIButtonGetTodayCash;
    private UILabel m_UIButtonGetNextLevel;
    private UILabel m_UIButtonGetNextCash;

    private UILabel m_UIEventPackageEmpty;
    private UIGrid m_UIEventList;
    private UILabel m_TitleEventList_NEW_STEP;
    private UIGrid m_UIEventList_NEW_STEP;
    private UISprite m_UIEventPackage_NEW_STEP_last;
    /// <summary>
    /// Seven slots in the first package grid. Refresh shows at most three of them, in index order.
    /// </summary>
    private UISprite[] m_UIEventPackage = new UISprite[7];
    /// <summary>
    /// Twelve slots in the step grid, three per step for steps 0 to 3. Step s uses slots s*3 to
    /// s*3+2.
    /// </summary>
    private UISprite[] m_UIEventPackage_NEW_STEP = new UISprite[12];

    private UILabel m_UIEventTime;

    public UISprite m_UIIcon;
    public GameObject m_UIArrow;

    private GameObject m_UIPOPNetwork;
    private UILabel m_UIPOPNetworkText;
    private UILabel m_UIPOPNetworkRetry;

    /// <summary>
    /// Last stage seen by UpdateOutSide. The value -1 means no stage has been seen yet, so the
    /// first observation never grants a chance.
    /// </summary>
    private int m_Stage = -1;
    /// <summary>
    /// Time captured in Open. UpdateEventTime counts the 24-hour cooldown from it, so the cooldown
    /// label restarts from each Open.
    /// </summary>
    private long m_ServerBaseTime;

    /// <summary>
    /// Event end time parsed from the server reply. It is compared with DEF.gServerTime, so it must
    /// be in the same unit, which the countdown turns into seconds by multiplying by 0.001.
    /// </summary>
    public static long gEventEndDay = 0;

    /// <summary>
    /// Scratch vector reused for grid and title positions, so repositioning does not allocate.
    /// </summary>
    private Vector3 m_TempVec = new Vector3();

    /// <summary>
    /// Scratch builder for the level, percent and step labels. It is cleared before each label is
    /// built.
    /// </summary>
    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    /// <summary>
    /// Maps meter levels 0 to 4 to cash rewards that rise by 7500 per level. For example, level 2
    /// gives 20000. Any level outside 0 to 4 falls back to the level 0 amount.
    /// </summary>
    private int GET_REWARD(int nLevel)
    {
        switch (nLevel)
        {
            case 0:
                return 5000;
            case 1:
                return 12500;
            case 2:
                return 20000;
            case 3:
                return 27500;
            case 4:
                return 35000;
        }
        return 5000;
    }


    /// <summary>
    /// StartCoroutine runs GetInfo up to its first yield before returning, so the network overlay
    /// is already shown when Refresh runs.
    /// </summary>
    public void Open()
    {
        gameObject.SetActive(true);

        // Base for the cooldown countdown that UpdateEventTime shows.
        m_ServerBaseTime = MyCheckTimeCheat.GetInstance().getTimeBase();
        long tServerTimeBase = MyCheckTimeCheat.GetInstance().getTime();

        StartCoroutine(GetInfo());

        Refresh();
    }

    public void Refresh()
    {
		// Levels are stored from 0 and shown from 1, so level 0 reads as LV.1.
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(DEF.gSweetEventLevel + 1);
		m_UINowRewardLevel.text = m_TempStr.ToString();
        m_UINowRewardCash.text = DEF_String.GetMoneyText(GET_REWARD(DEF.gSweetEventLevel).ToString());
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.gSweetEventPercent);
		m_TempStr.Append("%");
		m_UINowRewardPercent.text = m_TempStr.ToString();
        // The percent, from 0 to 100, is scaled to the 0 to 1 range of the sprite fill. For
        // example, 45 becomes 0.45.
        float tPercent = (float)DEF.gSweetEventPercent;
        tPercent /= 100.0f;
        m_UINowRewardGage.fillAmount = tPercent;

        // Every button part is hidden first, so only the branch chosen below decides what is
        // visible.
        m_UIButtonExp.gameObject.SetActive(false);
        m_UIButtonGet.gameObject.SetActive(false);
        m_UIButtonExpTitle.gameObject.SetActive(false);
        m_UIButtonExpTime.gameObject.SetActive(false);
        m_UIButtonExpArrow.gameObject.SetActive(false);

        // Packs today's local date as yyyymmdd, so a larger integer is always a later day and
        // dates compare with plain less-than.
        int tYear = DateTime.Now.Year * 10000;
        tYear += DateTime.Now.Month * 100;
        tYear += DateTime.Now.Day;

        // The meter is usable only when the last claim or upgrade was stamped on an earlier day
        // and its server time stamp is behind the current server time. Otherwise the else branch
        // shows a disabled button with the cooldown time.
        if (DEF.gSweetEventDayNewYear < tYear && DEF.gSweetEventRewardGetTime < DEF.gServerTime)
        {
            // Below 100 percent the fill button appears. It looks active and shows an arrow only
            // while a chance is available; OnClick_EXPUP checks the title visibility set here.
            if (DEF.gSweetEventPercent < 100)
            {
                m_UIButtonExp.gameObject.SetActive(true);
                m_UIButtonExpTitle.gameObject.SetActive(true);

                if (DEF.gSweetEventChance > 0)
                {
                    m_UIButtonExp.spriteName = "button4";
                    m_UIButtonExpArrow.gameObject.SetActive(true);
                }
                else
                    m_UIButtonExp.spriteName = "button1_off";
            }
            else
            {
                // At 100 percent the claim panel shows the reward for today's level. It also
                // offers the next level's reward through OnClick_Upgrade, except at level 4, the
                // top.
                m_UIButtonGet.gameObject.SetActive(true);

                m_TempStr.Remove(0, m_TempStr.Length);
                m_TempStr.Append("LV.");
                m_TempStr.Append(DEF.gSweetEventLevel + 1);
				m_UIButtonGetTodayLevel.text = m_TempStr.ToString();
                m_UIButtonGetTodayCash.text = DEF_String.GetMoneyText(GET_REWARD(DEF.gSweetEventLevel).ToString());

                if (DEF.gSweetEventLevel < 4)
                {
                    m_UIButtonGetNext.gameObject.SetActive(true);

                    m_TempStr.Remove(0, m_TempStr.Length);
                    m_TempStr.Append("LV.");
                    m_TempStr.Append(DEF.gSweetEventLevel + 2);
                    m_UIButtonGetNextLevel.text = m_TempStr.ToString();
                    m_UIButtonGetNextCash.text = DEF_String.GetMoneyText(GET_REWARD(DEF.gSweetEventLevel + 1).ToString());
                }
                else
                {
                    m_UIButtonGetNext.gameObject.SetActive(false);
                }
            }

        }
        else
        {
            m_UIButtonExp.gameObject.SetActive(true);
            m_UIButtonExpTime.gameObject.SetActive(true);
            m_UIButtonExp.spriteName = "button1_off";
        }

        // Setting a flag to 1 marks that slot as unavailable, so the loop below skips it. Slot 0
        // is skipped when gVideoVIP is negative, and slot 1 when gSkillVIP equals the marker
        // string.
        if(DEF.gVideoVIP < 0) {
            DEF.gSWeetEvent[0] = 1;
        }

        if(DEF.gSkillVIP.Equals("SKILL_VIP")) {	// 월정액 상점 구매시 판매안되도록
            DEF.gSWeetEvent[1] = 1;
        }

        // Shows the first three slots whose flag is 0, in index order. For example, flags
        // 0,1,1,0,1,1,0 show slots 0, 3 and 6.
        int tEventPackageNum = 0;
        for (int i = 0; i < m_UIEventPackage.Length; i++){
            m_UIEventPackage[i].gameObject.SetActive(false);

            if (DEF.gSWeetEvent[i] == 0 && tEventPackageNum < 3)
            {
                m_UIEventPackage[i].gameObject.SetActive(true);
                tEventPackageNum++;
            }
        }

        // Slot 6 is kept only when it would be the single visible package. With flags
        // 1,1,1,1,1,0,0, slots 5 and 6 are shown, then slot 6 is hidden and the count drops to 1.
        if (tEventPackageNum > 1 && m_UIEventPackage[6].gameObject.activeSelf) {
            m_UIEventPackage[6].gameObject.SetActive(false);
            tEventPackageNum--;
        }

        // The grid is repositioned after the visibility changes, so the hidden slots leave no
        // gaps.
        m_UIEventList.Reposition();

        m_UIEventPackageEmpty.gameObject.SetActive(false);
        m_UIEventList_NEW_STEP.gameObject.SetActive(false);
        m_UIEventList.gameObject.SetActive(true);

        // When no first-list package is left, the step list replaces it, and CheckNext may advance
        // the step before it is drawn.
        if (tEventPackageNum == 0)
        {
            m_UIEventList.gameObject.SetActive(false);

            CheckNext();
            RefreshNewEventPackageList();
        }
        else if (tEventPackageNum == 1)
        {
            // Fewer rows sit lower: one row at y -284, two at -236 and three at -200. Only y
            // changes; x and z keep their current values.
            m_TempVec = m_UIEventList.transform.localPosition;
            m_TempVec.y = -284;
            m_UIEventList.transform.localPosition = m_TempVec;
        }
        else if (tEventPackageNum == 2)
        {
            m_TempVec = m_UIEventList.transform.localPosition;
            m_TempVec.y = -236;
            m_UIEventList.transform.localPosition = m_TempVec;
        }
        else if (tEventPackageNum == 3)
        {
            m_TempVec = m_UIEventList.transform.localPosition;
            m_TempVec.y = -200;
            m_UIEventList.transform.localPosition = m_TempVec;
        }
    }

    /// <summary>
    /// Shows the package grid for the current step and places the title and grid by how many slots
    /// are visible. Step 4 shows only the last package.
    /// </summary>
    private void RefreshNewEventPackageList()
    {
        m_UIEventList_NEW_STEP.gameObject.SetActive(true);

        // Steps are stored from 0 and shown from 1.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("STEP.");
        m_TempStr.Append(DEF.gEVENT_PACKAGE_STEP + 1);
        m_TitleEventList_NEW_STEP.text = m_TempStr.ToString();

        m_UIEventPackage_NEW_STEP_last.gameObject.SetActive(false);

        // All twelve step slots are hidden first, so slots from an earlier step do not stay
        // visible.
        for (int i = 0; i < m_UIEventPackage_NEW_STEP.Length; i++)
        {
            m_UIEventPackage_NEW_STEP[i].gameObject.SetActive(false);
        }

        if (DEF.gEVENT_PACKAGE_STEP == 0 ||
            DEF.gEVENT_PACKAGE_STEP == 1 ||
            DEF.gEVENT_PACKAGE_STEP == 2 ||
            DEF.gEVENT_PACKAGE_STEP == 3){
            int tEventPackageNum = 0;
            // Each step's three slots share the three purchase flags through i % 3. For example,
            // step 2 checks slots 6, 7 and 8 against flags 0, 1 and 2, and shows the slots whose
            // flag is still 0.
            for (int i = DEF.gEVENT_PACKAGE_STEP * 3; i < (DEF.gEVENT_PACKAGE_STEP * 3 + 3); i++)
            {
                int tType = i % 3;
                if (DEF.gEVENT_PACKAGE[tType] == 0)
                {
                    tEventPackageNum++;
                    m_UIEventPackage_NEW_STEP[i].gameObject.SetActive(true);
                }
            }

            m_UIEventList_NEW_STEP.Reposition();

            // Fewer visible slots move the grid and the title further down. If the count is 0,
            // neither is moved.
            if (tEventPackageNum == 1){
                m_TempVec.Set(3, -290, 0);
                m_UIEventList_NEW_STEP.transform.localPosition = m_TempVec;
                m_TempVec.Set(3, -193, 0);
                m_TitleEventList_NEW_STEP.transform.localPosition = m_TempVec;
            }else if (tEventPackageNum == 2){
                m_TempVec.Set(3, -255, 0);
                m_UIEventList_NEW_STEP.transform.localPosition = m_TempVec;
                m_TempVec.Set(3, -160, 0);
                m_TitleEventList_NEW_STEP.transform.localPosition = m_TempVec;
            }else if (tEventPackageNum == 3){
                m_TempVec.Set(3, -222, 0);
                m_UIEventList_NEW_STEP.transform.localPosition = m_TempVec;
                m_TempVec.Set(3, -130, 0);
                m_TitleEventList_NEW_STEP.transform.localPosition = m_TempVec;
            }
        }
        else if (DEF.gEVENT_PACKAGE_STEP == 4)
        {
            m_UIEventPackage_NEW_STEP_last.gameObject.SetActive(true);

            m_TempVec.Set(0, -114, 0);
            m_TitleEventList_NEW_STEP.transform.localPosition = m_TempVec;
        }
    }

    public void OnClick_Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Acts only while the fill title is visible, which Refresh sets only on an eligible day below
    /// 100 percent. Any other press does nothing.
    /// </summary>
    public void OnClick_EXPUP()
    {
        if (m_UIButtonExpTitle.gameObject.activeSelf)
        {
            if (DEF.gSweetEventChance > 0)
            {
                // Random.Range with int arguments excludes its maximum, so the gain is 10 to 19.
                // For example, 95 plus 12 is 107, which is capped to 100.
                DEF.gSweetEventPercent += UnityEngine.Random.Range(0, 10) + 10;
                DEF.gSweetEventPercent = (DEF.gSweetEventPercent > 100) ? 100 : DEF.gSweetEventPercent;
                // Each chance allows one fill. The next one comes from UpdateOutSide.
                DEF.gSweetEventChance = 0;
                DEF.SAVE();
            }

            Refresh();
        }
    }

    /// <summary>
    /// 달콤한 성장 버튼
    /// </summary>
    public void OnClick_GetReward()
    {
        if (DEF.gSweetEventPercent >= 100)
        {
            // Grants the cash for the current level through DEF.UseCashIAP. The guard means only a
            // full meter pays out.
            DEF.UseCashIAP(GET_REWARD(DEF.gSweetEventLevel));

            int tYear = DateTime.Now.Year * 10000;
            tYear += DateTime.Now.Month * 100;
            tYear += DateTime.Now.Day;
            // Stamping the day and time makes the check in Refresh fail until the next day. It
            // also turns on the cooldown label in UpdateEventTime.
            DEF.gSweetEventDayNewYear = tYear;
            DEF.gSweetEventRewardGetTime = DEF.gServerTimeBase;

            DEF.gSweetEventPercent = 0;
            // Claiming restarts the meter from level 0, so the player gives up further upgrades.
            DEF.gSweetEventLevel = 0;
            DEF.gSweetEventChance = 0;

            DEF.SAVE();
        }

        Refresh();
    }

    /// <summary>
    /// Trades a full meter for the next level without paying cash. It is allowed only below level
    /// 4, so at level 4 only OnClick_GetReward remains.
    /// </summary>
    public void OnClick_Upgrade()
    {
        if (DEF.gSweetEventPercent >= 100 && DEF.gSweetEventLevel < 4)
        {
            int tYear = DateTime.Now.Year * 10000;
            tYear += DateTime.Now.Month * 100;
            tYear += DateTime.Now.Day;
            // Uses the same day and time stamps as a claim, so an upgrade also ends the current
            // day's use of the meter.
            DEF.gSweetEventDayNewYear = tYear;
            DEF.gSweetEventRewardGetTime = DEF.gServerTimeBase;

            DEF.gSweetEventPercent = 0;
            DEF.gSweetEventChance = 0;
            DEF.gSweetEventLevel++;
            DEF.SAVE();
        }
        Refresh();
    }

    /// <summary>
    /// Package handlers forward to the parent popup with a fixed event id, sort and options.
    /// Package3 and Package7 open the same dialog with the same arguments.
    /// </summary>
    public void OnClick_Package3()
    {
        m_POPEvent.OpenPurchaseBigPackage(pop_event_alphabet_big.EVENT.SWEET, true, true, true, true);
    }

    public void OnClick_Package4()
    {
        m_POPEvent.OpenPurchaseSmallPackage(pop_event_alphabet_small.SORT.CASH, pop_event_alphabet_small.EVENT.SWEET, 5);
    }

    public void OnClick_Package5()
    {
        m_POPEvent.OpenPurchaseSmallPackage(pop_event_alphabet_small.SORT.SOUL, pop_event_alphabet_small.EVENT.SWEET, 5);
    }

    public void OnClick_Package6()
    {
        m_POPEvent.OpenPurchaseSmallPackage(pop_event_alphabet_small.SORT.RUBY, pop_event_alphabet_small.EVENT.SWEET, 5);
    }

    public void OnClick_Package7()
    {
        m_POPEvent.OpenPurchaseBigPackage(pop_event_alphabet_big.EVENT.SWEET, true, true, true, true);
    }

    /// <summary>
    /// Handlers for the step grid slots. Each passes its own event id and option flags to the
    /// parent popup.
    /// </summary>
    public void OnClick_Package_New_1()
    {
        m_POPEvent.OpenPurchaseBigPackage(pop_event_alphabet_big.EVENT.SWEET_PACKAGE_1, false, true, true, false);
    }

    public void OnClick_Package_New_2()
    {
        m_POPEvent.OpenPurchaseBigPackage(pop_event_alphabet_big.EVENT.SWEET_PACKAGE_2, false, false, true, true);
    }

    public void OnClick_Package_New_3()
    {
        m_POPEvent.OpenPurchaseBigPackage(pop_event_alphabet_big.EVENT.SWEET_PACKAGE_3, false, true, false, true);
    }

    public void OnClick_Package_New_4()
    {
        m_POPEvent.OpenPurchaseSmallPackage(pop_event_alphabet_small.SORT.CASH, pop_event_alphabet_small.EVENT.SWEET_NEW_GEM_4, 3);
    }

    public void OnClick_Package_New_5()
    {
        m_POPEvent.OpenPurchaseSmallPackage(pop_event_alphabet_small.SORT.SOUL, pop_event_alphabet_small.EVENT.SWEET_NEW_SOUL_5, 3);
    }

    public void OnClick_Package_New_6()
    {
        m_POPEvent.OpenPurchaseSmallPackage(pop_event_alphabet_small.SORT.RUBY, pop_event_alphabet_small.EVENT.SWEET_NEW_RUBY_6, 3);
    }

    public void OnClick_Package_New_7()
    {
        m_POPEvent.OpenPurchaseBigPackage(pop_event_alphabet_big.EVENT.SWEET_PACKAGE_7, false, true, true, false);
    }

    public void OnClick_Package_New_8()
    {
        m_POPEvent.OpenPurchaseBigPackage(pop_event_alphabet_big.EVENT.SWEET_PACKAGE_8, false, true, false, true);
    }

    public void OnClick_Package_New_9()
    {
        m_POPEvent.OpenPurchaseBigPackage(pop_event_alphabet_big.EVENT.SWEET_PACKAGE_9, false, false, true, true);
    }

    public void OnClick_Package_New_10()
    {
        m_POPEvent.OpenPurchaseSmallPackage(pop_event_alphabet_small.SORT.CASH, pop_event_alphabet_small.EVENT.SWEET_NEW_GEM_10, 5);
    }

    public void OnClick_Package_New_11()
    {
        m_POPEvent.OpenPurchaseSmallPackage(pop_event_alphabet_small.SORT.SOUL, pop_event_alphabet_small.EVENT.SWEET_NEW_SOUL_11, 5);
    }

    public void OnClick_Package_New_12()
    {
        m_POPEvent.OpenPurchaseSmallPackage(pop_event_alphabet_small.SORT.RUBY, pop_event_alphabet_small.EVENT.SWEET_NEW_RUBY_12, 5);
    }

    /// <summary>
    /// Opens the package that step 4 shows in place of the grid.
    /// </summary>
    public void OnClick_Package_New_Last()
    {
        m_POPEvent.OpenPurchaseBigPackage(pop_event_alphabet_big.EVENT.SWEET_PACKAGE_LAST, true, true, true, true);
    }

    /// <summary>
    /// Advances to the next step only when all three flags of the current step are above 0, then
    /// clears the flags for the new step. The step wraps from 4 back to 0, so the five steps
    /// repeat.
    /// </summary>
    void CheckNext()
    {
        if (DEF.gEVENT_PACKAGE[0] > 0 && DEF.gEVENT_PACKAGE[1] > 0 && DEF.gEVENT_PACKAGE[2] > 0)
        {
            DEF.gEVENT_PACKAGE_STEP++;
            DEF.gEVENT_PACKAGE_STEP = (DEF.gEVENT_PACKAGE_STEP > 4) ? 0 : DEF.gEVENT_PACKAGE_STEP;

            DEF.gEVENT_PACKAGE[0] = 0;
            DEF.gEVENT_PACKAGE[1] = 0;
            DEF.gEVENT_PACKAGE[2] = 0;
        }
    }

    /// <summary>
    /// Caches every widget by hierarchy path. A renamed child makes Find return null, and the
    /// GetComponent call on that null throws. m_UIIcon and m_UIArrow are public fields that this
    /// class never assigns.
    /// </summary>
    public void Init(pop_event nPOPEvent)
    {
        m_POPEvent = nPOPEvent;

        m_UINowRewardLevel = transform.Find("sweet/reward/level").GetComponent<UILabel>();
        m_UINowRewardCash = transform.Find("sweet/reward/cash").GetComponent<UILabel>();
        m_UINowRewardPercent = transform.Find("sweet/reward_percent").GetComponent<UILabel>();
        m_UINowRewardGage = transform.Find("sweet/gage").GetComponent<UISprite>();

        m_UIButtonExp = transform.Find("button_exp").GetComponent<UISprite>();
        m_UIButtonExpTitle = m_UIButtonExp.transform.Find("title").GetComponent<UILabel>();
        m_UIButtonExpTime = m_UIButtonExp.transform.Find("time").GetComponent<UILabel>();
        m_UIButtonExpArrow = m_UIButtonExp.transform.Find("arrow").GetComponent<UISprite>();

        m_UIButtonGet = transform.Find("button_get").GetComponent<UISprite>();
        m_UIButtonGetTodayLevel = m_UIButtonGet.transform.Find("button_get_today/level").GetComponent<UILabel>();
        m_UIButtonGetTodayCash = m_UIButtonGet.transform.Find("button_get_today/cash").GetComponent<UILabel>();
        m_UIButtonGetNext = m_UIButtonGet.transform.Find("button_get_levelup").GetComponent<UISprite>();
        m_UIButtonGetNextLevel = m_UIButtonGetNext.transform.Find("level").GetComponent<UILabel>();
        m_UIButtonGetNextCash = m_UIButtonGetNext.transform.Find("cash").GetComponent<UILabel>();

        m_UIEventPackageEmpty = transform.Find("tip_empty").GetComponent<UILabel>();
        m_UIEventList = transform.Find("Grid").GetComponent<UIGrid>();
        m_UIEventPackage[0] = m_UIEventList.transform.Find("package_0").GetComponent<UISprite>();
        m_UIEventPackage[1] = m_UIEventList.transform.Find("package_1").GetComponent<UISprite>();
        m_UIEventPackage[2] = m_UIEventList.transform.Find("package_2").GetComponent<UISprite>();
        m_UIEventPackage[3] = m_UIEventList.transform.Find("package_3").GetComponent<UISprite>();
        m_UIEventPackage[4] = m_UIEventList.transform.Find("package_4").GetComponent<UISprite>();
        m_UIEventPackage[5] = m_UIEventList.transform.Find("package_5").GetComponent<UISprite>();
        m_UIEventPackage[6] = m_UIEventList.transform.Find("package_6").GetComponent<UISprite>();

        m_TitleEventList_NEW_STEP = transform.Find("title_step").GetComponent<UILabel>();
        m_UIEventList_NEW_STEP = transform.Find("Grid_step").GetComponent<UIGrid>();
        m_UIEventPackage_NEW_STEP[0] = m_UIEventList_NEW_STEP.transform.Find("package_0").GetComponent<UISprite>();
        m_UIEventPackage_NEW_STEP[1] = m_UIEventList_NEW_STEP.transform.Find("package_1").GetComponent<UISprite>();
        m_UIEventPackage_NEW_STEP[2] = m_UIEventList_NEW_STEP.transform.Find("package_2").GetComponent<UISprite>();
        m_UIEventPackage_NEW_STEP[3] = m_UIEventList_NEW_STEP.transform.Find("package_3").GetComponent<UISprite>();
        m_UIEventPackage_NEW_STEP[4] = m_UIEventList_NEW_STEP.transform.Find("package_4").GetComponent<UISprite>();
        m_UIEventPackage_NEW_STEP[5] = m_UIEventList_NEW_STEP.transform.Find("package_5").GetComponent<UISprite>();
        m_UIEventPackage_NEW_STEP[6] = m_UIEventList_NEW_STEP.transform.Find("package_6").GetComponent<UISprite>();
        m_UIEventPackage_NEW_STEP[7] = m_UIEventList_NEW_STEP.transform.Find("package_7").GetComponent<UISprite>();
        m_UIEventPackage_NEW_STEP[8] = m_UIEventList_NEW_STEP.transform.Find("package_8").GetComponent<UISprite>();
        m_UIEventPackage_NEW_STEP[9] = m_UIEventList_NEW_STEP.transform.Find("package_9").GetComponent<UISprite>();
        m_UIEventPackage_NEW_STEP[10] = m_UIEventList_NEW_STEP.transform.Find("package_10").GetComponent<UISprite>();
        m_UIEventPackage_NEW_STEP[11] = m_UIEventList_NEW_STEP.transform.Find("package_11").GetComponent<UISprite>();
        m_UIEventPackage_NEW_STEP_last = transform.Find("last_step").GetComponent<UISprite>();

        m_UIEventTime = transform.Find("time").GetComponent<UILabel>();

        m_UIPOPNetwork = transform.Find("network").gameObject;
        m_UIPOPNetworkText = m_UIPOPNetwork.transform.Find("text").GetComponent<UILabel>();
        m_UIPOPNetworkRetry = m_UIPOPNetwork.transform.Find("retry").GetComponent<UILabel>();

        // The icon shows only while the server reports an event end time later than the current
        // server time.
        m_UIIcon.gameObject.SetActive(false);
        if (GetDayInfo())
        {
            m_UIIcon.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Stage watcher meant to be called from outside each frame.
    /// </summary>
    public void UpdateOutSide()
    {
        if (m_Stage != DEF.STAGE)
        {
            // Grants one chance when the stage changes to a multiple of 100, for example 199 to
            // 200. It does not grant on the first stage seen, and not while a chance is still
            // unused.
            if (DEF.gSweetEventChance == 0 && DEF.STAGE % 100 == 0 && m_Stage > 0)
            {
                DEF.gSweetEventChance = 1;
            }
            m_Stage = DEF.STAGE;
        }

        if (DEF.gSweetEventChance > 0)
        {
            // The arrow is toggled only when its state differs, so SetActive is not called every
            // frame.
            if (!m_UIArrow.gameObject.activeSelf)
            {
                m_UIArrow.gameObject.SetActive(true);
            }
        }
        else
        {
            if (m_UIArrow.gameObject.activeSelf)
            {
                m_UIArrow.gameObject.SetActive(false);
            }
        }
    }

    void FixedUpdate()
    {
        UpdateEventTime();
    }

    /// <summary>
    /// Refreshes both countdowns on every FixedUpdate, turning millisecond differences into whole
    /// seconds before formatting.
    /// </summary>
    private void UpdateEventTime()
    {
        m_UIEventTime.text = DEF.GetIngTimeFormat((long)((gEventEndDay - DEF.gServerTime) * 0.001f));

        int tYear = DateTime.Now.Year * 10000;
        tYear += DateTime.Now.Month * 100;
        tYear += DateTime.Now.Day;

        // The cooldown label is updated only while the meter is locked, which matches the case in
        // which Refresh shows it.
        if (DEF.gSweetEventDayNewYear < tYear && DEF.gSweetEventRewardGetTime < DEF.gServerTime)
        {
        }
        else
        {
            // The cooldown ends 86400000 ms, 24 hours, after the base time captured in Open. For
            // example, 3600000 ms before that point, it shows 3600 seconds.
            m_UIButtonExpTime.text = DEF.GetIngTimeFormat((long)((m_ServerBaseTime + 86400000L - DEF.gServerTime) * 0.001f));
        }
    }

    #region GetDayInfo
    /// <summary>
    /// Posts the event info request and parses the whole reply body as the end time in
    /// gEventEndDay. It returns false on a request error or once the server time has passed the end
    /// time. long.Parse throws if the body is not a plain integer.
    /// </summary>
    bool GetDayInfo()
    {
        WWWForm tFrom = new WWWForm();
        tFrom.AddField("page", "sc_event_Info");
        tFrom.AddField("event", "20190220_NEWEVENT_CHOCO");
        tFrom.AddField("market", RootInit.MARKET);
        tFrom.AddField("language", RootInit.LANGUAGE);
        tFrom.AddField("version", DEF_DEVICE.gVERSION_CODE);
        tFrom.AddField("id", DEF.gRankingID);

        WWW tWWW = new WWW(RootInit.SERVER_URL, tFrom);
        // Loops until the request finishes, so the caller receives its result directly instead of
        // through a coroutine.
        do
        {
        } while (!tWWW.isDone);

        if (tWWW.error == null)
        {
            gEventEndDay = long.Parse(tWWW.text);

            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                DEF.DEBUG("------------------------------------------");
                DEF.DEBUG("gEventEndDay : " + gEventEndDay);
                DEF.DEBUG("------------------------------------------");
            }

            if (DEF.gServerTime > gEventEndDay)
            {
                return false;
            }
        }
        else
        {
            return false;
        }

        return true;
    }
    #endregion     

    /// <summary>
    /// Shows the network overlay, waits 0.1 seconds, then fetches the event info. The overlay is
    /// hidden on success and switched to the retry label on failure.
    /// </summary>
    IEnumerator GetInfo()
    {
        m_UIPOPNetwork.gameObject.SetActive(true);
        m_UIPOPNetworkText.gameObject.SetActive(true);
        m_UIPOPNetworkRetry.gameObject.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        long tBaseTime = MyCheckTimeCheat.GetInstance().getTime();

        if (!GetDayInfo())
        {
            m_UIPOPNetwork.gameObject.SetActive(true);
            m_UIPOPNetworkText.gameObject.SetActive(false);
            m_UIPOPNetworkRetry.gameObject.SetActive(true);
        }
        else
        {
            m_UIPOPNetwork.gameObject.SetActive(false);
        }
        yield return null;
    }
}

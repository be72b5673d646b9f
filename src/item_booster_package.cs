/*
 * Drives one row of the booster-package shop. Its tier is m_Index, set by Init, and its state
 * lives in the global arrays DEF.gBoosterPackageCount and DEF.gBoosterPackageGet. Refresh chooses
 * which package level the row stands for and shows the lock, buy or get button. A purchase sets
 * both array entries to 1. Each claim pays fixed currency for the tier, sets the get flag to -1
 * until ResetReward re-arms it, and increments the count; once the count passes 10 it becomes -1,
 * and Refresh then moves the row on to a later level. Init must run before anything else, because
 * it resolves every UI reference.
 */
using UnityEngine;
using System.Collections;

public class item_booster_package : MonoBehaviour 
{
	/// <summary>
	/// Tier of this row (0, 1 or 2 in the amounts below); it picks the reward and the "booster" log
	/// name.
	/// </summary>
	int		        	m_Index;
    /// <summary>
    /// Index into the booster arrays that Refresh last chose; BuySuccess, OnClick_Get and
    /// ResetReward act on this level.
    /// </summary>
    int                 m_PackageIndex;


    pop                 m_POP;

	UILabel				m_UIName;
    UILabel             m_UIGetCount;
    UILabel             m_UITime;

    UISprite            m_UIRankingIcon;

    UISprite            m_UIButtonLock;
    UISprite            m_UIButtonBuy;
    UISprite            m_UIButtonGet;
    UILabel             m_UIButtonLockLV;


    pop_event_shop      m_POPEvent;

    System.Text.StringBuilder       m_TempStr = new System.Text.StringBuilder();

    public void Refresh()
    {


        // Tries levels m_Index, m_Index + 3, m_Index + 6 and so on, capped at 17, and stops at the
        // first with a count of 0 or more. Example: tier 1 with count[1] = -1 and count[4] = 0
        // picks level 4. If none qualifies, the last index tried stays.
        for (int i = 0; i < DEF.gBoosterPackageCount.Length; ++i)
        {
            m_PackageIndex = i * 3 + m_Index;
            m_PackageIndex = m_PackageIndex > 17 ? 17 : m_PackageIndex;
            if (DEF.gBoosterPackageCount[m_PackageIndex] >= 0)
                break;
        }




        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("ranking_emblem_");
        m_TempStr.Append( (m_PackageIndex + 1 ).ToString() );
        m_UIRankingIcon.spriteName = m_TempStr.ToString();

        m_UIName.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_BOOSTER_PACKAGE).Replace("[%]", (m_Index + 1).ToString());

        

        // Levels at or above DEF.gRankingLevel are locked, and the lock shows "LV." with the
        // one-based level.
        if (m_PackageIndex >= DEF.gRankingLevel)
        {
            m_UIButtonLock.gameObject.SetActive(true);
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("LV.");
            m_TempStr.Append((m_PackageIndex + 1).ToString());
            m_UIButtonLockLV.text = m_TempStr.ToString();
            m_UIButtonBuy.gameObject.SetActive(false);
            m_UIButtonGet.gameObject.SetActive(false);
        }
        else
        {
            m_UIButtonLock.gameObject.SetActive(false);
            // Count 0 means not bought yet, so the buy button shows; a positive count shows the
            // get button with progress.
            if (DEF.gBoosterPackageCount[m_PackageIndex] == 0)
            {
                m_UIButtonBuy.gameObject.SetActive(true);
                m_UIButtonGet.gameObject.SetActive(false);
            }
            else
            {
                m_UIButtonBuy.gameObject.SetActive(false);
                m_UIButtonGet.gameObject.SetActive(true);

                // A get flag above 0 means a claim is ready; after a claim (-1) the time label
                // holds "00:00" until SetTime or ResetReward changes things.
                if (DEF.gBoosterPackageGet[m_PackageIndex] > 0)
                {
                    m_UIButtonGet.spriteName = "button1_on";
                    m_UITime.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_GET);
                }
                else
                {
                    m_UIButtonGet.spriteName = "button1_off";
                    m_UITime.text = "00:00";
                }

                m_TempStr.Remove(0, m_TempStr.Length);
                // Example: count 3 shows "3 / 10".
                m_TempStr.Append(DEF.gBoosterPackageCount[m_PackageIndex]);
                m_TempStr.Append(" / 10");
                m_UIGetCount.text = m_TempStr.ToString();
            }
        }        
    }

    public void OnClick_Buy()
    {
        // Both branches pass the tier m_Index, not the package level: a true result from
        // CheckNonRenewableProductRestore buys directly, and otherwise a confirmation popup opens
        // first.
        if (DEF_DEVICE.CheckNonRenewableProductRestore(m_POP) == true)
        {
            m_POPEvent.BuyBooster(m_Index);
        }
        else
        {
            m_POPEvent.OpenConfirmBuyBooster(m_Index);
        }
    }

    /// <summary>
    /// Marks the level chosen by the last Refresh as bought with one claim ready, saves both
    /// stores, then redraws.
    /// </summary>
    public void BuySuccess()
    {
        DEF.gBoosterPackageGet[m_PackageIndex] = 1;
        DEF.gBoosterPackageCount[m_PackageIndex] = 1;
        DEF.SAVE();
        DEF.SAVE_DEVICE();

        Refresh();
    }

    public void OnClick_Get()
    {
		// A claim needs an armed get flag and a bought, not yet exhausted package.
		if(DEF.gBoosterPackageGet[m_PackageIndex] > 0 && DEF.gBoosterPackageCount[m_PackageIndex] > 0)
		{
            m_UIButtonGet.GetComponent<motion_button>().Play();
            int nCash = 0;
            int nSoul = 0;
            int nRuby = 0;


            // Each tier doubles the previous one: 2000/1000/200, then 4000/2000/400, then
            // 8000/4000/800 cash/soul/ruby. Any other m_Index pays nothing but still uses up the
            // claim below.
            if (m_Index == 0)
            {
                nCash = 2000;
                nSoul = 1000;
                nRuby = 200;
                DEF.UseCashIAP(2000);
                DEF.UseSoulIAP(1000);
                DEF.UseRubyIAP(200);
            }
            else if (m_Index == 1)
            {
                nCash = 4000;
                nSoul = 2000;
                nRuby = 400;
                DEF.UseCashIAP(4000);
                DEF.UseSoulIAP(2000);
                DEF.UseRubyIAP(400);
            }
            else if (m_Index == 2)
            {
                nCash = 8000;
                nSoul = 4000;
                nRuby = 800;
                DEF.UseCashIAP(8000);
                DEF.UseSoulIAP(4000);
                DEF.UseRubyIAP(800);
            }


            // The count goes up on every claim: purchase sets it to 1, the claim at count 10 takes
            // it to 11, and 11 is replaced by -1, so one purchase gives ten claims.
            DEF.gBoosterPackageGet[m_PackageIndex] = -1;
            DEF.gBoosterPackageCount[m_PackageIndex]++;
            if (DEF.gBoosterPackageCount[m_PackageIndex] > 10)
            {
                DEF.gBoosterPackageCount[m_PackageIndex] = -1;
            }

            DEF.SAVE();
            DEF.SAVE_DEVICE();


            // Refresh runs before the log starts, so the log reads m_PackageIndex after any move
            // to the next level.
            Refresh();


            m_POPEvent.GetBoosterReward(nCash, nSoul, nRuby);

            StartCoroutine(LogBoosterGet(m_Index));
        }
    }



    /// <summary>
    /// Posts one claim record to RootInit.SERVER_URL; the result only reaches the debug log, and
    /// nothing is retried.
    /// </summary>
    IEnumerator LogBoosterGet( int nIndex)
    {
        WWWForm form = new WWWForm();
        form.AddField("page", "sc_logBoosterEvent");
        form.AddField("id", DEF.gRankingID);
        form.AddField("count", DEF.gBoosterPackageCount[m_PackageIndex]);

        if (nIndex == 0)
            form.AddField("booster", "small");
        else if (nIndex == 1)
            form.AddField("booster", "medium");
        else if (nIndex == 2)
            form.AddField("booster", "big");
        else
            form.AddField("booster", "error");

        form.AddField("level", m_PackageIndex + 1);
        // Timestamp uses the device's local time.
        form.AddField("time", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
        WWW www = new WWW(RootInit.SERVER_URL, form);
        yield return www;
        if (www.error == null)
        {
            DEF.DEBUG("BOOSTER SUCCESS");
        }
        else
        {

            DEF.DEBUG("BOOSTER FAIL");
        }
        yield return null;
    }


    /// <summary>
    /// Re-arms a spent claim for a bought package; it neither saves nor redraws.
    /// </summary>
    public void ResetReward()
    {
        if (DEF.gBoosterPackageCount[m_PackageIndex] > 0 &&
            DEF.gBoosterPackageGet[m_PackageIndex] == -1)
        {
            DEF.gBoosterPackageGet[m_PackageIndex] = 1;
        }
    }

    public void SetTime(string nTime)
    {
        m_UITime.text = nTime;
    }

    public void Init( int nIndex, pop_event_shop nPOPEvent)
    {
        m_Index = nIndex;

        m_POPEvent = nPOPEvent;
        // The shared pop component is found by a fixed path from the scene's "UI Root" object.
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").gameObject.GetComponent<pop>();
        m_UIRankingIcon = base.transform.Find("icon_ranking").GetComponent<UISprite>();
        m_UIButtonLock = base.transform.Find("button_lock").GetComponent<UISprite>();
        m_UIButtonLockLV = m_UIButtonLock.transform.Find("level").GetComponent<UILabel>();
        m_UIButtonBuy = base.transform.Find("button_buy").GetComponent<UISprite>();
        m_UIButtonGet = base.transform.Find("button_get").GetComponent<UISprite>();

        m_UIName = base.transform.Find("name").GetComponent<UILabel>();
        m_UIGetCount = m_UIButtonGet.transform.Find("count").GetComponent<UILabel>();
        m_UITime = m_UIButtonGet.transform.Find("time").GetComponent<UILabel>();
    }


}

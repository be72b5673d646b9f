/*
 * Runs a nine-step gift popup whose progress is DEF.gIOSEventGift, the number of gifts claimed.
 * Init shows the button only while fewer than nine are claimed and binds rows event_1 to event_9
 * with indices 0 to 8. Opening the popup starts the shared timer on first use and refreshes every
 * row. A row's Get button calls OpenReward with the current progress, and closing hides the button
 * once all nine are claimed.
 */
using UnityEngine;

public class go_ios_eventgift : MonoBehaviour {
    
    motion_pop m_UIPOP;

    UISprite m_UIArrow;

    motion_pop m_POPResult;

    UILabel m_UIResultGem;
    UILabel m_UIResultSoul;
    UILabel m_UIResultRuby;

    Vector3 m_TempVec = new Vector3 ();

    /// <summary>
    /// Filled by Init; calling Refresh_EventGiftListPOP before Init would hit null entries.
    /// </summary>
    go_ios_eventgift_list[] m_ListGift = new go_ios_eventgift_list[9];

    public void OnClick_OpenPOP()
    {
		m_UIArrow.gameObject.SetActive (false);

        m_UIPOP.Play();

        // On first open the timer is set one REWARD_TIME back, so by the row formula row 0 has
        // 259200 - 259200 = 0 left and is ready at once, and row i is ready i REWARD_TIMEs after
        // this open.
        if (DEF.gIOSEventGiftTimer <= 0 && DEF.gIOSEventGift == 0)
        {
            DEF.gIOSEventGiftTimer = DEF.gServerTime - 259200000;
            DEF.gIOSEventGift = 0;
        }

        Refresh_EventGiftListPOP ();
    }

    public void Refresh_EventGiftListPOP ()
    {
        for (int i = 0; i < m_ListGift.Length; i++)
        {
            m_ListGift[i].Refresh ();
        }
    }

    public void OnClick_ClosePOP()
    {
        m_UIPOP.OnClick_Close();
        // After the ninth claim the popup still closes, and then the entry button is hidden.
        if (DEF.gIOSEventGift >= 9)
        {
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// nIndex is the zero-based step: the sixth gift (5) grants 10000 soul, the ninth (8) 2000
    /// ruby, and every other step 10000 cash, each through the matching DEF call.
    /// </summary>
    public void OpenReward(long nIndex)
    {
        m_POPResult.Play();

        // All three labels are hidden first so only the one for this reward stays visible.
        m_UIResultGem.gameObject.SetActive(false);
        m_UIResultSoul.gameObject.SetActive(false);
        m_UIResultRuby.gameObject.SetActive(false);

        if (nIndex == 5)
        {
            m_UIResultSoul.gameObject.SetActive(true);
            DEF.UseSoul(10000);
        }
        else if (nIndex == 8)
        {
            m_UIResultRuby.gameObject.SetActive(true);
            DEF.UseRuby(2000);
        }
        else
        {
            m_UIResultGem.gameObject.SetActive(true);
            DEF.UseCash(10000);
        }
    }

    public void Init()
    {
        // With all nine claimed, Init returns early and leaves the fields unset and the object
        // hidden.
        if (DEF.gIOSEventGift < 9)
        {
            this.gameObject.SetActive(true);
        }
        else
        {
            this.gameObject.SetActive(false);
            return;
        }

        m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
        m_UIArrow = transform.Find("arrow").GetComponent<UISprite>();

        m_ListGift[0] = m_UIPOP.transform.Find("list").Find("event_1").GetComponent<go_ios_eventgift_list>();
        m_ListGift[1] = m_UIPOP.transform.Find("list").Find("event_2").GetComponent<go_ios_eventgift_list>();
        m_ListGift[2] = m_UIPOP.transform.Find("list").Find("event_3").GetComponent<go_ios_eventgift_list>();
        m_ListGift[3] = m_UIPOP.transform.Find("list").Find("event_4").GetComponent<go_ios_eventgift_list>();
        m_ListGift[4] = m_UIPOP.transform.Find("list").Find("event_5").GetComponent<go_ios_eventgift_list>();
        m_ListGift[5] = m_UIPOP.transform.Find("list").Find("event_6").GetComponent<go_ios_eventgift_list>();
        m_ListGift[6] = m_UIPOP.transform.Find("list").Find("event_7").GetComponent<go_ios_eventgift_list>();
        m_ListGift[7] = m_UIPOP.transform.Find("list").Find("event_8").GetComponent<go_ios_eventgift_list>();
        m_ListGift[8] = m_UIPOP.transform.Find("list").Find("event_9").GetComponent<go_ios_eventgift_list>();

        for (int i = 0; i < m_ListGift.Length; i++)
        {
            m_ListGift[i].Init(i, this);
        }

        m_POPResult = m_UIPOP.transform.Find("pop_result").GetComponent<motion_pop>();
        m_UIResultGem = m_POPResult.transform.Find("cash").GetComponent<UILabel>();
        m_UIResultSoul = m_POPResult.transform.Find("soul").GetComponent<UILabel>();
        m_UIResultRuby = m_POPResult.transform.Find("ruby").GetComponent<UILabel>();
    }
    
}

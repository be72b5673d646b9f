/*
 * Runs an alphabet-collection event popup in which the player gathers nine letter slots, one per
 * eligible day, and then claims a reward once all are held. Init caches the child widgets and asks
 * the server for the event end time, and it must run before Open, Refresh or FixedUpdate touch
 * those widgets. Open shows the popup, records the server base time and redraws through Refresh.
 * GET_ALPHABET grants letters into DEF.gEventText, and OnClick_GetBonus clears them and sets the
 * next cooldown. FixedUpdate shows the remaining time and switches the button label using the same
 * daily gate that GET_ALPHABET uses.
 */
using UnityEngine;
using System.Collections;

public class pop_event_alphabet : MonoBehaviour
{
    /// <summary>
    /// Number of letter slots; it sizes m_UIAlphabet and is the count Refresh needs to see before
    /// the reward can be claimed.
    /// </summary>
    public const int EVENT_TEXT_LENGTH = 9;

    //---------------------------
    GameObject[] m_UIAlphabet = new GameObject[EVENT_TEXT_LENGTH];
    /// <summary>
    /// Set only by Refresh, and true only when all nine letter slots are filled; OnClick_GetBonus
    /// does nothing while it is false.
    /// </summary>
    bool m_Clear;

    //---------------------------
    motion_pop m_Motion;
    pop_event m_POPEvent;

    //---------------------------
    UISprite m_UIButton;
    UILabel m_UIButtonCash;
    UILabel m_UIButtonTime;

    //---------------------------
    GameObject m_UIPOPNetwork;
    UILabel m_UIPOPNetworkText;
    UILabel m_UIPOPNetworkRetry;

    //---------------------------
    UISprite m_UIPackage1_Buy;
    UISprite m_UIPackage2_Buy;
    UISprite m_UIPackage3_Buy;
    UISprite m_UIPackage4_Buy;

    //---------------------------
    UISprite m_UIPackage1_Finish;
    UISprite m_UIPackage2_Finish;
    UISprite m_UIPackage3_Finish;
    UISprite m_UIPackage4_Finish;

    //---------------------------
    UILabel m_UITime;

    //---------------------------
    public UISprite m_UIIcon;
    public UISprite m_UIIconArrow;

    //---------------------------
    Vector3 m_TempVec = new Vector3();

    //---------------------------
    public static long gEventEndDay;
    /// <summary>
    /// Server base time captured in Open; FixedUpdate and OnClick_GetBonus add one day to it to get
    /// the cooldown end.
    /// </summary>
    long m_ServerBaseTime;
    //---------------------------

    /// <summary>
    /// 팝업 시작
    /// </summary>
    public void Open()
    {
        // Once the event has ended, the popup is not shown and the icon is hidden instead.
        if (DEF.gServerTime > gEventEndDay)
        {
            m_UIIcon.gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        m_Motion.Play();
        StartCoroutine(GetInfo());

		m_ServerBaseTime = MyCheckTimeCheat.GetInstance().getTimeBase();
		MyCheckTimeCheat.GetInstance().getTime();

        Refresh();
    }

    /// <summary>
    /// ※ 서버에서 정보 가져옴 (Coroutine)
    /// </summary>
    IEnumerator GetInfo()
    {
        //--------------------
        // Network UI
        m_UIPOPNetwork.gameObject.SetActive(true);
        // The text and retry children are toggled as a pair, so only one of them is visible: text
        // while waiting, retry after a failed request.
        m_UIPOPNetworkText.gameObject.SetActive(true);
        m_UIPOPNetworkRetry.gameObject.SetActive(false);

        //--------------------
        // Network Wait
        yield return new WaitForSeconds(0.1f);

        //--------------------
        // Get Day Info
        long tBaseTime = MyCheckTimeCheat.GetInstance().getTime();

        // Calls GetDayInfo again after the short wait, which refreshes gEventEndDay; either
        // failure case (request error or event already over) shows the retry label.
        if (GetDayInfo() == false)
        {
            m_UIPOPNetwork.gameObject.SetActive(true);
            m_UIPOPNetworkText.gameObject.SetActive(false);
            m_UIPOPNetworkRetry.gameObject.SetActive(true);
        }
        else
        {
            //--------------------
            // Network UI off
            m_UIPOPNetwork.gameObject.SetActive(false);
        }

        yield return null;
    }

    /// <summary>
    /// 이벤트 종료하기
    /// </summary>
    public void OnClick_Close()
    {
        m_POPEvent.OnClick_Close();
    }

    /// <summary>
    /// 보상 받기
    /// </summary>
    public void OnClick_GetBonus()
    {
        // Needs every letter collected, which Refresh records in m_Clear.
        if (!m_Clear)
        {
            return;
        }

        if (DEF.gEVENTRewardCount >= 100)
        {
            return;
        }

        // Builds today's local date as one integer, year*10000 + month*100 + day, so that any
        // later day compares greater.
        int tResetDay = System.DateTime.Now.Year * 10000;
        tResetDay += System.DateTime.Now.Month * 100;
        tResetDay += System.DateTime.Now.Day;

        // The next claim is blocked until one day, 1000*60*60*24 milliseconds, after the base time
        // captured in Open.
        DEF.gAlphabet_EVENTRewardGetTime = m_ServerBaseTime + (1000 * 60 * 60 * 24);

        // If that cooldown would reach past the event end, the count is set to 20 rather than
        // incremented.
        if (DEF.gAlphabet_EVENTRewardGetTime >= gEventEndDay)
        {
            DEF.gAlphabet_EVENTRewardCount = 20;
            DEF.gAlphabet_EVENTDayNewYear = tResetDay;
        }
        else
        {
            DEF.gAlphabet_EVENTRewardCount++;
            DEF.gAlphabet_EVENTDayNewYear = tResetDay;
        }

        // Clears every collected letter so that collection starts again; Refresh then sees a count
        // of zero and turns the button off.
        for (int i = 0; i < DEF.gEventText.Length; i++)
        {
            DEF.gEventText[i] = 0;
        }

        // Passes a fixed amount of 5000, then saves both stores before redrawing.
        DEF.UseCash(5000);
        DEF.SAVE();
        DEF.SAVE_DEVICE();
        Refresh();
    }

    /// <summary>
    /// Refresh
    /// </summary>
    public void Refresh()
    {
        //------
        int tCount = 0;

        // Iterates over the nine cached widgets, so DEF.gEventText must have at least nine
        // entries; any value above zero counts as collected.
        for (int i = 0; i < m_UIAlphabet.Length; i++)
        {
            if (DEF.gEventText[i] > 0)
            {
                m_UIAlphabet[i].gameObject.SetActive(true);
                tCount++;
            }
            else
            {
                m_UIAlphabet[i].gameObject.SetActive(false);
            }
        }

        //------
        m_UIButtonCash.gameObject.SetActive(false);
        // Both button labels are hidden here, and FixedUpdate turns the right one back on during
        // the next fixed step.
        m_UIButtonTime.gameObject.SetActive(false);

        m_UIButton.spriteName = "button1_off";
        m_Clear = false;
        // Only a full set of nine turns the button on and enables the claim.
        if (tCount >= EVENT_TEXT_LENGTH)
        {
            m_UIButton.spriteName = "button1_on";
            m_Clear = true;
        }

        //---------------------------
        m_UIPackage1_Buy.gameObject.SetActive(false);
        m_UIPackage2_Buy.gameObject.SetActive(false);
        m_UIPackage3_Buy.gameObject.SetActive(false);
        m_UIPackage4_Buy.gameObject.SetActive(false);

        m_UIPackage1_Finish.gameObject.SetActive(false);
        m_UIPackage2_Finish.gameObject.SetActive(false);
        m_UIPackage3_Finish.gameObject.SetActive(false);
        m_UIPackage4_Finish.gameObject.SetActive(false);

        // Each of the four packages shows either its buy button or its finished button, chosen
        // from a separate saved flag.
        if (DEF.gVideoVIP == 0)
        {
            m_UIPackage1_Buy.gameObject.SetActive(true);
        }
        else
        {
            m_UIPackage1_Finish.gameObject.SetActive(true);
        }

        if (DEF.gSkillVIP.Equals("SKILL_VIP") == false)
        {
            m_UIPackage2_Buy.gameObject.SetActive(true);
        }
        else
        {
            m_UIPackage2_Finish.gameObject.SetActive(true);
        }

        // This flag is set to 1 by pop_event_alphabet_big after a successful purchase in its
        // ALPHABET mode.
        if (DEF.gAlphabet_MonthVIPPackage == 0)
        {
            m_UIPackage3_Buy.gameObject.SetActive(true);
        }
        else
        {
            m_UIPackage3_Finish.gameObject.SetActive(true);
        }

        if (DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 34) == 0)
        {
            m_UIPackage4_Buy.gameObject.SetActive(true);
        }
        else
        {
            m_UIPackage4_Finish.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 이벤트 특별 패키지 보기
    /// </summary>
    public void OnClick_BigChancePackage()
    {
        // Opens the bundle popup in alphabet mode with level-up and all three currency cards
        // turned on.
        m_POPEvent.OpenPurchaseBigPackage(pop_event_alphabet_big.EVENT.ALPHABET, true, true, true, true);
    }

    /// <summary>
    /// pop_event(네트워크 통신중)
    /// </summary>
    public void StartNetwork()
    {
        m_POPEvent.StartNetwork();
    }

    /// <summary>
    /// pop_event(네트워크 끝남)
    /// </summary>
    public void CloseNetwork()
    {
        m_POPEvent.OnClick_Close_Network();
    }

    /// <summary>
    /// Caches the parent and every child widget by its hierarchy path, so a renamed child in the
    /// prefab makes the lookup fail. It also runs GetDayInfo once to decide whether the event icon
    /// is shown, and moves the inner icon horizontally when DEF.gManagerLevel is not zero.
    /// </summary>
    public void Init(pop_event nPOPEvent)
    {
        //-----------------
        m_POPEvent = nPOPEvent;
        m_Motion = transform.GetComponent<motion_pop>();

        //-----------------
        m_UIAlphabet[0] = transform.Find("alphabet_back").Find("b").gameObject;
        m_UIAlphabet[1] = transform.Find("alphabet_back").Find("r").gameObject;
        m_UIAlphabet[2] = transform.Find("alphabet_back").Find("a").gameObject;
        m_UIAlphabet[3] = transform.Find("alphabet_back").Find("v").gameObject;
        m_UIAlphabet[4] = transform.Find("alphabet_back").Find("o").gameObject;
        // -
        m_UIAlphabet[5] = transform.Find("alphabet_back").Find("2").gameObject;
        m_UIAlphabet[6] = transform.Find("alphabet_back").Find("0").gameObject;
        m_UIAlphabet[7] = transform.Find("alphabet_back").Find("1").gameObject;
        m_UIAlphabet[8] = transform.Find("alphabet_back").Find("9").gameObject;

        m_UIButton = transform.Find("button").GetComponent<UISprite>();
        m_UIButtonCash = m_UIButton.transform.Find("cash").GetComponent<UILabel>();
        m_UIButtonTime = m_UIButton.transform.Find("time").GetComponent<UILabel>();

        m_UIPOPNetwork = transform.Find("network").gameObject;
        m_UIPOPNetworkText = m_UIPOPNetwork.transform.Find("text").GetComponent<UILabel>();
        m_UIPOPNetworkRetry = m_UIPOPNetwork.transform.Find("retry").GetComponent<UILabel>();

        // m_UIIcon is public and is not assigned anywhere in this class, so it must be set before
        // Init runs.
        m_UIIcon.gameObject.SetActive(false);
        if (GetDayInfo() == true)
        {
            m_UIIcon.gameObject.SetActive(true);

            if (DEF.gManagerLevel == 0)
            {
                m_TempVec.Set(0, 0, 0);
            }
            else
            {
                m_TempVec.Set((float)page_field.MANAGER_CAMERA_POSX, 0, 0);
            }

            m_UIIcon.transform.Find("icon").gameObject.transform.localPosition = m_TempVec;
        }

        m_UITime = transform.Find("time").GetComponent<UILabel>();

        //------
        m_UIPackage1_Buy = transform.Find("package_1").Find("button").GetComponent<UISprite>();
        m_UIPackage2_Buy = transform.Find("package_2").Find("button").GetComponent<UISprite>();
        m_UIPackage3_Buy = transform.Find("package_3").Find("button").GetComponent<UISprite>();
        m_UIPackage4_Buy = transform.Find("package_4").Find("button").GetComponent<UISprite>();

        //------
        m_UIPackage1_Finish = transform.Find("package_1").Find("button_finish").GetComponent<UISprite>();
        m_UIPackage2_Finish = transform.Find("package_2").Find("button_finish").GetComponent<UISprite>();
        m_UIPackage3_Finish = transform.Find("package_3").Find("button_finish").GetComponent<UISprite>();
        m_UIPackage4_Finish = transform.Find("package_4").Find("button_finish").GetComponent<UISprite>();
    }

    /// <summary>
    /// Refresh
    /// </summary>
    void FixedUpdate()
    {
        //-----
        m_UITime.text = DEF.GetIngTimeFormat((long)((gEventEndDay - DEF.gServerTime) * 0.001f));

        //-----
        int tResetDay = System.DateTime.Now.Year * 10000;
        tResetDay += System.DateTime.Now.Month * 100;
        tResetDay += System.DateTime.Now.Day;

        // Same gate as GET_ALPHABET: the stored claim day must be earlier than today and the
        // cooldown must have passed. When both hold, the cash label is shown; otherwise the
        // countdown is shown.
        if (DEF.gAlphabet_EVENTDayNewYear < tResetDay && DEF.gAlphabet_EVENTRewardGetTime < DEF.gServerTime)
        {
            // Each label is toggled only when its state differs, so an unchanged frame makes no
            // SetActive calls.
            if (m_UIButtonTime.gameObject.activeSelf == true)
            {
                m_UIButtonTime.gameObject.SetActive(false);
            }

            if (m_UIButtonCash.gameObject.activeSelf == false)
            {
                m_UIButtonCash.gameObject.SetActive(true);
            }
        }
        else
        {
            if (m_UIButtonTime.gameObject.activeSelf == false)
            {
                m_UIButtonTime.gameObject.SetActive(true);
            }

            if (m_UIButtonCash.gameObject.activeSelf == true)
            {
                m_UIButtonCash.gameObject.SetActive(false);
            }

            // Seconds remaining until base time plus one day; the millisecond difference is scaled
            // by 0.001.
            m_UIButtonTime.text = DEF.GetIngTimeFormat((long)((m_ServerBaseTime + (1000 * 60 * 60 * 24) - DEF.gServerTime) * 0.001f));
        }
    }

    /// <summary>
    /// Get Day Info
    /// </summary>
    bool GetDayInfo()
    {
        //------
        WWWForm form = new WWWForm();
        // Sends a form POST carrying the event name, market, language, version and ranking id to
        // the server URL.
        form.AddField("page", "sc_event_Info");
        form.AddField("event", pop_event.EVENT_NAME);
        form.AddField("market", RootInit.MARKET);
        form.AddField("language", RootInit.LANGUAGE);
        form.AddField("version", DEF_DEVICE.gVERSION_CODE);
        form.AddField("id", DEF.gRankingID);
        WWW www = new WWW(RootInit.SERVER_URL, form);

        // Waits in a loop without yielding until the request finishes, so the call returns only
        // with a result.
        do
        {
        } while (www.isDone == false);

        //------
        if (www.error == null)
        {
            // The response body is expected to be the end time as a bare integer.
            gEventEndDay = long.Parse(www.text);

            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                DEF.DEBUG("------------------------------------------");
                DEF.DEBUG("gEventEndDay : " + gEventEndDay);
                DEF.DEBUG("------------------------------------------");
            }

            // A successful reply still returns false when the server time is already past the end.
            if (DEF.gServerTime > gEventEndDay)
            {
                return false;
            }
        }
        else
        {
            return false;
        }

        //------
        return true;

    }

    /// <summary>
    /// 오늘 얻을 수 있는 알파벳 구하기 (-1도 있음)
    /// </summary>
    public static int GET_ALPHABET()
    {
        // Returns -1 once the event has ended, before any state is touched.
        if (DEF.gServerTime > gEventEndDay)
        {
            return -1;
        }

        //---------------------------
        int tResetDay = System.DateTime.Now.Year * 10000;
        tResetDay += System.DateTime.Now.Month * 100;
        tResetDay += System.DateTime.Now.Day;

        // Letters are handed out only when a new calendar day has passed since the last claim and
        // the cooldown from OnClick_GetBonus has expired.
        if (DEF.gAlphabet_EVENTDayNewYear < tResetDay && DEF.gAlphabet_EVENTRewardGetTime < DEF.gServerTime)
        {
            // Random start index from 0 to 8.
            int tTemp = Random.Range(0, 10000) % EVENT_TEXT_LENGTH;

            for (int i = 0; i < EVENT_TEXT_LENGTH; i++)
            {
                // Scans circularly from the start index. For example, with a start of 7 and slots
                // 7 and 8 already held, the scan checks 7, then 8, then 0, and returns 0 if slot 0
                // is still empty.
                int tIndex = (tTemp + i) % EVENT_TEXT_LENGTH;

                // Marks the first empty slot, saves, and returns it; if all nine are held, the
                // loop ends and the method returns -1.
                if (DEF.gEventText[tIndex] < 1)
                {
                    DEF.gEventText[tIndex] = 1;
                    DEF.SAVE();
                    return tIndex;
                }
            }
        }

        //---------------------------
        return -1;
    }

    /// <summary>
    /// 알파벳 아이콘 보여주기
    /// </summary>
    /// <param name="nIndex"></param>
    /// <returns></returns>
    public static string GET_ALPHABET_SPRITE(int nIndex)
    {
        // Sprite names depend on the event; any other event, or an index outside 0 to 8, falls
        // through to "h".
        if (pop_event.EVENT_NAME == "20190130_NEWYEAR")
        {
            switch (nIndex)
            {
                case 0: return "event_2_B";
                case 1: return "event_2_R";
                case 2: return "event_2_A";
                case 3: return "event_2_V";
                case 4: return "event_2_O";
                case 5: return "event_2_2";
                case 6: return "event_2_0";
                case 7: return "event_2_1";
                case 8: return "event_2_9";
            }
        }

        //--------
        return "h";
    }
}

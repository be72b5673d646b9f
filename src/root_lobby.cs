using System.Collections.Generic;
using System.Text;
using System;
using UnityEngine;


/// <summary>
/// Settings pop-up. Awake finds every child widget by fixed hierarchy names, and Open refreshes
/// those widgets from the saved globals in DEF. Update drives both the ten-frame scale-in animation
/// and the back-key handling, so the panel works on its own once its object exists in the scene.
/// </summary>
public class pop_setting : MonoBehaviour
{
    [HideInInspector]
    UISprite m_UIPOP;

    [HideInInspector]
    pop_coupon m_POPCoupon;

    [HideInInspector]
    pop_recovery m_POPRecovery;

    [HideInInspector]
    UISprite m_UISound;

    [HideInInspector]
    GameObject m_UIPOPLoading;

    [HideInInspector]
    MySoundPlay m_Sound;

    [HideInInspector]
    motion_pop m_POPSendComplete;

    [HideInInspector]
    motion_pop m_POPSendEmpty;

    [HideInInspector]
    motion_pop m_UIPOPRestart;

    [HideInInspector]
    motion_pop m_UIPOPRestartAfterSave;

    [HideInInspector]
    page_field m_PageField;

    pop_cloud m_POPCloud;

    [HideInInspector]
    UILabel m_UIID;

    [HideInInspector]
    UILabel m_UITitle;

    [HideInInspector]
    UILabel m_UIRecoveryState;

    [HideInInspector]
    UISprite m_UIRecoveryStateButton;

    [HideInInspector]
    UISprite m_UICafeIcon;

    [HideInInspector]
    pop_ios_recovery m_POPIOSRecovery;

    /// <summary>
    /// Frame counter for the open animation. 0 means idle; Open sets it to 1, and UpdateOpen
    /// advances it once per frame until it resets itself to 0.
    /// </summary>
    int m_OpenTimer;
    Vector3 m_TempVec;

    /// <summary>
    /// pop_setting 을 화설할거임.
    /// </summary>
    public void Open()
    {
        MyGameCenter.SetUserID();
        // The timer is set before activation, so the first Update already starts the scale-in at
        // 0.98.
        m_OpenTimer = 1;
        gameObject.SetActive(true);
        m_POPCoupon.Open();

        // Both saves run on every open, before any widget is refreshed.
        DEF.SAVE();
        DEF.SAVE_DEVICE();

        // Only the value 1 counts as sound on, and any other value shows the muted icon. This
        // matches the mapping in OnClick_Sound.
        if(DEF.gSound_ON == 1)
            m_UISound.spriteName = "setting_icon_6";
        else
            m_UISound.spriteName = "setting_icon_6_1";

        m_UIID.text = DEF_DEVICE.MAKE_ID;
        m_UITitle.gameObject.SetActive(true);

        // The title is re-enabled just above on every open, so it is hidden on the iOS player and
        // shown on every other platform.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            m_UITitle.gameObject.SetActive(false);

        // For any language other than Korean, the community icon is swapped and resized to its
        // sprite's native pixel size. For Korean, the sprite set in the scene stays.
        if (RootInit.LANGUAGE != "Korean") { 
            m_UICafeIcon.spriteName = "setting_icon_3";
            m_UICafeIcon.MakePixelPerfect();
        }

        // While the iOS recovery pop-up is open, only its own check runs. The recovery label below
        // is not refreshed in that case.
        if (m_POPIOSRecovery.gameObject.activeSelf)
        {
            m_POPIOSRecovery.CheckMoveAvailable();
            return;
        }

        // The cloud lookup runs only when RefreshRecoveryButton found the recovery prefix in gLog.
        if (RefreshRecoveryButton())
            CheckRecoveryState();
    }

    /// <summary>
    /// Asks the cloud whether recovery data exists for the current log ID and records the answer in
    /// the static pop_recovery.gRecoveryData. The call is synchronous, so the loading object is
    /// shown and hidden within this one call. Example: a gLog of "recovery_A1" is sent as "A1".
    /// Replace strips every occurrence of the prefix, not only the leading one.
    /// </summary>
    public void CheckRecoveryState()
    {
        m_UIPOPLoading.gameObject.SetActive(true);
        string tRet = MyCloud.RecoveryData(DEF.gLog.Replace("recovery_", string.Empty), false);
        // Only the exact string "SUCCESS" counts. On any other reply, the label keeps the text
        // RefreshRecoveryButton set and the button keeps its off sprite.
        if (tRet.Equals("SUCCESS"))
        {
            DEF.DEBUG("## READY ##");
            pop_recovery.gRecoveryData = true;
            m_UIRecoveryState.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.SETTING_WORD_RECOVERY_FINISH);
            m_UIRecoveryStateButton.spriteName = "button1_on";
        }
        else
        {
            pop_recovery.gRecoveryData = false;
            DEF.DEBUG("## YET ##");
        }
        m_UIPOPLoading.gameObject.SetActive(false);
    }

    /// <summary>
    /// When gLog starts with the recovery prefix, shows the recovery label with an off button and
    /// returns true, so Open goes on to the cloud check. Otherwise it hides the label and returns
    /// false.
    /// </summary>
    public bool RefreshRecoveryButton()
    {
        if(DEF.gLog.StartsWith("recovery_"))
        {
            m_UIRecoveryState.gameObject.SetActive(true);
            m_UIRecoveryState.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.SETTING_WORD_RECOVERY_FINISH);
            m_UIRecoveryStateButton.spriteName = "button1_off";
            return true;
        }
        else
        {
            m_UIRecoveryState.gameObject.SetActive(false);
            return false;
        }
    }

    /// <summary>
    /// pop_setting 을 닫을거임.
    /// </summary>
    public void Close()
    {
        // Close only deactivates the object; Open sets m_OpenTimer to 1 again on the next visit.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// bt_back_up 을 눌렀을때 호출됨.
    /// </summary>
    public void OnClick_SendData_ToVelmeBex()
    {
        // Taps are ignored while the loading object is visible.
        if (m_UIPOPLoading.gameObject.activeSelf == true)
            return;

        // Backup runs only for players with a ranking ID. A sent backup shows the complete
        // pop-up; otherwise the fail pop-up shows.
        if(DEF.gRankingID.Length>0 && MyCloud.BackUpData())
        {
            m_POPSendComplete.Play();
        }
        else
        {
            m_POPSendEmpty.Play();
        }
    }

    /// <summary>
    /// bt_ranking 을 눌렀을때 호출됨.
    /// </summary>
    public void OnClick_Ranking()
    {
        MyGameCenter.GetInstance().ShowLeaderBoard();
    }

    /// <summary>
    /// bt_mission 을 눌렀을때 호출됨.
    /// </summary>
    public void OnClick_Mission()
    {
        MyGameCenter.GetInstance().ShowAchievement();
    }

    /// <summary>
    /// bt_share 을 눌렀을때 호출됨.
    /// </summary>
    public void OnClick_Share()
    {
        MyAllPlugin.GetInstance().Share();
        // This retention tag marks the settings entry point; pop_share logs a different tag for
        // its own share button.
        MyIgaw.Log_Retention("log_share_setting");
    }

    /// <summary>
    /// bt_privacy 를 눌렀을때 호출됨.
    /// </summary>
    public void OnClick_Privacy()
    {
        // The language alone decides which privacy page opens.
        if (RootInit.LANGUAGE == "Korean")
            Application.OpenURL("https://support.example/privacy/ko");
        else
            Application.OpenURL("http://ranking.example/tool/terms_gdpr.html");

    }

    /// <summary>
    /// bt_rate 를 눌렀을때 호출됨.
    /// </summary>
    public void OnClick_Rate()
    {
        MyAllPlugin.GetInstance().Rate();
        MyIgaw.Log_Retention("log_rate_setting");
    }

    /// <summary>
    /// bt_facebook 를 눌렀을때 호출됨.
    /// </summary>
    public void OnClick_Facebook()
    {
        // On the iOS player and the macOS editor, a web page opens directly. Every other platform
        // goes through the native plugin with argument 0.
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
        {
            Application.OpenURL("https://community.example/groups/game/");
        }
        else
        {
            MyAllPlugin.GetInstance().GoMelnerenFacebookPage(0);
        }
    }
    

    /// <summary>
    /// bt_post 를 눌렀을때 호출됨.
    /// </summary>
    public void OnClick_Naver()
    {
        // Korean players get a separate page; every other language opens the same community page
        // as the iOS branch of OnClick_Facebook.
        if (RootInit.LANGUAGE == "Korean")
            Application.OpenURL("http://cafe.example/game");
        else
            Application.OpenURL("https://community.example/groups/game/");
        
    }

    /// <summary>
    /// bt_email 을 눌렀을때 호출됨.
    /// </summary>
    public void OnClick_Email()
    {
        MyAllPlugin.GetInstance().Email();
    }

    /// <summary>
    /// bt_sound 을 눌렀을때 호출됨.
    /// </summary>
    public void OnClick_Sound()
    {
        // Flips the flag between 1 and 0; any value other than 1 becomes 1. The BGM is started or
        // stopped in the same branch as the icon change, so sound and icon stay in step.
        DEF.gSound_ON = (DEF.gSound_ON == 1) ? 0 : 1;
        if (DEF.gSound_ON == 1)
        {
            m_UISound.spriteName = "setting_icon_6";
            m_Sound.PlayBGM(DEF_SOUND.BG.FIELD);
        }
        else
        {
            m_UISound.spriteName = "setting_icon_6_1";
            m_Sound.StopBGM();
        }
            

        // Saving here keeps the new sound setting for the next Open, which reads the same flag.
        DEF.SAVE();
        
    }

    public void OnClick_SendRecoveryInfo()
    {
        // Sends the phone number, account ID and mail, ranking ID, language and local time to
        // RootInit.SERVER_URL as form fields. The "page" field names the server table. The request
        // starts when the WWW is constructed, and its result is not read here.
        WWWForm form = new WWWForm();

        form.AddField("page", "sc_ios_recovery");								    //테이블명
        form.AddField("phone", DEF_DEVICE.gTEL);								    //유저가 입력한 폰번호
        form.AddField("gameid", DEF.gGooglePlayGameID);						        //게임 ID
        form.AddField("gamemail", DEF.gGooglePlayMail);						        //게임 계정
        form.AddField("rankid", DEF.gRankingID);						            //우리가 만듦(ccvv)
        form.AddField("language", DEF.GetLanguage());							    //지역
        // Local time, from year down to seconds, joined by hyphens.
        form.AddField("time", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));//시간

        WWW www = new WWW(RootInit.SERVER_URL, form);
    }
    void Awake()
    {
        // Every lookup uses fixed object names. If a name is missing from the scene, Find returns
        // null and the chained call throws, so these names must match the scene hierarchy.
        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_UIPOPRestart = GameObject.Find("UI Root").transform.Find("Camera").Find("pop_restart").GetComponent<motion_pop>();
        m_UIPOPRestartAfterSave = GameObject.Find("UI Root").transform.Find("Camera").Find("pop_restart_after_save").GetComponent<motion_pop>();
        m_Sound = GameObject.Find("UI Root").transform.Find("MySoundPlay").GetComponent<MySoundPlay>();

        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UIPOPLoading = m_UIPOP.transform.Find("pop_wait").gameObject;
        m_POPCoupon = m_UIPOP.transform.Find("pop_coupon").GetComponent<pop_coupon>();

        m_UISound = m_UIPOP.transform.Find("sound").Find("back").Find("icon").GetComponent<UISprite>();

        m_POPSendComplete = m_UIPOP.transform.Find("pop_send_melneren").GetComponent<motion_pop>();
        m_POPSendEmpty = m_UIPOP.transform.Find("pop_send_melneren_fail").GetComponent<motion_pop>();

        m_POPCloud = m_UIPOP.transform.Find("pop_cloud").GetComponent<pop_cloud>();
        m_POPRecovery = m_UIPOP.transform.Find("pop_recovery").GetComponent<pop_recovery>();

        m_UIID = m_UIPOP.transform.Find("id").GetComponent<UILabel>();
        m_UITitle = m_UIID.transform.Find("title").GetComponent<UILabel>();

        m_POPIOSRecovery = m_UIPOP.transform.Find("pop_ios_recovery").GetComponent<pop_ios_recovery>();
        // Init runs here so the iOS recovery pop-up is ready before Open checks whether it is
        // active.
        m_POPIOSRecovery.Init();

        m_UIRecoveryState = m_UIPOP.transform.Find("recovery").Find("state").GetComponent<UILabel>();
        m_UIRecoveryStateButton = m_UIRecoveryState.transform.Find("button").GetComponent<UISprite>();

        m_UICafeIcon = m_UIPOP.transform.Find("naver").Find("icon").GetComponent<UISprite>();
    }

    void Update()
    {
        UpdateOpen();
        // The back key is not consumed here while the cloud pop-up is open. Otherwise it closes
        // the innermost open layer: first the send-complete pop-up, then the send-fail one. The
        // whole panel closes only when neither is up and no restart or loading pop-up is showing.
        if (DEF.gBACKKEY == true && m_POPCloud.gameObject.activeSelf == false)
        {
            if (m_POPSendComplete.gameObject.activeSelf == true)
            {
                m_POPSendComplete.gameObject.SetActive(false);
            }
            else if (m_POPSendEmpty.gameObject.activeSelf == true)
            {
                m_POPSendEmpty.gameObject.SetActive(false);
            }
            else if (m_UIPOPRestart.gameObject.activeSelf == false &&
                m_UIPOPLoading.gameObject.activeSelf == false &&
                m_UIPOPRestartAfterSave.gameObject.activeSelf == false)
            {
                Close();
            }
                
            // The flag is cleared even when nothing closed, so one press never acts twice.
            DEF.gBACKKEY = false;
        }
    }

    /// <summary>
    /// Scales the pop-up over ten frames after Open. Trace: the first call raises the timer to 2,
    /// so tIndex is 0 and the scale is 0.98. It rises by 0.01 per frame to 1.03 at tIndex 5, drops
    /// to 1.02, 1.01 and 1.00 at tIndex 6 to 8, and at tIndex 9 the timer resets to 0.
    /// </summary>
    void UpdateOpen()
    {
        if (m_OpenTimer <= 0)
            return;

        m_OpenTimer++;
        int tIndex = m_OpenTimer - 2;
        float tResult = 1.0f;
        if (tIndex < 6)
        {
            tResult = 0.98f + tIndex * 0.01f;
        }
        else if (tIndex < 9)
        {
            tResult = 1.02f - (tIndex - 6) * 0.01f;
        }
        else
        {
            m_OpenTimer = 0;
        }
        // On the final step tResult stays at 1.0, so the panel always ends at full scale.
        m_TempVec.Set(tResult, tResult, tResult);
        m_UIPOP.transform.localScale = m_TempVec;
    }
}
/// <summary>
/// 자매게임 소개.
/// 
/// 슬라임리치가 3페이지라고 한다. 우리 게임은 2페이지.
/// 페이지 1,2,3으로 나누자.
/// </summary>
public class pop_share : MonoBehaviour
{
    /// <summary>
    /// The page Open was called with. 0 starts the text_1, text_2, gift chain; any other value
    /// shows text_3 alone.
    /// </summary>
    int m_Page;
    UISprite m_UIPOP;
    UILabel m_UIText1;
    UILabel m_UIText2;
    UILabel m_UIText_GIFT;
    UILabel m_UIText3;
    page_field m_PageField;

    int m_OpenTimer;
    Vector3 m_TempVec;

    /// <summary>
    /// 화설.
    /// </summary>
    /// <param name="nPage">Page.</param>
    public void Open(int nPage)
    {

        m_OpenTimer = 1;
        gameObject.SetActive(true);

        // All four labels are hidden first, so reopening never shows a page left over from the
        // previous visit.
        m_UIText1.gameObject.SetActive(false);
        m_UIText2.gameObject.SetActive(false);
        m_UIText_GIFT.gameObject.SetActive(false);
        m_UIText3.gameObject.SetActive(false);

        m_Page = nPage;

        // The single branch on 0 means every non-zero page number shows the same share page.
        if (m_Page == 0)
            m_UIText1.gameObject.SetActive(true);
        else
            m_UIText3.gameObject.SetActive(true);

    }

    /// <summary>
    /// 닫음.
    /// </summary>
    public void Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 버튼 Page1_OK 를 클릭하면 호출됨. Page_1 을 끄고, Page_2를 켬.
    /// </summary>
    public void OnClick_Page1_OK()
    {
        // Second step of the page-0 chain; the next button leads on to the gift text.
        m_UIText1.gameObject.SetActive(false);
        m_UIText2.gameObject.SetActive(true);
    }

    /// <summary>
    /// 버튼 Page2_ShowGift 를 클릭하면 호출됨. Page_2 을 끄고, Page_Gift를 켬.
    /// </summary>
    public void OnClick_Page2_ShowGift()
    {
        m_UIText2.gameObject.SetActive(false);
        m_UIText_GIFT.gameObject.SetActive(true);
    }

    /// <summary>
    /// 버튼 GetCash 를 클릭하면 호출됨. 게임을 오픈해서 유저보상을 지급함.
    /// m_Page 는 0
    /// </summary>
    public void OnClick_Page_GetCash()
    {
        // Calls DEF.UseEmble with 2000, then closes. m_Page is not checked here; only the button's
        // place on the gift page ties it to page 0.
        DEF.UseEmble(2000);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 버튼 Page3_Close 를 클릭하면 호출됨. 닫는다.
    /// m_Page 는 1
    /// </summary>
    public void OnClick_Page3_Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 버튼 Page3_Share 를 클릭하면 호출됨. 공유한다.
    /// m_Page 는 1
    /// </summary>
    public void OnClick_Page3_Share()
    {
        // Shares, closes, then logs the share under this pop-up's own retention tag.
        MyAllPlugin.GetInstance().Share();
        gameObject.SetActive(false);
        MyIgaw.Log_Retention("log_share_pop");
    }

    void Awake()
    {
        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UIText1 = m_UIPOP.transform.Find("text_1").GetComponent<UILabel>();
        m_UIText2 = m_UIPOP.transform.Find("text_2").GetComponent<UILabel>();
        m_UIText_GIFT = m_UIPOP.transform.Find("text_gift").GetComponent<UILabel>();
        m_UIText3 = m_UIPOP.transform.Find("text_3").GetComponent<UILabel>();
        m_PageField = transform.parent.GetComponent<page_field>();
    }

    void Update()
    {
        UpdateOpen();
        // Any back-key press closes this pop-up, whichever page is showing, and clears the flag.
        if (DEF.gBACKKEY == true)
        {
            Close();
            DEF.gBACKKEY = false;
        }
    }

    /// <summary>
    /// Same ten-frame scale curve as pop_setting.UpdateOpen: 0.98 rising to 1.03, back down to
    /// 1.00, then 1.0 and idle.
    /// </summary>
    void UpdateOpen()
    {
        if (m_OpenTimer <= 0)
            return;

        m_OpenTimer++;
        int tIndex = m_OpenTimer - 2;
        float tResult = 1.0f;
        if (tIndex < 6)
        {
            tResult = 0.98f + tIndex * 0.01f;
        }
        else if (tIndex < 9)
        {
            tResult = 1.02f - (tIndex - 6) * 0.01f;
        }
        else
        {
            m_OpenTimer = 0;
        }
        m_TempVec.Set(tResult, tResult, tResult);
        m_UIPOP.transform.localScale = m_TempVec;
    }
}

/// <summary>
/// Shield draw pop-up with a normal mode and a bless mode. Open chooses the mode and its buttons,
/// and Refresh derives the level range from DEF.gShieldNumber. The click handlers check balances,
/// deduct, roll ten shields, add them to pop_shield_upgrade's list and show them in
/// pop_shield_gatcha_result. Init must run before Open, because every widget reference is assigned
/// only there.
/// </summary>
public class pop_shield_gatcha : MonoBehaviour
{
    /// <summary>
    /// Cost of one draw. Normal costs 2000 shield points, plus 1000 cash for the cash variant.
    /// Bless costs either 2000 VIP points or 3000 soul.
    /// </summary>
    private const int NEED_NORMAL_POINT = 2000;
    private const int NEED_NORMAL_DOUBLE_CASH = 1000;
    private const int NEED_BLESS_POINT = 2000;
    private const int NEED_BLESS_SOUL = 3000;

    /// <summary>
    /// Currency for the next bless draw: true charges VIP points, false charges soul. It is set by
    /// the two bless open handlers and by the result pop-up's one-more buttons.
    /// </summary>
    bool m_BlessPoint;
    bool m_Bless;
    /// <summary>
    /// Level range and +100 bonus chance of the current mode, filled in by Refresh.
    /// </summary>
    int m_Max;
    int m_Min;
    int m_BlessPercent;

    pop m_POP;
    pop_shield_upgrade m_POPUpgrade;
    pop_shield_gatcha_result m_POPResult;

    UISprite m_UIButtonNormal;
    UISprite m_UIButtonBlessCash;
    UISprite m_UIButtonBlessPoint;

    motion_pop m_POPConfirmNormal;
    motion_pop m_POPConfirmBless;

    UILabel m_UITitle;

    UISprite m_UIIconMin;
    UISprite m_UIIconMax;

    UILabel m_UILevelMin;
    UILabel m_UILevelMax;
    UILabel m_UIText;

    UILabel m_UIPoint;
    UILabel m_UIPointVIP;

    StringBuilder m_TempStr = new StringBuilder();

    public void Open(bool nBless)
    {
        m_Bless = nBless;

        // All three buttons are hidden first, then only those of the chosen mode are shown.
        m_UIButtonNormal.gameObject.SetActive(false);
        m_UIButtonBlessCash.gameObject.SetActive(false);
        m_UIButtonBlessPoint.gameObject.SetActive(false);

        if (m_Bless == true)
        {
            m_UIButtonBlessCash.gameObject.SetActive(true);
            m_UIButtonBlessPoint.gameObject.SetActive(true);
        }
        else
        {
            m_UIButtonNormal.gameObject.SetActive(true);
        }

        gameObject.SetActive(true);

        Refresh();
    }

    public void Refresh()
    {
        // Example with gShieldNumber 20: normal mode gives min 11, max 19 and a 10 percent bonus
        // chance. Bless mode gives min 15, max 20 and 20 percent. These values replace [F], [T]
        // and [P] in the tip text.
        m_Max = DEF.gShieldNumber - 1;
        m_Min = DEF.gShieldNumber - 9;
        m_BlessPercent = 10;

        m_UITitle.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_SHIELD_NORMAL);

        if (m_Bless == true)
        {
            m_Max = DEF.gShieldNumber;
            m_Min = DEF.gShieldNumber - 5;
            m_BlessPercent = 20;
            m_UITitle.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_SHIELD_BLESS);
        }

        m_UIText.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TIP_SHIELD_GATCHA).Replace("[F]", m_Min.ToString()).Replace("[T]", m_Max.ToString()).Replace("[P]", m_BlessPercent.ToString());

        m_UIIconMin.spriteName = pop_shield_upgrade.GetIconSprite(m_Min);
        m_UIIconMax.spriteName = pop_shield_upgrade.GetIconSprite(m_Max);

        // The shared builder is emptied before each use.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(m_Min);
        m_UILevelMin.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(m_Max);
        m_UILevelMax.text = m_TempStr.ToString();
        m_UIPoint.text = DEF.gShieldPoint.ToString();
        m_UIPointVIP.text = DEF.gShieldPointVIP.ToString();
    }

    public void OnClick_Close()
    {
        gameObject.SetActive(false);
        // Closing also refreshes the upgrade pop-up, so it shows shields added by the draws.
        m_POPUpgrade.Refresh();
    }

    public void OnClick_NormalOpen()
    {
        // This only opens the confirm pop-up. Points are checked again and deducted in
        // OnClick_NormalGatcha.
        if (DEF.gShieldPoint >= NEED_NORMAL_POINT)
            m_POPConfirmNormal.Play();
        else
            m_POP.Open("alert_less_point");

    }
    public void OnClick_NormalGatcha()
    {
        // The bag check comes before any deduction, so a draw refused for space costs nothing.
        if (CheckIsBagFull() == true)
        {
            m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_BAG_FULL));
            return;
        }

        if (DEF.gShieldPoint >= NEED_NORMAL_POINT)
        {
            // Points are deducted before the roll, and both saves run after the result pop-up
            // opens.
            DEF.gShieldPoint -= NEED_NORMAL_POINT;
            m_POPConfirmNormal.OnClick_Close();
            m_POPResult.Open(MakeNormalGatchaResult(false), false);
            DEF.SAVE();
            DEF.SAVE_DEVICE();
        }
        else
        {
            m_POP.Open("alert_less_point");
        }

    }

    public void OnClick_NormalGatchaWithCash()
    {
        if (CheckIsBagFull() == true)
        {
            m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_BAG_FULL));
            return;
        }

        // Cash is checked first, so a player short of both cash and points sees the cash alert.
        if (DEF.Cash >= NEED_NORMAL_DOUBLE_CASH)
        {
            if (DEF.gShieldPoint >= NEED_NORMAL_POINT)
            {
                DEF.UseCash(-NEED_NORMAL_DOUBLE_CASH);
                DEF.gShieldPoint -= NEED_NORMAL_POINT;
                m_POPConfirmNormal.OnClick_Close();
                // Passing true makes the first of the ten shields always get the +100 bonus.
                m_POPResult.Open(MakeNormalGatchaResult(true), false);
                DEF.SAVE();
                DEF.SAVE_DEVICE();
            }
            else
            {
                m_POP.Open("alert_less_point");
            }
        }
        else
            m_POP.Open("alert_less_cash");

    }
    public void OnClick_BlessPointOpen()
    {
        // The currency choice is stored before the confirm opens, and OnClick_BlessGatcha reads it
        // when the player confirms.
        if (DEF.gShieldPointVIP >= NEED_BLESS_POINT)
        {
            m_BlessPoint = true;
            m_POPConfirmBless.Play();
        }
        else
            m_POP.Open("alert_less_point");
    }

    public void OnClick_BlessCashOpen()
    {
        if (DEF.Soul >= NEED_BLESS_SOUL)
        {
            m_BlessPoint = false;
            m_POPConfirmBless.Play();
        }
        else
            m_POP.Open("alert_less_soul");

    }

    /// <summary>
    /// Path used by the result pop-up: the confirm pop-up is skipped, and the caller chooses the
    /// currency.
    /// </summary>
    public void OnClick_BlessGatcha_From_Result(bool nPoint)
    {
        m_BlessPoint = nPoint;
        OnClick_BlessGatcha();
    }

    public void OnClick_BlessGatcha()
    {
        if (CheckIsBagFull() == true)
        {
            m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_BAG_FULL));
            return;
        }

        // The balance for the chosen currency is checked again here, because the confirm pop-up
        // may have stayed open while the balance changed.
        if (m_BlessPoint == true)
        {
            if (DEF.gShieldPointVIP >= NEED_BLESS_POINT)
            {
                DEF.gShieldPointVIP -= NEED_BLESS_POINT;
                m_POPConfirmBless.OnClick_Close();
                m_POPResult.Open(MakeBlessGatchaResult(), true);
                DEF.SAVE();
                DEF.SAVE_DEVICE();
            }
            else
                m_POP.Open("alert_less_point");
        }
        else
        {
            if (DEF.Soul >= NEED_BLESS_SOUL)
            {
                DEF.UseSoul(-NEED_BLESS_SOUL);
                m_POPConfirmBless.OnClick_Close();
                m_POPResult.Open(MakeBlessGatchaResult(), true);
                DEF.SAVE();
                DEF.SAVE_DEVICE();
            }
            else
                m_POP.Open("alert_less_soul");
        }
    }

    public void Init(pop_shield_upgrade nPOPUpgrade)
    {
        m_POPUpgrade = nPOPUpgrade;
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

        m_UIButtonNormal = transform.Find("button_normal").GetComponent<UISprite>();
        m_UIButtonBlessCash = transform.Find("button_bless_cash").GetComponent<UISprite>();
        m_UIButtonBlessPoint = transform.Find("button_bless_point").GetComponent<UISprite>();

        m_POPConfirmNormal = transform.Find("pop_confirm_normal").GetComponent<motion_pop>();
        m_POPConfirmBless = transform.Find("pop_confirm_bless").GetComponent<motion_pop>();
        m_POPResult = transform.Find("pop_shield_gatcha_result").GetComponent<pop_shield_gatcha_result>();

        m_POPResult.Init(m_POPUpgrade, this);

        m_UITitle = transform.Find("title").GetComponent<UILabel>();

        m_UIIconMin = transform.Find("icon_min").GetComponent<UISprite>();
        m_UIIconMax = transform.Find("icon_max").GetComponent<UISprite>();

        m_UILevelMin = m_UIIconMin.transform.Find("level").GetComponent<UILabel>();
        m_UILevelMax = m_UIIconMax.transform.Find("level").GetComponent<UILabel>();
        m_UIText = transform.Find("text").GetComponent<UILabel>();

        m_UIPoint = transform.Find("point").GetComponent<UILabel>();
        m_UIPointVIP = transform.Find("point_vip").GetComponent<UILabel>();
    }

    /// <summary>
    /// Counts empty slots (entries equal to 0) in DEF.gShieldHaveList. It reports full when fewer
    /// than 10 are free, since each draw adds ten shields. Example: 9 free slots returns true and
    /// the draw is refused; 10 free slots returns false.
    /// </summary>
    private bool CheckIsBagFull()
    {
        int tCount = 0;
        for (int i = 0; i < DEF.gShieldHaveList.Length; i++)
        {
            if (DEF.gShieldHaveList[i] == 0)
                tCount++;
        }
        if (tCount < 10)
        {
            return true;
        }

        return false;
    }

    private int[] MakeNormalGatchaResult(bool nWithCash)
    {
        int[] tResult = new int[10];
        if (CheckIsBagFull() == false)
        {
            for (int i = 0; i < tResult.Length; i++)
            {
                // Maps a roll of 0 to 9999 onto 0 to 1000. A roll of 2 gives 1001 % 1001 = 0, and
                // a roll of 0 gives 999. Lower values land in higher tiers: 3 gives m_Max - 1,
                // while 700 falls through to m_Max - 8, which equals m_Min.
                int ran = (UnityEngine.Random.Range(0, 10000) + 999) % 1001;

                if (ran < 0)        //0.0%
                    tResult[i] = m_Max;
                else if (ran < 5)   //0.5%
                    tResult[i] = m_Max - 1;
                else if (ran < 15)  //1.0%
                    tResult[i] = m_Max - 2;
                else if (ran < 35)  //2.0%
                    tResult[i] = m_Max - 3;
                else if (ran < 125)  //9.0%
                    tResult[i] = m_Max - 4;
                else if (ran < 225) //10.0%
                    tResult[i] = m_Max - 5;
                else if (ran < 425) //20.0%
                    tResult[i] = m_Max - 6;
                else if (ran < 625) //20.0%
                    tResult[i] = m_Max - 7;
                else                //37.5%
                    tResult[i] = m_Max - 8;

                // Adding 100 marks a shield as having the bonus on top of its level, so level 15
                // becomes 115. Range(0, 10000) % 100 gives 0 to 99, so a tbp of 10 hits about one
                // roll in ten. In the cash variant the first item uses 100 and always hits.
                int tbp = m_BlessPercent;

                if (nWithCash == true)
                {
                    if (i == 0)
                        tbp = 100;
                }

                if ((UnityEngine.Random.Range(0, 10000) % 100) < tbp)
                    tResult[i] += 100;
            }

            // The ten results are added to the upgrade list here, before the result pop-up shows
            // them.
            m_POPUpgrade.AddList(tResult);

            return tResult;
        }
        else
        {
            // Returning null makes pop_shield_gatcha_result.Open return without showing anything.
            m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_BAG_FULL));
            return null;
        }
    }

    private int[] MakeBlessGatchaResult()
    {
        int[] tResult = new int[10];

        if (CheckIsBagFull() == false)
        {
            int tCriticalCount = 0;

            for (int i = 0; i < tResult.Length; i++)
            {
                // Same roll mapping as the normal draw, but the tiers run from m_Max down to m_Max
                // - 5. With gShieldNumber 20 the results lie between 15 and 20, the range Refresh
                // displays.
                int ran = (UnityEngine.Random.Range(0, 10000) + 999) % 1001;
                if (ran < 10)       //1.0%
                    tResult[i] = m_Max;
                else if (ran < 30)  //2.0%
                    tResult[i] = m_Max - 1;
                else if (ran < 80)  //5.0%
                    tResult[i] = m_Max - 2;
                else if (ran < 180) //10.0%
                    tResult[i] = m_Max - 3;
                else if (ran < 480) //30.0%
                    tResult[i] = m_Max - 4;
                else                //52.0%
                    tResult[i] = m_Max - 5;

                int tbp = m_BlessPercent;

                if ((UnityEngine.Random.Range(0, 10000) % 100) < tbp)
                {
                    tResult[i] += 100;
                    tCriticalCount++;
                }
            }

            // If no shield got the bonus, one of the ten is picked at random and given it, so
            // every bless draw holds at least one bonus shield.
            if (tCriticalCount == 0)
            {
                tResult[UnityEngine.Random.Range(0, 10) % 10] += 100;
            }

            m_POPUpgrade.AddList(tResult);

            return tResult;
        }
        else
        {
            m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_BAG_FULL));
            return null;
        }
    }
}
/// <summary>
/// Shows the ten drawn shields with a staggered pop-in animation. The one-more and close buttons
/// act only after the last slot has finished, and they route back into pop_shield_gatcha.
/// </summary>
public class pop_shield_gatcha_result : MonoBehaviour
{
    pop_shield_upgrade m_POPUpgrade;
    pop_shield_gatcha m_POPGatcha;

    UIGrid m_UIGrid;

    UILabel m_UITitle;
    UILabel m_UIPoint;
    UILabel m_UIPointVIP;

    /// <summary>
    /// Ten item clones made in Init from the grid template, one per drawn shield.
    /// </summary>
    scroll_item_shield[] m_UIItem = new scroll_item_shield[10];

    UISprite m_UIButtonNormal;
    UISprite m_UIButtonBlessCash;
    UISprite m_UIButtonBlessPoint;

    /// <summary>
    /// m_Timer holds one reveal counter per grid slot, advanced in FixedUpdate. m_TimerIndex maps a
    /// grid position to the item shown there.
    /// </summary>
    int[] m_Timer = new int[10];
    int[] m_TimerIndex = new int[10];

    /// <summary>
    /// Last slot whose animation had finished as of the latest tick. The buttons act only when it
    /// equals 9.
    /// </summary>
    int m_Touch;

    Vector3 m_TempVec = new Vector3();

    public void Open(int[] tList, bool nBless)
    {
        if (tList == null)
            return;

        gameObject.SetActive(true);

        // tList must have at least ten entries; item i shows tList[i].
        for (int i = 0; i < m_UIItem.Length; i++)
        {
            m_UIItem[i].Refresh(tList[i]);
        }

        // The grid is repositioned before its indices are read, so the positions reflect the
        // current layout.
        m_UIGrid.Reposition();

        m_Touch = 0;
        for (int i = 0; i < m_Timer.Length; i++)
        {
            int tIndex = m_UIGrid.GetIndex(m_UIItem[i].transform);
            m_TimerIndex[tIndex] = i;
            // Start values of (10 - i) * 5 run from 50 for i = 0 down to 5 for i = 9. FixedUpdate
            // reveals a slot once its counter passes 50, so slot 0 appears on the first tick and
            // each following slot 5 ticks later. Every item starts transparent.
            m_Timer[i] = (m_Timer.Length - i) * 5;
            m_UIItem[i].GetComponent<UISprite>().alpha = 0;
        }

        m_UIPoint.text = DEF.gShieldPoint.ToString();
        m_UIPointVIP.text = DEF.gShieldPointVIP.ToString();

        m_UIButtonBlessCash.gameObject.SetActive(false);
        m_UIButtonBlessPoint.gameObject.SetActive(false);
        m_UIButtonNormal.gameObject.SetActive(false);

        if (nBless == false)
        {
            m_UITitle.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_SHIELD_NORMAL);
            m_UIButtonNormal.gameObject.SetActive(true);
        }
        else
        {
            m_UITitle.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_SHIELD_BLESS);
            m_UIButtonBlessCash.gameObject.SetActive(true);
            m_UIButtonBlessPoint.gameObject.SetActive(true);
        }
    }

    public void OnClick_NormalOneMore()
    {
        // The normal one-more goes back through the confirm pop-up, so points are checked again
        // there.
        if (m_Touch == 9)
        {
            m_POPGatcha.OnClick_NormalOpen();
        }
    }

    public void OnClick_BlessOneMoreCash()
    {
        if (m_Touch == 9)
        {
            // The bless one-more skips confirmation. false charges soul here, and true charges VIP
            // points in OnClick_BlessOneMorePoint.
            m_POPGatcha.OnClick_BlessGatcha_From_Result(false);
        }
    }

    public void OnClick_BlessOneMorePoint()
    {
        if (m_Touch == 9)
        {
            m_POPGatcha.OnClick_BlessGatcha_From_Result(true);
        }
    }

    public void OnClick_Close()
    {
        if (m_Touch == 9)
        {
            // Closes this pop-up, refreshes the draw pop-up, then closes that one too, which in
            // turn refreshes the upgrade pop-up.
            gameObject.SetActive(false);
            m_POPGatcha.Refresh();
            m_POPGatcha.OnClick_Close();
        }
    }

    /// <summary>
    /// Called from pop_shield_gatcha.Init, which passes itself in so the result buttons can start
    /// another draw.
    /// </summary>
    public void Init(pop_shield_upgrade nPOPUpgrade, pop_shield_gatcha nPOPGatcha)
    {
        m_POPUpgrade = nPOPUpgrade;
        m_POPGatcha = nPOPGatcha;

        m_UIGrid = transform.Find("Grid").GetComponent<UIGrid>();
        scroll_item_shield tOrg = m_UIGrid.transform.Find("scroll_item_shield").GetComponent<scroll_item_shield>();
        for (int i = 0; i < m_UIItem.Length; i++)
        {
            // Each clone is placed under the template's parent.
            m_UIItem[i] = Instantiate(tOrg, tOrg.transform.position, Quaternion.identity) as scroll_item_shield;
            m_UIItem[i].transform.parent = tOrg.transform.parent;
            // Scale is reset to 1 after re-parenting, because assigning transform.parent keeps the
            // world scale.
            m_UIItem[i].transform.localScale = new Vector3(1, 1, 1);
            m_UIItem[i].gameObject.SetActive(true);
            m_UIItem[i].Init(i, nPOPUpgrade);
        }
        // The template is hidden, so only the ten clones remain visible in the grid.
        tOrg.gameObject.SetActive(false);



        m_UITitle = transform.Find("title").GetComponent<UILabel>();
        m_UIPoint = transform.Find("point").GetComponent<UILabel>();
        m_UIPointVIP = transform.Find("point_vip").GetComponent<UILabel>();

        m_UIButtonNormal = transform.Find("button_normal").GetComponent<UISprite>();
        m_UIButtonBlessCash = transform.Find("button_bless_cash").GetComponent<UISprite>();
        m_UIButtonBlessPoint = transform.Find("button_bless_point").GetComponent<UISprite>();
    }

    /// <summary>
    /// For each slot past a counter of 50, tt is the number of ticks since then. The scale is 0.9
    /// at tt 0, grows by 0.02 to 1.08 at tt 9, is 1.1 at tt 10, shrinks to 1.01 at tt 19, and stays
    /// at 1.0 from tt 20. Slot 9 starts at 5 and reaches tt 20 at counter 70, which is 65 ticks
    /// after Open.
    /// </summary>
    void FixedUpdate()
    {
        for (int i = 0; i < m_Timer.Length; i++)
        {
            m_Timer[i]++;
            if (m_Timer[i] > 50)
            {
                int tt = m_Timer[i] - 50;
                if (tt < 10)
                {
                    m_TempVec.Set(0.9f + 0.02f * tt, 0.9f + 0.02f * tt, 0.9f + 0.02f * tt);
                }
                else if (tt < 20)
                {
                    m_TempVec.Set(1.1f - 0.01f * (tt - 10), 1.1f - 0.01f * (tt - 10), 1.1f - 0.01f * (tt - 10));
                }
                else
                {
                    // The loop runs in slot order. Once every slot has finished, the last
                    // assignment in each tick is 9, which enables the buttons.
                    m_Touch = i;
                    m_TempVec.Set(1.0f, 1.0f, 1.0f);
                }

                int index = m_TimerIndex[i];
                m_UIItem[index].transform.localScale = m_TempVec;
                m_UIItem[index].GetComponent<UISprite>().alpha = 1.0f;
            }
            else
            {
                // Slots still counting toward 50 stay transparent.
                int tIndex = m_TimerIndex[i];
                m_UIItem[tIndex].GetComponent<UISprite>().alpha = 0;
            }
        }
    }
}

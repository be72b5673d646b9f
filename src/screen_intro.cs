/*
 * Drives the title screen. Awake looks up the shared UI objects by fixed paths under "UI Root" and
 * prepares any pending push gift popup. The public Init then decides on the privacy panel, title
 * text, version label and update popups. Update runs a short load phase, then keeps the intro in
 * step with the settings popup, and animates the touch prompt and title sparkle every frame.
 * OnClick_Start launches the OnClick_Start_Game coroutine, which pans the camera and either fades
 * into the village and field pages or, on a first start, hands over to the field tutorial.
 * StartGame_AfterFirstStory later reruns that coroutine on the normal path.
 */
using UnityEngine;
using System.Collections;
using ScottGarland;

public class screen_intro : MonoBehaviour
{
    /// <summary>
    /// Gift kinds chosen from the first field of the push gift string in Awake; OnClick_GetGift
    /// decides what to grant from which label is active, not from this value.
    /// </summary>
    public enum GIFT
    {
        CASH,
        KEY,
        EMBLE
    }

    /// <summary>
    /// Set by OnClick_Start; once true, UpdateTouchEffect stops showing and blinking the touch
    /// prompt.
    /// </summary>
    bool m_Start = false;
    /// <summary>
    /// Scratch vectors reused for camera positions by both the coroutine and Update, so camera
    /// moves don't allocate.
    /// </summary>
    Vector3 m_TempVec = new Vector3();
    Vector3 m_TempVecTo = new Vector3();

    /// <summary>
    /// Shared scratch builder for the version labels and title sparkle sprite names; each user
    /// clears it before appending.
    /// </summary>
    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    UILabel m_UILicense = null;

    UISprite m_UITouch = null;
    UISprite m_Title = null;
    UISprite m_TitleEffect = null;
    UILabel m_Title2 = null;
    UILabel m_UITextTouch = null;

    Tutorial m_Tutorial = null;
    UICamera m_Camera = null;
    RootUI m_UIRoot = null;

    MySoundPlay m_Sound = null;

    GameObject m_UIPrivacy = null;
    GameObject m_UIPrivacyArrow = null;

    UISprite m_UIIntro = null;

    MyIgaw m_MyIgaw = null;

    page_field m_PageField = null;
    page_village m_PageVillage = null;

    pop m_POP = null;
    pop_bank m_PopBank = null;
    pop_setting m_POPSetting = null;
    GameObject m_POPGift = null;
    UILabel m_POPGiftCash = null;
    UILabel m_POPGiftEmble = null;
    UILabel m_POPGiftKey = null;
    UILabel m_UIVersion = null;
    UILabel m_POPGiftAlert = null;

    GameObject m_POPUpdate = null;
    GameObject m_POPUpdateAlert = null;
    motion_pop m_POPAlert = null;

    temp_alert_move m_POPMoveAlert = null;

    GIFT m_Gift = GIFT.CASH;
    int m_GiftCount = 0;
    int m_GiftVersion = 0;

    float m_Frame = 0.0f;
    /// <summary>
    /// Frame counter of the load phase in Update; any value of zero or more means the phase is
    /// running, and -1 marks it finished.
    /// </summary>
    int m_LoadTimer = 0;
    int m_Timer = 0;
    float m_TouchTime = 0.0f;

    /// <summary>
    /// Set by Init when DEF.gTutorial is 1, which routes OnClick_Start_Game to its tutorial branch
    /// until StartGame_AfterFirstStory clears it.
    /// </summary>
    bool m_FirstStart = false;

    /// <summary>
    /// Seconds since the last title sparkle, and the sparkle's current sprite frame (0 while idle).
    /// </summary>
    float m_EffectFrame = 0.0f;
    int m_EffectTimer = 0;

    public void OnClick_Start()
    {
        m_Start = true;

        m_Sound.StopBGM();
        m_Sound.PlayBGM(DEF_SOUND.BG.FIELD);

        // If the move alert reports that it opened, the start ends here, with the field music
        // already playing and m_Start already set.
        if (m_POPMoveAlert.Open())
        {
            return;
        }


        MyIgaw.Log_Retention("log_start_game");

        StartCoroutine(OnClick_Start_Game());

        // StartCoroutine runs the coroutine synchronously up to its first yield, so the title
        // widgets are already hidden and VIP started before the coin check.
        m_PopBank.CheckSaveCoin();
    }

    IEnumerator OnClick_Start_Game()
    {
        bool tEffect = true;
        int tTimer = 0;

        m_Title.gameObject.SetActive(false);
        m_UILicense.gameObject.SetActive(false);
        m_UITouch.gameObject.SetActive(false);
        m_UITextTouch.gameObject.SetActive(false);
        m_UIVersion.gameObject.SetActive(false);

        // Same page_field object that Awake cached in m_PageField, reached through the same path.
        GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>().StartVIP();

        if (!m_FirstStart)
        {
            m_PageField.getUI().gameObject.SetActive(true);
            // The field panel is made active at zero alpha, so it stays invisible until the fade
            // below raises it.
            m_PageField.getUI().alpha = 0.0f;
            yield return new WaitForSeconds(0.05f);

            // Pans at fixed x 2000 from the camera's current height down to y 0.
            m_TempVec.Set(2000, m_Camera.transform.localPosition.y, 0);
            m_TempVecTo.Set(2000, 0.0f, 0);
            while (tEffect)
            {
                tTimer++;

                // Ease-in curve: the percent grows with the square of the step (0.002, 0.008,
                // 0.018 …). It reaches 1 at step 23 (529 × 0.002 = 1.058, clamped), so the pan
                // takes 23 waits of 0.015 s.
                float tPercent = tTimer * tTimer * 0.002f;
                tPercent = tPercent > 1.0f ? 1.0f : tPercent;

                m_Camera.transform.localPosition = Vector3.Lerp(m_TempVec, m_TempVecTo, tPercent);

                if (tPercent >= 1.0f)
                {
                    tEffect = false;
                }

                yield return new WaitForSeconds(0.015f);
            }

            m_UIRoot.gameObject.SetActive(true);

            m_PageField.OnClick_GoVillage();

            tTimer = 0;
            tEffect = true;
            while (tEffect)
            {
                tTimer++;

                // Alpha rises by 0.05 per step, so the village and field panels reach full opacity
                // together after about 20 steps.
                float tAlpha = tTimer * 0.05f;


                m_PageVillage.GetComponent<UIPanel>().alpha = tAlpha;
                m_PageField.getUI().alpha = tAlpha;

                if (tAlpha >= 1.0f)
                {
                    tEffect = false;
                }

                yield return new WaitForSeconds(0.015f);
            }

            // Deactivating the intro object stops its Update. The two calls below still run in
            // this step because no yield comes between.
            this.gameObject.SetActive(false);

            m_PageField.StartGame();
            m_PageField.RefreshFieldTutorial();
        }
        else
        {
            yield return new WaitForSeconds(0.05f);

            // Tutorial path: pans from the intro height 430, where Update places the camera, down
            // to 160 on the same curve. The intro object stays active here.
            m_TempVec.Set(2000, 430, 0);
            m_TempVecTo.Set(2000, 160, 0);
            while (tEffect)
            {
                tTimer++;

                float tPercent = tTimer * tTimer * 0.002f;
                tPercent = tPercent > 1.0f ? 1.0f : tPercent;

                m_Camera.transform.localPosition = Vector3.Lerp(m_TempVec, m_TempVecTo, tPercent);

                if (tPercent >= 1.0f)
                {
                    tEffect = false;
                }

                yield return new WaitForSeconds(0.015f);
            }

            m_PageField.StartTutorial();
        }
        

        


        yield return null;
    }

    /// <summary>
    /// With the flag cleared, the rerun takes the first branch and fades into the village and field
    /// game.
    /// </summary>
    public void StartGame_AfterFirstStory()
    {
        m_FirstStart = false;

        StartCoroutine(OnClick_Start_Game());
    }

    /// <summary>
    /// Chooses the page by RootInit.LANGUAGE: Korean gets its own link, and every other language
    /// gets the shared terms page.
    /// </summary>
    public void OnClick_Privacy_URL()
    {
        if (RootInit.LANGUAGE == "Korean")
        {
            Application.OpenURL("https://goo.gl/MZvV4a");
        }
        else
        {
            Application.OpenURL("http://rankingserver.example/tool/terms_gdpr.html");
        }
    }


    public void OnClick_Privacy_OK()
    {
        // Init shows the privacy panel only when the count is 1, so moving it to 2 marks the
        // consent as given.
        DEF.gPlayCount = 2;

        StartCoroutine(Privacy_OK());
    }

    IEnumerator Privacy_OK()
    {
        // While the panel is visible, UpdateTouchEffect returns early. The touch prompt's 0.5 s
        // countdown starts only after this hides it.
        yield return new WaitForSeconds(0.015f);
        
        m_UIPrivacy.gameObject.SetActive(false);

        yield return null;
    }


    /// <summary>
    /// Uses the widgets that Awake found, so it must run after Awake.
    /// </summary>
    public void Init()
    {
        // On the first play, the privacy panel replaces the touch prompt. The arrow shows only for
        // languages other than English and Korean. Later plays just advance the counter.
        if (DEF.gPlayCount == 1)
        {
            m_UIPrivacy.gameObject.SetActive(true);
            m_UITouch.gameObject.SetActive(false);
            m_UITextTouch.gameObject.SetActive(false);
            m_UIPrivacyArrow.gameObject.SetActive(false);

            if (RootInit.LANGUAGE != "English" && RootInit.LANGUAGE != "Korean")
            {
                m_UIPrivacyArrow.gameObject.SetActive(true);
            }

            
        }
        else
        {
            DEF.gPlayCount++;
        }

        if (DEF.gTutorial == 1)
        {
            m_FirstStart = true;
        }

        if (DEF.gManagerLevel == 0)
        {
            m_Title2.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TITLE_MANAGER);
        }
        else
        {
            m_Title2.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TITLE_FATHER);
        }


       

        // Restarts Update's load phase from frame 1; m_Frame keeps the time already accumulated.
        m_LoadTimer = 1;




        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("ver ");
        m_TempStr.Append(DEF_DEVICE.gVERSION_NAME);
        m_TempStr.Append(" ( ");
        m_TempStr.Append(RootInit.MARKET);
        m_TempStr.Append(" )");
        m_UIVersion.text = m_TempStr.ToString();


        // int.Parse throws if the version code string isn't numeric. The force check wins: with
        // current 10, force 12 and now 15, only the force popup shows, naming
        // gForceUpdateCodeName.
        int tNowCode = int.Parse(DEF_DEVICE.gVERSION_CODE);

        Debug.Log("tNowCode : " + tNowCode);
        Debug.Log("DEF_DEVICE.gForceUpdateCode : " + DEF_DEVICE.gForceUpdateCode);
        Debug.Log("DEF_DEVICE.gNowUpdateCode : " + DEF_DEVICE.gNowUpdateCode);


        if (tNowCode < DEF_DEVICE.gForceUpdateCode)
        {
            DEF.DEBUG("DEF_DEVICE.gForceUpdateCode");
            m_POPUpdate.gameObject.SetActive(true);

            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("VER ");
            m_TempStr.Append(DEF_DEVICE.gVERSION_NAME);

            m_POPUpdate.transform.Find("pop").Find("now_version").GetComponent<UILabel>().text = m_TempStr.ToString();

            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("VER ");
            m_TempStr.Append(DEF_DEVICE.gForceUpdateCodeName);

            m_POPUpdate.transform.Find("pop").Find("update_version").GetComponent<UILabel>().text = m_TempStr.ToString();
        }
        else if (tNowCode < DEF_DEVICE.gNowUpdateCode)
        {

            DEF.DEBUG("DEF_DEVICE.gNowUpdateCode");
            // A soft update alert; OnClick_CloseUpdatePOP closes it, while the force popup has no
            // close handler in this class.
            m_POPUpdateAlert.gameObject.SetActive(true);

            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("VER ");
            m_TempStr.Append(DEF_DEVICE.gVERSION_NAME);

            m_POPUpdateAlert.transform.Find("pop").Find("now_version").GetComponent<UILabel>().text = m_TempStr.ToString();

            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("VER ");
            m_TempStr.Append(DEF_DEVICE.gNowUpdateCodeName);

            m_POPUpdateAlert.transform.Find("pop").Find("update_version").GetComponent<UILabel>().text = m_TempStr.ToString();
        }
    }


    public void OnClick_CloseUpdatePOP()
    {
        m_POPUpdateAlert.gameObject.SetActive(false);
    }


    public void OnClick_GetGift()
    {
        // The popup is hidden either way. Rewards are granted only while the alert label is
        // hidden, chosen by whichever reward label Awake made active, then saved.
        m_POPGift.gameObject.SetActive(false);

        if (!m_POPGiftAlert.gameObject.activeSelf)
        {
            if (m_POPGiftCash.gameObject.activeSelf)
            {
                DEF.UseCash(m_GiftCount);
            }

            if (m_POPGiftEmble.gameObject.activeSelf)
            {
                DEF.UseEmble(m_GiftCount);
            }

            if (m_POPGiftKey.gameObject.activeSelf)
            {
                DEF.gKey += m_GiftCount;
            }

            DEF.SAVE();
        }

    }

    /// <summary>
    /// Looks up every widget by fixed hierarchy path; a missing child makes Find return null and
    /// the following GetComponent throw.
    /// </summary>
    void Awake()
    {
        gameObject.SetActive(true);
        m_MyIgaw = GameObject.Find("MyIgaw").GetComponent<MyIgaw>();
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_POPUpdate = GameObject.Find("UI Root").transform.Find("Camera").Find("pop_force_update").gameObject;
        m_POPUpdateAlert = GameObject.Find("UI Root").transform.Find("Camera").Find("pop_alert_update").gameObject;

        m_UILicense = transform.Find("license").GetComponent<UILabel>();
        m_UILicense.gameObject.SetActive(false);

        m_POPAlert = GameObject.Find("UI Root").transform.Find("Camera").Find("pop_license_fail").GetComponent<motion_pop>();

        m_Sound = GameObject.Find("UI Root").transform.Find("MySoundPlay").GetComponent<MySoundPlay>();

        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_PageVillage = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_village").GetComponent<page_village>();

        m_UIRoot = GameObject.Find("UI Root").transform.Find("Camera").Find("RootUI").GetComponent<RootUI>();
        m_Camera = GameObject.Find("UI Root").transform.Find("Camera").GetComponent<UICamera>();

        m_Tutorial = GameObject.Find("UI Root").transform.Find("Camera").Find("Tutorial").GetComponent<Tutorial>();

        m_PopBank = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_bank").GetComponent<pop_bank>();

        m_POPSetting = m_PageField.transform.Find("pop_setting").GetComponent<pop_setting>();

        // The bank is initialised here, before OnClick_Start can call CheckSaveCoin.
        m_PopBank.Init();

        m_UIIntro = this.transform.Find("intro").GetComponent<UISprite>();

        m_Title = transform.Find("intro").Find("title").GetComponent<UISprite>();
        m_Title2 = m_Title.transform.Find("title2").GetComponent<UILabel>();
        m_TitleEffect = m_Title.transform.Find("effect").GetComponent<UISprite>();
        m_UITouch = transform.Find("intro").Find("touch").GetComponent<UISprite>();
        m_UITextTouch = transform.Find("intro").Find("texttouch").GetComponent<UILabel>();

        m_UIPrivacy = this.transform.Find("intro").Find("privacy").gameObject;
        m_UIPrivacyArrow = m_UIPrivacy.transform.Find("arrow").gameObject;

        m_UIVersion = this.transform.Find("intro").Find("version").GetComponent<UILabel>();

        m_POPGift = GameObject.Find("UI Root").transform.Find("Camera").Find("pop_push_gift").gameObject;
        m_POPGiftCash = m_POPGift.transform.Find("pop_gift").Find("cash").GetComponent<UILabel>();
        m_POPGiftEmble = m_POPGift.transform.Find("pop_gift").Find("emble").GetComponent<UILabel>();
        m_POPGiftKey = m_POPGift.transform.Find("pop_gift").Find("key").GetComponent<UILabel>();
        m_POPGiftAlert = m_POPGift.transform.Find("pop_gift").Find("alert").GetComponent<UILabel>();

        m_POPMoveAlert = this.transform.Find("temp_alert_move").GetComponent<temp_alert_move>();
        m_POPMoveAlert.Init();

        m_UIPrivacy.gameObject.SetActive(false);
        m_UITouch.gameObject.SetActive(false);


        // The gift string needs at least four colon-separated fields: type, count, version, and a
        // fixed tag in field 3; strings without the tag are ignored. For example, "key:5:2:"
        // followed by the tag shows the key label with 5. Any type other than key or emble counts
        // as cash. int.Parse throws on a non-numeric count or version.
        if (DEF.gGift.Length > 0)
        {
            string[] tData = DEF.gGift.Split(':');
            if (tData.Length >= 4)
            {
                if (tData[3].Equals("jaemi"))
                {
                    m_GiftCount = int.Parse(tData[1]);
                    m_GiftVersion = int.Parse(tData[2]);
                    m_POPGift.gameObject.SetActive(true);
                    m_POPGiftCash.gameObject.SetActive(false);
                    m_POPGiftEmble.gameObject.SetActive(false);
                    m_POPGiftKey.gameObject.SetActive(false);
                    m_POPGiftAlert.gameObject.SetActive(false);
                    // Counted once for each gift popup shown.
                    DEF.gPushGiftCount++;

                    if (tData[0].Equals("key"))
                    {
                        m_Gift = GIFT.KEY;
                        m_POPGiftKey.gameObject.SetActive(true);
                        m_POPGiftKey.text = m_GiftCount.ToString();
                    }
                    else if (tData[0].Equals("emble"))
                    {
                        m_Gift = GIFT.EMBLE;
                        m_POPGiftEmble.gameObject.SetActive(true);
                        m_POPGiftEmble.text = m_GiftCount.ToString();
                    }
                    else
                    {
                        m_Gift = GIFT.CASH;
                        m_POPGiftCash.gameObject.SetActive(true);
                        m_POPGiftCash.text = m_GiftCount.ToString();
                    }
                }
            }
        }
    }


    void Update()
    {
        UpdateTitleEffect();
        UpdateTouchEffect();

        // The analytics session starts on the frame the counter reaches 2. After frame 50, the
        // phase ends once more than 3 s have accumulated, so it lasts at least 50 frames and about
        // 3 s.
        if (m_LoadTimer >= 0)
        {
            m_Frame += Time.deltaTime;
            ++m_LoadTimer;

            if (m_LoadTimer <= 50)
            {
                if (m_LoadTimer == 2)
                {
                    GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().StartSession();
                }
            }
            else
            {
                if (m_Frame > 3)
                { 
                    m_LoadTimer = -1;
                }
            }
        }
        else
        {
            // After loading, the intro and camera follow the settings popup: the intro at height
            // 430 while the popup is closed, hidden with the camera at 0 while it is open. Each
            // branch acts only on a change.
            if (!m_POPSetting.gameObject.activeSelf)
            {
                if(!m_UIIntro.gameObject.activeSelf)
                { 
                    m_UIIntro.gameObject.SetActive(true);

                    m_TempVec.Set(2000, 430, 0);
                    m_Camera.transform.localPosition = m_TempVec;
                }
            }
            else
            {
                if (m_UIIntro.gameObject.activeSelf)
                {
                    m_UIIntro.gameObject.SetActive(false);

                    m_TempVec.Set(2000, 0, 0);
                    m_Camera.transform.localPosition = m_TempVec;
                }

            }
        }
    }

    void UpdateTouchEffect()
    {
        if (m_UIPrivacy.gameObject.activeSelf)
            return;

        m_TouchTime += Time.deltaTime;

        // The prompt appears 0.5 s after the privacy panel is gone, and only until the game
        // starts.
        if (m_TouchTime >= 0.5f && !m_Start)
        {
            if (!m_UITextTouch.gameObject.activeSelf)
            {
                m_UITextTouch.gameObject.SetActive(true);
            }
            if (!m_UITouch.gameObject.activeSelf)
            {
                m_UITouch.gameObject.SetActive(true);
            }


            m_Timer++;

            // Frame-based 40-step blink, so its speed follows the frame rate. Steps 0–19 fade the
            // text from 1.0 to 0.43, and steps 20–39 raise it from 0.4 to 0.97.
            int timer = m_Timer % 40;

            if (timer < 20)
            {
                float tempAlpha = 1.0f - (0.03f * timer);
                m_UITextTouch.alpha = tempAlpha;
            }
            else
            {
                float tempAlpha = 0.4f + (0.03f * (timer - 20));
                m_UITextTouch.alpha = tempAlpha;
            }
        }

    }

    void UpdateTitleEffect()
    {
        m_EffectFrame += Time.deltaTime;

        // Every 3 s, the sparkle restarts at frame 1 and is shown.
        if (m_EffectFrame >= 3.0f)
        {
            m_EffectFrame = 0.0f;
            m_EffectTimer = 1;
            m_TitleEffect.gameObject.SetActive(true);
        }

        if(m_EffectTimer > 0)
        {
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("title_");
            m_TempStr.Append(m_EffectTimer.ToString());

            m_TitleEffect.spriteName = m_TempStr.ToString();

            m_EffectTimer++;

            // Frames title_1 to title_6 show one per Update. After title_6 the counter reaches 7,
            // the effect hides and stays idle until the next 3 s mark.
            if(m_EffectTimer == 7)
            {
                m_EffectTimer = 0;
                m_TitleEffect.gameObject.SetActive(false);
            }

        }



    }


}

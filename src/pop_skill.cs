/*
 * A skill popup that shows four skill icons with their upgrade percentages and keeps the selected
 * skill in the static gSkill. The selected skill can be activated in three ways: paying 500 cash
 * through pop_skill_confirm, starting a rewarded video while fewer than 5 free uses are counted,
 * or an in-app purchase through pop_skill_confirm_buy. The calls must come in order: Init finds
 * the UI nodes and clones the icons, Load fills the descriptions, LoadEnd parks the popup, and
 * Open shows it. Update runs the per-frame work: the open bounce, the use flash, the free-use
 * countdown and the back key. The static BuySuccess methods reach the popup by its scene path to
 * show the finished overlay.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class pop_skill : MonoBehaviour
{
    /// <summary>
    /// The selected skill is shared statically, and StartUseSkill, OnClick_Free and the free-time
    /// accessors all act on whatever it holds.
    /// </summary>
    public static Datamanager.SKILL gSkill; 

    /// <summary>
    /// This builder is reused for every label built here, and each use clears it first so old text
    /// does not carry over.
    /// </summary>
    StringBuilder m_TempStr = new StringBuilder();

    private UISprite m_UIPOP; 
    private UISprite m_UIFocus; 
    private UISprite m_UIEffect;
    private UILabel m_UIFreeTime;
    private UILabel m_UIFreeCount;
    /// <summary>
    /// Holds four clones of the template icon, indexed by the integer value of Datamanager.SKILL.
    /// </summary>
    private icon_skill[] m_UISkill;
    
    private pop m_POP;
    private Vector3 m_TempVec;
    private page_field m_PageField;

    /// <summary>
    /// Purchase overlay with three child states: in progress, finished, and finished with bonus.
    /// </summary>
    private UnityEngine.GameObject m_UINetwork;
    private UnityEngine.GameObject m_UINetworkIng;
    private UnityEngine.GameObject m_UINetworkFinish;
    private UnityEngine.GameObject m_UINetworkFinishWithBonus;

    private UISprite m_UIforever;
    private UISprite m_UISkillCash;
    private UISprite m_UISkillFree;
    private UISprite m_UIBuffNo1;
    private UISprite m_UIBuffNo2;
    private UISprite m_UIBuffNo3;

    private pop_skill_confirm m_POPSkillConfirm;
    private pop_skill_confirm_buy m_POPSkillBuyConfirm;

    /// <summary>
    /// Frame counters for the use flash and the open bounce; 0 means idle and 1 starts the
    /// animation.
    /// </summary>
    private int m_UPEffect;
    private int m_OpenTimer;

    /// <summary>
    /// Descriptions in SPEED, ATT, JEWEL, PET order, matching the upgrade indexes 0 to 3 used in
    /// RefreshInfo.
    /// </summary>
    private string[] m_Text = new string[4];
    private string m_StrFreeTime = string.Empty;
    /// <summary>
    /// Init and Load must have run first. Open selects SPEED, starts the bounce in UpdateOpen,
    /// resets the purchase overlay and shows the layout for the current VIP state.
    /// </summary>
    public void Open()
    {
        this.gameObject.SetActive(true);

        SetFocus(Datamanager.SKILL.SPEED);

        m_OpenTimer = 1;

        OnClick_CloseNetwork();
        RefreshSkillButtonInfo();
    }
    void RefreshSkillButtonInfo()
    {
        // A VIP value of "SKILL_VIP" moves the panel to y -90 and shows only the forever sprite;
        // any other value moves it to y 100 and shows the cash button, free button and buff
        // sprites instead.
        if (DEF.gSkillVIP.Equals("SKILL_VIP"))
        {
            m_TempVec.Set(0.0f, -90f, 0f);
            m_UIPOP.transform.localPosition = m_TempVec;

            m_UIforever.gameObject.SetActive(true);
            m_UISkillCash.gameObject.SetActive(false);
            m_UISkillFree.gameObject.SetActive(false);
            m_UIBuffNo1.gameObject.SetActive(false);
            m_UIBuffNo2.gameObject.SetActive(false);
            m_UIBuffNo3.gameObject.SetActive(false);
        }
        else
        {
            m_TempVec.Set(0.0f, 100f , 0f);
            m_UIPOP.transform.localPosition = m_TempVec;

            m_UIforever.gameObject.SetActive(false);
            m_UISkillCash.gameObject.SetActive(true);
            m_UISkillFree.gameObject.SetActive(true);
            m_UIBuffNo1.gameObject.SetActive(true);
            m_UIBuffNo2.gameObject.SetActive(true);
            m_UIBuffNo3.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Stores the choice, refreshes all four labels and moves the focus frame 135 units down per
    /// skill index: index 2 gives y = 13 - 270 = -257.
    /// </summary>
    public bool SetFocus(Datamanager.SKILL nSort)
    {
        gSkill = nSort;
        RefreshInfo();

        
        m_TempVec.Set(-227f, 13f - 135f * (int)nSort, 0f);
        m_UIFocus.transform.localPosition = m_TempVec;

        m_UISkill[((int)nSort)].setFocus();

        if (gSkill == nSort)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Each label is the description plus the upgrade effect as a rounded percentage: an effect of
    /// 0.153 gives 15.3, which rounds to 15 and shows as "desc ( 15% )".
    /// </summary>
    public void RefreshInfo()
    {
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(m_Text[0]);
        m_TempStr.Append(" ( ");
        m_TempStr.Append(Mathf.Round((float)(DEF_Balancing_Emble.getHeroUpgradeEffect(0, DEF.getHeroUpgrade(0)) * 100)));
        m_TempStr.Append("% )");
        m_UISkill[(int)Datamanager.SKILL.SPEED].setText(m_TempStr.ToString());

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(m_Text[1]);
        m_TempStr.Append(" ( ");
        m_TempStr.Append(Mathf.Round((float)(DEF_Balancing_Emble.getHeroUpgradeEffect(1, DEF.getHeroUpgrade(1)) * 100)));
        m_TempStr.Append("% )");
        m_UISkill[(int)Datamanager.SKILL.ATT].setText(m_TempStr.ToString());

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(m_Text[2]);
        m_TempStr.Append(" ( ");
        m_TempStr.Append(Mathf.Round((float)(DEF_Balancing_Emble.getHeroUpgradeEffect(2, DEF.getHeroUpgrade(2)) * 100)));
        m_TempStr.Append("% )");
        m_UISkill[(int)Datamanager.SKILL.JEWEL].setText(m_TempStr.ToString());

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(m_Text[3]);
        m_TempStr.Append(" ( ");
        m_TempStr.Append(Mathf.Round((float)(DEF_Balancing_Emble.getHeroUpgradeEffect(3, DEF.getHeroUpgrade(3)) * 100)));
        m_TempStr.Append("% )");
        m_UISkill[(int)Datamanager.SKILL.PET].setText(m_TempStr.ToString());
    }
    /// <summary>
    /// Briefly activates the object while copying the global descriptions, then hides it again; it
    /// must follow Init, because Init clears m_Text.
    /// </summary>
    public void Load()
    {
        this.gameObject.SetActive(true);

        m_Text[0] = GLOBAL.SKILL_DESC_SPEED;
        m_Text[1] = GLOBAL.SKILL_DESC_ATT;
        m_Text[2] = GLOBAL.SKILL_DESC_JEWEL;
        m_Text[3] = GLOBAL.SKILL_DESC_PET;

        this.gameObject.SetActive(false);
    }
    /// <summary>
    /// This only opens the confirmation; the cash is spent in StartUseSkill once the confirmation's
    /// OK is pressed.
    /// </summary>
    public void OnClick_Use_60()
    {
        m_POPSkillConfirm.Open(gSkill);
    }
    /// <summary>
    /// Costs 500 cash, and nothing is charged unless page_field.StartSkillEffect accepts the
    /// selected skill. On success the flash starts, mission 0 completes, the selected icon gets
    /// 21600 and the state is saved. Too little cash opens an alert instead.
    /// </summary>
    public void StartUseSkill()
    {
        int nCash = 500;
        if (DEF.Cash >= nCash)
        {
            if (m_PageField.StartSkillEffect((int)gSkill))
            {
                m_UPEffect = 1;

                DEF_MISSION.MissionComplete(0);

                // 캐쉬 차감하기
                DEF.UseCash(-nCash);


                if (gSkill == Datamanager.SKILL.JEWEL)
                {
                    m_UISkill[(int)Datamanager.SKILL.JEWEL].OnClick_Use(21600);
                }
                else if (gSkill == Datamanager.SKILL.ATT)
                {
                    m_UISkill[(int)Datamanager.SKILL.ATT].OnClick_Use(21600);
                }
                else if (gSkill == Datamanager.SKILL.SPEED)
                {
                    m_UISkill[(int)Datamanager.SKILL.SPEED].OnClick_Use(21600);
                }
                else if (gSkill == Datamanager.SKILL.PET)
                {
                    m_UISkill[(int)Datamanager.SKILL.PET].OnClick_Use(21600);
                }
                DEF.SAVE();
            }
        }
        else
        {
            m_POP.Open("alert_less_cash");
        }
    }
    /// <summary>
    /// Allowed only while fewer than 5 free uses are counted. It only starts the rewarded video for
    /// the selected skill and grants nothing itself; if the video cannot be shown, an alert opens.
    /// </summary>
    public void OnClick_Free()
    {
        if (Datamanager.getSkillFreeCount() < 5)
        {
            if (gSkill == Datamanager.SKILL.JEWEL)
            {
                if (MyUnityAds.ShowUnityAds(MyUnityAds.FROM.FREE_SKILL_JEWEL) == false)
                {
                    m_POP.Open("alert_not_ready_video");
                }
            }
            else if (gSkill == Datamanager.SKILL.ATT)
            {
                if (MyUnityAds.ShowUnityAds(MyUnityAds.FROM.FREE_SKILL_ATT) == false)
                {
                    m_POP.Open("alert_not_ready_video");
                }
                
            }
            else if (gSkill == Datamanager.SKILL.SPEED)
            {
                if (MyUnityAds.ShowUnityAds(MyUnityAds.FROM.FREE_SKILL_SPEED) == false)
                {
                    m_POP.Open("alert_not_ready_video");
                }
                
            }
            else if (gSkill == Datamanager.SKILL.PET)
            {
                if (MyUnityAds.ShowUnityAds(MyUnityAds.FROM.FREE_SKILL_PET) == false)
                {
                    m_POP.Open("alert_not_ready_video");
                }
            }
        }
    }
    public void OnClick_Close()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the in-progress overlay, then buys directly when
    /// DEF_DEVICE.CheckNonRenewableProductRestore returns true, or asks first through the buy
    /// confirmation with sort 0.
    /// </summary>
    public void OnClick_Buy()
    {
        m_UINetwork.gameObject.SetActive(true);
        m_UINetworkIng.gameObject.SetActive(true);
        m_UINetworkFinish.gameObject.SetActive(false);
        m_UINetworkFinishWithBonus.gameObject.SetActive(false);

        if (DEF_DEVICE.CheckNonRenewableProductRestore(m_POP))
            MyIAP.GetInstance().BuyItem("package_skill", "IOS_SKILL");
        else
            m_POPSkillBuyConfirm.Open(0);
    }
    /// <summary>
    /// Same flow as OnClick_Buy but for the monthly product, using sort 1 in the confirmation.
    /// </summary>
    public void OnClick_Buy_Month()
    {
        m_UINetwork.gameObject.SetActive(true);
        m_UINetworkIng.gameObject.SetActive(true);
        m_UINetworkFinish.gameObject.SetActive(false);
        m_UINetworkFinishWithBonus.gameObject.SetActive(false);

        if (DEF_DEVICE.CheckNonRenewableProductRestore(m_POP))
            MyIAP.GetInstance().BuyItem("monthly_vip_skill", "SKILL_VIP_RENEWABLE");
        else
            m_POPSkillBuyConfirm.Open(1);
    }
    /// <summary>
    /// Hides the overlay but leaves the in-progress child active and both finish children hidden,
    /// so the next purchase starts from that state.
    /// </summary>
    public void OnClick_CloseNetwork()
    {
        m_UINetwork.gameObject.SetActive(false);
        m_UINetworkIng.gameObject.SetActive(true);
        m_UINetworkFinish.gameObject.SetActive(false);
        m_UINetworkFinishWithBonus.gameObject.SetActive(false);
    }
    /// <summary>
    /// Static, so a purchase callback can call it without an instance. It starts all four skills
    /// with 21600 and reveals the finish child by its scene path, so renaming any node on that path
    /// breaks the lookup.
    /// </summary>
    public static void BuySuccess()
    {
        Datamanager.SkillStart(Datamanager.SKILL.ATT, (21600));
        Datamanager.SkillStart(Datamanager.SKILL.SPEED, (21600));
        Datamanager.SkillStart(Datamanager.SKILL.JEWEL, (21600));
        Datamanager.SkillStart(Datamanager.SKILL.PET, (21600));

        GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_skill").Find("network").Find("finish").gameObject.SetActive(true);
    }
    /// <summary>
    /// Monthly variant: calls DEF.UseCashIAP(10000), starts all four skills with 2592000 and
    /// reveals the bonus finish child.
    /// </summary>
    public static void BuySuccessMonth()
    {
        DEF.UseCashIAP(10000);

        Datamanager.SkillStart(Datamanager.SKILL.ATT, (2592000));
        Datamanager.SkillStart(Datamanager.SKILL.SPEED, (2592000));
        Datamanager.SkillStart(Datamanager.SKILL.JEWEL, (2592000));
        Datamanager.SkillStart(Datamanager.SKILL.PET, (2592000));

        GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_skill").Find("network").Find("finish_bonus").gameObject.SetActive(true);
    }

    /// <summary>
    /// Returns the free-use timestamp of the selected skill in DateTime ticks, where 0 means ready;
    /// a skill that matches no branch yields 1.
    /// </summary>
    private long getSkillFreeTime()
    {
        if (gSkill == Datamanager.SKILL.JEWEL)
        {
            return DEF.gSkillJEWELFreeTime;
        }
        else if (gSkill == Datamanager.SKILL.ATT)
        {
            return DEF.gSkillATTFreeTime;
        }
        else if (gSkill == Datamanager.SKILL.SPEED)
        {
            return DEF.gSkillSPDFreeTime;
        }
        else if (gSkill == Datamanager.SKILL.PET)
        {
            return DEF.gSkillPETFreeTime;
        }

        return 1;
    }

    /// <summary>
    /// Writes the timestamp for the selected skill only; the other skills keep theirs.
    /// </summary>
    private void setSkillFreeTime(long nTime)
    {
        if (gSkill == Datamanager.SKILL.JEWEL)
        {
            DEF.gSkillJEWELFreeTime = nTime;
        }
        else if (gSkill == Datamanager.SKILL.ATT)
        {
            DEF.gSkillATTFreeTime = nTime;
        }
        else if (gSkill == Datamanager.SKILL.SPEED)
        {
            DEF.gSkillSPDFreeTime = nTime;
        }
        else if (gSkill == Datamanager.SKILL.PET)
        {
            DEF.gSkillPETFreeTime = nTime;
        }
    }

    /// <summary>
    /// Must run before any other method. It looks up the scene nodes, hands itself to both
    /// confirmation popups, clones the template icon four times under the same parent with Init(i),
    /// hides the template, clears the descriptions, and activates the popup at (10000, 10000).
    /// </summary>
    public void Init()
    {
        m_PageField = UnityEngine.GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_POP = UnityEngine.GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UIFocus = m_UIPOP.transform.Find("focus").GetComponent<UISprite>();
        m_UIEffect = m_UIFocus.transform.Find("effect").GetComponent<UISprite>();
        m_UIFreeTime = transform.Find("pop").Find("button_buy_free").Find("wait_time").GetComponent<UILabel>();
        m_UIFreeCount = transform.Find("pop").Find("button_buy_free").Find("wait_time").Find("count").GetComponent<UILabel>();

        m_POPSkillConfirm = m_UIPOP.transform.Find("pop_skill_confirm").GetComponent<pop_skill_confirm>();
        m_POPSkillConfirm.Init(this);

        m_POPSkillBuyConfirm = m_UIPOP.transform.Find("pop_skill_confirm_buy").GetComponent<pop_skill_confirm_buy>();
        m_POPSkillBuyConfirm.Init(this);

        m_UINetwork = transform.Find("network").gameObject;
        m_UINetworkIng = m_UINetwork.transform.Find("ing").gameObject;
        m_UINetworkFinish = m_UINetwork.transform.Find("finish").gameObject;
        m_UINetworkFinishWithBonus = m_UINetwork.transform.Find("finish_bonus").gameObject;

        m_UISkill = new icon_skill[4];
        icon_skill tempICON = m_UIPOP.transform.Find("icon").GetComponent<icon_skill>();

        for (int i = 0; i < m_UISkill.Length; i++)
        {
            m_UISkill[i] = (icon_skill)Instantiate(tempICON, tempICON.transform.position, Quaternion.identity);
            m_UISkill[i].transform.parent = tempICON.transform.parent;
            m_UISkill[i].transform.localScale = new Vector3(1f, 1f, 1f);
            m_UISkill[i].Init(i);
        }
        tempICON.gameObject.SetActive(false);

        for (int i = 0; i < 4; i++)
        {
            m_Text[i] = string.Empty;
        }

        this.gameObject.SetActive(true);

        m_TempVec.Set(10000f, 10000f, 0f);
        transform.localPosition = m_TempVec;

        m_UIforever = transform.Find("pop").Find("foever").GetComponent<UISprite>();
        m_UISkillCash = transform.Find("pop").Find("button_buy_60").GetComponent<UISprite>();
        m_UISkillFree = transform.Find("pop").Find("button_buy_free").GetComponent<UISprite>();
        m_UIBuffNo1 = transform.Find("pop").Find("buff").GetComponent<UISprite>();
        m_UIBuffNo2 = transform.Find("pop").Find("buff_vip").GetComponent<UISprite>();
        m_UIBuffNo3 = transform.Find("pop").Find("buff_free").GetComponent<UISprite>();
    }
    /// <summary>
    /// Hides the popup and moves it to (2000, 275).
    /// </summary>
    public void LoadEnd()
    {
        this.gameObject.SetActive(false);

        m_TempVec.Set(2000f, 275f, 0f);
        transform.localPosition = m_TempVec;
    }
    /// <summary>
    /// For the selected skill's timer only, stores nSecond as the maximum and the current system
    /// time as the start.
    /// </summary>
    void setTimeReady(int nSecond)
    {
        if (gSkill == Datamanager.SKILL.ATT)
        {
            DEF.gATTTimeMax = nSecond;
            DEF.gATTTime = DEF.GetSystemTime();
        }
        else if (gSkill == Datamanager.SKILL.SPEED)
        {
            DEF.gSPDTimeMax = nSecond;
            DEF.gSPDTime = DEF.GetSystemTime();
        }
        else if(gSkill == Datamanager.SKILL.JEWEL)
        {
            DEF.gGOLDTimeMax = nSecond;
            DEF.gGOLDTime = DEF.GetSystemTime();
        }
        else if (gSkill == Datamanager.SKILL.PET)
        {
            DEF.gPETTimeMax = nSecond;
            DEF.gPETTime = DEF.GetSystemTime();
        }
    }
    /// <summary>
    /// The back key flag is cleared after closing, so one press is handled once.
    /// </summary>
    void Update()
    {
        UpEffect();
        UpdateOpen();
        UpdateFreeSkill();

        if (DEF.gBACKKEY)
        {
            OnClick_Close();

            DEF.gBACKKEY = false;
        }
    }
    /// <summary>
    /// Flash on the focus frame after a paid use: at count 2 alpha is 0.2 - 0.04 = 0.16 and falls
    /// 0.02 per frame. At count 10 alpha returns to 1, the effect is hidden and its sprite is reset
    /// to shop_once.
    /// </summary>
    void UpEffect()
    {
        if (m_UPEffect > 0)
        {
            m_UPEffect++;
            m_UIEffect.gameObject.SetActive(true);
            m_UIEffect.spriteName = "basic_round";
            m_UIEffect.alpha = 0.2f - (m_UPEffect * 0.02f);

            if (m_UPEffect == 10)
            {
                m_UIEffect.alpha = 1f;
                m_UIEffect.gameObject.SetActive(false);
                m_UIEffect.spriteName = "shop_once";
            }
        }
    }
    /// <summary>
    /// Bounce on open: nCount 0 gives a scale of 0.98, rising 0.01 per frame to 1.03 at 5, then
    /// falling to 1.00 at 8. At 9 the timer resets to 0 and the scale is set to 1.
    /// </summary>
    void UpdateOpen()
    {
        if (m_OpenTimer > 0)
        {
            m_OpenTimer++;
            int nCount = m_OpenTimer - 2;

            float nScale = 1.0f;
            if (nCount < 6)
            {
                nScale = 0.98f + (nCount * 0.01f);
            }
            else if (nCount < 9)
            {
                nScale = 1.02f - ((nCount - 6) * 0.01f);
            }
            else
            {
                m_OpenTimer = 0;
            }
            m_TempVec.Set(nScale, nScale, nScale);
            m_UIPOP.transform.localScale = m_TempVec;
        }
    }
    void UpdateFreeSkill()
    {
        if (getSkillFreeTime() > 0)
        {
            if (!m_UIFreeTime.gameObject.activeSelf)
                m_UIFreeTime.gameObject.SetActive(true);

            // Ticks are 100 ns, so dividing by 10,000,000 gives seconds, and nTime is what remains
            // of 600 seconds: a stamp 700 seconds old gives -100.
            long nTime = (600) - (((long)System.DateTime.UtcNow.Ticks - getSkillFreeTime()) / 10000000);
            m_StrFreeTime = DEF.GetIngTimeFormat(nTime);

            // When the formatter returns null, the stamp moves forward 10 minutes in ticks and one
            // free count is taken. If Datamanager.minusSkillFreeCount returns false, the stamp is
            // cleared to 0, which shows READY.
            if (m_StrFreeTime == null)
            {
                setSkillFreeTime(getSkillFreeTime() + (10L * 60 * 10000000));

                if (Datamanager.minusSkillFreeCount() == false)
                {
                    setSkillFreeTime(0);
                }
            }
            else
            {
                m_UIFreeTime.text = m_StrFreeTime;
            }
        }
        else
        {
            m_UIFreeTime.text = "READY";
        }

        // Count label, shown for example as "3 / 5".
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(Datamanager.getSkillFreeCount());
        m_TempStr.Append(" / 5");
        m_UIFreeCount.text = m_TempStr.ToString();
    }
}

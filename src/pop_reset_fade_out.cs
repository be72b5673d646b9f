/*
 * Shows a result popup after a reset. Open fills the labels and relic markers, rolls for a costume
 * ticket, grants or previews an honor emblem, saves, and then starts a fade-in that Update
 * advances one frame at a time. When the fade-in ends, a cloud backup runs and the inner panel is
 * shown and plays its motion. A close click starts a fade-out after a short delay; when it ends,
 * the reset popup is closed and the ranking popup may open. Awake must run before Open, because
 * Open uses the child references that Awake looks up by name.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using ScottGarland;

public class pop_reset_fade_out : MonoBehaviour {
    int m_Page = 0;
    UISprite m_UIPOP = null;
    motion_pop m_UIPOPBase = null;
    UILabel m_UIEmble = null;
    UILabel m_UIDimention = null;
    UILabel m_UIPoint = null;
    UILabel m_UIPointVIP = null;
    UISprite[] m_UIRelice = new UISprite[5];
    UISprite[] m_UIReliceOn = new UISprite[5];
    UISprite m_UIHonorEmble = null;
    UISprite m_UIHonorLock = null;
    UILabel m_UIHonorLevel = null;
    UILabel m_UIHonorName = null;

    UISprite m_UICostumeScroll = null;
    UISprite m_UICostumeScrollSuccess = null;
    UISprite m_UICostumeScrollFail = null;

    pop_reset m_POPReset = null;
    pop_ranking m_POPRanking = null;

    /// <summary>
    /// These are frame counters for the fades. Zero means idle, and any positive value means the
    /// fade is running and grows by one each Update.
    /// </summary>
    int m_OpenTimer = 0;
    int m_CloseTimer = 0;

    System.Text.StringBuilder m_TempStr = new StringBuilder();

    public void Open(BigInteger nEmble, long nDimention, int nPoint, int nPointVIP, bool nRelice1, bool nRelice2, bool nRelice3, bool nRelice4, bool nRelice5, int nStage)
    {
        gameObject.SetActive(true);

        this.m_OpenTimer = 1;

        m_UIPOP.alpha = 0f;
        m_UIPOPBase.gameObject.SetActive(false);

        m_Page = 0;
        m_UIEmble.gameObject.SetActive(false);
        m_UIDimention.gameObject.SetActive(false);
        m_UIPoint.gameObject.SetActive(false);
        m_UIPointVIP.gameObject.SetActive(false);

        m_UIEmble.text = DEF_String.ShowShort(nEmble.ToString());
        m_UIDimention.text = nDimention.ToString();
        m_UIPoint.text = nPoint.ToString();
        m_UIPointVIP.text = nPointVIP.ToString();

        // The relic tint comes from the global DEF.gRelic array, not from the nRelice flags: a
        // nonzero entry is drawn white and a zero entry black. The flags only switch the "on"
        // overlays below.
        for (int i = 0; i < 5; i++)
        {
            if (DEF.gRelic[i] == 0)
            {
                m_UIRelice[i].color = UG.COLOR(0, 0, 0);
            }
            else
            {
                m_UIRelice[i].color = UG.COLOR(255, 255, 255);
            }
        }

        // Every overlay is hidden first, so overlays switched on by an earlier Open do not stay
        // lit when this call's flag is false.
        m_UIReliceOn[0].gameObject.SetActive(false);
        m_UIReliceOn[1].gameObject.SetActive(false);
        m_UIReliceOn[2].gameObject.SetActive(false);
        m_UIReliceOn[3].gameObject.SetActive(false);
        m_UIReliceOn[4].gameObject.SetActive(false);
        if(nRelice1 == true)
        {
            m_UIReliceOn[0].gameObject.SetActive(true);
        }
        if (nRelice2 == true)
        {
            m_UIReliceOn[1].gameObject.SetActive(true);
        }
        if (nRelice3 == true)
        {
            m_UIReliceOn[2].gameObject.SetActive(true);
        }
        if (nRelice4 == true)
        {
            m_UIReliceOn[3].gameObject.SetActive(true);
        }
        if (nRelice5 == true)
        {
            m_UIReliceOn[4].gameObject.SetActive(true);
        }


        m_UICostumeScroll.alpha = 0.2f;
        m_UICostumeScrollSuccess.gameObject.SetActive(false);
        m_UICostumeScrollFail.gameObject.SetActive(false);

        // Random.Range(0, 1000) gives 0..999, and modulo 100 folds that evenly to 0..99. With a
        // success percent of 30, the rolls 0..29 win, which is 30 of the 100 values.
        int tRandom = Random.Range(0, 1000)%100;
        int tSuccessPercent = DEF_COSTUME.GET_PERCENT_TO_GET(nStage); 
        DEF.DEBUG("Random : " + tRandom);
        DEF.DEBUG("tSuccessPercent : " + tSuccessPercent);

        // On success, one super ticket is added and the scroll goes to full alpha with the success
        // effect. Otherwise it stays dimmed at 0.2 with the fail effect.
        if (tRandom < tSuccessPercent)
        {
            DEF.COSTUME_SUPER_TICKET += 1;
            m_UICostumeScroll.alpha = 1f;
            m_UICostumeScrollSuccess.gameObject.SetActive(true);
        }
        else
        {
            m_UICostumeScrollFail.gameObject.SetActive(true);
        }

        // Below stage 500, a locked level-1 CRT emblem is shown with the condition text, and
        // nothing is granted or saved here.
        if (nStage < 500)
        {
            m_UIHonorEmble.spriteName = DEF_Balancing_Emble.getSpriteEmble(DEF_Balancing_Emble.HONOR_EMBLE.CRT, 0);
            m_UIHonorLock.gameObject.SetActive(true);
            m_UIHonorLevel.text = "LV.1";
            m_UIHonorName.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_HONOR_GET_CONDITION);
        }
        else
        {
            // The level is zero-based, and the label shows tLevel+1, so a level of 2 reads "LV.3".
            int tLevel = DEF_Balancing_Emble.getHonorEmbleLevel(nStage);
            int tIdx = DEF_Balancing_Emble.getHonorEmbleRandomSort();
            m_UIHonorEmble.spriteName = DEF_Balancing_Emble.getSpriteEmble((DEF_Balancing_Emble.HONOR_EMBLE)tIdx, tLevel);
            m_UIHonorLock.gameObject.SetActive(false);
            // The shared builder is cleared so that text from an earlier Open is not carried into
            // this label.
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("LV.");
            m_TempStr.Append((tLevel+1).ToString());
            m_UIHonorLevel.text = m_TempStr.ToString();
            m_UIHonorName.text = GLOBAL.HONOR_EMBLE[tIdx];
            // The emblem is granted only in this branch, and DEF.SAVE stores it straight away.
            DEF_Balancing_Emble.EmbleNacklaceADD((DEF_Balancing_Emble.HONOR_EMBLE)tIdx, tLevel);
            DEF.SAVE();
        }

        // This runs in both branches, so a ticket won in the roll above is written even when no
        // emblem is granted.
        DEF.SAVE_DEVICE();
    }

    public void OnClick_Close()
    {
        // Clicks are ignored while either fade is running, so the popup cannot close before it has
        // fully appeared.
        if (m_OpenTimer == 0 && m_CloseTimer == 0)
        {
            StartCoroutine(OnClick_Close_Button());
        }
    }

    IEnumerator OnClick_Close_Button()
    {
        // After the delay, setting the close counter hands the fade-out to UpdateClose.
        yield return new WaitForSeconds(0.15f);
        this.m_CloseTimer = 1;
        m_POPReset.OnClick_Hide();
        m_UIEmble.gameObject.SetActive(false);
        m_UIDimention.gameObject.SetActive(false);
        m_UIPoint.gameObject.SetActive(false);
        m_UIPointVIP.gameObject.SetActive(false);
        m_UIPOPBase.gameObject.SetActive(false);
        yield return null;
    }

    void Awake()
    {
        // These lookups use exact hierarchy names. GameObject.Find returns null if "UI Root" is
        // absent, and the chained access then throws.
        m_POPReset = GameObject.Find("UI Root").transform.Find("Camera").Find("pop_reset").GetComponent<pop_reset>();
        m_POPRanking = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_ranking").GetComponent<pop_ranking>();

        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();

        m_UIPOPBase = m_UIPOP.transform.Find("pop").GetComponent<motion_pop>();
        m_UIEmble = m_UIPOPBase.transform.Find("emble").GetComponent<UILabel>();
        m_UIDimention = m_UIPOPBase.transform.Find("dimention").GetComponent<UILabel>();
        m_UIPoint = m_UIPOPBase.transform.Find("point").GetComponent<UILabel>();
        m_UIPointVIP = m_UIPOPBase.transform.Find("point_vip").GetComponent<UILabel>();

        m_UIRelice[0] = m_UIPOPBase.transform.Find("relice1").GetComponent<UISprite>();
        m_UIRelice[1] = m_UIPOPBase.transform.Find("relice2").GetComponent<UISprite>();
        m_UIRelice[2] = m_UIPOPBase.transform.Find("relice3").GetComponent<UISprite>();
        m_UIRelice[3] = m_UIPOPBase.transform.Find("relice4").GetComponent<UISprite>();
        m_UIRelice[4] = m_UIPOPBase.transform.Find("relice5").GetComponent<UISprite>();

        m_UIReliceOn[0] = m_UIRelice[0].transform.Find("on").GetComponent<UISprite>();
        m_UIReliceOn[1] = m_UIRelice[1].transform.Find("on").GetComponent<UISprite>();
        m_UIReliceOn[2] = m_UIRelice[2].transform.Find("on").GetComponent<UISprite>();
        m_UIReliceOn[3] = m_UIRelice[3].transform.Find("on").GetComponent<UISprite>();
        m_UIReliceOn[4] = m_UIRelice[4].transform.Find("on").GetComponent<UISprite>();

        m_UIHonorEmble = m_UIPOPBase.transform.Find("honor_emble").GetComponent<UISprite>();
        m_UIHonorLock = m_UIHonorEmble.transform.Find("lock").GetComponent<UISprite>();
        m_UIHonorLevel = m_UIHonorEmble.transform.Find("level").GetComponent<UILabel>();
        m_UIHonorName = m_UIHonorEmble.transform.Find("name").GetComponent<UILabel>();

        m_UICostumeScroll = m_UIPOPBase.transform.Find("costume_scroll").GetComponent<UISprite>();
        m_UICostumeScrollSuccess = m_UICostumeScroll.transform.Find("effect_success").GetComponent<UISprite>();
        m_UICostumeScrollFail = m_UICostumeScroll.transform.Find("effect_fail").GetComponent<UISprite>();
    }

    void Update()
    {
        // Open gets in first, and the close guard waits for the open counter to reach zero, so in
        // normal use only one of the two updates has work to do in a frame.
        UpdateOpen();
        UpdateClose();
    }

    void UpdateOpen()
    {
        if (this.m_OpenTimer > 0)
        {
            this.m_OpenTimer++;
            // The counter starts at 1 and grows before use, so the alpha goes 0.1, 0.15, … and
            // reaches 1.0 on the frame the counter hits 20.
            float a = this.m_OpenTimer * 0.05f;
            this.m_UIPOP.alpha = a;

            if (this.m_OpenTimer >= 20)
            {
                // The backup and the reveal of the inner panel happen once, on the frame the
                // fade-in finishes, because the counter is then set back to zero.
                MyCloud.BackUpData();

                this.m_OpenTimer = 0;
                this.m_UIEmble.gameObject.SetActive(true);
                this.m_UIDimention.gameObject.SetActive(true);
                this.m_UIPoint.gameObject.SetActive(true);
                this.m_UIPointVIP.gameObject.SetActive(true);
                m_UIPOPBase.gameObject.SetActive(true);
                m_UIPOPBase.Play();

            }
        }
    }

    void UpdateClose()
    {
        if (this.m_CloseTimer > 0)
        {
            this.m_CloseTimer++;
            // The alpha is 1 minus 0.02 times the counter, and the first frame uses a counter of
            // 2, so it goes 0.96, 0.94, … and reaches 0 at 50.
            float a = (1f - this.m_CloseTimer * 0.02f);
            this.m_UIPOP.alpha = a;

            if (this.m_CloseTimer >= 50)
            {
                this.m_CloseTimer = 0;
                m_POPReset.OnClick_Close();

                // The ranking popup opens only when DEF.gRankingID has a length of at least 3.
                // Otherwise the flow ends with the reset popup closed.
                if (DEF.gRankingID.Length >= 3)
                {
                    m_POPRanking.Open();
                }
            }
        }
    }

}

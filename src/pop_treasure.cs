/*
 * Runs the treasure popup. Refresh tallies DEF.gTreasure by box code 1 to 4 into four counters and
 * slot labels. The per-slot buttons open pop_treasure_result on the first stored box of that code,
 * either to open it or, through the Delete variants, to remove it. Block toggles write
 * DEF.gBoxOff, which disables the open button for that slot; they can only be changed while 10 or
 * more boxes are held. Open and OpenAlert start a short scale pulse driven from Update, and
 * UpdateMakeKeyTime, called from elsewhere, grants keys over time once Awake has run.
 */
using UnityEngine;
using System.Text;

public class pop_treasure : MonoBehaviour
{
    pop m_POP;
    page_field m_PageField;
    pop_setting m_PageSetting;
    /// <summary>
    /// Set at the end of Awake; UpdateMakeKeyTime does nothing before then, because its label
    /// reference is not yet cached.
    /// </summary>
    bool m_Load = false;

    UISprite m_UIPOP;
    UIPanel m_UIPOPAlert;
    /// <summary>
    /// Per-slot widget arrays: slot 0 is treasure_free (box code 1), 1 is treasure_3 (code 2), 2 is
    /// treasure_2 (code 3) and 3 is treasure_1 (code 4).
    /// </summary>
    UILabel[] m_UITreasureCount = new UILabel[4];
    UILabel[] m_UITreasureNeedKey = new UILabel[4];
    UISprite[] m_UIButtonBlockOn = new UISprite[4];
    UISprite[] m_UIButtonBlockOff = new UISprite[4];
    UILabel m_UIKey;
    UILabel m_UIKeyTime;
    UILabel m_UITotal;
    UISprite m_UISizeUP;
    UISprite m_UISizeMax;

    StringBuilder m_TempStr = new StringBuilder();

    /// <summary>
    /// Counts from the last Refresh; the open and delete handlers test them, so they are only as
    /// current as that call.
    /// </summary>
    int m_FreeCount = 0;
    int m_ThreeCount = 0;
    int m_TwoCount = 0;
    int m_OneCount = 0;
    int m_TotalCount = 0;

    pop_treasure_result m_POPResult;

    /// <summary>
    /// Seconds accumulated toward the next key check; starting at 1 makes the first
    /// UpdateMakeKeyTime call check at once.
    /// </summary>
    float m_CheckFrame = 1f;

    public void OpenAlert()
    {
        gameObject.SetActive(true);
        // Only the alert panel is shown, but the pulse still scales the hidden main panel.
        m_OpenTimer = 1;

        m_UIPOP.gameObject.SetActive(false);
        m_UIPOPAlert.gameObject.SetActive(true);
    }

    /// <summary>
    /// Frame counter for the open pulse: 0 means idle, and Open and OpenAlert set it to 1 to
    /// restart it.
    /// </summary>
    int m_OpenTimer = 0;

    public void Open()
    {
        gameObject.SetActive(true);
        m_OpenTimer = 1;

        m_UIPOP.gameObject.SetActive(true);
        m_UIPOPAlert.gameObject.SetActive(false);

        RefreshBlockButton();
        Refresh();
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Refresh()
    {
        m_FreeCount = 0;
        m_ThreeCount = 0;
        m_TwoCount = 0;
        m_OneCount = 0;
        m_TotalCount = 0;

        // Codes outside 1 to 4 add to no slot counter, but any code of 0 or more still adds to
        // m_TotalCount; entries below 0 are counted nowhere.
        for (int i = 0; i < DEF.gTreasure.Length; i++)
        {
            if (DEF.gTreasure[i] == 1) m_FreeCount++;
            else if (DEF.gTreasure[i] == 2) m_ThreeCount++;
            else if (DEF.gTreasure[i] == 3) m_TwoCount++;
            else if (DEF.gTreasure[i] == 4) m_OneCount++;

            if (DEF.gTreasure[i] >= 0) m_TotalCount++;
        }

        m_TempStr.Remove(0, m_TempStr.Length);
        // "[ff0000]" is NGUI colour markup that turns a zero count red.
        if (m_FreeCount == 0) m_TempStr.Append("[ff0000]");
        m_TempStr.Append(m_FreeCount.ToString());
        m_UITreasureCount[0].text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        if (m_ThreeCount == 0) m_TempStr.Append("[ff0000]");
        m_TempStr.Append(m_ThreeCount.ToString());
        m_UITreasureCount[1].text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        if (m_TwoCount == 0) m_TempStr.Append("[ff0000]");
        m_TempStr.Append(m_TwoCount.ToString());
        m_UITreasureCount[2].text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        if (m_OneCount == 0) m_TempStr.Append("[ff0000]");
        m_TempStr.Append(m_OneCount.ToString());
        m_UITreasureCount[3].text = m_TempStr.ToString();

        int tTotal = m_FreeCount + m_ThreeCount + m_TwoCount + m_OneCount;

        // The arrow sprite is always hidden here; the size-up button hides once 10 or more entries
        // are counted.
        m_UISizeMax.gameObject.SetActive(false);
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("[FFCD00FF]");
        m_TempStr.Append(m_TotalCount.ToString());
        m_UITotal.text = m_TempStr.ToString();
        m_UISizeUP.gameObject.SetActive(true);
        if (m_TotalCount >= 10)
        {
            m_UISizeUP.gameObject.SetActive(false);
        }

        // Key label reads "current / max", with the current count in gold.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("[FFCD00FF]");
        m_TempStr.Append( DEF.gKey.ToString() );
        m_TempStr.Append("[-] / ");
        m_TempStr.Append( DEF.MAX_TREASURE_KEY().ToString() );
        m_UIKey.text = m_TempStr.ToString();
    }

    public void OnClick_BuyKey()
    {
        // Closes this popup and the settings popup before jumping to the shop tab.
        Close();
        m_PageSetting.Close();
        m_PageField.OnClick_GoShop_TapJewel(0);
    }

    public void OnClick_RemoveFieldTreasure()
    {
        m_PageField.RemoveTreasure();
        Close();
    }

    public void OnClick_Free()
    {
        // A blocked slot (DEF.gBoxOff above 0) cannot be opened; the Delete handlers skip this
        // check, so blocked boxes can still be removed.
        if (DEF.gBoxOff[0] > 0) return;

        // Code 1 maps to slot 0; the other handlers use codes 2, 3 and 4 for slots 1, 2 and 3.
        if (m_FreeCount > 0)
        {
            OpenResultPOP(1, false);
        }
    }

    public void OnClick_Three()
    {
        if (DEF.gBoxOff[1] > 0) return;

        if (m_ThreeCount > 0)
        {
            OpenResultPOP(2, false);
        }
    }

    public void OnClick_Two()
    {
        if (DEF.gBoxOff[2] > 0) return;

        if (m_TwoCount > 0)
        {
            OpenResultPOP(3, false);
        }
    }

    public void OnClick_One()
    {
        if (DEF.gBoxOff[3] > 0) return;

        if (m_OneCount > 0)
        {
            OpenResultPOP(4, false);
        }
    }

    public void OnClick_DeleteFree()
    {
        if (m_FreeCount > 0)
        {
            OpenResultPOP(1, true);
        }
    }

    public void OnClick_DeleteThree()
    {
        if (m_ThreeCount > 0)
        {
            OpenResultPOP(2, true);
        }
    }

    public void OnClick_DeleteTwo()
    {
        if (m_TwoCount > 0)
        {
            OpenResultPOP(3, true);
        }
    }

    public void OnClick_DeleteOne()
    {
        if (m_OneCount > 0)
        {
            OpenResultPOP(4, true);
        }
    }

    public void RefreshBlockButton()
    {
        // Redraws each slot from DEF.gBoxOff: 0 shows block_off with a full-opacity key cost, and
        // any other value shows block_on and fades the cost to 0.1.
        for (int i = 0; i < DEF.gBoxOff.Length; i++)
        {
            if (DEF.gBoxOff[i] == 0)
            {
                m_UIButtonBlockOff[i].gameObject.SetActive(true);
                m_UIButtonBlockOn[i].gameObject.SetActive(false);
                m_UITreasureNeedKey[i].alpha = 1f;
            }
            else
            {
                m_UIButtonBlockOff[i].gameObject.SetActive(false);
                m_UIButtonBlockOn[i].gameObject.SetActive(true);
                m_UITreasureNeedKey[i].alpha = 0.1f;
            }
        }
    }

    public void OnClick_BlockFree()
    {
        // Blocking can only be toggled with 10 or more boxes counted; below that, an alert opens
        // and DEF.gBoxOff is left unchanged. The toggle reads the current state from the block_on
        // sprite, and nothing here calls DEF.SAVE.
        if (m_TotalCount < 10)
        {
            m_POP.Open("alert_treasure_max");
            return;
        }

        int tIndex = 0;
        if (m_UIButtonBlockOn[tIndex].gameObject.activeSelf)
        {
            m_UIButtonBlockOff[tIndex].gameObject.SetActive(true);
            m_UIButtonBlockOn[tIndex].gameObject.SetActive(false);

            DEF.gBoxOff[tIndex] = 0;
        }
        else
        {
            m_UIButtonBlockOff[tIndex].gameObject.SetActive(false);
            m_UIButtonBlockOn[tIndex].gameObject.SetActive(true);

            DEF.gBoxOff[tIndex] = 1;
        }
        RefreshBlockButton();
    }

    public void OnClick_BlockThree()
    {
        // Same rule and toggle as OnClick_BlockFree, for slot 1 (box code 2).
        if (m_TotalCount < 10)
        {
            m_POP.Open("alert_treasure_max");
            return;
        }

        int tIndex = 1;
        if (m_UIButtonBlockOn[tIndex].gameObject.activeSelf)
        {
            m_UIButtonBlockOn[tIndex].gameObject.SetActive(false);
            m_UIButtonBlockOff[tIndex].gameObject.SetActive(true);

            DEF.gBoxOff[tIndex] = 0;
        }
        else
        {
            m_UIButtonBlockOn[tIndex].gameObject.SetActive(true);
            m_UIButtonBlockOff[tIndex].gameObject.SetActive(false);

            DEF.gBoxOff[tIndex] = 1;
        }
        RefreshBlockButton();
    }

    public void OnClick_BlockTwo()
    {
        // Same rule and toggle as OnClick_BlockFree, for slot 2 (box code 3).
        if (m_TotalCount < 10)
        {
            m_POP.Open("alert_treasure_max");
            return;
        }

        int tIndex = 2;
        if (m_UIButtonBlockOn[tIndex].gameObject.activeSelf)
        {
            m_UIButtonBlockOn[tIndex].gameObject.SetActive(false);
            m_UIButtonBlockOff[tIndex].gameObject.SetActive(true);

            DEF.gBoxOff[tIndex] = 0;
        }
        else
        {
            m_UIButtonBlockOn[tIndex].gameObject.SetActive(true);
            m_UIButtonBlockOff[tIndex].gameObject.SetActive(false);

            DEF.gBoxOff[tIndex] = 1;
        }
        RefreshBlockButton();
    }

    public void OnClick_BlockOne()
    {
        // Same rule and toggle as OnClick_BlockFree, for slot 3 (box code 4).
        if (m_TotalCount < 10)
        {
            m_POP.Open("alert_treasure_max");
            return;
        }

        int tIndex = 3;
        if (m_UIButtonBlockOn[tIndex].gameObject.activeSelf)
        {
            m_UIButtonBlockOn[tIndex].gameObject.SetActive(false);
            m_UIButtonBlockOff[tIndex].gameObject.SetActive(true);

            DEF.gBoxOff[tIndex] = 0;
        }
        else
        {
            m_UIButtonBlockOn[tIndex].gameObject.SetActive(true);
            m_UIButtonBlockOff[tIndex].gameObject.SetActive(false);

            DEF.gBoxOff[tIndex] = 1;
        }
        RefreshBlockButton();
    }

    public void OpenResultPOP(int nIndex, bool nRemove)
    {
        // Opens the first entry holding the given code. Callers only come here when that code's
        // count is above 0, so a match exists as long as DEF.gTreasure has not changed since
        // Refresh.
        int tIndex = 0;
        for (int i = 0; i< DEF.gTreasure.Length; i++)
        {
            if(nIndex == DEF.gTreasure[i])
            {
                tIndex = i;
                break;
            }
        }
        m_POPResult.Open(tIndex, nRemove);
    }

    public void OnClick_Max()
    {
        // Passes -1 as the entry index, with removal off.
        m_POPResult.Open(-1, false);
    }

    // Use this for initialization
    void Awake()
    {
        // References are found by fixed scene paths under "UI Root", so those objects must exist
        // when this component wakes.
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UIPOPAlert = transform.Find("pop_alert").GetComponent<UIPanel>();
        m_PageSetting = m_PageField.transform.Find("pop_setting").GetComponent<pop_setting>();

        m_POPResult = transform.Find("pop_treasure_result").GetComponent<pop_treasure_result>();

        m_UITreasureCount[0] = m_UIPOP.transform.Find("treasure_free").Find("count").GetComponent<UILabel>();
        m_UITreasureCount[1] = m_UIPOP.transform.Find("treasure_3").Find("count").GetComponent<UILabel>();
        m_UITreasureCount[2] = m_UIPOP.transform.Find("treasure_2").Find("count").GetComponent<UILabel>();
        m_UITreasureCount[3] = m_UIPOP.transform.Find("treasure_1").Find("count").GetComponent<UILabel>();

        m_UITreasureNeedKey[0] = m_UIPOP.transform.Find("treasure_free").Find("need_key").GetComponent<UILabel>();
        m_UITreasureNeedKey[1] = m_UIPOP.transform.Find("treasure_3").Find("need_key").GetComponent<UILabel>();
        m_UITreasureNeedKey[2] = m_UIPOP.transform.Find("treasure_2").Find("need_key").GetComponent<UILabel>();
        m_UITreasureNeedKey[3] = m_UIPOP.transform.Find("treasure_1").Find("need_key").GetComponent<UILabel>();

        m_UIButtonBlockOn[0] = m_UIPOP.transform.Find("treasure_free").Find("block_on").GetComponent<UISprite>();
        m_UIButtonBlockOn[1] = m_UIPOP.transform.Find("treasure_3").Find("block_on").GetComponent<UISprite>();
        m_UIButtonBlockOn[2] = m_UIPOP.transform.Find("treasure_2").Find("block_on").GetComponent<UISprite>();
        m_UIButtonBlockOn[3] = m_UIPOP.transform.Find("treasure_1").Find("block_on").GetComponent<UISprite>();

        m_UIButtonBlockOff[0] = m_UIPOP.transform.Find("treasure_free").Find("block_off").GetComponent<UISprite>();
        m_UIButtonBlockOff[1] = m_UIPOP.transform.Find("treasure_3").Find("block_off").GetComponent<UISprite>();
        m_UIButtonBlockOff[2] = m_UIPOP.transform.Find("treasure_2").Find("block_off").GetComponent<UISprite>();
        m_UIButtonBlockOff[3] = m_UIPOP.transform.Find("treasure_1").Find("block_off").GetComponent<UISprite>();

        m_UITotal = m_UIPOP.transform.Find("size").Find("count").GetComponent<UILabel>();
        m_UISizeUP = m_UIPOP.transform.Find("size").Find("buy").GetComponent<UISprite>();
        m_UISizeMax = m_UIPOP.transform.Find("size").Find("arrow").GetComponent<UISprite>();

        m_UIKey = m_UIPOP.transform.Find("key").Find("count").GetComponent<UILabel>();
        m_UIKeyTime = m_UIPOP.transform.Find("key").Find("time").GetComponent<UILabel>();

        m_Load = true;
    }

    // Update is called once per frame
    void Update()
    {
        UpdateOpen();
        // The back key closes this popup only when neither the result popup nor the general popup
        // is showing, leaving the press to them otherwise; the flag is cleared after closing.
        if( DEF.gBACKKEY && m_POPResult.gameObject.activeSelf == false && m_POP.gameObject.activeSelf == false )
        {
            Close();
            DEF.gBACKKEY = false;
        }
    }


    Vector3 m_TempVec;
    void UpdateOpen()
    {
        if (m_OpenTimer > 0)
        {
            // The counter advances each frame, and tTimer starts at 0 on the first step. Steps 0
            // to 5 grow the scale from 0.98 to 1.03, steps 6 to 8 give 1.02, 1.01 and 1.00, and at
            // step 9 the counter resets and the scale is set to exactly 1.
            m_OpenTimer++;


            int tTimer = m_OpenTimer - 2;
            float tScale = 1f;

            if (tTimer < 6)
            {
                tScale = 0.98f + tTimer * 0.01f;
            }
            else if (tTimer < 9)
            {
                tScale = 1.02f - (tTimer-6) * 0.01f;
            }
            else
            {
                m_OpenTimer = 0;
            }

            m_TempVec.Set(tScale, tScale, tScale);

            m_UIPOP.transform.localScale = m_TempVec;
            return;
        }
    }

    public void UpdateMakeKeyTime()
    {
        if (m_Load == false) return;

        // Throttles the key check to about once per second of frame time.
        m_CheckFrame += Time.deltaTime;
        if (m_CheckFrame < 1f)
        {
            return;
        }

        m_CheckFrame = 0f;

        // At the cap, the start time keeps tracking the present, so after a key is spent the next
        // one takes a full interval.
        if (DEF.gKey >= DEF.MAX_TREASURE_KEY())
        {
            DEF.gKeyTime = DEF.GetSystemTime();
        }
        else
        {
            long tElapseTick = DEF.GetSystemTime() - DEF.gKeyTime;
            // The interval is 300 × 10,000,000 units of DEF.GetSystemTime; the 1e-07 factor in the
            // label scales by the same 10,000,000, so the countdown starts at 300.
            long tNeedKeyTimer = 10000000L * 300;
            if (tElapseTick >= tNeedKeyTimer)
            {
                // Only one key is granted per check, and the start time resets to now, so elapsed
                // time beyond one interval is not carried over.
                DEF.gKeyTime = DEF.GetSystemTime();
                DEF.MakeKey();

                if (DEF.gKey >= DEF.MAX_TREASURE_KEY())
                {
                    // -1 and "MAX" mark a full key count; the next check at the cap resets the
                    // time to now.
                    DEF.gKeyTime = -1;
                    m_UIKeyTime.text = "MAX";
                }
                DEF.SAVE();
            }

            // The remaining time is shown only while below the cap, so "MAX" stays on the label
            // once it is reached.
            if (DEF.gKey < DEF.MAX_TREASURE_KEY())
                m_UIKeyTime.text = DEF.GetIngTimeFormat( (long)((tNeedKeyTimer - tElapseTick) * 1e-07f));
        }
    }
}

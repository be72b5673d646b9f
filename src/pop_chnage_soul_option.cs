/*
 * Popup that spends cash to re-roll a soul-mode weapon's options, with a change-then-confirm step,
 * and that resets the change counter with a ranking item plus cash once 50 changes are reached.
 * Init must run first: it finds every child widget and stores the list popup. Open stores the
 * weapon and calls Refresh, which rebuilds the button state from
 * DEF_SoulWeapon.SOUL_OPT_CHANGE_COUT. A confirmed change saves, closes this popup and then calls
 * StartChangeOPTION on the list popup.
 */
using UnityEngine;

public class pop_chnage_soul_option : MonoBehaviour {

    /// <summary>
    /// Set to 1000 by Refresh; it stays 0 until the first Refresh, that is, until Open.
    /// </summary>
    int m_NeedCash = 0;
    private struct_soulmode_weapon m_Weapon;
    private pop_soul_list m_POPList;

    private UISprite m_ButtonFirst;
    private UISprite m_ButtonOK;
    private UISprite m_ButtonNO;

    private UISprite m_ButtonReset;
    private UISprite m_ButtonResetOK;
    private UISprite m_ButtonResetNO;
    private UILabel m_TextCountScroll;

    private UILabel m_TextCash;
    private UILabel m_TextCash_Confirm;
    private UILabel m_TextCount;

    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();


    //----------------------------------------------//
    public void Open(struct_soulmode_weapon nWeapon)
    {
        m_Weapon = nWeapon;

        gameObject.SetActive(true);
        Refresh();

    }

    public void OnClick_Close()
    {
        gameObject.SetActive(false);
    }



    /// <summary>
    /// First step only: it checks cash and options, then swaps the first button for the OK/NO pair
    /// without spending anything.
    /// </summary>
    public void OnClick_ChangeOption()
    {
        if (DEF.Cash < m_NeedCash)
        {
            pop.GetInstance().Open("alert_less_cash");
            return;
        }

        int nLockNum = 0;
        // Counts the six option slots whose value is above zero; values {3,0,0,1,0,0} give 2 and
        // the flow goes on, while all zeros show the no-option alert.
        for (int i = 0; i < 6; i++)
        {
            int nValue = m_Weapon.GetOption(i);
            if (nValue > 0)
                nLockNum++;
        }

        if(nLockNum == 0)
        {
            pop.GetInstance().OpenByString(GLOBAL.GetString(GLOBAL.TAG.ALERT_NO_OPTION));
            return;
        }



        m_TextCount.gameObject.SetActive(false);

        m_ButtonFirst.gameObject.SetActive(false);
        m_ButtonOK.gameObject.SetActive(true);
        m_ButtonNO.gameObject.SetActive(true);


    }

    /// <summary>
    /// Cash is checked again because this is the step that spends it. The cap of 50 matches the
    /// threshold at which Refresh switches to the reset button.
    /// </summary>
    public void OnClick_ChangeOption_Confirm()
    {
        if (DEF.Cash < m_NeedCash)
        {
            pop.GetInstance().Open("alert_less_cash");
            return;
        }

        if (DEF_SoulWeapon.SOUL_OPT_CHANGE_COUT >= 50)
        {
            pop.GetInstance().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_OPTION_RESET));
            return;
        }

        // The cost goes to UseCash negated, the same way as in the reset path.
        DEF.UseCash(-m_NeedCash);
        DEF_SoulWeapon.SOUL_OPT_CHANGE_COUT++;

        // SAVE runs after both the counter increment and SetOption, so the saved data holds the
        // spent cash, the new count and the new options together.
        DEF_Balancing_SoulMode.SetOption(m_Weapon);

        DEF.SAVE();
        Refresh();

        // The popup is hidden before the list popup starts its option change.
        OnClick_Close();

        m_POPList.StartChangeOPTION();

    }

    /// <summary>
    /// Cancelling calls Refresh, which hides OK/NO and brings back the first button or the reset
    /// button.
    /// </summary>
    public void OnClick_Confirm_NO()
    {
        Refresh();
    }


    /// <summary>
    /// First step of the reset: no checks, only the button swap; the cost and the item are checked
    /// on confirm.
    /// </summary>
    public void OnClick_ResetOption()
    {
        m_TextCount.gameObject.SetActive(false);

        m_ButtonReset.gameObject.SetActive(false);
        m_ButtonResetOK.gameObject.SetActive(true);
        m_ButtonResetNO.gameObject.SetActive(true);
    }


    public void OnClick_Confirm_Reset_OK()
    {
        int nNeedCash = 2000;

        // The amount is checked against Cash and then taken with UseCash.
        if (DEF.Cash < nNeedCash)
        {
            pop.GetInstance().Open("alert_less_cash");
            return;
        }


        // The reset also needs one gRankingItemResetOption item. Cash is checked first, so a
        // player short of both sees only the cash alert.
        if (DEF.gRankingItemResetOption < 1)
        {
            pop.GetInstance().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.SOUL_CHANGE_OPT_TIP));
            return;
        }

        DEF.gRankingItemResetOption--;

        // The counter goes back to 0, so the following Refresh shows the change button again
        // instead of the reset button.
        DEF_SoulWeapon.SOUL_OPT_CHANGE_COUT = 0;
        DEF.UseCash(-nNeedCash);
        DEF.SAVE();
        Refresh();
    }


    public void OnClick_Confirm_Reset_NO()
    {
        Refresh();
    }


    //----------------------------------------------//
    private void Refresh()
    {
        // The cost is fixed at 1000 on every refresh.
        m_NeedCash = 1000;

        m_TextCash.text = m_NeedCash.ToString();
        m_TextCash_Confirm.text = m_NeedCash.ToString();

        // The "[C]" placeholder becomes the current change count; for example 12 turns "[C]" into
        // "12".
        m_TextCount.text = GLOBAL.SOUL_OPT_CHANGE_COUNT.Replace("[C]", DEF_SoulWeapon.SOUL_OPT_CHANGE_COUT.ToString());

        // All six buttons are hidden first, and then only the set that fits the counter is shown.
        m_ButtonFirst.gameObject.SetActive(false);
        m_ButtonOK.gameObject.SetActive(false);
        m_ButtonNO.gameObject.SetActive(false);

        m_ButtonReset.gameObject.SetActive(false);
        m_ButtonResetOK.gameObject.SetActive(false);
        m_ButtonResetNO.gameObject.SetActive(false);

        // At 50 or more the reset button appears with its item count; below 50 the change button
        // appears.
        if(DEF_SoulWeapon.SOUL_OPT_CHANGE_COUT >= 50)
        {
            m_TextCount.gameObject.SetActive(true);
            m_ButtonReset.gameObject.SetActive(true);

            // Clears the reused builder before writing "n/1"; an item count of 1 gives "1/1".
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append(DEF.gRankingItemResetOption);
            m_TempStr.Append("/1");
            m_TextCountScroll.text = m_TempStr.ToString();

        }
        else
        {
            m_TextCount.gameObject.SetActive(true);
            m_ButtonFirst.gameObject.SetActive(true);
        }
        


        
    }

    //----------------------------------------------//
    public void Init(pop_soul_list nPOPList)
    {
        // Every widget field stays null until this runs, so Init must come before Open or Refresh.
        m_POPList = nPOPList;

        m_TextCount = transform.Find("title").GetComponent<UILabel>();

        m_ButtonFirst = transform.Find("button").GetComponent<UISprite>();
        m_TextCash = transform.Find("button").Find("cash").GetComponent<UILabel>();


        m_ButtonReset = transform.Find("button_reset").GetComponent<UISprite>();

        m_ButtonResetOK = transform.Find("button_reset_ok").GetComponent<UISprite>();
        m_ButtonResetNO = transform.Find("button_reset_no").GetComponent<UISprite>();
        m_TextCountScroll = m_ButtonResetOK.transform.Find("scroll").GetComponent<UILabel>();

        m_ButtonOK = transform.Find("button_ok").GetComponent<UISprite>();
        m_ButtonNO = transform.Find("button_no").GetComponent<UISprite>();

        m_TextCash_Confirm = transform.Find("button_ok").Find("cash").GetComponent<UILabel>();


    }



}

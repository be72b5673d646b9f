/*
 * Popup that spends 3000 cash and one gRankingItemChangeSet item to call ChangeSet on a soul-mode
 * weapon, with a change-then-confirm step. Init must run before Open; Open stores the weapon and
 * refreshes. A confirmed change saves, hides the popup and then calls StartChangeSET on the list
 * popup.
 */
using UnityEngine;

public class pop_chnage_soul_sort : MonoBehaviour {

    private pop_soul_list m_POPList;

    private UISprite m_ButtonFirst;

    private UISprite m_ButtonConfirm_OK;
    private UISprite m_ButtonConfirm_NO;
    private UILabel m_TextItemCount;
    private UILabel m_TextConfirmItemCount;
    private struct_soulmode_weapon m_Weapon;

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
       
    //----------------------------------------------//
    public void Refresh()
    {
        // Returns to the first step: the change button is shown and the confirm pair is hidden.
        m_ButtonFirst.gameObject.SetActive(true);

        m_ButtonConfirm_OK.gameObject.SetActive(false);
        m_ButtonConfirm_NO.gameObject.SetActive(false);

        // Clears the reused builder and writes the item count as "n/1", for example "0/1", on both
        // the change button and the OK button.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(DEF.gRankingItemChangeSet);
        m_TempStr.Append("/1");
        m_TextItemCount.text = m_TempStr.ToString();
        m_TextConfirmItemCount.text = m_TempStr.ToString();
    }

    /// <summary>
    /// Only swaps the buttons; nothing is checked or spent until OK.
    /// </summary>
    public void OnClick_Change()
    {
        m_ButtonFirst.gameObject.SetActive(false);

        m_ButtonConfirm_OK.gameObject.SetActive(true);
        m_ButtonConfirm_NO.gameObject.SetActive(true);
    }

    public void OnClick_Change_OK()
    {
        int nNeedCash = 3000;
        // Cash and the item are both checked before anything is spent, so a failed check leaves
        // the count, the weapon and the cash unchanged.
        if (DEF.Cash < nNeedCash)
        {
            pop.GetInstance().Open("alert_less_cash");
            return;
        }

        if (DEF.gRankingItemChangeSet < 1)
        {
            pop.GetInstance().OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.SOUL_CHANGE_SORT_TIP));
            return;
        }

        // The item is taken, ChangeSet runs and the cash is spent, all before SAVE, so one save
        // holds all three.
        DEF.gRankingItemChangeSet--;

        m_Weapon.ChangeSet();

        DEF.UseCash(-nNeedCash);
        DEF.SAVE();
        Refresh();

        // The popup is hidden before the list popup starts its set change.
        gameObject.SetActive(false);

        m_POPList.StartChangeSET();

    }

    public void OnClick_Change_NO()
    {
        Refresh();
    }


    //----------------------------------------------//
    public void Init(pop_soul_list nPOPList)
    {
        m_POPList = nPOPList;
        m_ButtonFirst = transform.Find("button_change").GetComponent<UISprite>();

        m_ButtonConfirm_OK = transform.Find("button_change_ok").GetComponent<UISprite>();
        m_ButtonConfirm_NO = transform.Find("button_change_no").GetComponent<UISprite>();

        m_TextItemCount = m_ButtonFirst.transform.Find("scroll").GetComponent<UILabel>();
        m_TextConfirmItemCount = m_ButtonConfirm_OK.transform.Find("scroll").GetComponent<UILabel>();

    }

}

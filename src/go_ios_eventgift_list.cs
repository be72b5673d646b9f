/*
 * Shows one step of the nine-step gift list with one of three buttons. Claimed steps get the
 * finished button, the current step gets the get or wait button depending on its countdown, and
 * later steps get the wait button. The state is recomputed every FixedUpdate and on Refresh, and
 * Init must supply the index and parent first.
 */
using UnityEngine;

public class go_ios_eventgift_list : MonoBehaviour {

    /// <summary>
    /// Scaled by 0.001 below, this equals the 259200 countdown length, so each step's countdown
    /// spans one REWARD_TIME.
    /// </summary>
    public const long REWARD_TIME = 259200000;

    int m_Index;

    UISprite m_UIButtonGet;
    UISprite m_UIButtonFinish;
    UISprite m_UIButtonYet;
    UILabel m_UITime;
    go_ios_eventgift m_GiftList;
    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder ();

    public void Refresh ()
    {
        UpdateButtonState ();
    }
    /// <summary>
    /// The reward opens before the increment so OpenReward gets this step's index; the progress is
    /// then saved and every row refreshed so the next row switches at once.
    /// </summary>
    public void OnClick_Get()
    {
        m_GiftList.OpenReward(DEF.gIOSEventGift);
        DEF.gIOSEventGift++;
        DEF.SAVE();
        DEF.SAVE_DEVICE();

        m_GiftList.Refresh_EventGiftListPOP();
    }

    public void Init(int nIndex, go_ios_eventgift nGiftList)
    {
        m_Index = nIndex;
        m_GiftList = nGiftList;

        m_UIButtonGet = this.transform.Find("button").GetComponent<UISprite>();
        m_UIButtonFinish = this.transform.Find("button_finish").GetComponent<UISprite>();
        m_UIButtonYet = this.transform.Find("button_yet").GetComponent<UISprite>();
        m_UITime = this.transform.Find("time").GetComponent<UILabel> ();
    }

    void FixedUpdate()
    {
        UpdateButtonState();
    }


    void UpdateButtonState ()
    {
        m_UIButtonGet.gameObject.SetActive (false);
        m_UIButtonFinish.gameObject.SetActive (false);
        m_UIButtonYet.gameObject.SetActive (false);

        // Remaining time is 259200 minus the scaled time since gIOSEventGiftTimer + REWARD_TIME *
        // m_Index, so it reaches zero when gServerTime equals gIOSEventGiftTimer + (m_Index + 1) *
        // REWARD_TIME.
        long tGabTime = (long)((DEF.gServerTime - (DEF.gIOSEventGiftTimer + REWARD_TIME * m_Index)) * 0.001f);

        string tTime = DEF.GetIngTimeFormat (259200 - tGabTime);

        if (m_Index < DEF.gIOSEventGift)
        {
            m_UIButtonFinish.gameObject.SetActive (true);

            m_TempStr.Remove (0, m_TempStr.Length);
            m_TempStr.Append ("[FFFFFF21]");
            // The label number is the index times three: index 0 shows 0 DAY GIFT, index 4 shows
            // 12 DAY GIFT.
            m_TempStr.Append (m_Index * 3);
            m_TempStr.Append (" DAY GIFT");

            m_UITime.text = m_TempStr.ToString ();
        }
        else if (m_Index == DEF.gIOSEventGift)
        {
            // A null from GetIngTimeFormat is treated as the countdown having run out.
            if (tTime == null)
            {
                m_UIButtonGet.gameObject.SetActive (true);
                m_UITime.text = "00 : 00 : 00";
            }
            else
            {
                m_UIButtonYet.gameObject.SetActive (true);

                m_UITime.text = tTime;
            }
        }
        else
        {
            m_UIButtonYet.gameObject.SetActive (true);

            m_TempStr.Remove (0, m_TempStr.Length);
            // Later steps use a different colour tag from finished ones.
            m_TempStr.Append ("[FFE300FF]");
            m_TempStr.Append (m_Index * 3);
            m_TempStr.Append (" DAY GIFT");

            m_UITime.text = m_TempStr.ToString ();
        }
    }

}

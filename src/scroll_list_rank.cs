/*
 * Shows one ranking row. Init caches the labels and writes the 1-based rank number once. Refresh
 * fills in the id, stage and rewards and makes the row visible. RefreshOff does the same but then
 * masks the id with a dash.
 */
using UnityEngine;

public class scroll_list_rank : MonoBehaviour {
    private UILabel m_UIRank;
    private UILabel m_UIID;
    private UILabel m_UIPoint;
    private UILabel m_UIRewardCash;
    private UILabel m_UIRewardPoint;

    private int m_Index;

    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    public void Refresh(string nID, string nStage, int nRewardPoint, int nRewardCash)
    {
        gameObject.SetActive(true);
        m_UIID.text = nID;
        // The row whose id equals DEF.gRankingID, the local player's own entry, is drawn in a
        // highlight color.
        if (nID.Equals(DEF.gRankingID))
        {
            m_UIID.color = UG.COLOR(255.0f, 188.0f, 0.0f);
        }
        else {
            m_UIID.color = UG.COLOR(255.0f, 255.0f, 255.0f);
        }
        m_UIPoint.text = nStage;
        m_TempStr.Remove(0, m_TempStr.Length);
        // The reward-point color depends only on DEF.gRankingLevel being below or at least 17, not
        // on this row.
        if (DEF.gRankingLevel < 17)
        {
            m_TempStr.Append("[72FF00FF]");
        }
        else {
            m_TempStr.Append("[FFED00FF]");
        }
        m_TempStr.Append(nRewardPoint.ToString());
        m_TempStr.Append("P");
        m_UIRewardPoint.text = m_TempStr.ToString();
        // The cash label is shown only for rows with index 0 to 4 (ranks 1 to 5) and a nonzero
        // amount.
        if (nRewardCash == 0 || m_Index >= 5)
        {
            m_UIRewardCash.gameObject.SetActive(false);
        }
        else {
            m_UIRewardCash.gameObject.SetActive(true);
            m_UIRewardCash.text = nRewardCash.ToString();
        }
    }

    /// <summary>
    /// Refresh runs first, so the id color is still chosen from the real id before the text becomes
    /// "-".
    /// </summary>
    public void RefreshOff(string nID, string nStage, int nRewardPoint, int nRewardCash)
    {
        this.Refresh(nID, nStage, nRewardPoint, nRewardCash);
        m_UIID.text = "-";
    }

    public void Init(int nIndex) {
        m_Index = nIndex;
        m_UIRank = transform.Find("title").GetComponent<UILabel>();
        m_UIID = transform.Find("name").GetComponent<UILabel>();
        m_UIPoint = transform.Find("stage").GetComponent<UILabel>();
        m_UIRewardCash = transform.Find("cash").GetComponent<UILabel>();
        m_UIRewardPoint = transform.Find("reward").GetComponent<UILabel>();
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append((m_Index + 1).ToString());
        m_UIRank.text = m_TempStr.ToString();
   }
}

using UnityEngine;
using System.Text;

/// <summary>
/// One kind button (m_Index, a DEF_Balancing_Emble.HONOR_EMBLE) in the honor-emblem screen. It
/// shows the kind's best emblem held and its name; a tap focuses the screen on the kind.
/// </summary>
public class scroll_item_focus_honor_emblem : MonoBehaviour
{
    private int m_Index;
    private pop_nacklace m_POPNacklace;

    private UISprite m_UIIcon;
    private UILabel m_UIName;
    private UILabel m_UILevel;
    private UISprite m_UIFocus;

    private StringBuilder m_TempStr = new StringBuilder();

    /// <summary>
    /// Slot 0 of the kind holds its highest level (the list is kept in descending order); -1 means
    /// none is held, which shows the first-tier icon without a level.
    /// </summary>
    public void Refresh()
    {
        int tBest = DEF_Balancing_Emble.EmbleNacklace((DEF_Balancing_Emble.HONOR_EMBLE)m_Index)[0];

        m_UIName.text = GLOBAL.HONOR_EMBLE[m_Index];

        if (tBest < 0)
        {
            m_UIIcon.spriteName = DEF_Balancing_Emble.getSpriteEmble((DEF_Balancing_Emble.HONOR_EMBLE)m_Index, 0);
            m_UIIcon.color = UG.COLOR(100, 100, 100);
            m_UILevel.text = "-";
            return;
        }

        m_UIIcon.spriteName = DEF_Balancing_Emble.getSpriteEmble((DEF_Balancing_Emble.HONOR_EMBLE)m_Index, tBest);
        m_UIIcon.color = UG.COLOR(255, 255, 255);

        // Stored levels are zero-based, so 4 shows as "LV.5".
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        m_TempStr.Append((tBest + 1).ToString());
        m_UILevel.text = m_TempStr.ToString();
    }

    public void SetFocus(int nFocus)
    {
        m_UIFocus.gameObject.SetActive(nFocus == m_Index);
    }

    public void OnClick()
    {
        m_POPNacklace.SetFocus(m_Index);
    }

    public void Init(int nIndex, pop_nacklace nPOPNacklace)
    {
        m_Index = nIndex;
        m_POPNacklace = nPOPNacklace;

        m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
        m_UIName = transform.Find("name").GetComponent<UILabel>();
        m_UILevel = m_UIIcon.transform.Find("level").GetComponent<UILabel>();
        m_UIFocus = transform.Find("focus").GetComponent<UISprite>();
    }
}

/*
 * Shows one cell of the owned-ring grid in pop_soul_ring. Init turns the cell index into a star
 * and skill and stores the matching ring info, with -1 for unused slots. Refresh reads the owned
 * count and shows the icon and count, or empties the cell. OnClick focuses this ring in the popup,
 * and SetFocus toggles the highlight.
 */
using UnityEngine;

public class scroll_soul_ring_have : MonoBehaviour {

    private int m_Index;
    private int m_Star;
    private int m_Count;
    private DEF_SOUL_RING.SKILL m_Skill;
    private int m_Info;
    private pop_soul_ring m_POPRing;
    private icon_soul_ring m_Icon;
    private UISprite m_UIFocus;
    private UILabel m_UICount;

    public void Refresh() 
    {
        // Slots whose skill is 8 or 9 were set to -1 in Init and always stay empty.
        if (m_Info < 0)
        {
            m_Icon.gameObject.SetActive(false);
            m_UIFocus.gameObject.SetActive(false);
            m_UICount.gameObject.SetActive(false);
            gameObject.name = "999999";
            return;
        }
        
        m_Count = DEF_SOUL_RING.HAVE_INFO(m_Info);
        if (m_Count > 0)
        {
            m_Icon.Refresh(m_Info);

            if (m_Count == 1)
            {
                m_UICount.gameObject.SetActive(false);
            }
            else {
                m_UICount.text = m_Count.ToString();
                m_UICount.gameObject.SetActive(true);
            }

            // The name is 999999 - star*1000 - (10 - sort). For star 6 and sort 2 this gives
            // 999999 - 6000 - 8 = 993991, so higher stars get smaller values. Casting to the enum
            // and calling ToString gives the number itself unless it matches a defined member.
            gameObject.name =  ((DEF_SOUL_RING.SKILL)(999999 - DEF_SOUL_RING.STAR(m_Info) * 1000 - (10 - (int)DEF_SOUL_RING.SORT(m_Info)))).ToString();
        }
        else
        {
            m_Icon.gameObject.SetActive(false);
            m_UIFocus.gameObject.SetActive(false);
            m_UICount.gameObject.SetActive(false);
            gameObject.name = "999999";
        }
    } 
    public void OnClick()
    {
        // m_Count is set only by Refresh, so a cell that was never refreshed does not respond.
        if (m_Icon.gameObject.activeSelf && m_Count > 0)
        {
            m_POPRing.SetFocusHaving(m_Info);
            m_POPRing.SetFocusSetting((int)DEF_SOUL_RING.SORT(m_Info), false);
            m_POPRing.RefreshInfomation(m_Info);
        }
    }

    /// <summary>
    /// Returns true only for the matching, owned ring, so a caller can tell which cell took the
    /// focus.
    /// </summary>
    public bool SetFocus(int nInfo)
    {
        if (m_Info == nInfo && m_Count > 0)
        {
            m_UIFocus.gameObject.SetActive(true);
            return true;
        }
        else
        {
            m_UIFocus.gameObject.SetActive(false);
            return false;
        }
    }

    public void Init(pop_soul_ring nPOPRing, int nIndex) {
        m_POPRing = nPOPRing;
        m_Index = nIndex;
        m_Icon = transform.Find("icon_soul_ring").GetComponent<icon_soul_ring>();
        m_Icon.Init();
        m_UIFocus = transform.Find("focus").GetComponent<UISprite>();

        m_UICount = transform.Find("count").GetComponent<UILabel>();

        // Each group of ten cells is one star, counting down from 6. Index 23 gives star 6 - 2 = 4
        // and skill 3.
        m_Star = 6 - m_Index / 10;
        m_Skill = (DEF_SOUL_RING.SKILL)(m_Index % 10);
        m_Info = DEF_SOUL_RING.DATA((int)m_Skill, m_Star);
        if ((int)m_Skill >= 8)
        {
            m_Info = -1;
        }
    }
}

/*
 * Shows one cell of the owned list in the assemble confirm popup, for one skill index at the star
 * given to Refresh. Refresh shows how many rings are still available after the popup's current
 * selections. Clicking a non-empty cell asks the popup to select one.
 */
using UnityEngine;

public class scroll_soul_ring_assemble : MonoBehaviour {

    private int m_Index;
    private int m_Data;
    private int m_Star;
    private pop_soul_ring_assemble_confirm m_POPAssemble;
    private motion_button m_Motion;
    private icon_soul_ring m_Icon;
    private UILabel m_UITextCount;

    public void Refresh(int nStar, int[] nSelectCount)
    {
        m_Star = nStar;
        m_Data = DEF_SOUL_RING.DATA(m_Index, nStar);
        // nSelectCount must be indexed by skill index. Owning 3 with 1 already selected leaves 2
        // to show, and reaching 0 or below empties the cell.
        int nCount = DEF_SOUL_RING.HAVE_INFO(m_Data) - nSelectCount[m_Index];
        if (nCount <= 0)
        {
            m_Icon.gameObject.SetActive(false);
            m_UITextCount.gameObject.SetActive(false);
            gameObject.name = "99999";
        }
        else {
            m_Icon.gameObject.SetActive(true);
            m_Icon.Refresh(m_Data);
            gameObject.name = m_Index.ToString();
            // A single remaining ring shows no count, and only counts above 1 are written.
            if (nCount > 1)
            {
                m_UITextCount.gameObject.SetActive(true);
                m_UITextCount.text = nCount.ToString();
            }
            else {
                m_UITextCount.gameObject.SetActive(false);
            }
        }
    } 
    public void OnClick()
    {
        // A hidden icon means none are left, so the click is ignored.
        if (m_Icon.gameObject.activeSelf)
        {
            m_POPAssemble.SelectFromHavelist(m_Index);
        }
    }

    public void Init(pop_soul_ring_assemble_confirm nPOPAssemble, int nIndex)
    {
        m_Index = nIndex;
        m_POPAssemble = nPOPAssemble;
        m_Motion = transform.GetComponent<motion_button>();
        m_Icon = transform.Find("icon_soul_ring").GetComponent<icon_soul_ring>();
        m_Icon.Init();
        m_UITextCount = transform.Find("count").GetComponent<UILabel>();
    }
}

/*
 * Shows a scrollable list of nine soul stone icons that share one focused index, and opens an
 * upgrade popup for a chosen stone. Init clones a template icon into the grid and wires each clone
 * and the upgrade popup back to this object. Refresh passes the focus to every icon and re-lays
 * out the grid. Closing hides the effect camera and asks DEF to refresh all soul ring lists.
 */
using UnityEngine;

public class pop_soul_stone : MonoBehaviour
{
    public void OnClick_Open()
    {
        gameObject.SetActive(true);
        // Opening always resets focus to the first icon and scrolls the view back to its start.
        m_Focus = 0;
        Refresh();
        m_UIScroll.ResetPosition();
        m_UIEffectCamera.gameObject.SetActive(true);
    }

    public void Refresh()
    {
        for (int i = 0; i < m_IconSoulStone.Length; ++i)
        {
            m_IconSoulStone[i].Refresh(m_Focus);
        }

        // Repositions the grid after the icons refresh, so changes to their layout are applied.
        m_UIShowGrid.Reposition();
    }

    public void RefeshFocus(int nFocus)
    {
        m_Focus = nFocus;
        Refresh();
    }

    public void OnClick_Close()
    {
        m_UIEffectCamera.gameObject.SetActive(false);
        gameObject.SetActive(false);
        DEF.SoulRingListRefreshAll();
    }

    /// <summary>
    /// Refreshes icon values like Refresh does, but leaves the grid layout untouched.
    /// </summary>
    public void UpdateMainValue()
    {
        for (int i = 0; i < m_IconSoulStone.Length; ++i)
        {
            m_IconSoulStone[i].Refresh(m_Focus);
        }
    }

    public void OpenUpgradePOP(int nIndex)
    {
        // The icon index is cast directly to the stone enum, so index order must match the enum
        // order.
        m_POPUpgrade.Open((DEF.SoulStone)nIndex);
    }

    public void Init()
    {
        m_UIEffectCamera = GameObject.Find("UI Root").transform.Find("Camera").Find("Camera_effect").gameObject;

        m_POPUpgrade = transform.Find("pop_stone_upgrade").GetComponent<pop_stone_upgrade>();
        m_POPUpgrade.Init(this);

        m_IconSoulStone = new icon_soulstone[9]; 
        m_UIScroll = transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_UIShowGrid = m_UIScroll.transform.Find("show_list").GetComponent<UIGrid>();
        icon_soulstone TempIcon = m_UIShowGrid.transform.Find("icon_stone").GetComponent<icon_soulstone>();
        for (int i = 0; i < m_IconSoulStone.Length; ++i)
        {
            // Each clone is placed under the template's parent with unit scale and given its index
            // 0 to 8. The template is hidden afterwards, so only the nine clones show.
            m_IconSoulStone[i] = Instantiate(TempIcon, TempIcon.transform.position, Quaternion.identity) as icon_soulstone;
            m_IconSoulStone[i].transform.parent = TempIcon.transform.parent;
            m_IconSoulStone[i].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            m_IconSoulStone[i].Init(i, this);
        }
        TempIcon.gameObject.SetActive(false);
    }

    private int m_Focus = 0;
    private long m_Value = 0;
    private pop_stone_upgrade m_POPUpgrade;
    private icon_soulstone[] m_IconSoulStone;
    private UIScrollView m_UIScroll;
    private UIGrid m_UIShowGrid;
    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    private Vector3 m_TempVec;

    private GameObject m_UIEffectCamera;
}

/*
 * Shows one slot of the needed-ring list in the assemble confirm popup. Refresh shows the ring for
 * the given skill and star, or an empty slot with a black line when the skill is negative.
 * Clicking a filled slot asks the popup to remove it, and Motion lets other code play the slot's
 * button animation.
 */
using UnityEngine;

public class scroll_soul_ring_need : MonoBehaviour {

    private int m_Index;
    private pop_soul_ring_assemble_confirm m_POPAssemble;
    private motion_button m_Motion;
    private icon_soul_ring m_Icon;
    private UISprite m_UILine;

    public void Refresh(int nSkill, int nStar)
    {
        if (nSkill < 0)
        {
            m_Icon.gameObject.SetActive(false);
            m_UILine.color = DEF.getColor(0, 0, 0);
        }
        else {
            m_Icon.gameObject.SetActive(true);
            m_UILine.color = DEF.getColor(255, 255, 255);
            m_Icon.Refresh(DEF_SOUL_RING.DATA(nSkill, nStar));
        }
    }
    public void OnClick()
    {
        if (m_Icon.gameObject.activeSelf)
        {
            // The popup removes the entry before the animation starts. An empty slot neither
            // removes nor animates.
            m_POPAssemble.DeleteFromNeedlist(m_Index);
            m_Motion.Play();
        }
    }
    public void Motion()
    {
        m_Motion.Play();
    }

    public void Init(pop_soul_ring_assemble_confirm nPOPAssemble, int nIndex)
    {
        m_Index = nIndex;
        m_POPAssemble = nPOPAssemble;
        m_Motion = transform.GetComponent<motion_button>();
        m_Icon = transform.Find("icon_soul_ring").GetComponent<icon_soul_ring>();
        m_Icon.Init();
        m_UILine = transform.Find("line").GetComponent<UISprite>();
    }
}

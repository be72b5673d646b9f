/*
 * Shows one ring equip slot in pop_soul_ring. Refresh reads DEF_SOUL_RING.SETTING_INFO for the
 * slot: -100 shows the lock, -1 shows an empty slot, and any other value is drawn as a ring.
 * OnClick asks the popup to focus this slot, and SetFocus highlights only the slot whose index
 * matches.
 */
using UnityEngine;

public class scroll_soul_ring_setting : MonoBehaviour {

    private int m_Index;
    private pop_soul_ring m_POPRing;
    private icon_soul_ring m_Icon;
    private UISprite m_UILock;
    private UISprite m_UIFocus;

    public void Refresh()
    {
        int nInfo = DEF_SOUL_RING.SETTING_INFO(m_Index);
        if (nInfo == -100)
        {
            m_UILock.gameObject.SetActive(true);
            m_Icon.gameObject.SetActive(false);
            m_UIFocus.gameObject.SetActive(false);
        }else if(nInfo == -1)
        {
            m_UILock.gameObject.SetActive(false);
            m_Icon.gameObject.SetActive(false);
            m_UIFocus.gameObject.SetActive(false);
        }
        else {
            // Unlike the locked and empty cases, a filled slot leaves the focus highlight as
            // SetFocus last set it.
            m_UILock.gameObject.SetActive(false);
            m_Icon.gameObject.SetActive(true);
            m_Icon.Refresh(nInfo);
        }
    } 
    public void OnClick()
    {
        // This passes true as the second argument, while the owned-ring cell passes false.
        m_POPRing.SetFocusSetting(m_Index, true);
    }

    public void SetFocus(int nIndex)
    {
        if (m_Index == nIndex)
        {
            m_UIFocus.gameObject.SetActive(true);
        }
        else
        {
            m_UIFocus.gameObject.SetActive(false);
        }
    }

    public void Init(pop_soul_ring nPOPRing, int nIndex)
    {
        m_POPRing = nPOPRing;
        m_Index = nIndex;
        m_Icon = transform.Find("icon_soul_ring").GetComponent<icon_soul_ring>();
        m_Icon.Init();
        m_UILock = transform.Find("lock").GetComponent<UISprite>();
        m_UIFocus = transform.Find("focus").GetComponent<UISprite>();
    }
}

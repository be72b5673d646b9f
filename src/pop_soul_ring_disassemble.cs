/*
 * Runs the disassemble popup for one owned ring. Open shows the ring; OnClick_Disassemble passes
 * -1 for it to USE_HAVE_INFO and shows three rolled rings; OnClick_Close hides the popup and
 * redraws the parent screen. Init must run first to find the child views.
 */
using UnityEngine;

public class pop_soul_ring_disassemble : MonoBehaviour
{
    int             m_Data;

    pop_soul_ring   m_POPRing;
    motion_pop      m_Motion;
    motion_pop      m_First;
    icon_soul_ring  m_FirstRingIcon;

    motion_pop      m_Result;
    icon_soul_ring[] m_ResultRingIcon = new icon_soul_ring[3];

    public void Open(int nData)
    {
        m_Data = nData;

        // A one-star ring only logs a message, and the popup is not shown.
        if(DEF_SOUL_RING.STAR(m_Data) == 1)
        {
            DEF.DEBUG("1 Star can't disassemble.");
        }
        else
        {
            gameObject.SetActive(true);
            m_Motion.Play();
            m_First.gameObject.SetActive(true);
            m_FirstRingIcon.Refresh(nData);

            m_Result.gameObject.SetActive(false);
        }
    }

    public void OnClick_Close()
    {   
        gameObject.SetActive(false);            

        m_POPRing.Refresh();
    }

    /// <summary>
    /// m_Data is kept after USE_HAVE_INFO, so its star is still readable for the rolls. Each of the
    /// three rolls passes star minus one, e.g. a 3-star ring rolls with 2. The results are saved,
    /// then shown in order.
    /// </summary>
    public void OnClick_Disassemble()
    {
        m_First.gameObject.SetActive(false);
        m_Result.gameObject.SetActive(true);
        m_Result.Play();

        DEF_SOUL_RING.USE_HAVE_INFO(m_Data, -1);

        int nGet1 = DEF_SOUL_RING.Balancing_DISASSEMBLE_GET((int)DEF_SOUL_RING.STAR(m_Data)-1);
        int nGet2 = DEF_SOUL_RING.Balancing_DISASSEMBLE_GET((int)DEF_SOUL_RING.STAR(m_Data)-1);
        int nGet3 = DEF_SOUL_RING.Balancing_DISASSEMBLE_GET((int)DEF_SOUL_RING.STAR(m_Data)-1);
        
        
        DEF_SOUL_RING.SAVE();
        m_ResultRingIcon[0].Refresh(nGet1);
        m_ResultRingIcon[1].Refresh(nGet2);
        m_ResultRingIcon[2].Refresh(nGet3);
    }

    /// <summary>
    /// Looks up the first and result views and the three result icons by fixed child names under
    /// "pop".
    /// </summary>
    public void Init(pop_soul_ring nPOPRing)
    {
        m_POPRing = nPOPRing;

        m_Motion = transform.Find("pop").GetComponent<motion_pop>();
        m_First = m_Motion.transform.Find("first").GetComponent<motion_pop>();
        m_FirstRingIcon = m_First.transform.Find("icon_soul_ring").GetComponent<icon_soul_ring>();
        m_FirstRingIcon.Init();

        m_Result =  m_Motion.transform.Find("result").GetComponent<motion_pop>();
        m_ResultRingIcon[0] = m_Result.transform.Find("grid").Find("1").Find("icon_soul_ring").GetComponent<icon_soul_ring>();
        m_ResultRingIcon[0].Init();
        m_ResultRingIcon[1] = m_Result.transform.Find("grid").Find("2").Find("icon_soul_ring").GetComponent<icon_soul_ring>();
        m_ResultRingIcon[1].Init();
        m_ResultRingIcon[2] = m_Result.transform.Find("grid").Find("3").Find("icon_soul_ring").GetComponent<icon_soul_ring>();
        m_ResultRingIcon[2].Init();
    }
}

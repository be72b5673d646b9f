/*
 * Runs the ring-assembly popup: the player fills six material slots from an eight-row owned list
 * for one star level, pays cash, and sees the resulting ring. m_NeedList holds, per material slot,
 * the owned-row index used or -1. m_SelectHaveList counts how often each row is used.
 * SelectFromHavelist and DeleteFromNeedlist keep the two in step, and Refresh redraws from them.
 * Init must run once before Open, which clears both lists.
 */
using UnityEngine;

public class pop_soul_ring_assemble_confirm : MonoBehaviour
{
    /// <summary>
    /// True only when all six material slots are filled; gates OnClick_Assemble and the button's
    /// look.
    /// </summary>
    bool        m_Ready;    

    int         m_SelectStar;   // 강화 원하는 별수치

    /// <summary>
    /// Per material slot: the owned-row index 0..7, or -1 when empty.
    /// </summary>
    int[]       m_NeedList = new int[6];
    /// <summary>
    /// Per owned row: how many material slots currently use it.
    /// </summary>
    int[]       m_SelectHaveList = new int[8];

    /// <summary>
    /// Cash price, recomputed from the star in every Refresh.
    /// </summary>
    int         m_NeedCash;

    pop_soul_ring   m_POPRing;
    
    motion_button   m_Make;
    icon_soul_ring  m_MakeRing;
    UISprite        m_UIButtonUpgrade;
    UILabel         m_UINeedCash;
    scroll_soul_ring_need[] m_UINeedRing = new scroll_soul_ring_need[6];

    motion_button   m_Result;
    icon_soul_ring  m_ResultRing;
    UILabel         m_ResultInfo;
    
    
    UIGrid                  m_Grid;   
    scroll_soul_ring_assemble[]  m_UIHaveRing = new scroll_soul_ring_assemble[8];

    public void Open(int nStar)
    {
        gameObject.SetActive(true);

        m_Result.gameObject.SetActive(false);
        m_Make.gameObject.SetActive(true);

        m_SelectStar = nStar;

        for(int i=0;i<m_NeedList.Length;++i)
        {
            m_NeedList[i] = -1;
        }

        for(int i=0;i<m_SelectHaveList.Length;++i)
        {
            m_SelectHaveList[i] = 0;
        }

        Refresh();
    }

    /// <summary>
    /// From the result view this returns to a fresh selection for the same star. From the selection
    /// view it closes the popup and redraws the parent screen.
    /// </summary>
    public void OnClick_Close()
    {
        if(m_Result.gameObject.activeSelf)
        {
            Open(m_SelectStar);
        }
        else
        {            
            gameObject.SetActive(false);
            m_POPRing.Refresh();
        }
    }

    /// <summary>
    /// Puts row nFocus into the lowest empty material slot; e.g. picking row 3 twice gives
    /// m_NeedList [3,3,-1,-1,-1,-1] and m_SelectHaveList[3] = 2. With all six full nothing is
    /// recorded, but Refresh still runs.
    /// </summary>
    public void SelectFromHavelist(int nFocus)
    {
        for(int i=0;i<m_NeedList.Length;++i)
        {
            if(m_NeedList[i] < 0)
            {
                m_NeedList[i] = nFocus;
                m_SelectHaveList[nFocus]++;
                m_UINeedRing[i].Motion();
                break;
            }            
        }

        Refresh();
    }

    /// <summary>
    /// Empties material slot nFocus and takes one off its row's count; an already-empty slot
    /// changes nothing. The next pick refills the lowest empty index, not the end.
    /// </summary>
    public void DeleteFromNeedlist(int nFocus)
    {
        if(m_NeedList[nFocus] >= 0)
        {
            m_SelectHaveList[m_NeedList[nFocus]]--;
            m_NeedList[nFocus] = -1;
        }

        Refresh();
    }
    void Refresh()
    {
        for(int i=0;i<m_UINeedRing.Length;++i)
        {
            m_UINeedRing[i].Refresh(m_NeedList[i], m_SelectStar);
        }

        for(int i=0;i<m_UIHaveRing.Length;++i)
        {
            // Every row receives the star and the full usage counts.
            m_UIHaveRing[i].Refresh(m_SelectStar, m_SelectHaveList);
        }
        m_Grid.Reposition();

        m_NeedCash = DEF_SOUL_RING.Balancing_ASSEMBLE_CASH(m_SelectStar);

        // Ready unless some slot still holds -1.
        m_Ready = true;
        for(int i=0;i<m_NeedList.Length;++i)
        {
            if(m_NeedList[i] < 0)
            {
                m_Ready = false;
                break;
            }
        }

        if(true == m_Ready)
        {
            m_UIButtonUpgrade.alpha = 1.0f;
            m_UIButtonUpgrade.spriteName = "button1_on";
        }
        else
        {
            m_UIButtonUpgrade.alpha = 0.2f;
            m_UIButtonUpgrade.spriteName = "button1_off";
        }
        m_UINeedCash.text = m_NeedCash.ToString();
    }

    /// <summary>
    /// Does nothing unless ready, and too little cash only shows an alert. Otherwise the result
    /// comes from the six chosen rows and the star. Cash is then taken with a negated price, state
    /// is saved, and the view switches from make to result.
    /// </summary>
    public void OnClick_Assemble()
    {
        if(true == m_Ready)
        {
            if(DEF.Cash < m_NeedCash)
            {
                pop.GetInstance().Open("alert_less_cash");
            }
            else
            {
                int nData = DEF_SOUL_RING.Balancing_ASSEMBLE_RESULT(m_NeedList, m_SelectStar);
                m_ResultRing.Refresh(nData);

                DEF.UseCash(-m_NeedCash);
                DEF_SOUL_RING.SAVE();

                m_Make.gameObject.SetActive(false);
                m_Result.gameObject.SetActive(true);
                m_Result.Play();

                m_ResultInfo.text = DEF_SOUL_RING.TEXT_INFOMATION((int)DEF_SOUL_RING.SORT(nData), false, DEF_SOUL_RING.STAR(nData)-1);
            }
        }
    }

    /// <summary>
    /// Finds the six material slots by the fixed names _1 to _6. It then clones the owned-row
    /// template eight times and hides the template.
    /// </summary>
    public void Init(pop_soul_ring nPOPRing)
    {
        m_POPRing = nPOPRing;

        m_Make = transform.Find("make_ring").GetComponent<motion_button>();
        m_MakeRing = m_Make.transform.Find("icon_soul_ring").GetComponent<icon_soul_ring>();
        m_MakeRing.Init();

        m_UINeedRing[0] = m_Make.transform.Find("scroll_soul_ring_need_1").GetComponent<scroll_soul_ring_need>();
        m_UINeedRing[0].Init(this, 0);

        m_UINeedRing[1] = m_Make.transform.Find("scroll_soul_ring_need_2").GetComponent<scroll_soul_ring_need>();
        m_UINeedRing[1].Init(this, 1);

        m_UINeedRing[2] = m_Make.transform.Find("scroll_soul_ring_need_3").GetComponent<scroll_soul_ring_need>();
        m_UINeedRing[2].Init(this, 2);

        m_UINeedRing[3] = m_Make.transform.Find("scroll_soul_ring_need_4").GetComponent<scroll_soul_ring_need>();
        m_UINeedRing[3].Init(this, 3);

        m_UINeedRing[4] = m_Make.transform.Find("scroll_soul_ring_need_5").GetComponent<scroll_soul_ring_need>();
        m_UINeedRing[4].Init(this, 4);

        m_UINeedRing[5] = m_Make.transform.Find("scroll_soul_ring_need_6").GetComponent<scroll_soul_ring_need>();
        m_UINeedRing[5].Init(this, 5);

        m_UIButtonUpgrade = m_Make.transform.Find("button_cash").GetComponent<UISprite>();
        m_UINeedCash = m_UIButtonUpgrade.transform.Find("cash").GetComponent<UILabel>();

        m_Result = transform.Find("result_ring").GetComponent<motion_button>();
        m_ResultRing = m_Result.transform.Find("icon_soul_ring").GetComponent<icon_soul_ring>();
        m_ResultRing.Init();

        m_ResultInfo = m_Result.transform.Find("info").Find("text").GetComponent<UILabel>();
        
        
        m_Grid = transform.Find("Grid").GetComponent<UIGrid>();   

        scroll_soul_ring_assemble    TEMP_SCROLL = m_Grid.transform.Find("scroll_soul_ring_assemble").GetComponent<scroll_soul_ring_assemble>();
        for(int i=0; i<m_UIHaveRing.Length;++i)
        {
            m_UIHaveRing[i]   = (scroll_soul_ring_assemble)Instantiate(TEMP_SCROLL, TEMP_SCROLL.transform.position, Quaternion.identity);
            m_UIHaveRing[i].transform.parent = TEMP_SCROLL.transform.parent;
            m_UIHaveRing[i].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f); 
            m_UIHaveRing[i].gameObject.SetActive(true);
            m_UIHaveRing[i].Init(this, i);
        }
        TEMP_SCROLL.gameObject.SetActive(false);
    }
}

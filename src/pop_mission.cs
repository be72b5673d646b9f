/*
 * Shows the mission list and two one-time reward buttons. Awake clones a template row into a fixed
 * grid of twelve items, and Open refreshes them, repositions the grid and plays the open motion.
 * Refresh shows each reward button while its flag is 0, dimmed until its requirement is met. The
 * click handlers set the flag to -1 so the button hides afterwards.
 */
using UnityEngine;

public class pop_mission : MonoBehaviour
{
    // UI.
    private UIScrollView m_UIScroll;
    private UIGrid m_UIGrid;
    private scroll_item_field_mission[] m_UIItem;
    private motion_pop m_UIPOP;
    private UISprite m_UIButtonMissionManager;
    private UISprite m_UIButtonMissionLv16;
    
    // 팝업 오픈.
    public void Open()
    {
        // Activation comes first so Awake has built the rows before they are refreshed.
        gameObject.SetActive(true);
        
        // 갱신.
        for (int i = 0; i < m_UIItem.Length; i++) m_UIItem[i].Refresh();
        m_UIGrid.Reposition();        
        m_UIPOP.Play();
        
        Refresh();
    }

    // 팝업 해제.
    public void OnClick_Close()
    {
        gameObject.SetActive(false);
    }

    public void RefreshScroll()
    {
        m_UIGrid.Reposition();
        for (int i = 0; i < m_UIItem.Length; i++) m_UIItem[i].Refresh();
    }
    
    public void Refresh()
    {
        // The manager button is bright once gManagerLevel is above 0, dimmed to 0.3 otherwise, and
        // hidden once gMissionManager is nonzero.
        if (DEF.gMissionManager == 0)
        {
            m_UIButtonMissionManager.gameObject.SetActive(true);
            if (DEF.gManagerLevel > 0)
            { 
                m_UIButtonMissionManager.alpha = 1.0f;
            }
            else
            { 
                m_UIButtonMissionManager.alpha = 0.3f;
            }
        }
        else
        {
            m_UIButtonMissionManager.gameObject.SetActive(false);
        }
        
        if (DEF.gMissionLv16 == 0)
        {
            m_UIButtonMissionLv16.gameObject.SetActive(true);
            if (DEF.gRankingLevel >= 16)
            {
                m_UIButtonMissionLv16.alpha = 1.0f;
            }
            else
            {
                m_UIButtonMissionLv16.alpha = 0.3f;
            }
        }
        else
        {
            m_UIButtonMissionLv16.gameObject.SetActive(false);
        }
    }
    
    public void OnClick_Mission_Manager()
    {
        // 미완료.
        if (DEF.gMissionManager == 0 && DEF.gManagerLevel == 1)
        {
            DEF.gMissionManager = -1;
            DEF.UseRuby(500);
            DEF.SAVE();
            DEF.SAVE_DEVICE();
            Refresh();
        }
    }
    public void OnClick_Mission_Lv16()
    {
        // 미완료.
        if (DEF.gMissionLv16 == 0 && DEF.gRankingLevel >= 16)
        {
            DEF.gMissionLv16 = -1;
            DEF.UseRuby(500);
            DEF.SAVE();
            DEF.SAVE_DEVICE();
            Refresh();
        }
    }

    void Awake()
    {
        m_UIPOP = this.transform.Find("pop").GetComponent<motion_pop>();
        m_UIScroll = m_UIPOP.transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();
        // Twelve clones are parented under the template's parent with unit scale and given their
        // index through Init. The template is then hidden so only the clones show in the grid.
        m_UIItem = new scroll_item_field_mission[12];
        scroll_item_field_mission temp = m_UIGrid.transform.Find("item").GetComponent<scroll_item_field_mission>();
        for (int i = 0; i < m_UIItem.Length; i++)
        {
            m_UIItem[i] = (scroll_item_field_mission) GameObject.Instantiate(temp, temp.transform.position, Quaternion.identity);
            m_UIItem[i].transform.parent = temp.transform.parent;
            m_UIItem[i].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            m_UIItem[i].gameObject.SetActive(true);
            m_UIItem[i].Init(this, i);
        }
        temp.gameObject.SetActive(false);
        
        m_UIButtonMissionManager = m_UIPOP.transform.Find("mission_manager").Find("button").GetComponent<UISprite>();
        m_UIButtonMissionLv16 = m_UIPOP.transform.Find("mission_lv16").Find("button").GetComponent<UISprite>();
    }

    // 갱신 처리 함수.
    void Update()
    {
        // 안드로이드 백 버튼에 대한 처리.
        if (DEF.gBACKKEY == true)
        {
            DEF.gBACKKEY = false;
            OnClick_Close();
        }
    }
}

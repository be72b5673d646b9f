/*
 * Shows one of two unlock panels depending on saved progress: the manager panel while
 * DEF.gManagerLevel is 0, otherwise the father panel while DEF.gFatherLevel is 0. It closes at
 * once when both are set. The manager panel lists three goals and offers its ok button only when
 * all are met, and the father panel's button lights at stage 8000. Clearing either sets its level
 * to 1, saves, closes and opens a tutorial step.
 */
using UnityEngine;

public class pop_manager : MonoBehaviour
{
    // 튜토리얼 다이얼로그.
    RootUI m_UIRoot;

    // 벡터 변수.
    private Vector3 m_TempVec;
    
    // UI 팝업.
    private UISprite m_UIPOP;
    private UISprite m_UIPOPFather;
    private UISprite m_UIButton;
    private UILabel m_UICount1;
    private UILabel m_UICount2;
    private UILabel m_UICount3;
    private UISprite m_UIOk;
    private UISprite m_UIClose;
    
    private UISprite m_UIButtonFatherMission;
    private UISprite m_UIButtonFatherMissionTouch;
    private UILabel m_UIStageFatherMission;
    
    // 문자열 시스템.
    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    // 팝업 오픈 타이머.
    private int m_OpenTimer = 0;

    // 팝업 오픈.
    public void Open()
    {
        // Both panels start hidden so only the one chosen below shows. The bounce timer is armed
        // even when the popup closes immediately.
        gameObject.SetActive(true);
        m_UIPOP.gameObject.SetActive(false);        
        m_UIPOPFather.gameObject.SetActive(false);      
        
        // 팝업 오픈 타이머.
        m_OpenTimer = 1;               
        
        
        if(DEF.gManagerLevel == 0)
        {
            // 버튼 초기화.
            m_UIPOP.gameObject.SetActive(true);
            InitPOP();
            return;
        }
        
        // Reached only once the manager is unlocked. Below stage 8000 the touch child is hidden
        // and the off sprite is used, and OnClick_Father_Clear checks the stage again.
        if(DEF.gFatherLevel == 0)
        {
            m_UIPOPFather.gameObject.SetActive(true);
            m_UIStageFatherMission.text = DEF.STAGE.ToString();
            if(DEF.STAGE < 8000){
                m_UIButtonFatherMissionTouch.gameObject.SetActive(false);
                m_UIButtonFatherMission.spriteName = "button1_off";
            }else{
                m_UIButtonFatherMissionTouch.gameObject.SetActive(true);
                m_UIButtonFatherMission.spriteName = "button1_on";
            }
            return;
        }
        
        Close();
    }
    /// <summary>
    /// Fills the three goal counters, highlighting the ones that are met. Any unmet goal clears
    /// open, so the ok button replaces close only when all three pass.
    /// </summary>
    void InitPOP()
    {
        bool open = true;
        m_TempStr.Remove(0, m_TempStr.Length);        
        // Counts of 10 or more show as a highlighted 10/10; lower counts show as they are, e.g.
        // 7/10.
        if (DEF.gResetCount >= 10)
        {
            m_TempStr.Append("[ffdd00]10/10");
        }
        else
        {
            open = false;
            m_TempStr.Append(DEF.gResetCount.ToString());
            m_TempStr.Append("/10");
        }
        m_UICount1.text = m_TempStr.ToString();
    
        // 신기록 달성.
        m_TempStr.Remove(0, m_TempStr.Length);
        // This goal needs strictly more than 500, so a value of exactly 500 shows 500/500 without
        // the highlight and leaves open false.
        if (DEF.gNewBestStage > 500)
        {
            m_TempStr.Append("[ffdd00]500/500");
        }
        else
        {
            open = false;
            m_TempStr.Append(DEF.gNewBestStage.ToString());
            m_TempStr.Append("/500");
        }
        m_UICount2.text = m_TempStr.ToString();

        // 최고 검 달성.
        m_TempStr.Remove(0, m_TempStr.Length);
        // gBestSword is shown plus one, so 38 reads 39/40 and any value from 39 up reads 40/40.
        if (DEF.gBestSword >= 39)
        {
            m_TempStr.Append("[ffdd00]");
            m_TempStr.Append("40/40");
        }
        else
        {
            open = false;
            m_TempStr.Append((DEF.gBestSword + 1).ToString());
            m_TempStr.Append("/40");
        }
        m_UICount3.text = m_TempStr.ToString();

        m_UIButton.gameObject.SetActive(false);
        m_UIClose.gameObject.SetActive(false);
        if (open == true)
        {
            m_UIButton.gameObject.SetActive(true);
        }
        else
        {
            m_UIClose.gameObject.SetActive(true);
        }
    }
    
    // 팝업 해제.
    public void Close()
    {
        gameObject.SetActive(false);
    }
    
    // 매니저 오픈 처리.
    public void OnClick_Clear()
    {
        // No goal check is done here; the ok button is shown only when InitPOP found all three
        // goals met. Dungeon3 time and count are reset before saving, and tutorial step 9 opens
        // after the popup closes.
        DEF.gManagerLevel = 1;
        DEF.gDungeon3Time = 0;
        DEF.gDungeon3Count = 0;
        
        DEF.SAVE();
        DEF.SAVE_DEVICE();
        Close();
        m_UIRoot.Tutorial.Open(9);
        
        // 로그 수집.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("log_open_manager");
        MyIgaw.Log_Retention(m_TempStr.ToString());
    }
    public void OnClick_Father_Clear()
    {
        // The father button stays clickable below stage 8000, so the stage is checked again here
        // before tutorial step 10 follows.
        if (DEF.STAGE >= 8000)
        {
            DEF.gFatherLevel = 1;
            
            DEF.SAVE();
            DEF.SAVE_DEVICE();
            Close();
            m_UIRoot.Tutorial.Open(10);
        }
    }

    void Awake()
    {
        // Widgets are found by hierarchy path, so a renamed child makes this throw.
        m_UIRoot = GameObject.Find("UI Root").transform.Find("Camera").Find("RootUI").GetComponent<RootUI>();
        m_UIPOP = this.transform.Find("pop").GetComponent<UISprite>();
        m_UIPOPFather = this.transform.Find("pop_father").GetComponent<UISprite>();
        m_UIButton = m_UIPOP.transform.Find("ok").GetComponent<UISprite>();
        m_UIClose = m_UIPOP.transform.Find("close").GetComponent<UISprite>();
        m_UICount1 = m_UIPOP.transform.Find("item1").Find("count").GetComponent<UILabel>();
        m_UICount2 = m_UIPOP.transform.Find("item2").Find("count").GetComponent<UILabel>();
        m_UICount3 = m_UIPOP.transform.Find("item3").Find("count").GetComponent<UILabel>();   
        m_UIButtonFatherMission = m_UIPOPFather.transform.Find("mission").Find("button").GetComponent<UISprite>();
        m_UIButtonFatherMissionTouch = m_UIButtonFatherMission.transform.Find("touch").GetComponent<UISprite>();
        m_UIStageFatherMission = m_UIButtonFatherMission.transform.Find("stage").GetComponent<UILabel>();
    }

    // 갱신 처리 함수.
    void Update()
    {
        // 팝업 타이머를 갱신한다.
        UpdateOpen();

        // 안드로이드 백 버튼에 대한 처리.
        if (DEF.gBACKKEY == true)
        {
            DEF.gBACKKEY = false;
            Close();
        }
    }  
    
    // 팝업 타이머를 갱신한다.
    private void UpdateOpen()
    {    
        // Runs the same ten-frame bounce as the other popups, applied to both panels so whichever
        // one is visible animates.
        if (m_OpenTimer > 0)
        {
            m_OpenTimer++;
            int id = m_OpenTimer - 2;
            float size = 1.0f;
            if (id < 6) size = 0.98f + (id * 0.01f);
            else if (id < 9) size = 1.02f - ((id-6) * 0.01f);
            else m_OpenTimer = 0;
            m_TempVec.Set(size, size, size);
            m_UIPOP.transform.localScale = m_TempVec;
            m_UIPOPFather.transform.localScale = m_TempVec;
            return;
        }
    }
}

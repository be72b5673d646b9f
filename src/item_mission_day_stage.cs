/*
 * Shows one daily mission at a time and pays out its reward. Init caches the child widgets by name
 * and must run before Open; Open points the page at the current mission index in
 * DEF.gDayMissionIndex, and Refresh redraws the title, reward, progress, button and arrows for
 * m_Page. The arrow handlers move m_Page between 0 and 10. OnClick_Get pays only on the current
 * mission once gNOW_STAGE reaches its required stage, then advances the index, saves and redraws.
 */
using UnityEngine;

public class item_mission_day_stage : MonoBehaviour
{
    pop_event_shop m_POPEvent;

    UILabel     m_UITitle;
    UISprite  m_UIIcon;
    UILabel     m_UICash;
    UILabel     m_UITime;

    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    UILabel     m_UIBTINGText;
    UISprite  m_UIBTING;
    UISprite  m_UIBTFINISH;

    UISprite  m_UIArrowLeft;
    UISprite  m_UIArrowRight;

    int m_Page;
    /// <summary>
    /// Static, so the highest stage seen is shared by every instance; Open only raises it to
    /// DEF.STAGE and never lowers it.
    /// </summary>
    public static int  gNOW_STAGE;
    
    public void Open()
    {
        m_Page = DEF.gDayMissionIndex;
        
        if( gNOW_STAGE < DEF.STAGE )
        {
            gNOW_STAGE = DEF.STAGE;
        }

        Refresh();
    }

    public void Refresh()
    {
        int nRequestStage = MISSION_STAGE(m_Page);
        
        // Example: page 0 puts 500 in place of [%] and 1 in place of [i].
        m_UITitle.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_DAILY1_TITLE).Replace("[%]",nRequestStage.ToString()).Replace("[i]",(m_Page+1).ToString());
        m_UICash.text = MISSION_REWARD_CASH(m_Page).ToString();
        // Reset on each redraw; SetTime writes the shown time afterwards.
        m_UITime.text = "00:00";
        
        // ready
        m_TempStr.Remove(0,m_TempStr.Length);
        m_TempStr.Append(gNOW_STAGE);
        // The text between the two counts carries an NGUI colour tag, so the label reads like 620
        // / 500 with the slash coloured.
        m_TempStr.Append(" [ffdd00]/ ");
        m_TempStr.Append(nRequestStage);
        m_UIBTINGText.text = m_TempStr.ToString();
    
        // button
        if( m_Page < DEF.gDayMissionIndex )
        {
            m_UIBTING.gameObject.SetActive(false);
            m_UIBTFINISH.gameObject.SetActive(true);
        }
        else
        {
            m_UIBTING.gameObject.SetActive(true);
            m_UIBTFINISH.gameObject.SetActive(false);
            m_UIBTING.alpha = 1f;
            
            if( nRequestStage <= gNOW_STAGE ) m_UIBTING.spriteName = "button1_on";
            else m_UIBTING.spriteName = "button1_off";
            
            if( m_Page > DEF.gDayMissionIndex ) m_UIBTING.alpha = 0.2f;
        }
        
        // arrow
        if( m_Page >= 10 ) m_UIArrowRight.gameObject.SetActive(false);
        else m_UIArrowRight.gameObject.SetActive(true);
        
        if( m_Page == 0 ) m_UIArrowLeft.gameObject.SetActive(false);
        else m_UIArrowLeft.gameObject.SetActive(true);
    }

    public void OnClick_Get() // 미션 보상 얻기
    {
        // Reads the requirement of the current index rather than of m_Page; the m_Page check below
        // makes sure both refer to the same mission.
        int requestStage = MISSION_STAGE(DEF.gDayMissionIndex);
        m_UIBTING.gameObject.SetActive(true);
                
        if( requestStage <= gNOW_STAGE && m_Page == DEF.gDayMissionIndex )
        {
            // The reward amount is passed to DEF.UseCash, and the index is advanced and saved
            // before the page and display follow it.
            int cash = MISSION_REWARD_CASH(DEF.gDayMissionIndex);
            DEF.UseCash(cash);
            DEF.gDayMissionIndex++;
            DEF.SAVE();
            DEF.SAVE_DEVICE();
            m_Page = DEF.gDayMissionIndex;
            Refresh();
            // The icon needs a motion_button component for this pulse; the popup then gets the
            // reward amount as text.
            m_UIIcon.GetComponent<motion_button>().Play();
            m_POPEvent.GetMissionReward(cash.ToString());
        }
    }

    public void OnClick_Left()
    {
        m_Page--;
        m_Page = m_Page < 0 ? 0 : m_Page;
        Refresh();
    }

    public void OnClick_Right()
    {
        m_Page++;
        m_Page = m_Page > 10 ? 10 : m_Page;
        Refresh();
    }

    /// <summary>
    /// Required stage for each mission index; any index outside 0-12 gives -1.
    /// </summary>
    static public int MISSION_STAGE(int nIndex)
    {
        switch( nIndex )
        {
            case 0: return 500;
            case 1: return 1000;
            case 2: return 1500;
            case 3: return 2000;
            case 4: return 3000;
            case 5: return 4000;
            case 6: return 5000;
            case 7: return 6000;
            case 8: return 7000;
            case 9: return 8000;
            case 10: return 9000;
            case 11: return 10000;
            case 12: return 11000;
        }

        return -1;
    }

    /// <summary>
    /// Cash reward for each mission index; any index outside 0-12 gives 0.
    /// </summary>
    int MISSION_REWARD_CASH(int nIndex)
    {
        switch( nIndex )
        {
            case 0: return 100;
            case 1: return 200;
            case 2: return 300;
            case 3: return 500;
            case 4: return 500;
            case 5: return 500;
            case 6: return 500;
            case 7: return 500;
            case 8: return 500;
            case 9: return 500;
            case 10: return 500;
            case 11: return 500;
            case 12: return 500;
        }

        return 0;
    }

    public void SetTime(string nTime)
    {
        m_UITime.text = nTime;
    }

    /// <summary>
    /// Looks up the children name, icon, cash, time, button_ing with its text child, button_finish
    /// and both arrows; if one is missing, Find returns null and the GetComponent call throws.
    /// </summary>
    public void Init(pop_event_shop nPOPEvent)
    {
        m_POPEvent = nPOPEvent;
        m_UITitle = transform.Find("name").GetComponent<UILabel>();
        m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
        m_UICash = transform.Find("cash").GetComponent<UILabel>();
        m_UITime = transform.Find("time").GetComponent<UILabel>();
        m_UIBTING = transform.Find("button_ing").GetComponent<UISprite>();
        m_UIBTINGText = m_UIBTING.transform.Find("text").GetComponent<UILabel>();
        m_UIBTFINISH = transform.Find("button_finish").GetComponent<UISprite>();
        
        m_UIArrowLeft = transform.Find("arrow_left").GetComponent<UISprite>();
        m_UIArrowRight = transform.Find("arrow_right").GetComponent<UISprite>();
    }
}

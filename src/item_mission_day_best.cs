/*
 * Runs the daily "new best stage" mission card. Refresh shows the finish button once
 * DEF.gDayMissionBest is negative. Otherwise it shows progress against a target of
 * DEF.gDAY_MISSION_BEST_STAGE + 1, lit once DEF.gNewBestStage passes the threshold. OnClick_Get
 * pays a fixed 500 cash, marks the mission done by setting gDayMissionBest to -1, saves, redraws,
 * then plays the icon animation and the reward popup.
 */
using UnityEngine;

public class item_mission_day_best : MonoBehaviour 
{
    const   int MISSION_REWARD_CASH     = 500;
    const   int MISSION_REWARD_SOUL     = 200;
    const   int MISSION_REWARD_RUBY     = 20;

    pop_event_shop m_POPEvent;

    UILabel m_UITitle;
    UISprite m_UIIcon;
    UILabel m_UICash;
    UILabel m_UITime;


    UILabel m_UIBTINGText;
    UISprite m_UIBTING;
    UISprite m_UIBTFINISH;

    int  m_Page;

    System.Text.StringBuilder   m_TempStr    = new System.Text.StringBuilder();


    public void Refresh()
    {
        base.gameObject.SetActive(true);

        m_UICash.text = MISSION_REWARD_CASH.ToString();
        


        // Placeholder until the owner supplies a countdown through SetTime.
        m_UITime.text = "00:00";
        if (DEF.gDayMissionBest < 0)
        {
            m_UIBTING.gameObject.SetActive(false);
            m_UIBTFINISH.gameObject.SetActive(true);
        }
        else
        {
            m_UIBTING.gameObject.SetActive(true);
            m_UIBTFINISH.gameObject.SetActive(false);

            m_TempStr.Remove(0, m_TempStr.Length);

            // Progress shows the new best once it passes the threshold, and DEF.STAGE before that:
            // threshold 120 and new best 125 give "125 / 121", lit.
            if (DEF.gNewBestStage > DEF.gDAY_MISSION_BEST_STAGE)
                m_TempStr.Append(DEF.gNewBestStage);
            else
                m_TempStr.Append(DEF.STAGE);


            m_TempStr.Append(" [ffdd00]/ ");
            m_TempStr.Append(DEF.gDAY_MISSION_BEST_STAGE + 1);
            m_UIBTINGText.text = m_TempStr.ToString();


            if (DEF.gNewBestStage > DEF.gDAY_MISSION_BEST_STAGE)
            {
                m_UIBTING.spriteName = "button1_on";
            }
            else
            {
                m_UIBTING.spriteName = "button1_off";
            }
        }
	}

    public void OnClick_Get()
    {
        // Claiming needs gDayMissionBest above 0, so a value of 0 shows the progress button but
        // allows no claim.
        if (DEF.gNewBestStage > DEF.gDAY_MISSION_BEST_STAGE &&
            DEF.gDayMissionBest > 0)
        {
            int uiCash = MISSION_REWARD_CASH;

            DEF.UseCash(uiCash);

            DEF.gDayMissionBest = -1;

            DEF.SAVE();
            DEF.SAVE_DEVICE();
            
            
            Refresh();


            m_UIIcon.GetComponent<motion_button>().Play();
            m_POPEvent.GetMissionReward(uiCash.ToString());
        }
    }
	
	public void SetTime( string nTime)
    {
        m_UITime.text = nTime;
    }


    public void Init( pop_event_shop nPOPEvent)
    {
        m_POPEvent = nPOPEvent;
        m_UITitle = base.transform.Find("name").GetComponent<UILabel>();
        m_UIIcon = base.transform.Find("icon").GetComponent<UISprite>();
        m_UICash = base.transform.Find("cash").GetComponent<UILabel>();
        m_UITime = base.transform.Find("time").GetComponent<UILabel>();
        
        m_UIBTING = base.transform.Find("button_ing").GetComponent<UISprite>();
        m_UIBTINGText = m_UIBTING.transform.Find("text").GetComponent<UILabel>();
        m_UIBTFINISH = base.transform.Find("button_finish").GetComponent<UISprite>();
    }
}

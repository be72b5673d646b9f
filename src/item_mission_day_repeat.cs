/*
 * Runs the repeat-mission card. While DEF.gManagerLevel is 0 it shows the lock and "-" in all five
 * rows. Otherwise it shows the finish button when DEF_MISSION reports the repeat set finished, or
 * the in-progress button, lit and touchable once all missions are cleared. OnClick_GetReward pays
 * only when the touch marker from the last Refresh is visible and the missions are still cleared;
 * it then finishes the set, pays 1000 cash, saves and redraws.
 */
using UnityEngine;

public class item_mission_day_repeat : MonoBehaviour 
{
    pop_event_shop  m_POPShop;


    UILabel         m_UITime;

    
    UISprite        m_UIButtonLock;

    UISprite        m_UIButtonIng;
    UISprite        m_UIButtonIngTouch;
    UISprite        m_UIButtonFinish;


    /// <summary>
    /// Five progress labels; label i shows the text for DEF_MISSION.REPEAT value i.
    /// </summary>
    UILabel[]       m_TextMission = new UILabel[5];

    System.Text.StringBuilder   m_TempStr = new System.Text.StringBuilder();

    public void Refresh()
	{
        m_UITime.text = "00:00";

        if (DEF.gManagerLevel == 0)
        {
            m_UIButtonLock.gameObject.SetActive(true);
            m_UIButtonIng.gameObject.SetActive(false);
            m_UIButtonFinish.gameObject.SetActive(false);

            for (int i = 0; i < m_TextMission.Length; ++i)
                m_TextMission[i].text = "-";

        }
        else
        {
            m_UIButtonLock.gameObject.SetActive(false);
            if (DEF_MISSION.IS_REPEAT_FINISH() == true)
            {
                m_UIButtonIng.gameObject.SetActive(false);
                m_UIButtonFinish.gameObject.SetActive(true);
            }
            else
            {
                m_UIButtonIng.gameObject.SetActive(true);
                m_UIButtonFinish.gameObject.SetActive(false);

                if (DEF_MISSION.IS_REPEAT_CLEAR() == true)
                {
                    // The cleared state uses a different sprite family ("button2_on") and reveals
                    // the touch marker that OnClick_GetReward checks.
                    m_UIButtonIng.spriteName = "button2_on";
                    m_UIButtonIngTouch.gameObject.SetActive(true);
                }
                else
                {
                    m_UIButtonIng.spriteName = "button1_off";
                    m_UIButtonIngTouch.gameObject.SetActive(false);
                }

                
            }

            for (int i = 0; i < m_TextMission.Length; ++i)
                m_TextMission[i].text = DEF_MISSION.REPEAT_TEXT((DEF_MISSION.REPEAT)i);
        }
	}

    public void OnClick_GetReward()
    {
        // Both checks are needed: the marker reflects the last Refresh, and IS_REPEAT_CLEAR
        // confirms the state has not changed since.
        if (m_UIButtonIngTouch.gameObject.activeSelf == true  &&
            DEF_MISSION.IS_REPEAT_CLEAR() == true)
        {

            DEF_MISSION.FINISH_REPEAT_MISSION();

            DEF.UseCash(1000);

            DEF.SAVE();
            DEF.SAVE_DEVICE();

            Refresh();
        }
    }

    public void SetTime( string nTime)
    {
        m_UITime.text = nTime;
    }

    public void Init( pop_event_shop nPOPShop)
    {
        m_POPShop = nPOPShop;

        m_UITime = base.transform.Find("time").GetComponent<UILabel>();

        // Rows mission_1 to mission_5 map in order onto enum values 0 to 4 in Refresh.
        m_TextMission[0] = base.transform.Find("Grid").Find("mission_1").Find("count").GetComponent<UILabel>();
        m_TextMission[1] = base.transform.Find("Grid").Find("mission_2").Find("count").GetComponent<UILabel>();
        m_TextMission[2] = base.transform.Find("Grid").Find("mission_3").Find("count").GetComponent<UILabel>();
        m_TextMission[3] = base.transform.Find("Grid").Find("mission_4").Find("count").GetComponent<UILabel>();
        m_TextMission[4] = base.transform.Find("Grid").Find("mission_5").Find("count").GetComponent<UILabel>();

        m_UIButtonLock = base.transform.Find("button_lock").GetComponent<UISprite>();
        m_UIButtonIng = base.transform.Find("button_ing").GetComponent<UISprite>();
        m_UIButtonIngTouch = m_UIButtonIng.transform.Find("touch").GetComponent<UISprite>();
        m_UIButtonFinish = base.transform.Find("button_finish").GetComponent<UISprite>();
    }
}

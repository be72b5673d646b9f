/*
 * Runs a paged stage-target mission card. Each page's target comes from MISSION_STAGE. Pages below
 * DEF.gDayMission3Level show as finished, the page equal to it can be claimed, and later pages
 * show dimmed. Open starts at the current level and takes a snapshot of DEF.gNewBestStage. The
 * card hides itself when Refresh reports that the combined level is out of range, and a claim
 * advances the level and moves the page with it.
 */
using UnityEngine;

public class item_mission_day_ranking : MonoBehaviour 
{
    /// <summary>
    /// Snapshot taken by Open; claims and page turns compare against this value without re-reading
    /// it.
    /// </summary>
    private	int	m_BestStage;

    pop_event_shop m_POPEvent;

    UILabel m_UITitle;
    UISprite m_UIIcon;
    UILabel m_UICash;
    UILabel m_UITime;


    UILabel m_UIBTINGText;
    UISprite m_UIBTING;
    UISprite m_UIBTFINISH;

    UISprite m_UIArrowLeft;
    UISprite m_UIArrowRight;

    int  m_Page;


    System.Text.StringBuilder   m_TempStr    = new System.Text.StringBuilder();



    public void Open()
    {
        base.gameObject.SetActive(true);

        m_Page = DEF.gDayMission3Level;
        m_BestStage = DEF.gNewBestStage;


        if (Refresh() == false)
        {
            base.gameObject.SetActive(false);
        }
    }

    public bool Refresh()
    {
        int		allLevel = DEF.gDayMission3Level + DEF.gRankingLevel;


        // Only a sum of gDayMission3Level and gRankingLevel from 2 to 14 shows a card: level 3
        // plus ranking 5 is 8 and passes, while 0 plus 1 fails.
        if (allLevel <= 1 || allLevel > 14)
            return false;

        


        m_UITitle.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_DAILY3_TITLE).Replace("[S]", (m_Page + 2).ToString());
        m_UICash.text = MISSION_REWARD_CASH(m_Page).ToString();

		int		mStage = MISSION_STAGE(m_Page);
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(m_BestStage);
		m_TempStr.Append(" [ffdd00]/ ");
		m_TempStr.Append(mStage);
		// Reads "best / target", e.g. "750 [ffdd00]/ 800".
		m_UIBTINGText.text = m_TempStr.ToString();
		if (m_Page < DEF.gDayMission3Level)
		{
			m_UIBTING.gameObject.SetActive(false);
			m_UIBTFINISH.gameObject.SetActive(true);
		}
		else
		{
			m_UIBTING.gameObject.SetActive(true);
			m_UIBTFINISH.gameObject.SetActive(false);

			m_UIBTING.alpha = 1f;
			// Future pages can also light up when the target is reached, but the 0.2 alpha set
			// below dims them.
			if (mStage <= m_BestStage)
			{
				m_UIBTING.spriteName = "button1_on";
			}
			else
			{
				m_UIBTING.spriteName = "button1_off";
			}

			if (m_Page > DEF.gDayMission3Level)
			{
				m_UIBTING.alpha = 0.2f;
			}
		}



		// The right arrow hides once a page's target reaches 1700.
		if (mStage >= 1700)
		{
			m_UIArrowRight.gameObject.SetActive(false);
		}
		else
		{
			m_UIArrowRight.gameObject.SetActive(true);
		}

		if (m_Page == 0)
		{
			m_UIArrowLeft.gameObject.SetActive(false);
		}
		else
		{
			m_UIArrowLeft.gameObject.SetActive(true);
		}

        return true;
	}

    public void OnClick_Get()
    {
        int         mStage = MISSION_STAGE(m_Page);


        m_UIBTING.gameObject.SetActive(true);
		// Only the current level's page pays, and only when the snapshot best has reached its
		// target.
		if (mStage <= m_BestStage && 
            m_Page == DEF.gDayMission3Level)
        {
            int uiCash = MISSION_REWARD_CASH(DEF.gDayMission3Level);
            DEF.UseCash(uiCash);

			DEF.gDayMission3Level++;
            DEF.SAVE();
            DEF.SAVE_DEVICE();
            
            m_Page = DEF.gDayMission3Level;


			m_UIIcon.GetComponent<motion_button>().Play();
			// When the new level is out of Refresh's range, the card switches to its finished
			// state instead of hiding.
			if (Refresh() == false)
			{
				m_UIBTFINISH.gameObject.SetActive(true);
				m_UIBTING.gameObject.SetActive(false);
			}
			m_POPEvent.GetMissionReward(uiCash.ToString());
        }
    }

    public void OnClick_Left()
    {
        --m_Page;
        if (m_Page < 0)
            m_Page = 0;

		Refresh();
    }

    public void OnClick_Right()
    {
        // Moving right is allowed while level + 2 + page stays below 16, so at level 3 the last
        // page is 10.
        if ((DEF.gDayMission3Level + 2 + m_Page) < 16)
        {
            ++m_Page;
		    Refresh();
        }
    }


    /// <summary>
    /// Target is (ranking + 2) * 100 plus (page + 1) * 100: ranking 3 and page 2 give 500 + 300 =
    /// 800.
    /// </summary>
    public static int MISSION_STAGE(int nIndex)
    {
        return ((DEF.gRankingLevel + 2) * 100) + (nIndex+1) * 100;
    }

    /// <summary>
    /// Every page pays 5000, whatever the index.
    /// </summary>
    private int     MISSION_REWARD_CASH(int nIndex)
    {
        return 5000;
    }

	public void SetTime( string nTime)
    {
        m_UITime.text = nTime;
    }



    public void Init(pop_event_shop nPOPEvent)
    {
        m_POPEvent = nPOPEvent;
        m_UITitle = base.transform.Find("name").GetComponent<UILabel>();
        m_UIIcon = base.transform.Find("icon").GetComponent<UISprite>();
        m_UICash = base.transform.Find("cash").GetComponent<UILabel>();
        m_UITime = base.transform.Find("time").GetComponent<UILabel>();
        
        m_UIBTING = base.transform.Find("button_ing").GetComponent<UISprite>();
        m_UIBTINGText = m_UIBTING.transform.Find("text").GetComponent<UILabel>();
        m_UIBTFINISH = base.transform.Find("button_finish").GetComponent<UISprite>();

		m_UIArrowLeft = base.transform.Find("arrow_left").GetComponent<UISprite>();
		m_UIArrowRight = base.transform.Find("arrow_right").GetComponent<UISprite>();
    }
}

/*
 * Runs a six-slot daily reward track. Refresh works out today's date as a yyyymmdd integer and
 * rebuilds the slot amounts, doubling them during the x2 event. It then marks each slot: slots
 * before DEF.gRewardDailyIndex are finished, the current slot is highlighted and touchable if
 * nothing was claimed today, and later slots are plain. While DEF.gRewardDailyVIP is positive,
 * shown and paid amounts are multiplied by 10. OnClick_DayReward pays the current slot once per
 * day, advances the index and the counters, saves and redraws. It relies on m_Today and REWARD
 * from a prior Refresh, and Init must run before both.
 */
using UnityEngine;

public class item_mission_daily_reward : MonoBehaviour 
{
	/// <summary>
	/// Size of the VIP claim allowance; the progress text shows used claims out of this.
	/// </summary>
	public	const int	BOOSTER_MAX_COUNT = 12;

	int	m_Today;

	pop_event_shop m_POPEvent;
	pop_daily_vip_package m_POPPurchaseBooster;

	UIGrid	m_UIGrid;
	UISprite	m_UIButtonBooster;
	UISprite	m_UIButtonIng;
	UILabel	m_UITextIngTime;
	UILabel	m_UITextLateDay;
    UILabel	m_UIEventText;

	UISprite[]	m_UIItemIcon = new UISprite[6];
	UISprite[]	m_UIItemTouch = new UISprite[6];
	UISprite[]	m_UIItemButton = new UISprite[6];
	UISprite[]	m_UIItemFinish = new UISprite[6];
	UILabel[]	m_UIItemCash = new UILabel[6];

	System.Text.StringBuilder	m_TempStr	= new System.Text.StringBuilder();

	int[]	REWARD	= new int[6];

    public void Refresh()
    {
        // Example: month 3, day 7 gives year*10000 + 307, so a later date is always a larger
        // integer.
        m_Today = System.DateTime.Now.Year * 10000;
        m_Today += System.DateTime.Now.Month * 100;
	    m_Today += System.DateTime.Now.Day;



        // REWARD is rebuilt on every Refresh, so the doubling below never compounds across calls.
        REWARD[0] = 2000;
        REWARD[1] = 2000;
        REWARD[2] = 2000;
        REWARD[3] = 2000;
        REWARD[4] = 2000;
	    REWARD[5] = 600;


        
        m_UIEventText.gameObject.SetActive(false);
        if (DEF.gRewardDailyEvent > 0)
        {
            m_UIEventText.gameObject.SetActive(true);

            m_TempStr.Remove(0, m_TempStr.Length);
            if (RootInit.LANGUAGE == "Korean")
                m_TempStr.Append("2배 이벤트 ( ");
            else
                m_TempStr.Append("Get x2 event ( ");
            // Shows claims used out of the event total: a max of 7 with 5 left gives "( 2 / 7 )".
            m_TempStr.Append(DEF.gRewardDailyEventMax - DEF.gRewardDailyEvent);
            m_TempStr.Append(" / ");
            m_TempStr.Append(DEF.gRewardDailyEventMax);
            m_TempStr.Append(" )");
            m_UIEventText.text = m_TempStr.ToString();


            // During the event, slots 0 to 4 pay 4000 and slot 5 pays 1200.
            REWARD[0] *= 2;
            REWARD[1] *= 2;
            REWARD[2] *= 2;
            REWARD[3] *= 2;
            REWARD[4] *= 2;
            REWARD[5] *= 2;



        }




        for (int i = 0; i < m_UIItemIcon.Length; ++i)
        {


            // Each slot is reset to a dim, untouchable default before its state is applied.
            m_UIItemButton[i].spriteName = "button1_off";
            m_UIItemTouch[i].gameObject.SetActive(false);
            m_UIItemFinish[i].gameObject.SetActive(false);
            m_UIItemButton[i].alpha = 0.2f;
            if (i < DEF.gRewardDailyIndex)
            {
                m_UIItemIcon[i].enabled = false;
                m_UIItemFinish[i].gameObject.SetActive(true);
            }
            else if (i == DEF.gRewardDailyIndex)
            {
                m_UIItemIcon[i].enabled = true;
                m_UIItemButton[i].spriteName = "button1_on";
                // The current slot becomes touchable only when the last claim date is before
                // today.
                if (DEF.gRewardDaily < m_Today)
                {
                    m_UIItemTouch[i].gameObject.SetActive(true);
                    m_UIItemButton[i].alpha = 1f;
                }

            }
            else
            {
                m_UIItemIcon[i].enabled = true;
            }

		    if (DEF.gRewardDailyVIP > 0)
		    {
			    // The VIP display is ten times the amount, e.g. 2000 shows as 20000 (40000 during
			    // the event).
			    m_UIItemCash[i].text = DEF_String.GetMoneyText((REWARD[i]*10).ToString());
		    }
		    else
		    {
			    m_UIItemCash[i].text = DEF_String.GetMoneyText(REWARD[i].ToString());
		    }
        }



        m_UIButtonBooster.gameObject.SetActive(false);
        m_UIButtonIng.gameObject.SetActive(false);
		if (DEF.gRewardDailyVIP == 0)
		{
			m_UIButtonBooster.gameObject.SetActive(true);
		}
		else
		{
			m_UIButtonIng.gameObject.SetActive(true);

			m_TempStr.Remove(0, m_TempStr.Length);
			// Example: 9 VIP claims left shows "3 / 12".
			m_TempStr.Append(BOOSTER_MAX_COUNT - DEF.gRewardDailyVIP);
			m_TempStr.Append(" / ");
			m_TempStr.Append(BOOSTER_MAX_COUNT);
			m_UITextIngTime.text = m_TempStr.ToString();
		}




        m_UITextLateDay.text = DEF.gRewardDaily.ToString();
    }

    public void OnClick_DayReward()
    {
        if (DEF.gRewardDaily < m_Today)
        {
            // Uses the amount Refresh left in REWARD, so the event doubling is already included.
            int uiCash = REWARD[DEF.gRewardDailyIndex];
            
	        if (DEF.gRewardDailyVIP > 0)
	        {
    		    uiCash *= 10;
		        // Each VIP-boosted claim uses one of the remaining VIP claims.
		        --DEF.gRewardDailyVIP;
	        }



			// Slot 4 pays soul, slot 5 pays ruby, and slots 0 to 3 pay cash.
			if (DEF.gRewardDailyIndex == 4)
			{
                DEF.UseSoul(uiCash);

                m_POPEvent.GetDailyReward(  DEF_String.GetMoneyText(  uiCash.ToString() ), pop_event_reward.SORT.SOUL );
			}
			else if (DEF.gRewardDailyIndex == 5)
			{
                DEF.UseRuby(uiCash);

                m_POPEvent.GetDailyReward(  DEF_String.GetMoneyText(  uiCash.ToString() ), pop_event_reward.SORT.RUBY );
			}
			else
			{
                DEF.UseCash(uiCash);

                m_POPEvent.GetDailyReward(  DEF_String.GetMoneyText(  uiCash.ToString() ), pop_event_reward.SORT.CASH );
			}




            // Storing today's date blocks another claim until the date integer grows.
            DEF.gRewardDaily = m_Today;


            ++DEF.gRewardDailyIndex;
            // The index wraps from 5 back to 0, so every slot appears unfinished again.
            DEF.gRewardDailyIndex %= 6;


		    if (DEF.gRewardDailyEvent > 0)
		    {
			    --DEF.gRewardDailyEvent;
		    }

            DEF.SAVE();
            DEF.SAVE_DEVICE();
            Refresh();
        }
    }


	public void OnClick_OpenPurchaseBooster()
	{
		m_POPPurchaseBooster.Open();
	}




    public void Init( pop_event_shop nPOPEvent )
    {
        m_POPEvent = nPOPEvent;
		m_POPPurchaseBooster = m_POPEvent.transform.Find("pop_daily_vip_package").GetComponent<pop_daily_vip_package>();
		m_POPPurchaseBooster.Init( this );
        m_UIGrid = base.transform.Find("Grid").GetComponent<UIGrid>();
        

        for (int i = 0; i < 6; ++i)
        {
            m_UIItemIcon[i] = m_UIGrid.transform.Find("icon_"+(i+1)).GetComponent<UISprite>();
            m_UIItemTouch[i] = m_UIItemIcon[i].transform.Find("touch").GetComponent<UISprite>();
            m_UIItemButton[i] = m_UIItemIcon[i].transform.Find("button").GetComponent<UISprite>();
            m_UIItemFinish[i] = m_UIItemIcon[i].transform.Find("finish").GetComponent<UISprite>();
            m_UIItemCash[i] = m_UIItemButton[i].transform.Find("cash").GetComponent<UILabel>();
        }

        m_UIButtonBooster = base.transform.Find("button_booster").GetComponent<UISprite>();
        m_UIButtonIng = base.transform.Find("button_ing").GetComponent<UISprite>();
		m_UITextIngTime = m_UIButtonIng.transform.Find("time").GetComponent<UILabel>();
        m_UITextLateDay = base.transform.Find("time").GetComponent<UILabel>();
        m_UIEventText = base.transform.Find("x2").GetComponent<UILabel>();
    }
}

/*
 * A daily cash-bonus popup for the event. A claim is allowed only when the stored day stamp
 * (year*10000 + month*100 + day) is earlier than today and the stored next-claim time has passed
 * server time. pop_event_three.FixedUpdate polls UpdateRewardTime to switch between the claim
 * button and a countdown. Open must run before a claim, because it sets the base time that both
 * the next-claim time and the countdown use.
 */
using System;
using UnityEngine;
using LitJson;

public class pop_event_three_bonus : MonoBehaviour {

	private motion_pop m_UIPOP;
	private motion_pop m_UIPOPResult;

	private UISprite m_UIButton;

	private UILabel m_UITime;
	private UILabel m_UIReward;

	private UISprite m_UIClose;

	private int m_Reward;

	private UILabel m_UIRewardResult;

	/// <summary>
	/// Taken from MyCheckTimeCheat on each Open. The next claim and the countdown both use this
	/// value plus 60000*1440 ms, which is one day.
	/// </summary>
	private long m_ServerBaseTime;

	public void Open()
	{
		m_UIPOP.Play();

		m_ServerBaseTime =  MyCheckTimeCheat.GetInstance().getTimeBase();
		long isa = MyCheckTimeCheat.GetInstance().getTime();
		
		m_UIClose.gameObject.SetActive( true );
		m_UIPOPResult.gameObject.SetActive( false );


		DEF.DEBUG( "m_ServerBaseTime : " + m_ServerBaseTime );
		DEF.DEBUG( "DEF.gServerTime : " + DEF.gServerTime );


		Refresh();
	}

	private void Refresh()
	{
		m_Reward = getRewardCount();
		m_UIReward.text = DEF_String.GetMoneyText( m_Reward.ToString() );

		m_UIRewardResult.text = DEF_String.GetMoneyText( m_Reward.ToString() );
	}

	public void OnClick_Close()
	{
		gameObject.SetActive( false );
	}

	/// <summary>
	/// Ignored while the result box is showing or once the reward count reaches 100. A claim
	/// records today's stamp and a next-claim time one day after the base time, then grants
	/// m_Reward cash and saves.
	/// </summary>
	public void OnClick_GetBonus()
	{
		if( m_UIPOPResult.gameObject.activeSelf ) {
			return;
		}

		if( DEF.gEVENTRewardCount < 100 ) {
			int tDayNewYearNow = System.DateTime.Now.Year*10000;
			tDayNewYearNow += System.DateTime.Now.Month*100;
			tDayNewYearNow += System.DateTime.Now.Day;

			DEF.gEVENTRewardGetTime = m_ServerBaseTime + (60000 * 1440);
			// When the next claim would fall at or after the event end, DEF.gEVENTRewardCount is
			// set to 30.
			if( DEF.gEVENTRewardGetTime >= pop_event_three.gEventEndDay ) {
				DEF.gEVENTRewardCount = 30;
				DEF.gEVENTDayNewYear = tDayNewYearNow;
			}
			else {
				DEF.gEVENTDayNewYear = tDayNewYearNow;	
			}

			DEF.UseCash( m_Reward );

			DEF.SAVE();
			DEF.SAVE_DEVICE();

			m_UIClose.gameObject.SetActive( false );
			
			m_UIPOPResult.Play();
		}
	}


	public void Init()
	{
		m_UIPOP = transform.GetComponent<motion_pop>();
		m_UIPOPResult = transform.Find("pop_result").GetComponent<motion_pop>();
		m_UIRewardResult = m_UIPOPResult.transform.Find("cash").GetComponent<UILabel>();

		m_UIButton = m_UIPOP.transform.Find("button").GetComponent<UISprite>();

		m_UITime = m_UIPOP.transform.Find("time").GetComponent<UILabel>();
		m_UIReward = m_UIPOP.transform.Find("cash").GetComponent<UILabel>();

		m_UIClose = m_UIPOP.transform.Find("close").GetComponent<UISprite>();
	}

	/// <summary>
	/// Returns true and shows the button only when both the day and time conditions hold. Otherwise
	/// it shows the seconds left until base time plus one day; for example, 3,600,000 ms left gives
	/// 3600 s.
	/// </summary>
	public bool UpdateRewardTime()
	{
		int tDayNewYearNow = System.DateTime.Now.Year*10000;
		tDayNewYearNow += System.DateTime.Now.Month*100;
		tDayNewYearNow += System.DateTime.Now.Day;

		if( DEF.gEVENTDayNewYear < tDayNewYearNow && DEF.gEVENTRewardGetTime < DEF.gServerTime ) {
			m_UIButton.gameObject.SetActive( true );
			m_UITime.gameObject.SetActive( false );
			return true;
		}
		else {
			m_UIButton.gameObject.SetActive( false );
			m_UITime.gameObject.SetActive( true );

			long tSecond = (long)(((m_ServerBaseTime + (60000 * 1440)) - DEF.gServerTime)*0.001f);

			m_UITime.text = DEF.GetIngTimeFormat( tSecond );
			return false;
		}
	}


	/// <summary>
	/// Returns 3000 for every value of DEF.gEVENTRewardCount.
	/// </summary>
	public int getRewardCount() 
	{
		if( DEF.gEVENTRewardCount == 0 ) { return 3000; }
		if( DEF.gEVENTRewardCount == 1 ) { return 3000; }
		if( DEF.gEVENTRewardCount == 2 ) { return 3000; }
		if( DEF.gEVENTRewardCount == 3 ) { return 3000; }
		if( DEF.gEVENTRewardCount == 4 ) { return 3000; }

		return 3000;

	}

}

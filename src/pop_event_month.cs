/*
 * Runs the monthly package popup. Open asks the server for the player's package state and level,
 * waiting for the answer. Refresh then fetches the daily status in a coroutine and switches
 * between the two purchase tabs and the after-purchase claim view. Buying goes through MyIAP; the
 * static BuySuccess records the package from gTap and raises gBuySuccess, which Update turns into
 * a Refresh on the next frame. Update also ticks the claim countdown about once a second and
 * refreshes when it runs out. DEF.gPackageMonth (0 when nothing is owned, otherwise 1 or 2) and
 * gTap are shared by all of these, and Init must run before Open.
 */
using UnityEngine;
using System.Collections;

public class pop_event_month : MonoBehaviour
{
	/// <summary>
	/// Set by the static BuySuccess and consumed by Update, which clears it and calls Refresh; this
	/// carries a purchase result into the instance.
	/// </summary>
	public static bool gBuySuccess = false;
	/// <summary>
	/// Selected tab, 1 or 2. It is sent as the package field of INFO and GET requests and copied
	/// into DEF.gPackageMonth on purchase.
	/// </summary>
	public static int gTap = 0;
	/// <summary>
	/// Countdown text or a GLOBAL status string, rewritten by SetTimeState and kept public and
	/// static.
	/// </summary>
	public static string gWaitTime = GLOBAL.PACKAGE_SALE;

	/// <summary>
	/// Package level from the server, capped at 21, which is shown as LV.MAX.
	/// </summary>
	private int m_MonthLevel = 0;
	private string m_RankingID = "";
	private bool m_Recovery = false;
	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	private Vector3 m_TempVec = new Vector3();

	private pop m_POP;
	private GameObject m_UILoading;
	private UILabel m_UILoadingText;
	private UISprite m_UILoadingClose;
	private GameObject m_UIAfter;
	private UILabel m_UIAfterCount;
	private UISprite m_UIAfterGet;
	private UISprite m_UIAfterReward1;
	private UISprite m_UIAfterReward2;
	private UILabel m_UIAfterReward2Level;
	private UILabel m_UIAfterReward2Bonus;
	private UILabel m_UIAfterTime;
	/// <summary>
	/// Package-2 daily reward amounts. Each SetRewardLabel call overwrites them and
	/// OpenDayGetSuccessPOP grants them, so the last call made decides what is given.
	/// </summary>
	private int m_Cash = 800;
	private int m_Soul = 400;
	private int m_Ruby = 20;

	private GameObject m_POPPackage1;
	private GameObject m_POPPackage2;
	private UISprite m_UITap1;
	private UISprite m_UITap2;
	private UILabel m_UITapText1;
	private UILabel m_UITapText2;
	private UILabel m_UIMonthBugLevel;
	private GameObject m_AlertNeedID;

	private motion_pop m_POPBuySuccessPackage1;
	private motion_pop m_POPBuySuccessPackage2;
	private motion_pop m_POPDaySuccessPackage1;
	private motion_pop m_POPDaySuccessPackage2;
	/// <summary>
	/// Seconds accumulated by Update since the countdown label was last rebuilt.
	/// </summary>
	private float m_Frame = 0;
	/// <summary>
	/// Seconds until the next claim as reported by the server, counted from DEF.gMonthStartTime.
	/// </summary>
	private long m_FlowTime = 0;

	public void Open()
	{
		gameObject.SetActive(true);
		GetComponent<motion_pop>().Play();

		m_MonthLevel = 1;
		// On iPhone, a restore ranking ID of at least three characters replaces the normal one for
		// every request this popup makes.
		if(((DEF.gIOSRestoreRankingID.Length >= 3) && (Application.platform == RuntimePlatform.IPhonePlayer)))
		{
			m_RankingID = DEF.gIOSRestoreRankingID;
			Debug.Log("[Unity] MONTH PACKAGE START WITH Restore ID : " + DEF.gIOSRestoreRankingID);
		}
		else
		{
			m_RankingID = DEF.gRankingID;
		}

		WWWForm form = new WWWForm();
		form.AddField("page", "sc_packagemonth_ver4");
		form.AddField("rankid", m_RankingID);
		form.AddField("sort", "CHECK");
		// The CHECK request is waited on in a loop before going on, so the level and gPackageMonth
		// are set before RefreshTitle and Refresh run.
		WWW www = new WWW(RootInit.SERVER_URL, form);
		while(!www.isDone);

		if(www.error == null)
		{
			// 레벨을 받아옴 //
			DEF.DEBUG("############ RANKID ############### : " + m_RankingID);
			DEF.DEBUG("############ RANKID ############### : " + www.text);
			// #STOP# means no active package, and the rest of the reply is the level. Example:
			// #STOP#7 gives LV.7 and bonus 70. The offer tab is priced at level 17 (cash 2040,
			// soul 1020, ruby 51) and the after views at level 16 (1920, 960, 48). #STOP#25 is
			// capped to 21 and shown as LV.MAX with bonus 210.
			if(www.text.StartsWith("#STOP#"))
			{
				DEF.gPackageMonth = 0;

				m_MonthLevel = int.Parse(www.text.Replace("#STOP#", string.Empty));
				m_MonthLevel = (m_MonthLevel > 21) ? 21 : m_MonthLevel;
				if(m_MonthLevel <= 20)
				{
					m_TempStr.Remove(0, m_TempStr.Length);
					m_TempStr.Append("LV.");
					m_TempStr.Append(m_MonthLevel.ToString());
					m_POPPackage2.transform.Find("second/level").GetComponent<UILabel>().text = m_TempStr.ToString();
					m_UIAfterReward2Level.text = m_TempStr.ToString();
				}
				else
				{
					m_POPPackage2.transform.Find("second/level").GetComponent<UILabel>().text = "LV.MAX";
					m_UIAfterReward2Level.text = "LV.MAX";
				}
				string strBonus = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_BONUS).Replace("[%]", (m_MonthLevel * 10).ToString());
				m_POPPackage2.transform.Find("second/bonus").GetComponent<UILabel>().text = strBonus;

				SetRewardLabel(m_POPPackage2.transform.Find("second").gameObject, 10 + (m_MonthLevel));

				SetRewardLabel(m_UIAfterReward2.gameObject, 10 + (m_MonthLevel - 1));

				// In each branch the last SetRewardLabel call uses level minus one. This leaves
				// m_Cash, m_Soul and m_Ruby at the values a package-2 daily claim grants.
				SetRewardLabel(m_POPDaySuccessPackage2.gameObject, 10 + (m_MonthLevel - 1));
			}
			// 복구처리 //
			else if(www.text.StartsWith("#RECOVERY#"))
			{
				// After the prefix the reply is <package>#<level>, so #RECOVERY#2#5 sets
				// gPackageMonth to 2 and the level to 5.
				string[] temp = www.text.Replace("#RECOVERY#", string.Empty).Split('#');
				
				DEF.gPackageMonth = int.Parse(temp[0]);
				
				m_MonthLevel = int.Parse(temp[1]);
				m_MonthLevel = (m_MonthLevel > 21) ? 21 : m_MonthLevel;
				
				SetRewardLabel(m_UIAfterReward2.gameObject, 10 + (m_MonthLevel - 1));
				
				SetRewardLabel(m_POPDaySuccessPackage2.gameObject, 10 + (m_MonthLevel - 1));
				if(m_MonthLevel <= 20)
				{
					m_TempStr.Remove(0, m_TempStr.Length);
					m_TempStr.Append("LV.");
					m_TempStr.Append(m_MonthLevel.ToString());
					m_UIAfterReward2Level.text = m_TempStr.ToString();
				}
				else
				{
					m_UIAfterReward2Level.text = "LV.MAX";
				}
				// Owned packages show the bonus for level minus one, so level 5 shows 40.
				string strBonus = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_BONUS).Replace("[%]", ((m_MonthLevel - 1) * 10).ToString());
				m_UIAfterReward2Bonus.text = strBonus;
			}
			else if(www.text.StartsWith("#ING#"))
			{
				// #ING# has the same <package>#<level> layout and handling as #RECOVERY#.
				string[] temp = www.text.Replace("#ING#", string.Empty).Split('#');
				
				DEF.gPackageMonth = int.Parse(temp[0]);
				
				m_MonthLevel = int.Parse(temp[1]);
				m_MonthLevel = (m_MonthLevel > 21) ? 21 : m_MonthLevel;
				
				SetRewardLabel(m_UIAfterReward2.gameObject, 10 + (m_MonthLevel - 1));
				
				SetRewardLabel(m_POPDaySuccessPackage2.gameObject, 10 + (m_MonthLevel - 1));
				if(m_MonthLevel <= 20)
				{
					m_TempStr.Remove(0, m_TempStr.Length);
					m_TempStr.Append("LV.");
					m_TempStr.Append(m_MonthLevel.ToString());
					m_UIAfterReward2Level.text = m_TempStr.ToString();
				}
				else
				{
					m_UIAfterReward2Level.text = "LV.MAX";
				}
				string strBonus = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_BONUS).Replace("[%]", ((m_MonthLevel - 1) * 10).ToString());
				m_UIAfterReward2Bonus.text = strBonus;
			}
			else
			{
				// Any other reply, and the network error case below, is treated as no package.
				DEF.gPackageMonth = 0;
			}
		}
		else
		{
			DEF.gPackageMonth = 0;
		}

		// gTap is reset before RefreshTitle, which sets it to the owned package or selects tab 1.
		gTap = 0;
		RefreshTitle();
		Refresh();
		
		// With no package, tab 2 is selected by default and the store is asked to check
		// non-renewable purchases for restore.
		if(DEF.gPackageMonth == 0)
		{
			OnClick_Tap2();
			DEF_DEVICE.CheckNonRenewableProductRestore(m_POP);
		}
	}

	/// <summary>
	/// Hides the alerts. With no package it shows the offer; otherwise it puts up the loading panel
	/// and starts the INFO request, whose reply connectPackageInfo applies.
	/// </summary>
	void Refresh()
	{
		m_AlertNeedID.gameObject.SetActive(false);
		m_UILoadingClose.gameObject.SetActive(false);

		if(DEF.gPackageMonth == 0)
		{
			// 구매 안됨 //
			m_UIAfter.gameObject.SetActive(false);
			m_UILoading.gameObject.SetActive(false);
		}
		else
		{
			// 구매됨 //
			m_UILoading.gameObject.SetActive(true);
			m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ING;


			
			WWWForm form = new WWWForm();
			form.AddField("page", "sc_packagemonth_ver3");
			form.AddField("rankid", m_RankingID);
			form.AddField("sort", "INFO");
			form.AddField("package", gTap.ToString());
			
			WWW www = new WWW(RootInit.SERVER_URL, form);
			StartCoroutine(connectPackageInfo(www));
		}
	}
	private IEnumerator connectPackageInfo(WWW www)
	{
		yield return www;

		if(www.error == null)
		{
			DEF.DEBUG("connectPackageInfo : " + www.text);

			// Reply is "<day count>#<state>#<seconds until next claim>". All three fields are
			// required.
			string[] temp = www.text.Split('#');

			// Fewer than three fields shows a packet error and the close button, and the loading
			// panel stays up.
			if(temp.Length < 3)
			{
				m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ERROR + "(PACKET)";
				m_UILoadingClose.gameObject.SetActive(true);
			}
			else
			{
				// The start time and m_FlowTime are taken together, so SetTimeState can count down
				// from the server's remaining seconds.
				DEF.gMonthStartTime = System.DateTime.UtcNow.Ticks;
				m_FlowTime = int.Parse(temp[2]);
				
				int count = int.Parse(temp[0]);
	
				// 구매된 상태 //
				if(temp[1].Equals("BUY"))
				{
					// BUY means a fresh purchase: the claim view shows BONUS, and
					// OpenBuySuccessPOP grants the purchase rewards.
					m_POPPackage1.gameObject.SetActive(false);
					m_POPPackage2.gameObject.SetActive(false);

					m_UIAfter.gameObject.SetActive(true);
					m_UIAfterGet.gameObject.SetActive(true);
					m_UIAfterTime.gameObject.SetActive(false);
					m_UIAfterCount.text = "BONUS";
					
					OpenBuySuccessPOP();
				}
				// 1일이 지났을때(상) //
				else if(temp[1].Equals("OK"))
				{
					// OK means a claim is available; the label shows the day count minus one, so
					// count 4 shows day 3.
					m_POPPackage1.gameObject.SetActive(false);
					m_POPPackage2.gameObject.SetActive(false);

					m_UIAfter.gameObject.SetActive(true);
					m_UIAfterGet.gameObject.SetActive(true);
					m_UIAfterTime.gameObject.SetActive(false);
					m_UIAfterCount.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_DAY).Replace("[%]", (count - 1).ToString());
				}
				// 마지막날일때 //
				else if(temp[1].Equals("END"))
				{
					// END: m_UIAfter is hidden first because OnClick_Tap1 and OnClick_Tap2 do
					// nothing while it is active. The finished package's tab is then selected, and
					// gPackageMonth is reset and saved so the offer shows again.
					m_UIAfter.gameObject.SetActive(false);
					m_UIAfterCount.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_DAY).Replace("[%]", (25).ToString());

					if(DEF.gPackageMonth == 1)
					{
						OnClick_Tap1(); 
					}
					else if(DEF.gPackageMonth == 2)
					{
						OnClick_Tap2();
					}
					else
					{
						OnClick_Tap1(); 
					}

					DEF.gPackageMonth = 0;
					DEF.SAVE();
					DEF.SAVE_DEVICE();
				}
				// 1일이 지나지 않았을때(하) //
				else
				{
					// Any other state means waiting: the countdown label replaces the get button,
					// and Update ticks it.
					m_POPPackage1.gameObject.SetActive(false);
					m_POPPackage2.gameObject.SetActive(false);

					m_UIAfter.gameObject.SetActive(true);
					m_UIAfterGet.gameObject.SetActive(false);
					m_UIAfterTime.gameObject.SetActive(true);
					m_UIAfterCount.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_DAY).Replace("[%]", (count).ToString());
				}

				// Only one reward panel is shown. RefreshTitle hides tab 1 when package 2 is
				// owned, so the visibility of tab 1 picks package 1 or 2.
				if(m_UIAfter.activeSelf == true)
				{
					m_UIAfterReward1.gameObject.SetActive(false);
					m_UIAfterReward2.gameObject.SetActive(false);

					if(m_UITap1.gameObject.activeSelf == true)
						m_UIAfterReward1.gameObject.SetActive(true);
					else
						m_UIAfterReward2.gameObject.SetActive(true);
				}

				// Loading is hidden only after a parsed reply; on errors it stays up with its
				// close button.
				m_UILoading.gameObject.SetActive(false);
			}
		}
		else
		{
			m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ERROR;
			m_UILoadingClose.gameObject.SetActive(true);
		}
		yield return null;
	}

	/// <summary>
	/// The loading panel shown here is hidden by connectPackageGet only when the claim succeeds.
	/// </summary>
	public void OnClick_GetReward()
	{
		// 일일 패키지 보상을 받고, 정보를 갱신 //
		m_UILoading.gameObject.SetActive(true);
		m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ING;
		
		WWWForm form = new WWWForm();
		form.AddField("page", "sc_packagemonth_ver3");
		form.AddField("rankid", m_RankingID);
		form.AddField("sort", "GET");
		form.AddField("package", gTap.ToString());
		
		WWW www = new WWW(RootInit.SERVER_URL, form);
		StartCoroutine(connectPackageGet(www));
	}
	private IEnumerator connectPackageGet(WWW www)
	{
		yield return www;
		
		if(www.error == null)
		{
			string[] temp = www.text.Split('#');

			// The reply is <count>#<OK|LAST>; OK replies also carry the seconds to the next claim
			// in a third field. A reply with fewer than two fields is shown raw with the error.
			if(temp.Length < 2)
			{
				m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ERROR + "\n(" + www.text + ")";
				m_UILoadingClose.gameObject.SetActive(true);
			}
			else
			{
				int count = int.Parse(temp[0]);
				
				// 정상적으로 수령중일 때 //
				if(temp[1].Equals("OK") || temp[1].Equals("LAST"))
				{
					m_UILoading.gameObject.SetActive(false);
					// The claim restarts the countdown clock before the rewards are granted.
					DEF.gMonthStartTime = System.DateTime.UtcNow.Ticks;
					OpenDayGetSuccessPOP(count);

					// LAST is the final claim. The claim view is hidden before a tab is selected,
					// because the tab handlers ignore clicks while it is active; then
					// gPackageMonth returns to 0.
					if(temp[1].Equals("LAST") == true)
					{
						m_UIAfter.gameObject.SetActive(false);

						if(DEF.gPackageMonth == 1)
						{
							OnClick_Tap1(); 
						}
						else if(DEF.gPackageMonth == 2)
						{
							OnClick_Tap2();
						}
						else
						{
							OnClick_Tap1(); 
						}

						DEF.gPackageMonth = 0;
					}
					else
					{
						m_POPPackage1.gameObject.SetActive(false);
						m_POPPackage2.gameObject.SetActive(false);

						m_UIAfter.gameObject.SetActive(true);
						m_UIAfterGet.gameObject.SetActive(false);
						m_UIAfterTime.gameObject.SetActive(true);
						m_FlowTime = int.Parse(temp[2]);
						
						m_UIAfterCount.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_DAY).Replace("[%]", (count).ToString());
					}

					DEF.SAVE();
					DEF.SAVE_DEVICE();
				}
				else
				{
					// Any other state text is appended to the error message.
					m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ERROR + temp[1];
					m_UILoadingClose.gameObject.SetActive(true);
				}
			}
		}
		else
		{
			m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ERROR;
			m_UILoadingClose.gameObject.SetActive(true);
		}
		
		yield return null;
	}

	/// <summary>
	/// A ranking ID of one character or less shows the need-ID alert instead of buying. Otherwise
	/// pop_event starts its network state and MyIAP is asked to buy; BuySuccess uses gTap to record
	/// which package was bought.
	/// </summary>
	public void OnClick_Buy()
	{
		if(DEF.gRankingID.Length <= 1)
		{
			m_UILoading.gameObject.SetActive(false);
			m_AlertNeedID.gameObject.SetActive(true);
		}
		else
		{
			GameObject.Find("UI Root").transform.Find("screen_game/pop_event").GetComponent<pop_event>().StartNetwork();
			MyIAP.GetInstance().BuyItem("package_month", "EVENT_NORMAL_25DAY");
		}
	}
	/// <summary>
	/// Same as OnClick_Buy, but for the VIP product.
	/// </summary>
	public void OnClick_Buy_VIP()
	{
		if(DEF.gRankingID.Length <= 1)
		{
			m_UILoading.gameObject.SetActive(false);
			m_AlertNeedID.gameObject.SetActive(true);
		}
		else
		{
			GameObject.Find("UI Root").transform.Find("screen_game/pop_event").GetComponent<pop_event>().StartNetwork();
			MyIAP.GetInstance().BuyItem("package_month_vip", "EVENT_SPECAIL_25DAY");
		}
	}
	/// <summary>
	/// Stores gTap as the owned package; any other gTap leaves it unchanged. It then saves, raises
	/// gBuySuccess for Update and calls pop_event's OnClick_Close_Network. nResult is only logged.
	/// </summary>
	public static void BuySuccess(int nResult)
	{
		DEF.DEBUG("^^^^^^^^^^^^^^^^^ pop_event_month : " + nResult);
		if(gTap == 1)
		{
			DEF.gPackageMonth = 1;
		}
		else if(gTap == 2)
		{
			DEF.gPackageMonth = 2;
		}
		DEF.DEBUG("^^^^^^^^^^^^^^^^^ DEF.gPackageMonth : " + DEF.gPackageMonth);
		
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		
		gBuySuccess = true;
		GameObject.Find("UI Root").transform.Find("screen_game/pop_event").GetComponent<pop_event>().OnClick_Close_Network();

	}
	
	/// <summary>
	/// Acts only while the claim view is hidden. Tab 1 gets the pop_title sprite and white text at
	/// x -110; tab 2 is dimmed with tap3_off at x 110.
	/// </summary>
	public void OnClick_Tap1()
	{
		if(m_UIAfter.gameObject.activeSelf == false)
		{
			gTap = 1;
			m_POPPackage1.gameObject.SetActive(true);
			m_POPPackage2.gameObject.SetActive(false);
			m_UITap1.gameObject.SetActive(true);
			m_UITap2.gameObject.SetActive(true);
			m_UITap1.spriteName = "pop_title";
			m_TempVec = m_UITap1.transform.localPosition;
			m_TempVec.x = -110;
			m_UITap1.transform.localPosition = m_TempVec;
			m_UITapText1.color = UG.COLOR(255, 255, 255);
			m_UITap2.spriteName = "tap3_off";
			m_TempVec = m_UITap2.transform.localPosition;
			m_TempVec.x = 110;
			m_UITap2.transform.localPosition = m_TempVec;
			m_UITapText2.color = UG.COLOR(167, 148, 125);
		}
	}
	
	/// <summary>
	/// Mirror of OnClick_Tap1, with tab 2 selected.
	/// </summary>
	public void OnClick_Tap2()
	{
		if(m_UIAfter.gameObject.activeSelf == false)
		{
			gTap = 2;
			m_POPPackage1.gameObject.SetActive(false);
			m_POPPackage2.gameObject.SetActive(true);
			m_UITap1.gameObject.SetActive(true);
			m_UITap2.gameObject.SetActive(true);
			m_UITap1.spriteName = "tap3_off";
			m_TempVec = m_UITap1.transform.localPosition;
			m_TempVec.x = -110;
			m_UITap1.transform.localPosition = m_TempVec;
			m_UITapText1.color = UG.COLOR(167, 148, 125);
			m_UITap2.spriteName = "pop_title";
			m_TempVec = m_UITap2.transform.localPosition;
			m_TempVec.x = 110;
			m_UITap2.transform.localPosition = m_TempVec;
			m_UITapText2.color = UG.COLOR(255, 255, 255);
		}
	}

	/// <summary>
	/// An owned package shows only its own tab, centred at x 0, and sets gTap to match. With no
	/// package both tabs are shown and tab 1 is selected.
	/// </summary>
	public void RefreshTitle()
	{
		if(DEF.gPackageMonth == 1)
		{
			gTap = 1;
			m_UITap1.spriteName = "pop_title";
			m_UITap1.gameObject.SetActive(true);
			m_UITap2.gameObject.SetActive(false);
			m_UITapText1.color = UG.COLOR(255, 255, 255);

			m_TempVec = m_UITap1.transform.localPosition;
			m_TempVec.x = 0;
			m_UITap1.transform.localPosition = m_TempVec;
		}
		else if(DEF.gPackageMonth == 2)
		{
			gTap = 2;
			m_UITap2.spriteName = "pop_title";
			m_UITap1.gameObject.SetActive(false);
			m_UITap2.gameObject.SetActive(true);
			m_UITapText2.color = UG.COLOR(255, 255, 255);

			m_TempVec = m_UITap2.transform.localPosition;
			m_TempVec.x = 0;
			m_UITap2.transform.localPosition = m_TempVec;
		}
		else
		{
			m_UITap1.gameObject.SetActive(true);
			m_UITap2.gameObject.SetActive(true);
			OnClick_Tap1();
		}
	}

	/// <summary>
	/// Caches child objects by path; it must run before Open, Update or any handler.
	/// </summary>
	public void Init()
	{
		m_POP = GameObject.Find("UI Root").transform.Find("Camera/pop").GetComponent<pop>();
		m_UILoading = transform.Find("loading").gameObject;
		m_UILoadingText = m_UILoading.transform.Find("text").GetComponent<UILabel>();
		m_UILoadingClose = m_UILoading.transform.Find("close").GetComponent<UISprite>();
		m_UIAfter = transform.Find("after").gameObject;
		m_UIAfterCount = m_UIAfter.transform.Find("count").GetComponent<UILabel>();
		m_UIAfterGet = m_UIAfter.transform.Find("get").GetComponent<UISprite>();
		m_UIAfterReward1 = m_UIAfter.transform.Find("reward_package1").GetComponent<UISprite>();
		m_UIAfterReward2 = m_UIAfter.transform.Find("reward_package2").GetComponent<UISprite>();
		m_UIAfterReward2Level = m_UIAfterReward2.transform.Find("level").GetComponent<UILabel>();
		m_UIAfterReward2Bonus = m_UIAfterReward2.transform.Find("bonus").GetComponent<UILabel>();
		m_UIAfterTime = m_UIAfter.transform.Find("time").GetComponent<UILabel>();
		m_POPPackage1 = transform.Find("package_1").gameObject;
		m_POPPackage2 = transform.Find("package_2").gameObject;

		//한국어 일때만 원 표시
		if (RootInit.LANGUAGE == "Korean" || RootInit.MARKET == "TSTORE")
		{
			m_POPPackage1.transform.Find("coin/price").gameObject.SetActive (true);
			m_POPPackage1.transform.Find("coin/price_dalor").gameObject.SetActive (false);
				
			m_POPPackage2.transform.Find("coin/price").gameObject.SetActive (true);
			m_POPPackage2.transform.Find("coin/price_dalor").gameObject.SetActive (false);
		}
		else
		{
			m_POPPackage1.transform.Find("coin/price").gameObject.SetActive (false);
			m_POPPackage1.transform.Find("coin/price_dalor").gameObject.SetActive (true);
			
			m_POPPackage2.transform.Find("coin/price").gameObject.SetActive (false);
			m_POPPackage2.transform.Find("coin/price_dalor").gameObject.SetActive (true);
		}
		m_UITap1 = transform.Find("title_1").GetComponent<UISprite>();
		m_UITapText1 = m_UITap1.transform.Find("title").GetComponent<UILabel>();

		m_UITap2 = transform.Find("title_2").GetComponent<UISprite>();
		m_UITapText2 = m_UITap2.transform.Find("title").GetComponent<UILabel>();
		m_POPBuySuccessPackage1 = transform.Find("pop_buysuccess/pop_package1").GetComponent<motion_pop>();
		m_POPBuySuccessPackage2 = transform.Find("pop_buysuccess/pop_package2").GetComponent<motion_pop>();
		m_POPDaySuccessPackage1 = transform.Find("pop_daysuccess/pop_package1").GetComponent<motion_pop>();
		m_POPDaySuccessPackage2 = transform.Find("pop_daysuccess/pop_package2").GetComponent<motion_pop>();

		m_AlertNeedID = transform.Find("pop_need_id").gameObject;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// A purchase flagged by BuySuccess is handled on the next frame: Refresh runs, and the
		// rest of the frame, including the back key check, is skipped.
		if(gBuySuccess == true)
		{
			gBuySuccess = false;
			Refresh();
			m_Frame = 0;
			return;
		}
		else
		{
			if(m_UIAfterTime.gameObject.activeSelf == true)
			{
				// While the countdown is visible its text is rebuilt about once a second. When
				// SetTimeState reports the wait has ended, Refresh asks the server for the new
				// state.
				m_Frame += Time.deltaTime;
				if(m_Frame > 1)
				{
					m_Frame = 0;
					
					if(SetTimeState(true) == true)
					{
						Refresh();
					}
				}
			}
		}

		// The back key closes the popup only when none of the four success popups is open.
		if(m_POPBuySuccessPackage1.gameObject.activeSelf == false && 
	   	   m_POPBuySuccessPackage2.gameObject.activeSelf == false && 
	  	   m_POPDaySuccessPackage1.gameObject.activeSelf == false && 
	  	   m_POPDaySuccessPackage2.gameObject.activeSelf == false)
		{
			if(DEF.gBACKKEY == true)
			{
				DEF.gBACKKEY = false;
				gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Remaining seconds are m_FlowTime minus the seconds since DEF.gMonthStartTime; ticks are 100
	/// ns, hence the 0.0000001 factor. Example: 3600 from the server and 600 s elapsed pass 3000 to
	/// the formatter. A null result means the wait is over. True is returned only then, and only
	/// when nShow is true and nothing is loading, so Update never refreshes during a request.
	/// </summary>
	public bool SetTimeState(bool nShow)
	{
		if(DEF.gPackageMonth == 0)
		{
			gWaitTime = GLOBAL.PACKAGE_SALE;
		}
		else
		{
			gWaitTime = DEF.GetIngTimeFormat(m_FlowTime - (long)((System.DateTime.UtcNow.Ticks - DEF.gMonthStartTime) * 0.0000001f));
			if(gWaitTime != null)
			{
				m_UIAfterTime.text = gWaitTime;
			}
			else
			{
				gWaitTime = GLOBAL.PACKAGE_READY;
				if(nShow == true)
				{
					if(m_UILoading.gameObject.activeSelf == false)
					{
						return true;
					}
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Package 1 passes 5000 to UseCashIAP and 86400 seconds (one day) to PlusSkillPassvieTime for
	/// indices 0 to 3. Package 2 passes 20000 and 2160000 seconds, which is 25 days. RefreshTitle
	/// then shows only the owned tab.
	/// </summary>
	private void OpenBuySuccessPOP()
	{
		if(DEF.gPackageMonth == 1)
		{
			m_POPBuySuccessPackage1.Play();
			DEF.UseCashIAP(5000);
			Datamanager.PlusSkillPassvieTime(0, 86400);
			Datamanager.PlusSkillPassvieTime(1, 86400);
			Datamanager.PlusSkillPassvieTime(2, 86400);
			Datamanager.PlusSkillPassvieTime(3, 86400);
		}
		else if(DEF.gPackageMonth == 2)
		{
			m_POPBuySuccessPackage2.Play();
			DEF.UseCashIAP(20000);
			Datamanager.PlusSkillPassvieTime(0, 2160000);
			Datamanager.PlusSkillPassvieTime(1, 2160000);
			Datamanager.PlusSkillPassvieTime(2, 2160000);
			Datamanager.PlusSkillPassvieTime(3, 2160000);
		}
		RefreshTitle();
	}

	/// <summary>
	/// Package 1 grants fixed amounts. Package 2 uses the m_Soul, m_Cash and m_Ruby left by the
	/// last SetRewardLabel call, and on a count of 1 it also calls RecoverySkillPassvieTime.
	/// </summary>
	private void OpenDayGetSuccessPOP(int nCount)
	{
		if(DEF.gPackageMonth == 1)
		{
			m_POPDaySuccessPackage1.Play();
			DEF.UseSoulIAP(200);
			DEF.UseCashIAP(400);
			DEF.UseRubyIAP(10);
		}
		else if(DEF.gPackageMonth == 2)
		{
			m_POPDaySuccessPackage2.Play();
			DEF.UseSoulIAP(m_Soul);
			DEF.UseCashIAP(m_Cash);
			DEF.UseRubyIAP(m_Ruby);

			if(nCount == 1)
			{
				Datamanager.RecoverySkillPassvieTime();
			}
		}
		DEF.SAVE();
		DEF.SAVE_DEVICE();
	}

	/// <summary>
	/// Levels below 10 count as 10, so the amounts are at least 1200 cash, 600 soul and 30 ruby;
	/// level 15 gives 1800, 900 and 45. nUI must have cash, soul and ruby label children.
	/// </summary>
	public void SetRewardLabel(GameObject nUI, int nLevel)
	{
		int temp = nLevel;
		temp = (temp < 10) ? 10 : temp;
		m_Cash = temp * 120;
		m_Soul = temp * 60;
		m_Ruby = temp * 3;
		nUI.transform.Find("cash").GetComponent<UILabel>().text = m_Cash.ToString();
		nUI.transform.Find("soul").GetComponent<UILabel>().text = m_Soul.ToString();
		nUI.transform.Find("ruby").GetComponent<UILabel>().text = m_Ruby.ToString();
	}
}

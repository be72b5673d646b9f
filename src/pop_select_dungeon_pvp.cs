/*
 * Drives a player-versus-player matchmaking popup: it shows the player's hero and a fetched
 * opponent as Spine skeletons, switches sub-popups on and off, and spends cash or tickets to start
 * a match. Init must run first, because it resolves the component's references by hierarchy path.
 * Open then shows either the first-time panel or a request for a stored opponent. Opponent data
 * comes from a coroutine that polls a WWW request and writes the public static stat and equipment
 * fields, DEF.gPVPUser and a save. UpdateRankingInfo blocks on its own request to post a result
 * and fill the ranking label, and UpdateFreeButton adds tickets based on server time.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Text;
using LitJson;
using Spine.Unity;

public class pop_select_dungeon_pvp : MonoBehaviour
{
	/// <summary>
	/// Seconds per ticket. UpdateFreeButton multiplies it by 1000 before comparing it with the gap
	/// DEF.gServerTime - DEF.gPVPTime, so those timestamps are compared in thousandths: 3600
	/// becomes 3,600,000.
	/// </summary>
	public static int PVP_TICKET_TIME = 3600;

	//-----------------------------------------------
	// 변수
	//-----------------------------------------------
	private string m_Point;
	/// <summary>
	/// Counts RefreshVsInfo calls. Open only loads the stored opponent automatically while this is
	/// still zero, so reopening the popup keeps the opponent already shown.
	/// </summary>
	private int m_RefreshCount;

	/// <summary>
	/// The opponent skeleton, dressed from the server reply. Each overlay hides it and its matching
	/// close call shows it again.
	/// </summary>
	private SkeletonAnimation m_EnermySpine;
	private SkeletonAnimation m_HeroSpine;
	
	private pop_hero_soulweapon	m_POPHeroWeapon;
	private pop_select_dungeon	m_POPDungeon;	
	private UISprite			m_POPHeroWeaponClose;
	
	private pop m_POP;
	private UISprite m_UIPOP;
	private GameObject m_POPFirst;
	private GameObject m_POPSearch;
	private GameObject m_POPSearchConfirm;
	private GameObject m_POPLoading;
	private GameObject m_POPLoadingEffect;
	private GameObject m_POPPVPConfirm;
	
	private UILabel m_UIVSID;
	private UILabel m_UIVSRankingInfo;
	private UISprite m_UIButtonTicket;
	private UISprite m_UIButtonCash;
	private UILabel m_UITicket;
	private UILabel m_UITime;
	private UILabel m_UIWin;
	private UILabel m_UIWinRewardCount;
	private UILabel m_UIName;
	private UILabel m_UIRankingInfo;
	private UILabel m_UICash;
	private UILabel m_UISoul;
	private UILabel m_UIBase;
	
	private motion_pop m_NetworkErrorSearch;
	private pop_pvp_reward m_POPPVPResult;
	private pop_pvp_ranking m_POPPVPRanking;
	
	/// <summary>
	/// Set from reply fields 10 to 14 of the latest search. They are assigned one at a time, so
	/// each keeps the previous opponent's value until its own parse succeeds.
	/// </summary>
	public static long gnowEnermyATT;
	public static long gnowEnermyCRT;
	public static long gnowEnermyDEF;
	public static long gnowEnermyHP;
	public static long gnowEnermyCRTRate;

	/// <summary>
	/// Per slot, the set is the first '#' field of the reply divided by 6 and the grade is the
	/// second field. An empty slot ("-") stores -1, except the sword, which stores 0.
	/// </summary>
	public static int gSwordSet;
	public static int gSwordGrade;
	public static int gShieldSet;
	public static int gShieldGrade;
	public static int gHelmetSet;
	public static int gHelmetGrade;
	public static int gArmorSet;
	public static int gArmorGrade;
	public static int gWingSet;
	public static int gWingGrade;

	//-----------------------------------------------
	// 임시 변수
	//-----------------------------------------------
	private const int MAX = 5;
	/// <summary>
	/// Scratch vector reused for skeleton positions and for the loading spinner's rotation.
	/// </summary>
	private Vector3 m_TempVec = new Vector3();
	/// <summary>
	/// Reused builder for the ticket count label; it is cleared before each use.
	/// </summary>
	private StringBuilder m_TempStr = new StringBuilder();
	
	//-----------------------------------------------
	// 열기 / 닫기
	//-----------------------------------------------
	public void Open(bool nFromResult)
	{
		gameObject.SetActive(true);
		m_HeroSpine.gameObject.SetActive(true);
		m_EnermySpine.gameObject.SetActive(true);
		m_POPPVPConfirm.gameObject.SetActive(false);
		
		// A stored opponent id of one character or fewer means there is no previous opponent. The
		// first-time panel replaces both skeletons and the weapon panel until OnClick_First is
		// called.
		if(DEF.gPVPUser.Length <= 1)
		{
			m_POPFirst.gameObject.SetActive(true);
			m_HeroSpine.gameObject.SetActive(false);
			m_EnermySpine.gameObject.SetActive(false);
			m_POPHeroWeapon.gameObject.SetActive(false);
		}
		else
		{
			m_POPFirst.gameObject.SetActive(false);
			
			// Only the first open requests the stored opponent (nLoad true); later opens leave the
			// current one shown.
			if(m_RefreshCount == 0)
				RefreshVsInfo(true);
		}
		
		RefreshTicketButton();
		RefreshHeroInfo();
		
		// After a match, gPVPWin > 0 reports WIN, otherwise LOSE. A plain open sends INFO, which
		// only fetches the ranking.
		if(nFromResult)
		{
			if(DEF.gPVPWin > 0)
				UpdateRankingInfo("WIN");
			else
				UpdateRankingInfo("LOSE");
		}
		else
			UpdateRankingInfo("INFO");
	}
	
	public void Close()
	{
		gameObject.SetActive(false);

		m_HeroSpine.gameObject.SetActive(false);
		m_EnermySpine.gameObject.SetActive(false);
		m_POPSearch.gameObject.SetActive(false);
	}

	public void OnClick_StartSearchConfirm()
	{
		m_POPSearchConfirm.gameObject.SetActive(true);
		m_EnermySpine.gameObject.SetActive(false);
		m_HeroSpine.gameObject.SetActive(false);
	}

	public void OnClick_CloseSearchConfirm()
	{
		m_POPSearchConfirm.gameObject.SetActive(false);
		m_EnermySpine.gameObject.SetActive(true);
		m_HeroSpine.gameObject.SetActive(true);
	}
	
	public void OnClick_StartSearch()
	{
		// A search costs 50 cash, passed to UseCash as a negative amount. Without enough cash only
		// the alert opens and both skeletons are shown again.
		if(DEF.Cash >= 50)
		{
			DEF.UseCash(-50);
			m_HeroSpine.gameObject.SetActive(true);
			m_POPSearchConfirm.gameObject.SetActive(false);
			OnClick_RefreshVsInfo();
		}
		else
		{
			m_POP.Open("alert_less_cash");
			m_EnermySpine.gameObject.SetActive(true);
			m_HeroSpine.gameObject.SetActive(true);
		}
	}
	
	public void OnClick_RetrySearch()
	{
		m_NetworkErrorSearch.gameObject.SetActive(false);
		m_HeroSpine.gameObject.SetActive(true);
		OnClick_RefreshVsInfo();
	}
	
	public void OnClick_OpenRanking()
	{
		m_POPPVPRanking.Open();
		m_EnermySpine.gameObject.SetActive(false);
		m_HeroSpine.gameObject.SetActive(false);
	}
	
	public void OnClick_CloseRanking()
	{
		m_POPPVPRanking.Close();
		m_EnermySpine.gameObject.SetActive(true);
		m_HeroSpine.gameObject.SetActive(true);
	}
	
	public void OnClick_StartPVPConfirm()
	{
		m_POPPVPConfirm.gameObject.SetActive(true);
		m_EnermySpine.gameObject.SetActive(false);
		m_HeroSpine.gameObject.SetActive(false);
	}
	
	public void OnClick_ClosePVPConfirm()
	{
		m_POPPVPConfirm.gameObject.SetActive(false);
		m_EnermySpine.gameObject.SetActive(true);
		m_HeroSpine.gameObject.SetActive(true);
	}
	
	public void OnClick_StartPVPCash()
	{
		// The 200 cash is deducted only if StartPVP returns true, so a refused start costs
		// nothing.
		if(DEF.Cash >= 200)
		{
			if(m_POPDungeon.StartPVP())
				DEF.UseCash(-200);
		}
		else
			m_POP.Open("alert_less_cash");
	}

	public void OnClick_StartPVPTicket()
	{
		// With no tickets this does nothing; RefreshTicketButton shows the cash button in that
		// case. A ticket is used only when StartPVP accepts the start.
		if(DEF.gPVPTicket > 0)
		{
			if(m_POPDungeon.StartPVP())
				DEF.gPVPTicket --;
		}
	}
	
	//---------------------------------------------------
	// Reward
	//---------------------------------------------------
	public void OpenReward()
	{
		// On a win the reward popup opens over hidden skeletons. On a loss the hero moves to (-66,
		// 100) and plays "die" once next to the result popup in loss mode.
		if(DEF.gPVPWin > 0)
		{
			m_POPPVPResult.Open(true);
			m_EnermySpine.gameObject.SetActive(false);
			m_HeroSpine.gameObject.SetActive(false);
		}
		else
		{
			m_TempVec.Set(-66f, 100f, 0);
			
			m_HeroSpine.transform.localPosition = m_TempVec;
			m_HeroSpine.gameObject.SetActive(true);
		
			m_HeroSpine.state.SetAnimation(0, "die", false);
			m_HeroSpine.state.TimeScale = 1;
			
			m_EnermySpine.gameObject.SetActive(false);
			m_POPPVPResult.Open(false);
		}
	}

	public void OnClick_After_Reward()
	{
		// Puts the hero back at its idle spot (-251, 132) in a looping "wait". Then it fetches a
		// new opponent without the stored id and refreshes the hero labels.
		m_TempVec.Set(-251f, 132f, 0);
		m_HeroSpine.transform.localPosition = m_TempVec;
		
		m_HeroSpine.state.SetAnimation(0, "wait", true);
		m_HeroSpine.gameObject.SetActive(true);
		m_EnermySpine.gameObject.SetActive(false);
		m_POPHeroWeapon.Close();
		
		OnClick_RefreshVsInfo();
		RefreshHeroInfo();
	}
	
	public void OnClick_RefreshVsInfo()
	{
		// An active loading panel means a request coroutine is running, so a second click cannot
		// start an overlapping request.
		if(!m_POPLoading.gameObject.activeSelf)
			RefreshVsInfo(false);
	}

	public void OnClick_OpenHeroWeapon()
	{
		m_POPHeroWeapon.Open();
		m_POPHeroWeaponClose.gameObject.SetActive(true);
		m_EnermySpine.gameObject.SetActive(false);
		m_HeroSpine.gameObject.SetActive(false);
	}
	
	public void OnClick_CloseHeroWeapon()
	{
		m_POPHeroWeapon.Close();
		
		m_POPHeroWeaponClose.gameObject.SetActive(false);
		m_EnermySpine.gameObject.SetActive(true);
		m_HeroSpine.gameObject.SetActive(true);
		
		RefreshHeroInfo();
	}
	
	public void OnClick_Back()
	{
		m_POPDungeon.OnClick_Back();
		m_EnermySpine.gameObject.SetActive(false);
	}

	public void OnClick_First()
	{
		m_POPFirst.gameObject.SetActive(false);
		m_HeroSpine.gameObject.SetActive(true);
		// Weapon info is saved before the first search, which then runs without the stored id.
		m_POPHeroWeapon.SaveSoulWeaponInfo();
		
		OnClick_RefreshVsInfo();
	}
	
	public void OnSpine()
	{
		// Shows or hides the opponent skeleton together with the main pop sprite; the hero
		// skeleton is left as it is.
		m_EnermySpine.gameObject.SetActive(true);
		m_UIPOP.gameObject.SetActive(true);
	}
	
	public void OffSpine()
	{
		m_EnermySpine.gameObject.SetActive(false);
		m_UIPOP.gameObject.SetActive(false);
	}

	//-----------------------------------------------
	// 히어로 정보 갱신
	//-----------------------------------------------
	public void RefreshHeroInfo()
	{
		m_UIName.text = DEF.gRankingID;
		m_UIWin.text = GLOBAL.WIN_COUNT.Replace("[w]",DEF.gPVPWin.ToString());
		// Shows the reward for the next win: with 3 wins this is RewardCount(4).
		m_UIWinRewardCount.text = pop_pvp_reward.RewardCount(DEF.gPVPWin + 1).ToString();

		// These calls pass true and -1 values to dress the hero skeleton. The opponent path passes
		// false and the parsed set and grade.
		pop_hero_soulweapon.ChangeSword(m_HeroSpine, true, -1, -1, false);
		pop_hero_soulweapon.ChangeArmor(m_HeroSpine, true, -1, -1, false);
		pop_hero_soulweapon.ChangeHelmet(m_HeroSpine, true, -1, -1, false);
		pop_hero_soulweapon.ChangeShield(m_HeroSpine, true, -1, -1, false);
		pop_hero_soulweapon.ChangeWing(m_HeroSpine, true, -1, -1, false);
	}

	//-----------------------------------------------
	// 정보 갱신
	//-----------------------------------------------
	public void UpdateRankingInfo(string nResult)
	{
		Debug.Log("##################### Refresh Hero Info : " + nResult);

		var form1 = new WWWForm();
		form1.AddField("page", "sc_soulweapon_refreshRaking_ver3");
		form1.AddField("rankid", DEF.gRankingID);
		form1.AddField("result", nResult);
        
		// The empty while loop that follows spins until the request is done, so this call holds
		// the calling frame for the whole round trip.
		var serverDataRequest1 = new WWW(RootInit.SERVER_URL, form1);
		while (!serverDataRequest1.isDone);

		string result = serverDataRequest1.text;
        
		DEF.DEBUG("### Hero Info ### : " + result);

		// A network error, an empty reply or either error prefix leaves the ranking label and
		// m_Point unchanged.
		if(string.IsNullOrEmpty(serverDataRequest1.error) && !string.IsNullOrEmpty(serverDataRequest1.text))
		{
			
			if(serverDataRequest1.text.StartsWith("error-2-point-over"))
			{
				return;
			}
			else if(serverDataRequest1.text.StartsWith("error-2-userinfo-empty"))
			{
				return;
			}
			
			// The reply holds name, image, point and ranking separated by '@'. The label shows
			// ranking + 1 as {G}, so "4" shows as 5. The point is kept in m_Point and sent as
			// hero_point by the next opponent request.
			string[] _data = result.Split('@');
			
			string tName = _data[0];		//0
			string tImage = _data[1];		//1
			string tPoint = _data[2];		//2
			string tRanking = _data[3];		//3
			int tLevelupRanking = int.Parse(tRanking) + 1;
			
			m_UIRankingInfo.text = GLOBAL.PVP_RANKING_INFO.Replace("{G}", tLevelupRanking.ToString()).Replace("{P}", tPoint);
			m_Point = tPoint;
			
			if(DEF.gPVPWin > 0)			//이긴 경우에만 보상 창에 띄움 (패배시에는 보여주지 않음)
				m_POPPVPResult.SetInfo(tName, tImage, tPoint, tRanking);
		}
	}

	//-----------------------------------------------
	// VS 정보 요청
	//-----------------------------------------------
	public void RefreshVsInfo(bool nLoad)
	{
		// The count goes up before the coroutine starts, so Open's zero check fails even if this
		// request later fails.
		m_RefreshCount ++;
		DEF.DEBUG("##################### Refresh VS Info");
		StartCoroutine(StartRefreshVsInfo(nLoad));
	}
	
	private IEnumerator StartRefreshVsInfo(bool nLoad)
	{
		// The opponent stays hidden and the loading panel stays shown until the reply is handled.
		// The active loading panel is also what OnClick_RefreshVsInfo checks.
		m_EnermySpine.gameObject.SetActive(false);
		m_POPLoading.gameObject.SetActive(true);
		
		// A short yield lets the loading panel appear before the request is built.
		yield return new WaitForSeconds(0.01f);
		
		WWWForm form = new WWWForm ();
		form.AddField("page", "sc_soulweaponInfo_get_ver5");
		
		// With nLoad the stored opponent id goes in as rankid to reload that opponent. beforeid
		// sends the same id either way.
		if(nLoad)
		{
			Debug.Log("##################### DEF.gPVPUser : " + DEF.gPVPUser);
			form.AddField("rankid", DEF.gPVPUser);
		}
		
		Debug.Log("############### hero_point : " + m_Point);
		form.AddField ("hero_point", m_Point);
		
		Debug.Log("############### myid : " + DEF.gRankingID);
		form.AddField ("myid", DEF.gRankingID);
		
		Debug.Log("############### beforeid : " + DEF.gPVPUser);
		form.AddField ("beforeid", DEF.gPVPUser);
		
		WWW www = new WWW(RootInit.SERVER_URL, form);
		
		// Turns the spinner one degree about z every 0.01 s while polling. As a do-while it turns
		// at least once, even if the request is already done.
		do
		{
			m_TempVec = m_POPLoadingEffect.transform.eulerAngles;
			m_TempVec.z ++;
			m_POPLoadingEffect.transform.eulerAngles = m_TempVec;
			yield return new WaitForSeconds(0.01f);
		}
		while(!www.isDone);
		
		if(www.error == null && !String.IsNullOrEmpty(www.text))
		{
			DEF.DEBUG("### PVP Info ### : " + www.text);
			
			try
			{
			
			// The reply is '@'-separated: index 1 is points, 2 is the opponent id, 3 to 7 are the
			// sword, shield, helmet, armor and wing slots, 10 to 14 are the combat stats, and 17
			// is the ranking. A shorter reply or a non-numeric field throws here, and the catch
			// below shows the search's network error.
			string[] _data = www.text.Split('@');
			
			// The new opponent id is stored before the other fields are parsed, so if a later
			// parse throws, the id has changed but DEF.SAVE is skipped.
			DEF.gPVPUser = _data[2];
			
			m_UIVSID.text = DEF.gPVPUser;
			
			gnowEnermyATT = long.Parse(_data[10]);
			gnowEnermyCRT = long.Parse(_data[11]);
			gnowEnermyDEF = long.Parse(_data[12]);
			gnowEnermyHP = long.Parse(_data[13]);
			gnowEnermyCRTRate = long.Parse(_data[14]);
			
			int tLevelupRanking = int.Parse(_data[17]) + 1;
			
			m_UIVSRankingInfo.text = GLOBAL.PVP_RANKING_INFO.Replace("{G}", tLevelupRanking.ToString()).Replace("{P}", _data[1]);
			
			string[] _array;
			int _temp;
			
			// A slot is "-" when empty, otherwise "a#b". The set uses integer division: "14#3"
			// gives set 2, grade 3. An empty sword is drawn with 0, 0, false, while the other
			// empty slots use -1, -1, true.
			if(!_data[3].Equals("-"))
			{
				_array = _data[3].Split('#');
				_temp = int.Parse(_array[0]);
				gSwordSet = _temp / 6;
				gSwordGrade = int.Parse(_array[1]);
				pop_hero_soulweapon.ChangeSword(m_EnermySpine, false, gSwordSet, gSwordGrade, false);
			}
			else
			{
				pop_hero_soulweapon.ChangeSword(m_EnermySpine, false, 0, 0, false);
				gSwordSet = 0;
				gSwordGrade = 0;
			}
			
			if(!_data[4].Equals("-"))
			{
				_array = _data[4].Split('#');
				_temp = int.Parse(_array[0]);
				gShieldSet = _temp / 6;
				gShieldGrade = int.Parse(_array[1]);
				pop_hero_soulweapon.ChangeShield(m_EnermySpine, false, gShieldSet, gShieldGrade, false);
			}
			else
			{
				pop_hero_soulweapon.ChangeShield(m_EnermySpine, false, -1, -1, true);
				gShieldSet = -1;
				gShieldGrade = -1;
			}
			
			if(!_data[5].Equals("-"))
			{
				_array = _data[5].Split('#');
				_temp = int.Parse(_array[0]);
				gHelmetSet = _temp / 6;
				gHelmetGrade = int.Parse(_array[1]);
				pop_hero_soulweapon.ChangeHelmet(m_EnermySpine, false, gHelmetSet, gHelmetGrade, false);
			}
			else
			{
				pop_hero_soulweapon.ChangeHelmet(m_EnermySpine, false, -1, -1, true);
				gHelmetSet = -1;
				gHelmetGrade = -1;
			}
			
			if(!_data[6].Equals("-"))
			{
				_array = _data[6].Split('#');
				_temp = int.Parse(_array[0]);
				gArmorSet = _temp / 6;
				gArmorGrade = int.Parse(_array[1]);
				pop_hero_soulweapon.ChangeArmor(m_EnermySpine, false, gArmorSet, gArmorGrade, false);
			}
			else
			{
				pop_hero_soulweapon.ChangeArmor(m_EnermySpine, false, -1, -1, true);
				gArmorSet = -1;
				gArmorGrade = -1;
			}
			
			if(!_data[7].Equals("-"))
			{
				_array = _data[7].Split('#');
				_temp = int.Parse(_array[0]);
				gWingSet = _temp / 6;
				gWingGrade = int.Parse(_array[1]);
				pop_hero_soulweapon.ChangeWing(m_EnermySpine, false, gWingSet, gWingGrade, false);
			}
			else
			{
				pop_hero_soulweapon.ChangeWing(m_EnermySpine, false, -1, -1, true);
				gWingSet = -1;
				gWingGrade = -1;
			}
			
			// The opponent is shown only after all five slots are dressed, so a half-equipped
			// skeleton never appears.
			m_EnermySpine.gameObject.SetActive(true);
			
			m_EnermySpine.state.SetAnimation(0, "wait", true);
			m_EnermySpine.state.TimeScale = 1;

			m_POPLoading.gameObject.SetActive(false);
			
			// Saves the new DEF.gPVPUser so the next session's first open can reload this
			// opponent.
			DEF.SAVE();
			}
			catch(Exception)
			{
				// A bad reply format hides both skeletons and the loader and offers the retry
				// popup. OnClick_RetrySearch shows the hero again and asks once more.
				m_HeroSpine.gameObject.SetActive(false);
				m_EnermySpine.gameObject.SetActive(false);
				m_POPLoading.gameObject.SetActive(false);
				
				m_NetworkErrorSearch.gameObject.SetActive(true);
				m_NetworkErrorSearch.Play();
			}
		}
		else
		{
			// The opponent was already hidden when the coroutine started, so only the hero and the
			// loader need hiding here.
			m_HeroSpine.gameObject.SetActive(false);
			m_POPLoading.gameObject.SetActive(false);
			
			m_NetworkErrorSearch.gameObject.SetActive(true);
			m_NetworkErrorSearch.Play();
		}
		
		yield return null;
	}
	
	private void RefreshTicketButton()
	{
		// Both buttons are hidden first so exactly one ends up visible. With 3 tickets the label
		// reads "3 / 5".
		m_UIButtonCash.gameObject.SetActive(false);
		m_UIButtonTicket.gameObject.SetActive(false);
		
		if(DEF.gPVPTicket <= 0)
			m_UIButtonCash.gameObject.SetActive(true);
		else
		{
			m_UIButtonTicket.gameObject.SetActive(true);
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append( DEF.gPVPTicket.ToString() );
			m_TempStr.Append(" / 5");
			m_UITicket.text =  m_TempStr.ToString();
		}
	}

	//-----------------------------------------------
	// 초기화
	//-----------------------------------------------
	public void Init(pop_select_dungeon nPOPDungeon, pop_hero_soulweapon nPOPHeroWeapon)
	{
		// Must run before any other method, since every field below is set only here. If a path in
		// the hierarchy is missing, the chained Find calls throw a NullReferenceException.
		m_POPHeroWeapon	= nPOPHeroWeapon;
		m_POPDungeon	= nPOPDungeon;
		
		m_POP				= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_UIPOP				= transform.Find("pop").GetComponent<UISprite>();
		m_EnermySpine		= transform.Find("pop").Find("vs_hero_pvp").GetComponent<SkeletonAnimation>();
		m_HeroSpine			= transform.Find("pop").Find("vs_hero").GetComponent<SkeletonAnimation>();
		m_POPFirst			= transform.Find("pop").Find("pop_pvp_first").gameObject;
		m_POPSearch			= transform.Find("pop").Find("pop_pvp_search").gameObject;
		m_POPSearchConfirm	= transform.Find("pop").Find("pop_pvp_search_confirm").gameObject;
		m_POPPVPConfirm		= transform.Find("pop").Find("pop_pvp_confirm").gameObject;
		m_POPLoading		= transform.Find("pop").Find("pop_pvp_load").gameObject;
		
		m_POPPVPResult		= transform.Find("pop").Find("pop_pvp_reward").GetComponent<pop_pvp_reward>();
		// The reward and ranking popups get their own Init here, and the reward popup gets a back
		// reference to this component.
		m_POPPVPResult.Init(this);
		
		m_POPPVPRanking		= transform.Find("pop_pvp_ranking").GetComponent<pop_pvp_ranking>();
		m_POPPVPRanking.Init();
		
		m_POPLoadingEffect		= m_POPLoading.transform.Find("loading").gameObject;
		
		m_UIVSID		= transform.Find("pop").Find("vs_name").GetComponent<UILabel>();
		m_UIVSRankingInfo	= m_UIVSID.transform.Find("info").GetComponent<UILabel>();
		m_UIButtonTicket	= transform.Find("pop").Find("button").GetComponent<UISprite>();
		m_UIButtonCash	= transform.Find("pop").Find("button_cash").GetComponent<UISprite>();
		m_UITicket		= m_UIButtonTicket.transform.Find("count").GetComponent<UILabel>();
		m_UITime		= transform.Find("pop").Find("time").GetComponent<UILabel>();
		m_UIWin			= transform.Find("pop").Find("win").GetComponent<UILabel>();
		m_UIWinRewardCount	= transform.Find("pop").Find("reward").Find("count").GetComponent<UILabel>();
		m_UIName		= transform.Find("pop").Find("name").GetComponent<UILabel>();
		m_UIRankingInfo		= m_UIName.transform.Find("ranking").GetComponent<UILabel>();
		m_UICash		= transform.Find("pop").Find("up").Find("cash").GetComponent<UILabel>();
		m_UISoul		= transform.Find("pop").Find("up").Find("soul").GetComponent<UILabel>();
		m_UIBase		= transform.Find("pop").Find("up").Find("base").GetComponent<UILabel>();
		m_NetworkErrorSearch	= transform.Find("pop").Find("pop_pvp_search_again").GetComponent<motion_pop>();
		m_POPHeroWeaponClose	= transform.Find("pop").Find("close_soul_weapon").GetComponent<UISprite>();
	}
	
	public void UpdateFreeButton()
	{
		// Nothing is updated until a server time has arrived (gServerTime > 0).
		if(DEF.gServerTime > 0)
		{
			// At the cap the timer start keeps following server time and the label shows MAX.
			if(DEF.gPVPTicket >= MAX)
			{
				DEF.gPVPTime = DEF.gServerTime;
				m_UITime.text = "MAX";
			}
			else
			{
				// Example: a gap of 600,000 against 3,600,000 grants nothing and shows (3,600,000
				// - 600,000) * 0.001 = 3000 seconds left.
				long _gap = DEF.gServerTime - DEF.gPVPTime;
				long _count = 1000;
				_count *= PVP_TICKET_TIME;
				
				// Each call that passes the threshold adds one ticket and restarts the timer from
				// the current server time. If that reaches the cap, the timer is set to -1.
				if(_gap >= _count)
				{
					DEF.gPVPTime = DEF.gServerTime;
					DEF.MakePVPTicket();
				
					if(DEF.gPVPTicket >= MAX)
						DEF.gPVPTime = -1;		//count 중단됨
				
					DEF.SAVE();
					RefreshTicketButton();
				}
			
				m_UITime.text = DEF.GetIngTimeFormat( (long)((_count - _gap) * 0.001f) );
			}
		}
	}
	
	private void FixedUpdate() {
		// Refreshes the cash, soul and base labels every physics step, so they follow any change
		// made elsewhere.
		m_UICash.text = DEF.Cash.ToString();
		m_UISoul.text = DEF.Soul.ToString();
		m_UIBase.text = DEF.gSoulItemBase.ToString();
	}
}

/*
 * Runs the dungeon selection popup: a mode picker, three regular dungeons, a soul dungeon with
 * five stages, and PVP, all drawing on static game state held in DEF. Init must run first, because
 * it finds every widget by its child name and passes this component to the child popups so they
 * can call back. Every way into a dungeon, whether by ticket, by confirmed cash or by soul base,
 * ends in StartDungeon or StartPVP. These set a frame counter that UpdateFadeIn advances each
 * Update, moving the camera and opening the matching dungeon view partway through the fade.
 * Leaving runs the mirror counter in UpdateFadeOut, which calls FastOut once the screen is dark.
 * Reward claims and rerolls change DEF fields and save them, and the per-frame list updaters then
 * redraw from those fields.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class pop_select_dungeon : MonoBehaviour {

	private UISprite m_UIDungeon2AutoOn = null;
	private UISprite m_UIDungeon2AutoOff = null;
	private UISprite m_UIDungeonBossAutoOn = null;
	private UISprite m_UIDungeonBossAutoOff = null;
	private UISprite m_UIDungeonSoulAutoOn = null;
	private UISprite m_UIDungeonSoulAutoOff = null;
	
	/// <summary>
	/// Alpha of the reroll flash. Start_Change_Effect counts it down from 0.5 in steps of 0.05.
	/// </summary>
	private float   m_RewardEffect		        = 0;

	/// <summary>
	/// Set by OpenSelectSoulDungeon and cleared by OpenSelectDungeon. It picks the soul branch in
	/// StartDungeon, the fades, FastOut and the cash price in UseDungeonTicket.
	/// </summary>
	private bool	m_SoulDungeon				= false;
	/// <summary>
	/// True while StartTicketEffect plays, so a second click cannot spend another ticket before
	/// StartDungeon has run.
	/// </summary>
	private bool	m_UseTicket					= false;
	/// <summary>
	/// Chooses the PVP branches of the fade timelines and FastOut. StartDungeon clears it and
	/// StartPVP sets it.
	/// </summary>
	private bool	m_PVP						= false;
	/// <summary>
	/// Debounce for the reward claims. OnClick_GetReward_Start clears it again after about 0.18
	/// seconds.
	/// </summary>
	private bool	m_ClickReward				= false;

	/// <summary>
	/// The gauge count a soul stage needs before its box can be claimed. The same value is also the
	/// frame number where both fades turn, and the loop limit of StartDungeonRefreshEffect, so
	/// changing it changes those timings too.
	/// </summary>
	public const int SOUL_BOX_CONDITION				= 10;
	/// <summary>
	/// Seconds needed to grow one dungeon ticket. UpdateFreeButton multiplies it by 1000 because
	/// server time is in milliseconds, so 600 becomes 600000 ms, which is ten minutes.
	/// </summary>
	public static int DUNGEON_TICKET_MAKE_TIME		= 600;

	/// <summary>
	/// -1 until the first Open. After that it holds 0, 1 or 2 for the selected regular dungeon and
	/// is used as an index into m_UIDungeonGage and m_UIDungeonHP.
	/// </summary>
	private int m_FocusDungeon					= -1;
	/// <summary>
	/// 0 when idle. Otherwise it is the frame count of the entry fade, running up to 60. While it
	/// is nonzero, dungeon selection and new launches are refused.
	/// </summary>
	private int m_FadeInTimer					= 0;
	/// <summary>
	/// 0 when idle. Otherwise it is the frame count of the exit fade, running up to 40.
	/// </summary>
	private int m_FadeOuTimer					= 0;
	/// <summary>
	/// Chooses the claim handler in OnClick_GetReward. The starting value 100 matches neither 1 nor
	/// 2, so nothing happens until OnClick_OpenReward1 or OnClick_OpenReward2 has set it.
	/// </summary>
	private int m_RewardPOP						= 100;

	/// <summary>
	/// Scratch vector reused for positions and rotations so no new Vector3 is made each frame.
	/// </summary>
	private Vector3 m_TempVec;
	private UICamera m_Camera					= null;
	private GameObject m_UIEffectCamera			= null;
	private UISprite m_UIEffect					= null;
	private UISprite m_UIPOP_dungeon			= null;
	private pop_auto_upgrade m_POPAutoUpgrade	= null;
	private pop_auto_use m_POPAutoUse			= null;
	private pop_select_dungeon_pvp m_UIPOP_pvp	= null;
	private pop_soul_field m_UIPOPField			= null;
	private UILabel m_DimentionKeyLevel			= null;
	private UILabel m_DimentionKeyCount			= null;
	private UILabel	m_UITicket					= null;
	private UILabel	m_UITicketTime				= null;
	private UILabel	m_UITicketMode				= null;
	private UILabel	m_UITicketModeTime			= null;

	private UISprite  	m_UIDungeonList1Focus	= null;
	private UISprite  	m_UIDungeonList2Focus	= null;
	private UISprite  	m_UIDungeonList3Focus	= null;
	private UISprite    m_UIDungeonList4Focus   = null;
	/// <summary>
	/// Shared builder for label text. Every use clears it first with Remove(0, Length).
	/// </summary>
	private StringBuilder m_TempStr             = new StringBuilder();
	private int         m_List4Focus            = 0;
	
	private UISprite  	m_UIDungeonList1		= null;
	private UISprite  	m_UIDungeonList1Clear	= null;
	private motion_button m_UIDungeon1Button    = null;
	private UISprite  	m_UIDungeon1ButtonReward= null;
	private UILabel  	m_UIDungeon1ButtonRewardCount= null;
	private UILabel		m_UIDungeon1BTTicket	= null;
	private UILabel		m_UIDungeon1BTCash		= null;

	private UISprite  	m_UIDungeonList2		= null;
	private motion_button m_UIDungeon2Button    = null;
	private UISprite  	m_UIDungeon2ButtonReward= null;
	private UILabel  	m_UIDungeon2ButtonRewardCount= null;
	private UILabel		m_UIDungeon2BTTicket	= null;
	private UILabel		m_UIDungeon2BTCash		= null;
	private UISprite  	m_UIDungeon2Lock		= null;

	private UISprite	m_UIDungeonList3		= null;
	private motion_button m_UIDungeon3Button    = null;
	private UILabel		m_UIDungeon3BTTicket	= null;
	private UILabel		m_UIDungeon3BTCash		= null;
	private UISprite  	m_UIDungeon3Lock		= null;

	private UISprite  	m_UIDungeonList4		= null;
    private motion_button m_UIDungeon4ButtonBase    = null;
	private motion_button m_UIDungeon4Button    = null;
	private UILabel  	m_UIDungeon4BTTicket	= null;
	private UILabel		m_UIDungeon4BTCash		= null;
	private UILabel  	m_UIDungeon4NowBase 	= null;
	private UILabel  	m_UIDungeon4NowSoul		= null;
	private UILabel  	m_UIDungeon4NowCash		= null;
	private UISprite    m_UIRewardIcon		    = null;
	private UISprite    m_UIRewardBoxBack		= null;
	private UISprite    m_UIRewardBoxEffect		= null;
	private UISprite    m_UIRewardChangeEffect	= null;
	private UILabel     m_UIRewardName			= null;
	private UILabel     m_UIRewardPercent		= null;
	private UILabel     m_UIRewardLevel			= null;
	private UISprite    m_UIRewardButtonChange	= null;
	private UISprite    m_UIButtonGet			= null;

	private UISprite    m_UIMonsterIcon			= null;
	private UISprite    m_UIMonsterLock			= null;
	private UISprite    m_UIMonsterGrade		= null;
	private UILabel     m_UIMonsterName			= null;
	private UILabel     m_UIMonsterReward		= null;
	private UILabel     m_UIMonsterMission		= null;
	private UISprite    m_UIMonsterGage			= null;
	private UILabel     m_UIMonsterGageText		= null;
	/// <summary>
	/// Five stage markers, indexed by the soul stage 0 to 4.
	/// </summary>
	private UISprite[]  m_UIMonsterFocus		= null;

	/// <summary>
	/// Gauges for the three regular dungeons, indexed by m_FocusDungeon.
	/// </summary>
	private UISprite[]  m_UIDungeonGage		    = null;
	private UILabel[]   m_UIDungeonLV		    = null;
	private UILabel[]   m_UIDungeonLVFocus	    = null;
	private UILabel[]   m_UIDungeonHP 		    = null;
	private UILabel[]   m_UIDungeonReword	    = null;
	private UILabel     m_UIDungeonRankingRingCount = null;
	private UILabel 	m_UIDungeon3Time 		= null;
	private UISprite 	m_UIDungeon3TimeButton 	= null;

	private UILabel[]   m_UITip                 = null;

	private UISprite    m_UIBack                = null;
    private UILabel 	m_UICash			    = null;
	private UILabel  	m_UISoul 			    = null;
    private UILabel 	m_UIRuby			    = null;
	private UISprite  	m_UIEffectTicket		= null;
	private UISprite  	m_UIEffectTicketBack	= null;
	/// <summary>
	/// Refresh flashes for the dungeon 1 list (index 0) and the dungeon 2 list (index 1), played
	/// after a reward claim.
	/// </summary>
	private UISprite[]  m_UIEffectDungeonRefresh= null;
	
	private dungeon_1   m_UIDungeonMain1    = null;
	private dungeon_2   m_UIDungeonMain2    = null;
	private dungeon_3   m_UIDungeonMain3    = null;
	private dungeon_4   m_UIDungeonMain4    = null;
	private dungeon_pvp m_UIDungeonMainPVP  = null;
	private page_field  m_PageField 	    = null;

	private motion_pop  m_POPYet			= null;
	private motion_pop  m_POPReward         = null;
    private UILabel     m_UIPOPRewardCount  = null;
	private UILabel     m_POPNeedID  		= null;
	private pop         m_POP       		= null;
	private pop_confirm m_POPConfirm    	= null;
	private GameObject  m_POPWait    		= null; 
	private pop_soulbox_result m_POPSoulBoxResult	= null;
	private pop_select_dungeon_mode m_POPSelectDungeon	= null;

	private bool        m_Refresh			= false;

	/// <summary>
	/// Last values written to the currency labels. Starting at -1 makes the first Update always
	/// write them.
	/// </summary>
	private long        m_ShowCash			= -1;
	private long        m_ShowSoul			= -1;
    private long        m_ShowRuby			= -1;
	/// <summary>
	/// Last value shown on the dungeon 1 gauge. UpdateDungeon1List rebuilds the percent text only
	/// when gTimeDungeonHP differs from it.
	/// </summary>
	private float       m_ShowTimeGage		= -1;
	private float       m_ShowDungeon2Gage  = -1;
	private float       m_ShowDungeon3Gage  = -1;
    
	/// <summary>
	/// Fill fraction of the dungeon 1 gauge, from 0 to 1. Init sets it from HP over max HP, and a
	/// dungeon 1 claim sets it back to 1.
	/// </summary>
	public static float   gTimeDungeonHP    = 0;
	/// <summary>
	/// Fill fraction and "meter / cost" text of dungeon 2. RefreshButton computes both and
	/// UpdateDungeon2List copies them to the labels every frame.
	/// </summary>
	public static float	gDungeon2Gage		= 0;
	public static string	gDungeon2Count	= "";

	/// <summary>
	/// Last ticket count shown. Open resets it to -1 so the next UpdateFreeButton rebuilds the
	/// ticket labels.
	/// </summary>
	private int			m_ShowTicket		= -1;

	/// <summary>
	/// Collects Time.deltaTime so the ticket growth check in UpdateFreeButton runs about once a
	/// second. It starts at 1 so the first call checks at once.
	/// </summary>
	private float   m_CheckFrame			= 1;
	private pop_hero_soulweapon m_POPHeroSoulWeapon	= null;

	/// <summary>
	/// Countdown text for dungeon 3. A null from DEF.GetIngTimeFormat is treated as "time is up".
	/// </summary>
	private string  m_TempString			= null;
	/// <summary>
	/// Set when a paid entry opens the confirm popup. Confirm() checks it every frame until the
	/// player answers.
	/// </summary>
	private bool    m_WaitConfirm			= false;

	public void Open()
	{		
		// Showing the popup resets the ticket cache, shows the effect camera and redraws the key
		// counter before any branch below is chosen.
		gameObject.SetActive(true);
		m_ShowTicket = -1;

		m_UIEffectCamera.gameObject.SetActive(true);
		
		RefreshDimentionCount();

		// Only on the first open. OnClick_Select_Dungeon1 selects dungeon 2 itself when dungeon 1
		// is already at level 200.
		if(m_FocusDungeon == -1)
			OnClick_Select_Dungeon1();

		m_UIEffect.gameObject.SetActive(false);
		
		m_UIDungeon4NowBase.text	= DEF.gSoulItemBase.ToString();
		RefreshButton();
		
		// The "not yet" popup is shown and the method stops when both hold: gEventIndex is below
		// 4, or is 4 with gEvent at -1, and gResetCount is 0.
		if(DEF.gEventIndex < 4 || (DEF.gEventIndex == 4 && DEF.gEvent == -1))
		{
			if(DEF.gResetCount == 0)
			{
				m_POPYet.Play();
				m_UIPOP_dungeon.gameObject.SetActive(false);
				m_UIPOP_pvp.Close();
				return;
			}
		}

		m_POPYet.gameObject.SetActive(false);
		m_UIPOP_dungeon.gameObject.SetActive(true);

		// A ranking ID shorter than two characters shows the need-ID label in place of any mode.
		if(DEF.gRankingID.Length < 2)
		{
			m_UIPOP_dungeon.gameObject.SetActive(false);
			m_UIPOP_pvp.Close();
			m_POPNeedID.gameObject.SetActive(true);
			m_POPSelectDungeon.gameObject.SetActive(false);
			return;
		}

		// In the normal path only the mode picker stays visible. The dungeon list and PVP open
		// later from OpenSelectDungeon, OpenSelectSoulDungeon or OpenPVP.
		m_POPNeedID.gameObject.SetActive(false);
		m_UIPOP_dungeon.gameObject.SetActive(false);
		m_UIPOP_pvp.Close();

		m_POPSelectDungeon.Open();
	}
	
	//튜토리얼을 위한 오픈 (강제로 던전 모드)
	public void TutorialOpen()
	{
		gameObject.SetActive(true);

		m_UIEffect.gameObject.SetActive(false);
		m_POPYet.gameObject.SetActive(false);
		m_UIPOP_dungeon.gameObject.SetActive(true);
	}
	
	public void OnClick_Back()
	{
		// Moves one level back, from the dungeon list or the PVP view to the mode picker. The soul
		// weapon panel is closed first, because the soul dungeon path opened it.
		if(m_POPHeroSoulWeapon.gameObject.activeSelf)
			m_POPHeroSoulWeapon.Close();
		
		if(m_UIPOP_dungeon.gameObject.activeSelf)
		{
			m_UIPOP_dungeon.gameObject.SetActive(false);
			m_POPSelectDungeon.Open();
		}
		else if(m_UIPOP_pvp.gameObject.activeSelf)
		{
			m_UIPOP_pvp.Close();
			m_POPSelectDungeon.Open();
		}
	}

	public void OnClick_JustClose()
	{
		// Leaves the popup and goes back to the previous page of the field.
		DEF_Balancing.AllDataRefresh();

		gameObject.SetActive(false);

		if(m_POPHeroSoulWeapon.gameObject.activeSelf)
			m_POPHeroSoulWeapon.Close();

        m_UIEffectCamera.gameObject.SetActive(false);
		// Turning the "ui" child off and then on again makes Unity call OnDisable and then
		// OnEnable on its components, before the page change.
		m_PageField.transform.Find("ui").gameObject.SetActive(false);
		m_PageField.transform.Find("ui").gameObject.SetActive(true);
		m_PageField.GoBeforePage();
    }

	public void OnClick_Close()
	{
		// At the top level (the mode picker or the need-ID label) the popup closes. At any deeper
		// level it goes back one step. Update also calls this when the back key is pressed.
		if( m_POPSelectDungeon.gameObject.activeSelf || 
			m_POPNeedID.gameObject.activeSelf)
			OnClick_JustClose();
		else
			OnClick_Back();
    }
	
	//자동 던전2 설정
	public void OnClick_AutoDungeon2()
    {
		// The auto toggles work only when DEF.gManagerLevel is not 0. Otherwise an alert opens and
		// nothing changes.
		if(DEF.gManagerLevel == 0)
		{
			m_POP.Open("alert_need_manager");
			return;
		}
			
		// The visible Off sprite decides which way the toggle goes. The sprite pair and the DEF
		// flag (0 or 1) are always changed together, so Init can rebuild the sprites from the
		// flag.
		if(m_UIDungeon2AutoOff.gameObject.activeSelf)
		{
			m_UIDungeon2AutoOff.gameObject.SetActive(false);
			m_UIDungeon2AutoOn.gameObject.SetActive(true);
			DEF.gAutoDungeon2 = 1;
		}
		else
		{
			m_UIDungeon2AutoOff.gameObject.SetActive(true);
			m_UIDungeon2AutoOn.gameObject.SetActive(false);
			DEF.gAutoDungeon2 = 0;
		}
    }

	//자동 던전3(보스) 설정
	public void OnClick_AutoDungeonBoss()
    {
		// The same toggle as dungeon 2, applied to DEF.gAutoDungeonBoss and the dungeon 3 sprites.
		if(DEF.gManagerLevel == 0)
		{
			m_POP.Open("alert_need_manager");
			return;
		}
			
		if(m_UIDungeonBossAutoOff.gameObject.activeSelf)
		{
			m_UIDungeonBossAutoOff.gameObject.SetActive(false);
			m_UIDungeonBossAutoOn.gameObject.SetActive(true);
			DEF.gAutoDungeonBoss = 1;
		}
		else
		{
			m_UIDungeonBossAutoOff.gameObject.SetActive(true);
			m_UIDungeonBossAutoOn.gameObject.SetActive(false);
			DEF.gAutoDungeonBoss = 0;
		}
    }

	//자동 신수 던전 설정
	public void OnClick_AutoDungeonSoul()
    {
		// The same toggle as dungeon 2, applied to DEF.gAutoDungeonSoul and the soul list sprites.
		if(DEF.gManagerLevel == 0)
		{
			m_POP.Open("alert_need_manager");
			return;
		}
			
		if(m_UIDungeonSoulAutoOff.gameObject.activeSelf)
		{
			m_UIDungeonSoulAutoOff.gameObject.SetActive(false);
			m_UIDungeonSoulAutoOn.gameObject.SetActive(true);
			DEF.gAutoDungeonSoul = 1;
		}
		else
		{
			m_UIDungeonSoulAutoOff.gameObject.SetActive(true);
			m_UIDungeonSoulAutoOn.gameObject.SetActive(false);
			DEF.gAutoDungeonSoul = 0;
		}
    }

	//선택창 지우고 던전창
	public void OpenSelectDungeon()
	{
		// Clearing the soul flag here makes the next launch use the regular dungeon chosen by
		// m_FocusDungeon.
		m_SoulDungeon = false;
		m_POPSelectDungeon.OnClick_Close();
		m_UIPOP_dungeon.gameObject.SetActive(true);
		m_UIDungeonList1.gameObject.SetActive(true);
		m_UIDungeonList2.gameObject.SetActive(true);
		m_UIDungeonList3.gameObject.SetActive(true);
		m_UIDungeonList4.gameObject.SetActive(false);
		// RefreshOnOff redraws the locks and buttons for whichever regular dungeon is already
		// focused.
		RefreshOnOff();
	}

	//선택창 지우고 신수던전창
	public void OpenSelectSoulDungeon()
	{
		// The soul flag must be set before any launch, because StartDungeon, the fades and the
		// cash price all read it.
		m_SoulDungeon = true;
		m_POPSelectDungeon.OnClick_Close();
		m_UIPOP_dungeon.gameObject.SetActive(true);
		m_UIDungeonList1.gameObject.SetActive(false);
		m_UIDungeonList2.gameObject.SetActive(false);
		m_UIDungeonList3.gameObject.SetActive(false);
		m_UIDungeonList4.gameObject.SetActive(true);
		InitSoulDungeon();
		m_POPHeroSoulWeapon.Open();
	}
	
	//PVP 창으로
	public void OpenPVP()
	{
		m_POPSelectDungeon.OnClick_Close();
		// false here, while FastOut passes true when it comes back from a PVP match.
		m_UIPOP_pvp.Open(false);
	}
	
	//영웅 & 신수 창으로
	public void OnClick_GoSoulWeapon()
	{
		// Same steps as OnClick_JustClose (data refresh and "ui" child off and on), but it goes to
		// the soul weapon page.
		DEF_Balancing.AllDataRefresh();
		gameObject.SetActive(false);
		m_PageField.transform.Find("ui").gameObject.SetActive(false);
		m_PageField.transform.Find("ui").gameObject.SetActive(true);
		m_PageField.GoSoulWeapon();
	}

	//신수석 창으로
	public void OnClick_GoSoulStone()
	{
		// Same steps again, but it goes to the soul stone page.
		DEF_Balancing.AllDataRefresh();
		gameObject.SetActive(false);
		m_PageField.transform.Find("ui").gameObject.SetActive(false);
		m_PageField.transform.Find("ui").gameObject.SetActive(true);
		m_PageField.GoSoulStone();
    }
	//===================================================================================
	// 일반 던전 3개
	//===================================================================================
	public void OnClick_Select_Dungeon1()
    {
		// Selection is refused while the ticket animation plays or an entry fade runs, so the
		// focus cannot change under a launch.
		if(m_UIEffectTicket.gameObject.activeSelf || m_FadeInTimer > 0)
			return;

		// From level 200 on, dungeon 1 can no longer be selected. On the first open (focus -1) it
		// is marked clear and dungeon 2 is selected in its place. After that the click does
		// nothing.
		if(DEF.gDungeon1LV >= 200)
		{
			if(m_FocusDungeon == -1)
			{
				m_UIDungeonList1Clear.gameObject.SetActive(true);
				OnClick_Select_Dungeon2();
			}
			return;
		}
			
		// Clicking the dungeon that is already selected does not rebuild the layout.
		if(m_FocusDungeon == 0)
			return;

		// The focus must be set before Reposition and ChangeTitle, because both use it as an
		// index.
		m_FocusDungeon = 0;
		Reposition(m_FocusDungeon);
		
		m_UITip[0].text = GLOBAL.DUNGEON1_TIP;
		m_UITip[0].gameObject.SetActive(true);
		// The reset timer belongs only to dungeon 3, so it is hidden here and shown in
		// OnClick_Select_Dungeon3.
		m_UIDungeon3Time.gameObject.SetActive(false);
		ChangeTitle();
		RefreshOnOff();
    }

	public void OnClick_Select_Dungeon2()
    {
		if(m_UIEffectTicket.gameObject.activeSelf || m_FadeInTimer > 0)
			return;

		if(m_FocusDungeon == 1)
			return;

		m_FocusDungeon = 1;
		Reposition(m_FocusDungeon);

		m_UITip[1].text = GLOBAL.DUNGEON2_TIP;
		m_UITip[1].gameObject.SetActive(true);

		m_UIDungeon3Time.gameObject.SetActive(false);
		ChangeTitle();
		RefreshOnOff();
    }

	public void OnClick_Select_Dungeon3()
    {
		if(m_UIEffectTicket.gameObject.activeSelf || m_FadeInTimer > 0)
			return;

		if(m_FocusDungeon == 2)
			return;
		
		m_FocusDungeon = 2;
		Reposition(m_FocusDungeon);

		m_UITip[2].text = GLOBAL.DUNGEON3_TIP;
		m_UITip[2].gameObject.SetActive(true);

		// Showing the timer label lets UpdateDungeon3List fill it with the countdown or
		// "00:00:00".
		m_UIDungeon3Time.gameObject.SetActive(true);

		ChangeTitle();
		RefreshOnOff();
    }

	//===================================================================================
	// 신수 던전
	//===================================================================================
	public void InitSoulDungeon()
	{
		// For now the soul list only needs the reward and stage display drawn for the current
		// DEF.gDungeonSoulFocus.
		RefreshRewardIcon();
	}

	//신수석 던전에서 보상 받으면 호출
	public void RefreshSoulDungeonAfterOut()
	{
		// Hides the "new" badge on markers 0 to 3.
		for(int i=0; i<4; i++)
			m_UIMonsterFocus[i].transform.Find("new").gameObject.SetActive(false);
	}

	public void OnClick_MonsterLeft()
	{
		// Steps to the previous stage and wraps around the range 0 to 4, so 0 goes to 4.
		DEF.gDungeonSoulFocus -= 1;
		DEF.gDungeonSoulFocus = DEF.gDungeonSoulFocus<0?4:DEF.gDungeonSoulFocus;
		RefreshRewardIcon();
	}

	public void OnClick_MonsterRight()
	{
		// Steps to the next stage and wraps, so 4 goes to 0.
		DEF.gDungeonSoulFocus += 1;
		DEF.gDungeonSoulFocus = DEF.gDungeonSoulFocus>4?0:DEF.gDungeonSoulFocus;
		RefreshRewardIcon();
    }

	public void RefreshRewardIcon()
	{
		// Four DEF arrays, indexed by the same stage, describe each stage's reward: gauge count,
		// level, stone kind and grade.
		int nCount		= DEF.gDungeonSoulGage	[DEF.gDungeonSoulFocus];
		int nLV			= DEF.gDungeonSoulRewardLevel[DEF.gDungeonSoulFocus];
		int nIndex		= DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus];
		int nGrade		= DEF.gDungeonSoulRewardGrade[DEF.gDungeonSoulFocus];
		
		m_UIRewardIcon.spriteName		= DEF_Balancing_SoulMode.SpriteNameStone(nIndex);
		m_UIRewardBoxBack.spriteName   	= DEF_Balancing_SoulMode.SpriteNameStoneBack(nGrade);
		m_UIRewardName.text				= DEF_Balancing_SoulMode.PieceName(nIndex, nGrade);

		// The percent text is the grade color tag, "+", the stone value for this kind at level
		// grade*3, and "%". Grade 2, for example, asks getStoneValue for level 6.
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF_Balancing_SoulMode.GradeColor(nGrade));
		m_TempStr.Append("+");
		m_TempStr.Append(DEF_Balancing_SoulMode.getStoneValue((DEF.SoulStone)nIndex, nGrade*3));
		m_TempStr.Append("%");
		m_UIRewardPercent.text			= m_TempStr.ToString();

		// Once the gauge reaches SOUL_BOX_CONDITION, the claim button appears and the reroll
		// button is dimmed. OnClick_ChangeSoulDungeonReward refuses while the claim button is
		// visible.
		if(nCount >= pop_select_dungeon.SOUL_BOX_CONDITION)
		{
			m_UIRewardButtonChange.alpha 	= 0.1f;
			m_UIButtonGet.gameObject.SetActive(true);
		}
		else
		{
			m_UIRewardButtonChange.alpha 	= 1.0f;
			m_UIButtonGet.gameObject.SetActive(false);
		}
		
		int nBest = DEF.gDungeonSoulBestRecord; //비교용 최고기록

		//해금되었으면
		if(DEF.gDungeonSoulFocus <= nBest)
		{
			m_UIMonsterLock.gameObject.SetActive(false);
			m_UIDungeon4ButtonBase.GetComponent<UISprite>().alpha = 1.0f;
			m_UIDungeon4Button.GetComponent<UISprite>().alpha = 1.0f;
			m_UIRewardButtonChange.alpha 	= 1.0f;

			m_UIRewardBoxEffect.alpha       = 0.5f;
			m_UIRewardName.GetComponent<UILabel>().alpha	= 1.0f;
			m_UIMonsterGage.alpha 			= 1.0f;
		}
		//해금 안되었으면
		else
		{
			// A locked stage dims both entry buttons to 0.1. The entry handlers test the lock
			// sprite, not the alpha.
			m_UIMonsterLock.gameObject.SetActive(true);
			m_UIDungeon4ButtonBase.GetComponent<UISprite>().alpha = 0.1f;
			m_UIDungeon4Button.GetComponent<UISprite>().alpha = 0.1f;
			m_UIRewardButtonChange.alpha 	= 0.1f;
			
			m_UIRewardBoxEffect.alpha       = 0.05f;
		}
		
		// Sprite names use the stage number counted from 1, so stage index 2 gives "grade_3" and
		// "icon_monster_3".
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("grade_");
		m_TempStr.Append((DEF.gDungeonSoulFocus+1).ToString());
		m_UIMonsterGrade.spriteName = m_TempStr.ToString();
		
		// MakePixelPerfect sets the sprite to its native size, and the 1.5 scale is then applied
		// on top of it.
		m_UIMonsterGrade.MakePixelPerfect();
		m_TempVec.Set(1.5f, 1.5f, 0);
		m_UIMonsterGrade.transform.localScale = m_TempVec;

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("icon_monster_");
		m_TempStr.Append((DEF.gDungeonSoulFocus+1).ToString());
		m_UIMonsterIcon.spriteName	= m_TempStr.ToString();
		
		RefreshMonsterFocus(nBest);
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append((DEF.gDungeonSoulFocus+1).ToString());
		m_TempStr.Append(".");
		m_TempStr.Append(GLOBAL.SOUL_DUNGEON_MONSTER[DEF.gDungeonSoulFocus]);

		m_UIMonsterName.text = string.Empty;
		m_UIMonsterName.gameObject.SetActive(true);

		// {G} in the reward template becomes the grade name for this stage index.
		string tMsg = GLOBAL.SOUL_DUNGEON_REWARD;
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF_Balancing_SoulMode.GradeName(DEF.gDungeonSoulFocus, true));
		m_UIMonsterReward.text = tMsg.Replace("{G}", m_TempStr.ToString());
		m_UIMonsterReward.gameObject.SetActive(true);
		
		// {M} becomes the localized monster name. Its key ends in the stage number counted from 1,
		// for example ".../monster3" for index 2.
		tMsg = GLOBAL.SOUL_DUNGEON_MISSION;
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("souldungeon/monster/name/monster");
		m_TempStr.Append((DEF.gDungeonSoulFocus+1).ToString());			
		m_UIMonsterMission.text = tMsg.Replace("{M}", I2.Loc.ScriptLocalization.Get(m_TempStr.ToString()));
		m_UIMonsterMission.gameObject.SetActive(true);

		// The flash is hidden after every redraw. ChangeSoulDungeonReward starts
		// Start_Change_Effect only after this call, so the flash shows only when a reroll asks for
		// it.
		m_UIRewardChangeEffect.gameObject.SetActive(false);
	}

	private void RefreshMonsterFocus(int nBest)
	{
		// Colors the stage markers: every stage up to the best record is red, later stages are
		// black, and the selected stage is green over either. With best 1 and focus 3, the markers
		// read red, red, black, green, black.
		for(int i=0; i<m_UIMonsterFocus.Length; i++)
		{
			//최고기록 나올때까지 보여주기
			if(i <= nBest)
				m_UIMonsterFocus[i].color = UG.COLOR(255,0,0); 
			else
				m_UIMonsterFocus[i].color = UG.COLOR(0,0,0); 
			
			//현재선택
			if(i == DEF.gDungeonSoulFocus)
				m_UIMonsterFocus[i].color = UG.COLOR(83,255,0);
		}
	}
	
	//등급을 그림의 색으로 바꿈
	public void ChangeGrade()
	{
		// Edits the text held in I2.Loc.Localize.MainTranslation in place, putting the colored
		// "[grade name] " where {G} is. It does nothing when that text is empty or no stage is
		// selected.
		if(string.IsNullOrEmpty(I2.Loc.Localize.MainTranslation))
			return;

		if(DEF.gDungeonSoulFocus < 0)
			return;


		int nGrade = DEF.gDungeonSoulRewardGrade[DEF.gDungeonSoulFocus];

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF_Balancing_SoulMode.GradeColor(nGrade));
		m_TempStr.Append("[");
		m_TempStr.Append(DEF_Balancing_SoulMode.GradeName(nGrade, false));
		m_TempStr.Append("] ");

		I2.Loc.Localize.MainTranslation = I2.Loc.Localize.MainTranslation.Replace("{G}", m_TempStr.ToString());
	}
	
	//퍼센트 색깞 바꿈
	public void ChangePercent()
	{
		// Fills the placeholders of the same translation text: {C} becomes a white color tag and
		// {P} becomes the stone value at level grade*3, with no "%" added.
		if(string.IsNullOrEmpty(I2.Loc.Localize.MainTranslation))
			return;

		if(DEF.gDungeonSoulFocus < 0)
			return;


		int nIndex = DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus];
		int nLV    = DEF.gDungeonSoulRewardLevel[DEF.gDungeonSoulFocus];
		int nGrade = DEF.gDungeonSoulRewardGrade[DEF.gDungeonSoulFocus];
		
		I2.Loc.Localize.MainTranslation = I2.Loc.Localize.MainTranslation.Replace("{C}", "[FFFFFF]");
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF_Balancing_SoulMode.getStoneValue((DEF.SoulStone)nIndex, nGrade*3).ToString());
		I2.Loc.Localize.MainTranslation = I2.Loc.Localize.MainTranslation.Replace("{P}", m_TempStr.ToString());
	}

	public void OnClick_ChangeSoulDungeonReward()
	{
		// A reroll is refused on a locked stage and while the box can be claimed.
		if(m_UIMonsterLock.gameObject.activeSelf || m_UIButtonGet.gameObject.activeSelf)
			return;
		
		// A reroll costs 100 cash. The cash is taken before the new reward is rolled, and without
		// enough cash the player gets an alert.
		int nCount = 100;
		if(DEF.Cash >= nCount)
		{
			DEF.UseCash(-nCount);
			ChangeSoulDungeonReward(DEF.gDungeonSoulFocus, true);
		}
		else
			m_POP.Open("alert_less_cash");
    }

	public void ChangeSoulDungeonReward(int nFocus, bool nEffect)
	{
		int nRecord = nFocus;
		
		// One roll from 0 to 9999 decides both the level and the stone kind, so the two are
		// linked. Every roll below 6000 gives level 0 together with ATT, CRT or PET_ATT.
		int nRandom = Random.Range(0, 10000);

		// Level chances are 60% for 0 (below 6000), 25% for 1 (6000 to 8499) and 15% for 2.
		if(nRandom < 6000)
			DEF.gDungeonSoulRewardLevel[nRecord] = 0;
		else if(nRandom < 8500)
			DEF.gDungeonSoulRewardLevel[nRecord] = 1;
		else
			DEF.gDungeonSoulRewardLevel[nRecord] = 2;

		// The grade is always the stage index, and the level is raised by grade*3. On stage 2 with
		// roll 7000, the level is 1 + 6 = 7.
		DEF.gDungeonSoulRewardGrade[nRecord] = nRecord;
		DEF.gDungeonSoulRewardLevel[nRecord] = DEF.gDungeonSoulRewardLevel[nRecord] + (DEF.gDungeonSoulRewardGrade[nRecord]*3);

		// Each band of the roll picks a kind. If the stage already holds that kind, it switches to
		// the next kind in the list, so a reroll never repeats the current kind except in the last
		// band, which always ends on ATT. Roll 7000 falls in the GOLD band and becomes MONGOLD if
		// the stage already holds GOLD.
		if(nRandom < 4000)
		{ if(DEF.gDungeonSoulRewardSort[nRecord] == (int)DEF.SoulStone.ATT)    DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.CRT;  else DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.ATT; }
		else if(nRandom < 5000)
		{ if(DEF.gDungeonSoulRewardSort[nRecord] == (int)DEF.SoulStone.CRT)	DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.PET_ATT;    else DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.CRT; }
		else if(nRandom < 6000)
		{ if(DEF.gDungeonSoulRewardSort[nRecord] == (int)DEF.SoulStone.PET_ATT)	DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.PET_CRT;     else DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.PET_ATT; }
		else if(nRandom < 7000)
		{ if(DEF.gDungeonSoulRewardSort[nRecord] == (int)DEF.SoulStone.PET_CRT)		DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.GOLD;     else DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.PET_CRT; }
		else if(nRandom < 8000)
		{ if(DEF.gDungeonSoulRewardSort[nRecord] == (int)DEF.SoulStone.GOLD)		DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.MONGOLD;  else DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.GOLD; }
		else if(nRandom < 9000)
		{ if(DEF.gDungeonSoulRewardSort[nRecord] == (int)DEF.SoulStone.MONGOLD)	DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.JEWEL;    else DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.MONGOLD; }
		else if(nRandom < 9700)
		{ if(DEF.gDungeonSoulRewardSort[nRecord] == (int)DEF.SoulStone.JEWEL)	DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.ATT;        else DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.JEWEL; }
		else if(nRandom < 9800)
		{ if(DEF.gDungeonSoulRewardSort[nRecord] == (int)DEF.SoulStone.EMBLE)	DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.ATT;        else DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.EMBLE; }
		else if(nRandom < 9900)
		{ if(DEF.gDungeonSoulRewardSort[nRecord] == (int)DEF.SoulStone.SUPERCRT)	DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.ATT;        else DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.SUPERCRT; }
		else
		{ if(DEF.gDungeonSoulRewardSort[nRecord] != (int)DEF.SoulStone.ATT)		DEF.gDungeonSoulRewardSort[nRecord] = (int)DEF.SoulStone.ATT; }

		// Saves with both DEF.SAVE and DEF.SAVE_DEVICE before the display is redrawn.
		DEF.SAVE();
		DEF.SAVE_DEVICE();

		RefreshRewardIcon();
		
		// OnClick_GetSoulBox passes false when it rolls the reward of a newly opened stage, so
		// only the stage on screen flashes.
		if(nEffect)
        	StartCoroutine(Start_Change_Effect());
    }

    //신수 보상 변경
	private IEnumerator Start_Change_Effect()
	{
		// The alpha drops from 0.5 by 0.05 every 15 ms, about ten steps, and the flash is then
		// hidden.
		m_UIRewardChangeEffect.gameObject.SetActive(true);
        m_RewardEffect     = 0.5f;
        
		do
		{
            m_RewardEffect -= 0.05f;
            m_UIRewardChangeEffect.alpha = m_RewardEffect;
            
			yield return new WaitForSeconds(0.015f);			
		}while(m_RewardEffect > 0f);
		
		m_UIRewardChangeEffect.gameObject.SetActive(false);
        m_RewardEffect   = 0;
        
		yield return null;
	}
	//===================================================================================

	public void OnClick_Dungeon3_Refresh()
	{
		// The visible wait overlay also keeps a second click from starting another refresh.
		if(!m_POPWait.gameObject.activeSelf)
		{
			m_POPWait.gameObject.SetActive(true);
			StartCoroutine(Start_Dungeon3_Refresh());
		}
	}

	private IEnumerator Start_Dungeon3_Refresh()
	{
		// The coroutine yields once before reading the time, so the overlay is on screen for at
		// least one frame.
		yield return new WaitForSeconds(0.015f);
		
		long tTime			= MyCheckTimeCheat.GetInstance().getTime();
		long tBaseTime		= MyCheckTimeCheat.GetInstance().getTimeBase();
    
		//보스전은 다음날 0시에 초기화
		if(tBaseTime > DEF.gDungeon3Time)
		{
			//0시에 초기화
			DEF.gDungeon3Time		= tBaseTime;
			DEF.gDungeon3Count		= 0;
			DEF.gRankingItem_No4_Count = 0;
			m_UIDungeon3TimeButton.gameObject.SetActive(false);

			DEF.AUTO_KEY_COUNT = 0;
			// The auto key count has just changed, so the key label is redrawn.
			RefreshDimentionCount();
		}
		else
		{
			//시간보정적용, 초기화시간 저장
			DEF.gDungeon3Time		= tBaseTime;
		}
		
		m_POPWait.gameObject.SetActive(false);
		
		yield return null;
	}

	private void ChangeTitle()
	{
		// Hides every title gauge and HP label, then shows only the focused one. This needs
		// m_FocusDungeon to be 0, 1 or 2.
		for(int i=0; i<m_UIDungeonGage.Length; i++)
		{
			m_UIDungeonGage[i].gameObject.SetActive(false);
			m_UIDungeonHP[i].gameObject.SetActive(false);
		}

		m_UIDungeonGage[m_FocusDungeon].gameObject.SetActive(true);
		m_UIDungeonHP[m_FocusDungeon].gameObject.SetActive(true);
	}

	public void OnClick_Go_Dungeon1()
	{
		// A cleared dungeon 1 (level 200 or more) cannot be entered.
		if(DEF.gDungeon1LV >= 200)
			return;
			
		// A click on a list that is not selected only selects it. A second click enters.
		if(m_FocusDungeon != 0)
		{
			OnClick_Select_Dungeon1();
			return;
		}

		// While a dungeon 1 reward waits to be claimed, entry is refused even though the play
		// button may be showing.
		if(m_UIDungeon1ButtonReward.gameObject.activeSelf)
			return;

		m_UIDungeon1Button.Play();
		UseDungeonTicket();
	}

	public void OnClick_Go_Dungeon2()
	{
		if(m_FocusDungeon != 1)
		{
			OnClick_Select_Dungeon2();
			return;
		}

		if(m_UIDungeon2ButtonReward.gameObject.activeSelf)
			return;
        
		m_UIDungeon2Button.Play();

		// Ten meter points make one unit here. For example, a meter of 57 gives tOver 5, which is
		// compared with DEF.DUNGEON_INFO_SOUL_MAXLEVEL.
		long tOver = DEF.gDungeon2Meter / 10;
		
		// The auto-use popup opens in place of a direct entry only if all of these hold: auto keys
		// are left, tOver is under the max, the ticket label is shown rather than the cash label,
		// tickets remain, the manager level is exactly 1, and the popup is not already open.
		if(DEF.AUTO_KEY_COUNT < DEF.AUTO_KEY_MAX &&
		   DEF.DUNGEON_INFO_SOUL_MAXLEVEL > tOver &&
		   !m_UIDungeon2BTCash.gameObject.activeSelf &&
		   DEF.DungeonTicket > 0 &&
		   DEF.gManagerLevel == 1 && !m_POPAutoUse.gameObject.activeSelf)
		{
			m_POPAutoUse.Open(false);
		}
		else
			UseDungeonTicket();
	}
	
	public void OnClick_Go_Dungeon3()
	{
		if(m_FocusDungeon != 2)
		{
			OnClick_Select_Dungeon3();
			return;
		}

		// When the reset button is visible, the click runs the daily reset check and does not
		// enter.
		if(m_UIDungeon3TimeButton.gameObject.activeSelf)
		{
			OnClick_Dungeon3_Refresh();
			return;
		}

		m_UIDungeon3Button.Play();

        // Entry is offered only while today's runs are below the daily maximum. At the cap, the
        // button still plays its animation but nothing else happens.
        if(DEF.gDungeon3Count < DEF_Balancing_Monster.getDungeon3_Max)
		{
			if(DEF.AUTO_KEY_COUNT < DEF.AUTO_KEY_MAX &&
				!m_UIDungeon3BTCash.gameObject.activeSelf &&
				DEF.DungeonTicket > 0 &&
				DEF.gManagerLevel == 1 && !m_POPAutoUse.gameObject.activeSelf)
			{
				m_POPAutoUse.Open(true);
			}
			else
				UseDungeonTicket();
        }
    }

	public void OnClick_Go_SoulDungeon()
	{
		// Only open stages 0 to 2 can be entered with the ticket button.
		if(m_UIMonsterLock.gameObject.activeSelf)
			return;

		if(DEF.gDungeonSoulFocus > 2)
			return;
		
		m_UIDungeon4Button.Play();

		UseDungeonTicket();
    }

    public void OnClick_Go_SoulDungeon_Bybase()
	{
		// Same stage rules as the ticket entry, but the price is 10 soul base items, paid through
		// the confirm popup.
		if(m_UIMonsterLock.gameObject.activeSelf)
			return;

		if(DEF.gDungeonSoulFocus > 2)
			return;
		
		m_UIDungeon4ButtonBase.Play();

		// The soul weapon panel is hidden while the confirm popup is up. Confirm() shows it again
		// on cancel or back.
		if(!m_UseTicket && m_FadeInTimer == 0)
		{			
			m_POPConfirm.Open(10, pop_confirm.ICON.SOUL_BASE);
			m_POPConfirm.setTitle(GLOBAL.CONFIRM_TITLE_DUNGEON);
			m_WaitConfirm = true;
			m_POPHeroSoulWeapon.gameObject.SetActive(false);		
		}
    }

	private void UseDungeonTicket()
	{
		// With tickets: the ticket is spent and saved at once, and StartTicketEffect calls
		// StartDungeon when its animation ends. Without tickets: the confirm popup offers a cash
		// entry, and Confirm() starts the dungeon.
		if(DEF.DungeonTicket > 0)
		{
			if(!m_UseTicket && m_FadeInTimer == 0)
			{
				m_UseTicket = true;

				//다른 던전에서 무조건 소모
				if(!m_SoulDungeon && m_FocusDungeon == 2)
					DEF.gDungeon3Count		+= 1;
					
				DEF.UseDungeonTicket(m_FocusDungeon);				

				DEF.SAVE();
				StartCoroutine(StartTicketEffect());
			}
		}
		else
		{
			if(!m_UseTicket && m_FadeInTimer == 0)
			{
				// The cash price is 300 for the soul dungeon and 50 for any regular dungeon.
				if(m_SoulDungeon)
					m_POPConfirm.Open(300, pop_confirm.ICON.CASH);
				else
					m_POPConfirm.Open(50, pop_confirm.ICON.CASH);

				m_POPConfirm.setTitle(GLOBAL.CONFIRM_TITLE_DUNGEON);
				m_WaitConfirm = true;		
			}
		}
	}

	private IEnumerator StartTicketEffect()
	{
		// The ticket icon starts at (-13, 555) and rises 2 units on each of 21 steps of 15 ms,
		// ending 42 units higher. The backdrop alpha falls by 0.01 per step.
		int tTimer					= 0;
		m_UIEffectTicketBack.gameObject.SetActive(true);
		m_UIEffectTicket.gameObject.SetActive(true);
		m_TempVec.Set(-13, 555, 0);
		m_UIEffectTicket.transform.localPosition   = m_TempVec;
		m_UIEffectTicket.alpha	   		           = 1f;

		while(tTimer <= 20)
		{
			tTimer 		+= 1;
			m_UIEffectTicketBack.alpha			= (0.1f - (tTimer*0.01f));
			m_TempVec 							= m_UIEffectTicket.transform.localPosition;
			m_TempVec.y							+= 2;
			m_UIEffectTicket.transform.localPosition = m_TempVec;
			m_UIEffectTicket.alpha				= 1f + (tTimer*0.04f);
			yield return new WaitForSeconds(0.015f);
		}
		
		m_UIEffectTicketBack.gameObject.SetActive(false);
		m_UIEffectTicket.gameObject.SetActive(false);
		// The dungeon starts only after the animation, and m_UseTicket is cleared after that, so
		// no second entry can begin during it.
		StartDungeon();
		
		m_UseTicket = false;
		yield return null;
	}
	
	private void StartDungeon()
	{
		// A cleared dungeon 1 is never started, even if a ticket was already spent.
		if(m_FocusDungeon == 0 && DEF.gDungeon1LV >= 200)
			return;
			
		m_PVP                   = false;
        // Only the fade counter and page-side setup start here. The camera move and the dungeon
        // view are handled by UpdateFadeIn.
        m_FadeInTimer			= 1;
        m_UIEffect.gameObject.SetActive(true);
		m_UIEffect.alpha 		= 0f;

		if(m_SoulDungeon)
			m_PageField.StartSoulDungeon();
		else if (m_FocusDungeon == 0)
			m_PageField.StartDungeon1();
		else if (m_FocusDungeon == 1)
			m_PageField.StartDungeon2();
        else if (m_FocusDungeon == 2)
			m_PageField.StartDungeon3();
		DEF.gAverageDungeon += 1;
	}
	
	public bool StartPVP()
	{
		// Returns false, and the caller should not go ahead, while an entry fade is still running.
		if(m_FadeInTimer > 0)
			return false;

        m_PVP					= true;
		m_FadeInTimer			= 1;
		m_UIEffect.gameObject.SetActive(true);
		m_UIEffect.alpha 		= 0f;
		m_UIPOP_pvp.Close();
		m_POPHeroSoulWeapon.Close();
		return true;
	}

	public void OnClick_Out_Dungeon()
	{
   		// Starts the exit fade. FastOut runs when the counter reaches SOUL_BOX_CONDITION.
   		m_FadeOuTimer       = 1;
        m_UIEffect.gameObject.SetActive(true);
		m_UIEffect.alpha = 0f;
	}

	public void FastOut()
	{
		// Puts the camera back at x 2000, y 0 and restores the currency backdrop that the entry
		// fade hid.
		m_PageField.OutDungeon();
		
		m_TempVec.Set(2000, 0, 0);
		m_Camera.transform.localPosition = m_TempVec;
		m_UIBack.gameObject.SetActive(true);

		// PVP reopens its popup in post-match mode with its spine turned off. UpdateFadeOut turns
		// the spine back on and opens the PVP reward at frame 40.
		if(m_PVP)
		{
			m_UIDungeonMainPVP.Close();
			m_UIPOP_pvp.Open(true);
			m_UIPOP_pvp.OffSpine();
		}
		else
		{
			// The soul path closes the soul view, clears the "new" badges and refreshes only the
			// ticket labels. The regular path closes whichever of the three views is open and
			// redraws the buttons.
			if(m_SoulDungeon)
			{
				if(m_UIDungeonMain4.gameObject.activeSelf)
				{
					m_UIDungeonMain4.Close();
					RefreshSoulDungeonAfterOut();
				}

				RefreshTicketButton();
			}
			else
			{
				if(m_UIDungeonMain1.gameObject.activeSelf)
					m_UIDungeonMain1.Close();
				if(m_UIDungeonMain2.gameObject.activeSelf)
					m_UIDungeonMain2.Close();
				if(m_UIDungeonMain3.gameObject.activeSelf)
					m_UIDungeonMain3.Close();

				RefreshButton();
				RefreshOnOff();	
			}
			m_UIPOP_dungeon.gameObject.SetActive(true);
		}
	}

	public void OnClick_OpenReward1()
	{
		DEF.DEBUG("OnClick_OpenReward1");
		m_RewardPOP = 1;
		OnClick_GetReward();
	}

	public void OnClick_OpenReward2()
	{
		DEF.DEBUG("OnClick_OpenReward2");
		m_RewardPOP = 2;
		OnClick_GetReward();
	}

    public void OnClick_GetReward()
	{
		// Chooses the claim handler by m_RewardPOP, which OnClick_OpenReward1 or
		// OnClick_OpenReward2 has set.
		if(m_RewardPOP == 1)
		{
			DEF.DEBUG("OnClick_GetReward_Start : " + m_RewardPOP);
			OnClick_GetReward_1();
		}
		else if(m_RewardPOP == 2)
		{
			DEF.DEBUG("OnClick_GetReward_Start : " + m_RewardPOP);
			OnClick_GetReward_2();
		}
    }

	public void OnClick_GetReward_1()
	{
		// The debounce keeps a double tap from claiming twice. It stays set until
		// OnClick_GetReward_Start clears it.
		if(!m_ClickReward)
		{
			m_ClickReward	= true;
			
			// Fills the dungeon 1 gauge back to full, because the monster's HP is also refilled
			// below.
			gTimeDungeonHP  = 1f;	//타임게이지
			
			DEF_EVENT.DoEvent(5);

			// The pending soul reward is passed to DEF.UseSoul and added to the lifetime total,
			// which is then reported to the leaderboard.
			DEF.UseSoul(DEF.gTimeDungeonReward);
			DEF.gTotalSoul += DEF.gTimeDungeonReward;

			MyGameCenter.GetInstance().ReportScore("LEADERBOARD_TOTAL_SOUL_ID", DEF.gTotalSoul);

			DEF.gDungeon1LV += 1;
			MyGameCenter.GetInstance().ReportScore("LEADERBOARD_DUNGEON1_LEVEL_ID", DEF.gDungeon1LV);
			
			// The max HP is read after the level increment, then the pending reward is zeroed so
			// RefreshOnOff puts the play button back.
			DEF.gDungeon1HP			= DEF_Balancing_Monster.getDungeon1_MaxHP;      //HP 채우기
			DEF.gTimeDungeonReward	= 0;
			DEF.SAVE();
			DEF.SAVE_DEVICE();
			RefreshButton();
			RefreshOnOff();
			
			m_POPReward.gameObject.SetActive(false);
			
			// Index 0 plays the refresh flash on the dungeon 1 list.
			StartCoroutine(OnClick_GetReward_Start(0));
		}
	}

	public void OnClick_GetReward_2()
	{
		if(!m_ClickReward)
		{
			m_ClickReward	= true;
			
			DEF.UseSoul(DEF.gDungeon2Reward);
			DEF.gTotalSoul += DEF.gDungeon2Reward;
			
			MyGameCenter.GetInstance().ReportScore("LEADERBOARD_TOTAL_SOUL_ID", DEF.gTotalSoul);

			// The level goes up before the check below, so the cost is taken for the new level.
			DEF.gDungeon2LV += 1;
			
			DEF.gDungeon2Reward	= 0;
			DEF.SAVE();

			//보스일 때 또 보상 받는 용
			if(DEF.gDungeon2Meter >= DEF_Balancing_Monster.getDungeon2_Count(DEF.gDungeon2LV))
			{
				DEF.gDungeon2Reward	= DEF_Balancing_Monster.getDungeon2_Reward;
			}
				

			m_POPReward.gameObject.SetActive(false);
			
			RefreshButton();
			RefreshOnOff();
			StartCoroutine(OnClick_GetReward_Start(1));
		}
    }

	public void OnClick_CloseSoulBox()
	{
		// Closing the result puts back the soul weapon panel that OnClick_GetSoulBox hid.
		m_POPSoulBoxResult.OnClick_Close();
		m_POPHeroSoulWeapon.gameObject.SetActive(true);
	}

	public void OnClick_GetSoulBox()
	{
		// A box can be claimed only when the stage's gauge has reached SOUL_BOX_CONDITION.
		if(DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus] >= pop_select_dungeon.SOUL_BOX_CONDITION)
		{
			int nFocus		= DEF.gDungeonSoulFocus;
			int nIndex		= DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus];

			// The claim is refused with an alert when the player already owns SOUL_BOX_CONDITION
			// or more stones of this kind.
			if(DEF.GetSoulStoneListCount((DEF.SoulStone)nIndex) >= pop_select_dungeon.SOUL_BOX_CONDITION)
			{
				m_POP.Open("alert_over_stone");
				return;
			}
			
			m_POPHeroSoulWeapon.gameObject.SetActive(false);

			m_POPSoulBoxResult.Open(DEF.gDungeonSoulRewardSort	[nFocus],
									DEF.gDungeonSoulRewardLevel	[DEF.gDungeonSoulFocus],
									DEF.gDungeonSoulRewardGrade	[DEF.gDungeonSoulFocus]);

			// Claiming the box of the stage at the best record opens the next stage: the record
			// goes up, the markers are recolored, the next marker gets the "new" badge, and the
			// new stage's reward is rolled without a flash.
			if(DEF.gDungeonSoulBestRecord == DEF.gDungeonSoulFocus)
			{
				DEF.gDungeonSoulBestRecord += 1;
				RefreshMonsterFocus(DEF.gDungeonSoulBestRecord);
				m_UIMonsterFocus[DEF.gDungeonSoulBestRecord].transform.Find("new").gameObject.SetActive(true);
				ChangeSoulDungeonReward(DEF.gDungeonSoulBestRecord, false);
			}

			// The claimed stage then gets a new reward, shown with the flash.
			ChangeSoulDungeonReward(DEF.gDungeonSoulFocus, true);
		}
	}

	private IEnumerator OnClick_GetReward_Start(int nDungeon)
	{
		// Waits 0.18 seconds in total, starts the list flash, and only then allows another claim.
		yield return new WaitForSeconds(0.15f);
		yield return new WaitForSeconds(0.03f);
		StartCoroutine(StartDungeonRefreshEffect(nDungeon));

		m_ClickReward	= false;
		yield return null;
	}

	private IEnumerator StartDungeonRefreshEffect(int nDungeon)
	{
		int tTimer					= 0;
		// The flash runs 11 steps of 15 ms, with alpha going from 0.18 down to about 0, and is
		// then hidden.
		m_UIEffectDungeonRefresh[nDungeon].gameObject.SetActive(true);

		while(tTimer <= pop_select_dungeon.SOUL_BOX_CONDITION)
		{
			tTimer 		+= 1;
			m_UIEffectDungeonRefresh[nDungeon].alpha			= (0.2f - (tTimer*0.02f));
			yield return new WaitForSeconds(0.015f);
		}
		m_UIEffectDungeonRefresh[nDungeon].gameObject.SetActive(false);
		
		yield return null;
	}

	public void RefreshButton()
	{
		long tMeter			= DEF.gDungeon2Meter;
		long tCost			= DEF_Balancing_Monster.getDungeon2_Count(DEF.gDungeon2LV);

		// Builds "meter / cost", with the meter in gold when it covers the cost. For a meter of 57
		// and a cost of 50 the text is "[ffdd00]57[-] / 50".
		m_TempStr.Remove(0, m_TempStr.Length);

			if(tMeter >= tCost)
				m_TempStr.Append("[ffdd00]");
			
			m_TempStr.Append(tMeter.ToString());
			m_TempStr.Append("[-]");
			m_TempStr.Append(" / ");
			m_TempStr.Append(tCost.ToString());

		gDungeon2Count		= m_TempStr.ToString();

		// The gauge shows the meter's progress within its current ten, so 57 gives 0.7. Once the
		// meter covers the cost, the gauge is full at 1.
		float tGage			= DEF.gDungeon2Meter % 10;
		      tGage			/= 10;
		
		//게이지도 한번에 가게
		if(DEF_Balancing_Monster.getDungeon2_Count(DEF.gDungeon2LV) <= DEF.gDungeon2Meter)
			tGage			= 1;

		gDungeon2Gage		= tGage;
		
		RefreshTicketButton();
	}

	public void RefreshTicketButton()
	{
		// Each dungeon button shows either its ticket label or its cash label: cash when no
		// tickets are left, ticket otherwise. The activeSelf checks call SetActive only when the
		// state actually changes.
		if(DEF.DungeonTicket == 0)
		{
			if(m_UIDungeon1BTTicket.gameObject.activeSelf)
				m_UIDungeon1BTTicket.gameObject.SetActive(false);
			if(!m_UIDungeon1BTCash.gameObject.activeSelf)
				m_UIDungeon1BTCash.gameObject.SetActive(true);
			
			if(m_UIDungeon2BTTicket.gameObject.activeSelf)
				m_UIDungeon2BTTicket.gameObject.SetActive(false);
			if(!m_UIDungeon2BTCash.gameObject.activeSelf)
				m_UIDungeon2BTCash.gameObject.SetActive(true);
				
			if(m_UIDungeon3BTTicket.gameObject.activeSelf)
				m_UIDungeon3BTTicket.gameObject.SetActive(false);
			if(!m_UIDungeon3BTCash.gameObject.activeSelf)
				m_UIDungeon3BTCash.gameObject.SetActive(true);
				
			if(m_UIDungeon4BTTicket.gameObject.activeSelf)
				m_UIDungeon4BTTicket.gameObject.SetActive(false);
			if(!m_UIDungeon4BTCash.gameObject.activeSelf)
				m_UIDungeon4BTCash.gameObject.SetActive(true);
		}
		else
		{
			if(!m_UIDungeon1BTTicket.gameObject.activeSelf)
				m_UIDungeon1BTTicket.gameObject.SetActive(true);
			if(m_UIDungeon1BTCash.gameObject.activeSelf)
				m_UIDungeon1BTCash.gameObject.SetActive(false);
				
			if(!m_UIDungeon2BTTicket.gameObject.activeSelf)
				m_UIDungeon2BTTicket.gameObject.SetActive(true);
			if(m_UIDungeon2BTCash.gameObject.activeSelf)
				m_UIDungeon2BTCash.gameObject.SetActive(false);
				
			if(!m_UIDungeon3BTTicket.gameObject.activeSelf)
				m_UIDungeon3BTTicket.gameObject.SetActive(true);
			if(m_UIDungeon3BTCash.gameObject.activeSelf)
				m_UIDungeon3BTCash.gameObject.SetActive(false);
				
			if(!m_UIDungeon4BTTicket.gameObject.activeSelf)
				m_UIDungeon4BTTicket.gameObject.SetActive(true);
			if(m_UIDungeon4BTCash.gameObject.activeSelf)
				m_UIDungeon4BTCash.gameObject.SetActive(false);
		}

		//	최대 횟수까지만 가능
		if(DEF.gDungeon3Count < DEF_Balancing_Monster.getDungeon3_Max)
		{
			m_UIDungeon3Button.GetComponent<UISprite>().color	= UG.COLOR(255,255,255);
			m_UIDungeon3BTTicket.alpha							= 1f;
			m_UIDungeon3BTCash.alpha							= 1f;
		}
		else
		{
			m_UIDungeon3Button.GetComponent<UISprite>().color	= UG.COLOR(100,100,100);
			m_UIDungeon3BTTicket.alpha							= 0.2f;
			m_UIDungeon3BTCash.alpha							= 0.2f;
		}
	}

	public void RefreshOnOff()
	{
		// The dungeon 2 lock shows only when stage 300 has not been reached and dungeon 2 is
		// selected.
		if(DEF.STAGE >= 300)
			m_UIDungeon2Lock.gameObject.SetActive(false);
		else
		{
			if(m_FocusDungeon == 1)
				m_UIDungeon2Lock.gameObject.SetActive(true);
			else
				m_UIDungeon2Lock.gameObject.SetActive(false);
		}

		// The dungeon 3 lock shows only when the manager level is 0 and dungeon 3 is selected.
		if(DEF.gManagerLevel != 0)
			m_UIDungeon3Lock.gameObject.SetActive(false);
		else
		{
			if(m_FocusDungeon == 2)
				m_UIDungeon3Lock.gameObject.SetActive(true);
			else
				m_UIDungeon3Lock.gameObject.SetActive(false);
		}

		// A pending reward swaps the play button for a reward button that shows the amount.
		if(DEF.gTimeDungeonReward == 0)
		{
			m_UIDungeon1Button.gameObject.SetActive(true);
			m_UIDungeon1ButtonReward.gameObject.SetActive(false);
		}
		else
		{
			m_UIDungeon1Button.gameObject.SetActive(false);
			m_UIDungeon1ButtonReward.gameObject.SetActive(true);
			m_UIDungeon1ButtonRewardCount.text = DEF.gTimeDungeonReward.ToString(); 
		}
		
		if(DEF.gDungeon2Reward == 0)
		{
			m_UIDungeon2Button.gameObject.SetActive(true);
			m_UIDungeon2ButtonReward.gameObject.SetActive(false);
		}
		else
		{
			m_UIDungeon2Button.gameObject.SetActive(false);
			m_UIDungeon2ButtonReward.gameObject.SetActive(true);
			m_UIDungeon2ButtonRewardCount.text = DEF.gDungeon2Reward.ToString(); 
		}

		//현재 선택 중일때만 버튼생김
		if(m_FocusDungeon == 0)
			m_UIDungeon1Button.gameObject.SetActive(true);
		else
			m_UIDungeon1Button.gameObject.SetActive(false);
			
		if(m_FocusDungeon == 1 && !m_UIDungeon2Lock.gameObject.activeSelf)
			m_UIDungeon2Button.gameObject.SetActive(true);
		else
			m_UIDungeon2Button.gameObject.SetActive(false);

		if(m_FocusDungeon == 2 && !m_UIDungeon3Lock.gameObject.activeSelf)
			m_UIDungeon3Button.gameObject.SetActive(true);
		else
			m_UIDungeon3Button.gameObject.SetActive(false);
	}

	public static string BoxSpriteName(int nIndex)
	{
		return string.Empty;
	}

	public void RefreshDimentionCount()
	{
		// Draws the auto key counter as "count / max" and the key level as "LV.n".
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.AUTO_KEY_COUNT);
		m_TempStr.Append(" / ");
		m_TempStr.Append(DEF.AUTO_KEY_MAX);
		m_DimentionKeyCount.text = m_TempStr.ToString();
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(DEF.AUTO_KEY_LEVEL);
		m_DimentionKeyLevel.text = m_TempStr.ToString();
	}
	
	public void OnClick_Open_Dimention_Key()
	{
		m_POPAutoUpgrade.Open();
	}
	
	public void OnClick_OpenSoulField()
	{
		// The soul field opens, then the mode picker is closed behind it.
		m_UIPOPField.Open();
		m_POPSelectDungeon.OnClick_Close();
	}
	
	public void OpenSelectPage()
	{
		m_POPSelectDungeon.Open();
    }

	public void BackgroundUpdate()
	{
		// Passes the background tick on to the soul field popup.
		m_UIPOPField.BackgroundUpdate();
	}
	
	public void Init()
	{
		// Every widget is found by its child name, so renaming a child in the scene makes Find
		// return null and the GetComponent call on it fail. Init must run before Open or any
		// Update.
		m_Camera					    = GameObject.Find("UI Root").transform.Find("Camera").GetComponent<UICamera>();
		m_UIEffectCamera                = GameObject.Find("UI Root").transform.Find("Camera").Find("Camera_effect").gameObject;
        
		m_PageField						= transform.parent.GetComponent<page_field>();
		m_POP							= m_Camera.transform.Find("pop").GetComponent<pop>();

		m_POPSelectDungeon				= transform.Find("pop_select_dungeon_mode").GetComponent<pop_select_dungeon_mode>();
		// The child popups get this component through Init so they can call back, for example into
		// OpenSelectDungeon or StartPVP.
		m_POPSelectDungeon.Init(this);
		// The soul weapon panel is found before the PVP and field popups, because their Init calls
		// receive it.
		m_POPHeroSoulWeapon				= transform.Find("pop_hero_soulweapon").GetComponent<pop_hero_soulweapon>();
		m_POPNeedID						= transform.Find("pop_need_id").GetComponent<UILabel>();

		m_UIEffect						= transform.Find("effect").GetComponent<UISprite>();
		m_UIPOP_dungeon					= transform.Find("pop_dungeon").GetComponent<UISprite>();

		m_POPAutoUpgrade				= m_UIPOP_dungeon.transform.Find("pop_auto_upgrade").GetComponent<pop_auto_upgrade>();
		m_POPAutoUpgrade.Init(this);
		m_POPAutoUse					= m_UIPOP_dungeon.transform.Find("pop_auto_use").GetComponent<pop_auto_use>();
		m_POPAutoUse.Init(this);

		m_UIPOP_pvp                 	= transform.Find("pop_select_dungeon_pvp").GetComponent<pop_select_dungeon_pvp>();
		m_UIPOP_pvp.Init(this, m_POPHeroSoulWeapon);
        m_UIPOPField					= transform.Find("pop_soul_field").GetComponent<pop_soul_field>();
		m_UIPOPField.Init(this, m_POPHeroSoulWeapon);

		m_DimentionKeyLevel				= m_UIPOP_dungeon.transform.Find("auto").Find("level").GetComponent<UILabel>();
		m_DimentionKeyCount				= m_UIPOP_dungeon.transform.Find("auto").Find("count").GetComponent<UILabel>();
		
		m_UIDungeonMain1                = transform.Find("dungeon_1").GetComponent<dungeon_1>();
		m_UIDungeonMain2                = transform.Find("dungeon_2").GetComponent<dungeon_2>();
		m_UIDungeonMain3                = transform.Find("dungeon_3").GetComponent<dungeon_3>();

		m_UIDungeonMain4                = transform.Find("dungeon_4").GetComponent<dungeon_4>();
		m_UIDungeonMain4.Init(this, m_PageField);

		m_UIDungeonMainPVP              = transform.Find("dungeon_pvp").GetComponent<dungeon_pvp>();
		m_UIDungeonMainPVP.Init(this, m_PageField);
		
		m_POPConfirm					= transform.Find("pop_confirm").GetComponent<pop_confirm>();
		m_POPWait						= m_UIPOP_dungeon.transform.Find("netword_wait").gameObject;

		m_UIDungeonList1				= m_UIPOP_dungeon.transform.Find("list_1").GetComponent<UISprite>();
		m_UIDungeonList2				= m_UIPOP_dungeon.transform.Find("list_2").GetComponent<UISprite>();
		m_UIDungeonList3				= m_UIPOP_dungeon.transform.Find("list_3").GetComponent<UISprite>();
		m_UIDungeonList4				= m_UIPOP_dungeon.transform.Find("list_4").GetComponent<UISprite>();

		m_UIDungeonList1Clear			= m_UIDungeonList1.transform.Find("clear").GetComponent<UISprite>();
		
		m_UIDungeonList1Focus			= m_UIDungeonList1.transform.Find("focus").GetComponent<UISprite>();
		m_UIDungeonList2Focus			= m_UIDungeonList2.transform.Find("focus").GetComponent<UISprite>();
		m_UIDungeonList3Focus			= m_UIDungeonList3.transform.Find("focus").GetComponent<UISprite>();
		m_UIDungeonList4Focus			= m_UIDungeonList4.transform.Find("focus").GetComponent<UISprite>();

		// Only dungeons 1 and 2 have a refresh flash, matching the two reward claims.
		m_UIEffectDungeonRefresh     	= new UISprite[2];
		m_UIEffectDungeonRefresh[0]  	= m_UIDungeonList1Focus.transform.Find("effect").GetComponent<UISprite>();
		m_UIEffectDungeonRefresh[1]  	= m_UIDungeonList2Focus.transform.Find("effect").GetComponent<UISprite>();

		m_UIDungeonGage					= new UISprite[3];
		m_UIDungeonGage[0]				= m_UIDungeonList1Focus.transform.Find("gage").GetComponent<UISprite>();
		m_UIDungeonGage[1]				= m_UIDungeonList2Focus.transform.Find("gage").GetComponent<UISprite>();
		m_UIDungeonGage[2]				= m_UIDungeonList3Focus.transform.Find("gage").GetComponent<UISprite>();

		m_UIDungeonLV					= new UILabel[4];
		m_UIDungeonLV[0]				= m_UIDungeonList1.transform.Find("level").GetComponent<UILabel>();
		m_UIDungeonLV[1]				= m_UIDungeonList2.transform.Find("level").GetComponent<UILabel>();
		m_UIDungeonLV[2]				= m_UIDungeonList3.transform.Find("level").GetComponent<UILabel>();
		m_UIDungeonLV[3]				= m_UIDungeonList4.transform.Find("level").GetComponent<UILabel>();
		
		m_UIDungeonLVFocus				= new UILabel[4];
		m_UIDungeonLVFocus[0]			= m_UIDungeonList1Focus.transform.Find("level").GetComponent<UILabel>();
		m_UIDungeonLVFocus[1]			= m_UIDungeonList2Focus.transform.Find("level").GetComponent<UILabel>();
		m_UIDungeonLVFocus[2]			= m_UIDungeonList3Focus.transform.Find("level").GetComponent<UILabel>();
		// Index 3 of both level-label arrays points to the same "level" label on list_4, because
		// the soul list has no separate focus copy.
		m_UIDungeonLVFocus[3]			= m_UIDungeonList4.transform.Find("level").GetComponent<UILabel>();

		m_UIDungeonHP					= new UILabel[3];
		m_UIDungeonHP[0]				= m_UIDungeonList1Focus.transform.Find("hp").GetComponent<UILabel>();
		m_UIDungeonHP[1]				= m_UIDungeonList2Focus.transform.Find("hp").GetComponent<UILabel>();
		m_UIDungeonHP[2]				= m_UIDungeonList3Focus.transform.Find("hp").GetComponent<UILabel>();

		m_UIDungeonReword				= new UILabel[3];
		m_UIDungeonReword[0]			= m_UIDungeonList1Focus.transform.Find("reward").GetComponent<UILabel>();
		m_UIDungeonReword[1]			= m_UIDungeonList2Focus.transform.Find("reward").GetComponent<UILabel>();
		m_UIDungeonReword[2]			= m_UIDungeonList3Focus.transform.Find("reward").GetComponent<UILabel>();

		//턴제 버튼
		m_UIDungeon1BTTicket			= m_UIDungeonList1Focus.transform.Find("button").Find("ticket").GetComponent<UILabel>();
		m_UIDungeon1BTCash				= m_UIDungeonList1Focus.transform.Find("button").Find("cash").GetComponent<UILabel>();
		//턴제 버튼(AUTO)
		m_UIDungeon1Button				= m_UIDungeonList1Focus.transform.Find("button").GetComponent<motion_button>();
		//턴제 보상
		m_UIDungeon1ButtonReward		= m_UIDungeonList1Focus.transform.Find("button_reward").GetComponent<UISprite>();
		m_UIDungeon1ButtonRewardCount	= m_UIDungeon1ButtonReward.transform.Find("reward").GetComponent<UILabel>(); 
				
		//클릭 버튼
		m_UIDungeon2BTTicket			= m_UIDungeonList2Focus.transform.Find("button").Find("ticket").GetComponent<UILabel>();
		m_UIDungeon2BTCash				= m_UIDungeonList2Focus.transform.Find("button").Find("cash").GetComponent<UILabel>();
		//클릭 버튼(AUTO)
		m_UIDungeon2Button				= m_UIDungeonList2Focus.transform.Find("button").GetComponent<motion_button>();
		m_UIDungeon2ButtonReward		= m_UIDungeonList2Focus.transform.Find("button_reward").GetComponent<UISprite>();
		//클릭 상자
		m_UIDungeon2ButtonRewardCount	= m_UIDungeon2ButtonReward.transform.Find("reward").GetComponent<UILabel>(); 
		//잠김
		m_UIDungeon2Lock				= m_UIDungeonList2Focus.transform.Find("lock").GetComponent<UISprite>();
		
		//보스 버튼
		m_UIDungeon3BTTicket			= m_UIDungeonList3Focus.transform.Find("button").Find("ticket").GetComponent<UILabel>();
		m_UIDungeon3BTCash				= m_UIDungeonList3Focus.transform.Find("button").Find("cash").GetComponent<UILabel>();
		//보스 버튼(AUTO)
		m_UIDungeon3Button				= m_UIDungeonList3Focus.transform.Find("button").GetComponent<motion_button>();
		//잠김
		m_UIDungeon3Lock				= m_UIDungeonList3Focus.transform.Find("lock").GetComponent<UISprite>();
		//링 획득
		m_UIDungeonRankingRingCount		= m_UIDungeonList3Focus.transform.Find("ranking_ring").GetComponent<UILabel>();
		//보스 시간
		m_UIDungeon3Time				= m_UIDungeonList3Focus.transform.Find("time").GetComponent<UILabel>();
		m_UIDungeon3TimeButton			= m_UIDungeonList3Focus.transform.Find("button_refresh").GetComponent<UISprite>();

		//신수 던전 버튼 AUTO
		m_UIDungeon4ButtonBase    		= m_UIDungeonList4Focus.transform.Find("button_base").GetComponent<motion_button>();
		m_UIDungeon4Button				= m_UIDungeonList4Focus.transform.Find("button").GetComponent<motion_button>();
		m_UIDungeon4BTTicket			= m_UIDungeonList4Focus.transform.Find("button").Find("ticket").GetComponent<UILabel>();
		m_UIDungeon4BTCash				= m_UIDungeonList4Focus.transform.Find("button").Find("cash").GetComponent<UILabel>();

		m_UIDungeon4NowCash				= m_UIDungeonList4.transform.Find("up").Find("cash").GetComponent<UILabel>(); 
		m_UIDungeon4NowSoul				= m_UIDungeonList4.transform.Find("up").Find("soul").GetComponent<UILabel>();
		m_UIDungeon4NowBase				= m_UIDungeonList4.transform.Find("up").Find("base").GetComponent<UILabel>();

		//신수 던전 OPEN 에서 버튼
		m_UIRewardIcon					= m_UIDungeonList4Focus.transform.Find("reward").GetComponent<UISprite>();
		m_UIRewardBoxBack				= m_UIRewardIcon.transform.Find("back").GetComponent<UISprite>();
        m_UIRewardBoxEffect				= m_UIRewardIcon.transform.Find("effect").GetComponent<UISprite>();
        // The box glow starts at the dim locked alpha, and RefreshRewardIcon raises it for open
        // stages.
        m_UIRewardBoxEffect.alpha       = 0.05f;
		m_UIRewardChangeEffect			= m_UIRewardIcon.transform.Find("change_effect").GetComponent<UISprite>();
		m_UIRewardName					= m_UIRewardIcon.transform.Find("name").GetComponent<UILabel>();
		m_UIRewardPercent				= m_UIRewardIcon.transform.Find("percent").GetComponent<UILabel>();
		m_UIRewardLevel					= m_UIRewardIcon.transform.Find("level").GetComponent<UILabel>();
		m_UIRewardButtonChange			= m_UIRewardIcon.transform.Find("refresh").Find("button").GetComponent<UISprite>();
		m_UIButtonGet					= m_UIDungeonList4Focus.transform.Find("button_reward").GetComponent<UISprite>();
		//신수던전 몬스터
		m_UIMonsterIcon					= m_UIDungeonList4Focus.transform.Find("monster").GetComponent<UISprite>();
		m_UIMonsterLock					= m_UIMonsterIcon.transform.Find("lock").GetComponent<UISprite>();
		m_UIMonsterGrade				= m_UIMonsterIcon.transform.Find("grade").GetComponent<UISprite>();
		m_UIMonsterName					= m_UIMonsterIcon.transform.Find("name").GetComponent<UILabel>();
		m_UIMonsterReward				= m_UIMonsterIcon.transform.Find("reward").GetComponent<UILabel>();
		m_UIMonsterMission				= m_UIMonsterIcon.transform.Find("mission").GetComponent<UILabel>();
		m_UIMonsterGage					= m_UIMonsterIcon.transform.Find("gage").GetComponent<UISprite>();
		m_UIMonsterGageText				= m_UIMonsterGage.transform.Find("count").GetComponent<UILabel>();
		m_UIMonsterFocus				= new UISprite[5];
		m_UIMonsterFocus[0]				= m_UIMonsterIcon.transform.Find("focus").Find("stage1").GetComponent<UISprite>();
		m_UIMonsterFocus[1]				= m_UIMonsterIcon.transform.Find("focus").Find("stage2").GetComponent<UISprite>();
		m_UIMonsterFocus[2]				= m_UIMonsterIcon.transform.Find("focus").Find("stage3").GetComponent<UISprite>();
		m_UIMonsterFocus[3]				= m_UIMonsterIcon.transform.Find("focus").Find("stage4").GetComponent<UISprite>();
		m_UIMonsterFocus[4]				= m_UIMonsterIcon.transform.Find("focus").Find("stage5").GetComponent<UISprite>();

		m_UITicket						= m_UIPOP_dungeon.transform.Find("ticket").GetComponent<UILabel>();
		m_UITicketTime					= m_UITicket.transform.Find("time").GetComponent<UILabel>();
		
		m_UITicketMode					= m_POPSelectDungeon.transform.Find("pop").Find("ticket").GetComponent<UILabel>();
		m_UITicketModeTime				= m_UITicketMode.transform.Find("time").GetComponent<UILabel>();

		m_UIBack               			= transform.Find("back").GetComponent<UISprite>();
		m_UICash               			= transform.Find("back").Find("cash").GetComponent<UILabel>();
		m_UISoul               			= transform.Find("back").Find("soul").GetComponent<UILabel>();
        m_UIRuby               			= transform.Find("back").Find("ruby").GetComponent<UILabel>();
		m_UIEffectTicket				= m_UIPOP_dungeon.transform.Find("effect_ticket").GetComponent<UISprite>();
		m_UIEffectTicketBack			= m_UIPOP_dungeon.transform.Find("effect_ticket_back").GetComponent<UISprite>();
		
		m_POPReward						= m_UIPOP_dungeon.transform.Find("pop_reward").GetComponent<motion_pop>();
        m_UIPOPRewardCount				= m_POPReward.transform.Find("soul").GetComponent<UILabel>();
		
		m_UITip						    = new UILabel[3];
		m_UITip[0]						= m_UIDungeonList1Focus.transform.Find("tip").GetComponent<UILabel>();
		m_UITip[1]						= m_UIDungeonList2Focus.transform.Find("tip").GetComponent<UILabel>();
		m_UITip[2]						= m_UIDungeonList3Focus.transform.Find("tip").GetComponent<UILabel>();

		m_POPYet						= transform.Find("pop_yet").GetComponent<motion_pop>();
		m_POPSoulBoxResult				= transform.Find("pop_soulbox_result").GetComponent<pop_soulbox_result>();
		m_POPSoulBoxResult.Init(this);

		// The first dungeon 1 gauge comes from its saved HP against the max, through
		// DEF_String.Gage.
		gTimeDungeonHP 					= DEF_String.Gage(DEF.gDungeon1HP, DEF_Balancing_Monster.getDungeon1_MaxHP);

		m_UIDungeon2AutoOn				= m_UIDungeonList2Focus.transform.Find("auto_title").Find("button_on").GetComponent<UISprite>();
		m_UIDungeon2AutoOff				= m_UIDungeonList2Focus.transform.Find("auto_title").Find("button_off").GetComponent<UISprite>();
		m_UIDungeonBossAutoOn			= m_UIDungeonList3Focus.transform.Find("auto_title").Find("button_on").GetComponent<UISprite>();
		m_UIDungeonBossAutoOff			= m_UIDungeonList3Focus.transform.Find("auto_title").Find("button_off").GetComponent<UISprite>();
        m_UIDungeonSoulAutoOn			= m_UIDungeonList4Focus.transform.Find("auto_title").Find("button_on").GetComponent<UISprite>();
        m_UIDungeonSoulAutoOff			= m_UIDungeonList4Focus.transform.Find("auto_title").Find("button_off").GetComponent<UISprite>();

		// The three auto toggles are set from the saved DEF flags, using the same sprite pairs the
		// click handlers flip.
		if(DEF.gAutoDungeon2 == 0)
		{
			m_UIDungeon2AutoOn.gameObject.SetActive(false);
			m_UIDungeon2AutoOff.gameObject.SetActive(true);
		}
		else
		{
			m_UIDungeon2AutoOn.gameObject.SetActive(true);
			m_UIDungeon2AutoOff.gameObject.SetActive(false);
		}
		if(DEF.gAutoDungeonBoss == 0)
		{
			m_UIDungeonBossAutoOn.gameObject.SetActive(false);
			m_UIDungeonBossAutoOff.gameObject.SetActive(true);
		}
		else
		{
			m_UIDungeonBossAutoOn.gameObject.SetActive(true);
			m_UIDungeonBossAutoOff.gameObject.SetActive(false);
		}
		if(DEF.gAutoDungeonSoul == 0)
		{
			m_UIDungeonSoulAutoOn.gameObject.SetActive(false);
			m_UIDungeonSoulAutoOff.gameObject.SetActive(true);
		}
		else
		{
			m_UIDungeonSoulAutoOn.gameObject.SetActive(true);
			m_UIDungeonSoulAutoOff.gameObject.SetActive(false);
		}
    }  
	
	void Update()
	{
		// Currency labels are rewritten only when the value changes. The soul list labels below
		// are rewritten every frame.
		if(m_ShowCash != DEF.Cash)
        {
    		m_ShowCash = DEF.Cash;
    		m_UICash.text = m_ShowCash.ToString();
        }

		if(m_ShowSoul != DEF.Soul)
        {
			m_ShowSoul = DEF.Soul;
			m_UISoul.text = m_ShowSoul.ToString();
		}
		
        if(m_ShowRuby != DEF.Ruby)
        {
			m_ShowRuby = DEF.Ruby;
			m_UIRuby.text = m_ShowRuby.ToString();
        }

		m_UIDungeon4NowBase.text		= DEF.gSoulItemBase.ToString();
		m_UIDungeon4NowCash.text 		= DEF.Cash.ToString() ;
		m_UIDungeon4NowSoul.text 		= DEF.Soul.ToString();

		// Confirm runs before the fades, so a confirmed purchase sets the entry counter to
		// SOUL_BOX_CONDITION and UpdateFadeIn acts on it in the same frame.
		Confirm();
		UpdateDungeon1List();
		UpdateDungeon2List();
		UpdateDungeon3List();
		UpdateSoulDungeon();
		UpdateFadeOut();
		UpdateFadeIn();
		
		// The back key closes this popup only when no dungeon view, auto popup or confirm popup is
		// open. Those handle the key themselves, and here the flag is cleared once it is used.
		if( !m_UIDungeonMain1.gameObject.activeSelf && 
			!m_UIDungeonMain2.gameObject.activeSelf && 
			!m_UIDungeonMain3.gameObject.activeSelf &&
			!m_UIDungeonMain4.gameObject.activeSelf &&
			!m_UIDungeonMainPVP.gameObject.activeSelf &&
			!m_POPAutoUpgrade.gameObject.activeSelf &&
			!m_POPAutoUse.gameObject.activeSelf &&
			!m_POPConfirm.gameObject.activeSelf &&
			DEF.gBACKKEY)
		{
			DEF.gBACKKEY = false;

			OnClick_Close();
		}
	}

	private void UpdateDungeon1List()
	{
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		// Levels are stored from 0 and shown from 1, so a stored level of 4 reads "LV.5".
		m_TempStr.Append((DEF.gDungeon1LV+1).ToString());
		m_UIDungeonLV[0].text = m_TempStr.ToString();
		m_UIDungeonLVFocus[0].text = m_TempStr.ToString();
		
		//gTimeDungeonHP = HP 몬스터가 줄어들면서 올라감
		if(m_ShowTimeGage != pop_select_dungeon.gTimeDungeonHP)
		{
			m_ShowTimeGage = pop_select_dungeon.gTimeDungeonHP;
			
			m_UIDungeonGage[0].fillAmount = m_ShowTimeGage;
			
			m_TempStr.Remove(0, m_TempStr.Length);
			// The percent is truncated, but any gauge above zero shows at least 1%. A value of
			// 0.004 shows 1%, and 0.555 shows 55%.
			if(m_ShowTimeGage > 0)
			{
				int nPercent = (int)(m_ShowTimeGage*100);
				if(nPercent == 0)
					nPercent = 1;

				m_TempStr.Append(nPercent.ToString());
				m_TempStr.Append("%");
			}
			else
				m_TempStr.Append("0%");
			
			m_UIDungeonHP[0].text = m_TempStr.ToString();
		}
		
		m_UIDungeonReword[0].text 	= DEF_Balancing_Monster.getDungeon1_Reward.ToString();
	}

	private void UpdateDungeon2List()
	{
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append((DEF.gDungeon2LV+1).ToString());
		m_UIDungeonLV[1].text = m_TempStr.ToString();
		m_UIDungeonLVFocus[1].text = m_TempStr.ToString();
		// These values are computed by RefreshButton. This method only copies them.
		m_UIDungeonGage[1].fillAmount = pop_select_dungeon.gDungeon2Gage;
		m_UIDungeonHP[1].text = pop_select_dungeon.gDungeon2Count;
		m_UIDungeonReword[1].text 	= DEF_Balancing_Monster.getDungeon2_Reward.ToString();
	}

	private void UpdateDungeon3List()
	{
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append((DEF.gDungeon3LV+1).ToString());
		m_UIDungeonLV[2].text = m_TempStr.ToString();
		m_UIDungeonLVFocus[2].text = m_TempStr.ToString();
	
		// The gauge is today's runs over the daily maximum, so 2 of 5 fills 0.4.
		float tMeter = (float)DEF.gDungeon3Count/(float)DEF_Balancing_Monster.getDungeon3_Max;
		m_UIDungeonGage[2].fillAmount = tMeter;
		m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append(DEF.gDungeon3Count.ToString());
			m_TempStr.Append(" / ");
			m_TempStr.Append(DEF_Balancing_Monster.getDungeon3_Max.ToString());

		m_UIDungeonHP[2].text = m_TempStr.ToString();

		m_UIDungeonRankingRingCount.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_RING_COUNT_TEXT).Replace("[%]", DEF.gRankingItem_No4_Count.ToString());

		if(m_FocusDungeon == 2)
		{
			// A stored time of 0 means the daily reset is due. For a manager the timer reads
			// "00:00:00", the refresh button appears and the run count turns red. Without a
			// manager the button stays hidden.
			if(DEF.gDungeon3Time == 0)
			{
				if(DEF.gManagerLevel > 0)
				{	
					m_UIDungeon3Time.text = "00:00:00";
					m_UIDungeon3TimeButton.gameObject.SetActive(true);
					m_UIDungeonHP[2].color = UG.COLOR(255,0,0);
				}
				else
					m_UIDungeon3TimeButton.gameObject.SetActive(false);
			}
			else
			{
				// Remaining seconds are 86400 minus the time since the last reset. Both times are
				// in milliseconds, so 3,600,000 ms elapsed leaves 82,800 s.
				long tMaxTime	= 60*60*24; //24 시간
				long tBaseTime	= DEF.gServerTime-DEF.gDungeon3Time;
				
				tBaseTime		= (long)(tBaseTime*0.001f);//초로 바꾸기

				m_TempString = DEF.GetIngTimeFormat((long)(tMaxTime-tBaseTime));
				// When the formatter gives null and server time is known, the stored time is set
				// to 0 and saved, so the next frame shows the reset button.
				if(m_TempString == null)
				{
					if(DEF.gServerTime > 0)
					{
						DEF.gDungeon3Time		= 0;
						DEF.SAVE();
					}
				}
				else
				{
					m_UIDungeon3Time.text = m_TempString;
					m_UIDungeonHP[2].color = UG.COLOR(255,255,255);
				}
				
			}//if(DEF.gDungeon3Time == 0)
		}
		else
		{
			m_UIDungeon3TimeButton.gameObject.SetActive(false);
		}//if(m_FocusDungeon == 2)
	}

	private void UpdateSoulDungeon()
	{
		// Nothing is drawn until a soul stage is selected.
		if(DEF.gDungeonSoulFocus < 0)
			return;

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append((DEF.gDungeonSoulFocus+1).ToString());
		m_UIDungeonLV[3].text = m_TempStr.ToString();
		m_UIDungeonLVFocus[3].text = m_TempStr.ToString();
	
		// The gauge is the stage count over 10, so 7 fills 0.7, and the text reads "7 / 10".
		float tMeter = DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus];
		m_UIMonsterGage.fillAmount = tMeter/10;

		m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append(DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus].ToString());
			m_TempStr.Append(" / ");
			m_TempStr.Append(pop_select_dungeon.SOUL_BOX_CONDITION.ToString());
			m_UIMonsterGageText.text = m_TempStr.ToString();

		// The box glow turns 1 degree per frame when the box can be claimed and 0.1 degree
		// otherwise.
		m_TempVec = m_UIRewardBoxEffect.transform.eulerAngles;

		if(m_UIButtonGet.gameObject.activeSelf)
			m_TempVec.z += 1.0f;
		else
			m_TempVec.z += 0.1f;				

		m_UIRewardBoxEffect.transform.eulerAngles = m_TempVec;
	}

	private void UpdateFadeIn()
	{
		if(m_FadeInTimer > 0)
		{
		    // At frame SOUL_BOX_CONDITION, with the screen fully dark, the fade waits here until
		    // the page field reports CheckEndAttack.
		    if(m_FadeInTimer == pop_select_dungeon.SOUL_BOX_CONDITION && !m_PageField.CheckEndAttack)
            {
                DEF.DEBUG("############ Dungeon Wait Before Enter ############");
                return;
            }
        
			// Entry timeline in frames: up to 10 the overlay brightens by 0.1 per frame; at 11 the
			// camera and page move; at 40 the dungeon view opens; from 50 to 59 the overlay fades
			// from 1.0 to 0.1; at 60 it is hidden and the counter returns to 0.
			m_FadeInTimer++;

			if(m_FadeInTimer <= pop_select_dungeon.SOUL_BOX_CONDITION)
			{
				float tAlpha = 0.1f*m_FadeInTimer;
				m_UIEffect.alpha = tAlpha;
			}
			else if(m_FadeInTimer == pop_select_dungeon.SOUL_BOX_CONDITION + 1)
			{
				if(m_PVP)
				{
					m_UIBack.gameObject.SetActive(false);
					m_UIPOP_pvp.Close();
					// PVP uses page 100 and the soul dungeon page 3, both with the camera at x
					// 2100. Regular dungeons use their focus index as the page, with the camera at
					// x 2000.
					m_PageField.GoDungeon(100);
					m_TempVec.Set(2100, 345, 0);
					m_Camera.transform.localPosition = m_TempVec;
				}
				else
				{
					m_UIPOP_dungeon.gameObject.SetActive(false);
					if(m_SoulDungeon)
					{
						m_PageField.GoDungeon(3);
						m_TempVec.Set(2100, 345, 0);
					}
					else
					{
						m_PageField.GoDungeon(m_FocusDungeon);
						m_TempVec.Set(2000, 345, 0);
					}
					m_Camera.transform.localPosition = m_TempVec;
				}
			}
			else if(m_FadeInTimer < 50)
			{
				if(m_FadeInTimer == 40)
				{
					if(m_PVP)
						m_UIDungeonMainPVP.Open();
					else
					{
						m_UIBack.gameObject.SetActive(false);

						if(m_SoulDungeon)
							m_UIDungeonMain4.Open();
						else if(m_FocusDungeon == 0)
							m_UIDungeonMain1.Open();
						else if(m_FocusDungeon == 1)
							m_UIDungeonMain2.Open();
						else if(m_FocusDungeon == 2)
							m_UIDungeonMain3.Open();
					}
				}
			}
			else if(m_FadeInTimer < 60)
			{
				float tAlpha = 1f - (0.1f*(m_FadeInTimer - 50));
				m_UIEffect.alpha = tAlpha;
			}
			else if(m_FadeInTimer == 60)
			{
				m_UIEffect.gameObject.SetActive(false);
				m_UIEffect.alpha 			= 0f;
				m_FadeInTimer 					= 0;
			}
		}
	}
		
	private void UpdateFadeOut()
	{
		if(m_FadeOuTimer > 0)
		{
			// Exit timeline in frames: up to 9 the overlay darkens by 0.1 per frame; at 10 it is
			// fully dark and FastOut runs; from 11 to 29 it holds; from 30 to 39 it fades from 1.0
			// to 0.1; at 40 it finishes.
			m_FadeOuTimer++;

			if(m_FadeOuTimer < pop_select_dungeon.SOUL_BOX_CONDITION)
			{
				float tAlpha = 0.1f*m_FadeOuTimer;
				m_UIEffect.alpha = tAlpha;
			}
			else if(m_FadeOuTimer == pop_select_dungeon.SOUL_BOX_CONDITION)
			{
				m_UIEffect.alpha = 1.0f;
				FastOut();
			}
			else
			{
				if(m_FadeOuTimer < 30)
				{
				}		
				else if(m_FadeOuTimer < 40)
				{
					float tAlpha = 1f - (0.1f*(m_FadeOuTimer - 30));
					m_UIEffect.alpha = tAlpha;
				}
				else if(m_FadeOuTimer == 40)
				{
					m_UIEffect.gameObject.SetActive(false);
					m_UIEffect.alpha 			= 0f;
					m_FadeOuTimer 					= 0;

					// After the exit fade, PVP turns its spine back on and opens its reward, and
					// the soul path shows the soul weapon panel again.
					if(m_PVP)
					{
						m_UIPOP_pvp.OnSpine();
						m_UIPOP_pvp.OpenReward();
					}
					
					if(m_SoulDungeon)
						m_POPHeroSoulWeapon.gameObject.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// This class's Update does not call this method. It redraws the ticket counter only when the
	/// count changes, red when the count is 0 or less, and shows "MAX" when full.
	/// </summary>
	public void UpdateFreeButton()
	{
		if(m_ShowTicket != DEF.DungeonTicket)
		{
			m_ShowTicket = DEF.DungeonTicket;

			m_TempStr.Remove(0, m_TempStr.Length);

			if(DEF.DungeonTicket <= 0)
				m_TempStr.Append("[ff0000]");
			
			m_TempStr.Append(DEF.DungeonTicket.ToString());
			
			if(DEF.DungeonTicket <= 0)
				m_TempStr.Append("[-]");

			m_TempStr.Append(" / ");
			m_TempStr.Append(DEF.DungeonTicketMax);

			m_UITicket.text = m_TempStr.ToString();
			m_UITicketMode.text = m_TempStr.ToString();
			
			if(DEF.DungeonTicket >= DEF.DungeonTicketMax)
			{
				m_UITicketTime.text = "MAX";
				m_UITicketModeTime.text = "MAX";
			}
        }

		// Everything after this point runs about once a second and only when server time is known.
		m_CheckFrame += Time.deltaTime;

		if(m_CheckFrame >= 1.0f)
			m_CheckFrame = 0;
		else
			return;

        if(DEF.gServerTime <= 0)
            return;
        
		m_UIPOP_pvp.UpdateFreeButton();

		// While tickets are full, the timer start is kept at now, so the first ticket spent waits
		// a whole period.
		if(DEF.DungeonTicket >= DEF.DungeonTicketMax)
		{
			DEF.gDungeonTime = DEF.gServerTime;
		}
		else
		{
			// One ticket is made when a full period has passed since gDungeonTime, and the timer
			// starts again. If that fills the stock, the start time becomes -1. Each check makes
			// at most one ticket.
			long tDiff = DEF.gServerTime - DEF.gDungeonTime;
			long tTime = 1000;
			tTime *= DUNGEON_TICKET_MAKE_TIME;
			if(tDiff >= tTime)
			{
				DEF.gDungeonTime = DEF.gServerTime;
				DEF.MakeDungeonTicket();

				if(DEF.DungeonTicket >= DEF.DungeonTicketMax)
					DEF.gDungeonTime = -1;

				DEF.SAVE();
				RefreshTicketButton();
				
			}
			// The countdown shows the seconds left. For example, 450000 ms elapsed of 600000 shows
			// 150 s.
			m_UITicketTime.text = DEF.GetIngTimeFormat((long)((tTime - tDiff)*0.001f));
			m_UITicketModeTime.text = DEF.GetIngTimeFormat((long)((tTime - tDiff)*0.001f));
		}
	}

	private void Confirm()
	{
		if(m_WaitConfirm)
		{
			// The popup is checked every frame. If OK is pressed but UseItem returns false, the
			// wait goes on.
			if(m_POPConfirm.IsOK())
			{
				if(m_POPConfirm.UseItem())
				{
					// A paid dungeon 3 run is counted here, matching the count that
					// UseDungeonTicket adds for ticket runs.
					if(m_FocusDungeon == 2)
					{
						if(!m_SoulDungeon)
						{
							DEF.gDungeon3Count += 1;
						}
					}
					else if(m_FocusDungeon == 4)
					{
						if(m_UIDungeon4NowBase.gameObject.activeSelf)
						{
							DEF.DEBUG(" DEF.gSoulItemBase : " + DEF.gSoulItemBase);
							m_UIDungeon4NowBase.text = DEF.gSoulItemBase.ToString();
						}
					}
					
					m_WaitConfirm	= false;
					
					// The PVP popup being visible decides whether the payment starts a match or a
					// dungeon.
					if(m_UIPOP_pvp.gameObject.activeSelf)
						StartPVP();
					else
						StartDungeon();
                    // Jumping the counter to SOUL_BOX_CONDITION with the overlay fully dark skips
                    // the darkening, so the next UpdateFadeIn step moves the camera at once.
                    m_FadeInTimer   = pop_select_dungeon.SOUL_BOX_CONDITION;
                    m_UIEffect.alpha = 1f;
				}
			}
			else if(m_POPConfirm.IsCancel())
			{
				// Cancel and the back key both stop waiting and put back the soul weapon panel
				// that OnClick_Go_SoulDungeon_Bybase hid.
				m_WaitConfirm	= false;

				if(m_SoulDungeon)
					m_POPHeroSoulWeapon.gameObject.SetActive(true);
			}
			else if(DEF.gBACKKEY) 
			{ 
				DEF.gBACKKEY = false; 

				m_POPConfirm.OnClick_Close();
				m_WaitConfirm   = false; 
				
				if(m_SoulDungeon)
					m_POPHeroSoulWeapon.gameObject.SetActive(true);
			}
		}
	}

	private void Reposition(int nFocus)
	{
		// Stacks the three regular lists downward from y 337. The selected list is followed by a
		// 638 gap, the others by 138. With focus 1, the lists sit at 337, 199 and -439.
		int tZ = 337;
		
		for(int i=0; i<3; i++)
		{
			m_TempVec.Set(2, tZ, 0);
			
			if(i==0)
				m_UIDungeonList1.transform.localPosition = m_TempVec;
			else if(i==1)
				m_UIDungeonList2.transform.localPosition = m_TempVec;
			else if(i==2)
				m_UIDungeonList3.transform.localPosition = m_TempVec;
			else if(i==3)
				m_UIDungeonList4.transform.localPosition = m_TempVec;
            
			if(i == nFocus)
				tZ -= 638;
			else
				tZ -= 138;
		}

		// Every list is dimmed to grey and its expanded panel hidden, then only the selected list
		// gets full color and its panel back.
		m_UIDungeonList1Focus.gameObject.SetActive(false);
		m_UIDungeonList1.color = UG.COLOR(193,193,193);
		m_UIDungeonList2Focus.gameObject.SetActive(false);
		m_UIDungeonList2.color = UG.COLOR(193,193,193);
		m_UIDungeonList3Focus.gameObject.SetActive(false);
		m_UIDungeonList3.color = UG.COLOR(193,193,193);

		if(nFocus == 0)
		{
			m_UIDungeonList1Focus.gameObject.SetActive(true);
			m_UIDungeonList1.color = UG.COLOR(255,255,255);
		}
		else if(nFocus == 1)
		{
			m_UIDungeonList2Focus.gameObject.SetActive(true);
			m_UIDungeonList2.color = UG.COLOR(255,255,255);
		}
		else if(nFocus == 2)
		{
			m_UIDungeonList3Focus.gameObject.SetActive(true);
			m_UIDungeonList3.color = UG.COLOR(255,255,255);
		}
    }  
}

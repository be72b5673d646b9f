/*
 * Drives a ranking popup. Open skips the editor and server-busy states, runs a cheat check by
 * coroutine, then InitRanking either fetches level info first (when DEF.gRankingBeforeStage is -1)
 * or goes straight to the ranking request. RefreshList sorts each reply by its prefix (check,
 * wait, invalid, oldpacket, lastfail) or parses it as a '-'-separated ranking record that fills
 * thirteen reward rows, the player's own row and a 50-row top list. UpdateState and UpdateTime
 * count down from DEF.gRankingServerTime and move DEF.gRankPacket through states 0 to 4 as the
 * period ends. Init must run before anything else, because every UI reference used here is
 * resolved there.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Text;
using System.Collections.Generic;

public class pop_ranking : MonoBehaviour {
	/// <summary>
	/// Set when the cheat check answers exactly "cheat"; while true, StartOpenRankingEndCheckCheat
	/// shows the block popup instead of loading the ranking.
	/// </summary>
	public static bool	gBlock = false;
	/// <summary>
	/// IDs of the ten listed players from the ranking record, kept static; entries starting with
	/// "_ID" leave their row showing "-".
	/// </summary>
	public static string[] gMyListID = new string[10];

	/// <summary>
	/// Set by an "oldpacket" reply; OnClick_Close then reopens the popup so the request is sent
	/// again with the restored stage.
	/// </summary>
	private bool				m_RefreshData = false;
	/// <summary>
	/// Set when getRankingInfo finds DEF.gRankPacket at 1; the next ranking-record reply consumes
	/// it to show the finish-wait label.
	/// </summary>
	private bool				m_SendLastPacket = false;
	private int					tTestCount = 0;
	private int					m_RetryConnect = 0;
	//////////////////////////////////////////////
	private bool				m_RewardFinish =false;
	private motion_pop			m_POPNetwork;
	private page_field			m_PageField;
	private motion_pop			m_UIPOPRestart;
	///////////////////////////////
	private pop_ranking_id		m_POPIDMake;
	private pop					m_POP;
	private UISprite			m_UIPOP;
	private UILabel				m_UIAlert;
	private UISprite			m_UIAlertTouch;
	// info
	private	UILabel				m_UIMyRank;
	private UILabel				m_UIMyID;
	private UILabel				m_UIMyStage;
	private	UILabel				m_UIMyReward;
	private	UILabel				m_UIMyRewardCash;
	private	UILabel				m_UIMyRewardEmpty;
	private	UILabel				m_UIMyRewardLock;
	private	UILabel				m_UITotalUser;
	private UILabel				m_UILevel;
	private UISprite			m_UILevelIcon;
	private UILabel				m_UILevelIconLevel;
	private UILabel				m_UITime;
	private UILabel				m_POPFinishWait;
	private UILabel				m_POPFinishWaitStage;
	private UILabel				m_AlertRetry;
	private UILabel				m_AlertCheck;
	private UILabel				m_AlertCheckTime;
	private GameObject			m_POPYet;
	private GameObject			m_UIFinishAlert;
	private GameObject			m_POPReward;
	private GameObject			m_POPRewardEmpty;
	private GameObject			m_POPBlock;
	private	UILabel				m_POPRewardCount;
	private	UILabel				m_POPRewardCashCount;
	private	UILabel				m_FieldState;
	private	UILabel				m_UILastSendTime;
	private	UILabel				m_POP16LevelTip;
	private	UILabel				m_POPReward16LevelTip;

	// scroll list
	private pop_ranking_shop	m_POPShop;
	private pop_ranking_levelinfo	m_POPRankInfo;
	private pop_ranking_bonus	m_POPBonus;
	private pop_ranking_bonusicon	m_UIIconBonus;
	private GameObject			m_TopList;
	private UIScrollView		m_TopListScroll;
	private UIGrid				m_TopListGrid;
	private scroll_list_rank[]	m_TopScrollList;
	private int					m_MyTotalUser = 0;
	private int					m_10Stage = 0;
	private int					m_20Stage = 0;
	private int					m_30Stage = 0;
	private int					m_50Stage = 0;

	// update
	private UISprite[]			m_UIList			= new UISprite[13];
	private UILabel[]			m_UIID				= new UILabel[13];
	private UILabel[]			m_UISTAGE			= new UILabel[13];
	private UILabel[]			m_UIREWARD			= new UILabel[13];
	private UILabel[]			m_UIREWARDCash		= new UILabel[5];
	private UILabel[]			m_UIRewardLock		= new UILabel[5];

	private string[]			m_MyListSTAGE		= new string[10];
	
	/// <summary>
	/// Frame counter for the scale-pop animation in UpdateOpen: 0 means idle and RefreshList starts
	/// it at 1.
	/// </summary>
	private int					m_OpenTimer = 0;
	/// <summary>
	/// Snapshot of DEF.gRankingNowStage taken in getRankingInfo; it is sent as "todaystage", and a
	/// normal reply commits it to DEF.gRankingBeforeStage.
	/// </summary>
	private int					tTempNowStage = -1;

	private Vector3				m_TempVec;
	private StringBuilder		m_TempStr = new StringBuilder();

	/// <summary>
	/// Point rewards per rank bracket, parsed by SetReward from the text before the first 'v' in
	/// DEF.gRankingReward; m_RewardCash holds the parts after it.
	/// </summary>
	private int[]				m_Reward;
	private int[]				m_RewardCash;
	private int					m_RewardCount = 0;

	/// <summary>
	/// Last countdown text; UpdateTime returns it unchanged between its once-per-second refreshes.
	/// </summary>
	private	string				m_StrCountTime = "-";
	/// <summary>
	/// Starts at 1 so the first UpdateTime call refreshes the text at once.
	/// </summary>
	private	float				m_Frame = 1.0f;
	
	private long				m_LastTime = 0L;
	/// <summary>
	/// Seconds accumulated by UpdateTime; UpdateState treats values below 5 as the start-up window,
	/// and Open sets it to 10 to close that window.
	/// </summary>
	private	float				m_GameStartFrame = 0.0f;

	private	List<Rank>			m_TopRank = new List<Rank>();

	/// <summary>
	/// One top-list entry; the constructor uses int.Parse on the point text, so a non-numeric point
	/// throws.
	/// </summary>
	public class Rank {
		public string			mID;
		public int				mPoint;
		public Rank(string nID, string nPoint){
			mID		= nID;
			mPoint	= int.Parse (nPoint);
		}
	}

	/// <summary>
	/// Shows the popup only when it is hidden, not in an editor, and DEF.gRankPacket is not 2. It
	/// hides every overlay first, so each state starts from a clean panel set.
	/// </summary>
	public void Open(){

		if( Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor ){
			return;
		}

		if( gameObject.activeSelf == false ){
			// 서버에 이용중이지 않는 상태
			if( DEF.gRankPacket == 2 ){
				return;
			}

			m_RewardFinish = false;
			gameObject.SetActive( true );
			
			m_POPBlock.gameObject.SetActive( false );
			m_POPIDMake.gameObject.SetActive( false );
			m_UIAlert.gameObject.SetActive( false );
			m_UIAlertTouch.gameObject.SetActive( false );
			m_UIPOP.gameObject.SetActive( false );
			m_POPFinishWait.gameObject.SetActive( false );
			m_UIFinishAlert.gameObject.SetActive( false );
			m_POPReward.gameObject.SetActive( false );
			m_AlertRetry.gameObject.SetActive (false);
			m_AlertCheck.gameObject.SetActive (false);
			m_AlertCheckTime.gameObject.SetActive (false);

			m_POPYet.gameObject.SetActive( false );
			// Pushing the start timer past 5 stops UpdateState from calling Open again
			// automatically.
			m_GameStartFrame = 10.0f;

			// -100 marks a period that is finished or rejected ("invalid" reply or finish packet);
			// only the retry alert is shown and nothing is sent.
			if( DEF.gRankingBeforeStage == -100 ){
				m_AlertRetry.gameObject.SetActive (true);
				return;
			}
			
			// With no ranking ID yet, ID creation comes first; the network popup and cheat check
			// start only once an ID exists.
			if( DEF.gRankingID.Length < 1 ){
				m_POPIDMake.Open();
			}
			else {
				// 조작값 체크
				m_POPNetwork.Play();
				CheckCheatUser();
			}
		}
	}
	/// <summary>
	/// Called by the cheat-check coroutine when the reply is not "cheat"; it closes the network
	/// popup before choosing between block and load.
	/// </summary>
	public void StartOpenRankingEndCheckCheat(){
		m_POPNetwork.OnClick_Close ();

		if (gBlock) {
			m_POPBlock.gameObject.SetActive(true);
			return;
		}

		InitRanking ();
	}
	
	/// <summary>
	/// The in-progress alert stays up until a reply handler hides or replaces it. With
	/// DEF.gRankingBeforeStage at -1 no level info has been stored yet, so sc_getlevelinfo_ver3
	/// goes out first and getRankingInfo runs from its handler; otherwise the ranking request is
	/// sent directly.
	/// </summary>
	public void InitRanking(){
		m_UIAlert.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.NETWORK_ING );
		m_UIAlert.gameObject.SetActive( true );
		
		if( DEF.gRankingBeforeStage == -1 ){
			WWWForm tempPacket = new WWWForm ();
			tempPacket.AddField ("page", "sc_getlevelinfo_ver3");
			tempPacket.AddField ("stage", DEF.gNewBestStage);
			tempPacket.AddField ("id", DEF.gRankingID);
			tempPacket.AddField ("GameVersion", DEF_DEVICE.gVERSION_CODE);
			tempPacket.AddField ("Package", DEF_DEVICE.gPackage);
			WWW tWWW = new WWW (RootInit.SERVER_URL, tempPacket);
			StartCoroutine (connectRankingLevelInfo (tWWW));
		}
		else {
			getRankingInfo();
		}
	}

	/// <summary>
	/// True only while DEF.gRankPacket is 2 (waiting) or 3 (tallying), as UpdateTime sets them;
	/// always false in the Windows editor, though the OSX editor is not excluded here.
	/// </summary>
	public static bool IsRankingFinaling(){
		if( Application.platform == RuntimePlatform.WindowsEditor ){
			return false;
		}
		if( DEF.gRankPacket == 2 || DEF.gRankPacket == 3 ){
			// 서버 진행중
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// After an "oldpacket" reply, close-then-Open reruns the cheat check and the request; Close
	/// clears m_RefreshData first, so this reopens only once.
	/// </summary>
	public void OnClick_Close(){
		if( m_RefreshData ){
			Close();
			Open ();
			return;
		}
		Close();
	}

	/// <summary>
	/// Runs on every close, including the failed cheat-check path, and each run reports
	/// DEF.gNewBestStage through MyGameCenter.
	/// </summary>
	void Close(){
		m_RefreshData						= false;

		m_UIAlert.gameObject.SetActive( false );
		m_UIAlertTouch.gameObject.SetActive( false );
		m_UIPOP.gameObject.SetActive( false );
		
		// Deactivating the GameObject also stops coroutines running on this component, per Unity's
		// behaviour.
		gameObject.SetActive( false );

		if( m_RewardFinish ){
			m_RewardFinish = false;
			// page_field is looked up again by its scene path here instead of through m_PageField.
			GameObject.Find("UI Root").transform.Find("screen_game").Find ("page_field").GetComponent<page_field>().RefreshGift();
		}

		MyGameCenter.GetInstance().ReportScore( "LEADERBOARD_ID_PLACEHOLDER", DEF.gNewBestStage );
	}
	
	/// <summary>
	/// A reply with fewer than four '#' fields counts as failure: a "check" reply shows the check
	/// alert with field 1 as the time text, and anything else shows the network-fail alert.
	/// Otherwise fields 0, 1, 3 and 4 become the level, version, max level and reward string, and
	/// field 2 is not read. Example: "5#12#x#800#100-50v30" gives level 5, version 12, max level
	/// "800" and reward "100-50v30".
	/// </summary>
	IEnumerator connectRankingLevelInfo( WWW www ) {
		yield return www;
		while( !www.isDone ) {}
		if ((www.error == null) && (string.IsNullOrEmpty (www.text) == false)) {
			// 패킷이 왔을 시
			DEF.DEBUG ("### connectRankingLevelInfo ### : " + www.text);
			string[] tSplit = www.text.Split('#');
			// rank#m_RankingVersion#m_PriceFirst#m_PriceSecond#m_PriceThird#m_PriceSeconds#m_PriceThirds
			if( tSplit == null || tSplit.Length < 4 ){
				if( tSplit[0].Equals( "check" ) == true ){
					m_UIAlert.gameObject.SetActive( false );
					m_AlertCheck.gameObject.SetActive (true);
					m_AlertCheckTime.gameObject.SetActive(true);
					m_AlertCheckTime.text = tSplit[1];
				}
				else {
					m_UIAlert.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.NETWORK_FAIL );
					m_UIAlertTouch.gameObject.SetActive( true );
				}
			}
			else {
				// SAVE
				try {

					DEF.gDayMission3Level	= 0;

					DEF.gRankingLevel = int.Parse(tSplit[0]);
					DEF.gRankingVer = int.Parse(tSplit[1]);
					DEF.gRankingMaxLevel = tSplit[3];
					DEF.gRankingReward = tSplit[4];
					
					// These resets start a fresh period: state 0 lets UpdateTime count down, and a
					// now-stage of 1 lets getRankingInfo raise it to DEF.STAGE straight away.
					DEF.gRankPacket = 0;

					DEF.gRankingNowStage = 1;
					DEF.gRankingListVer = 0;
					DEF.gMyRank = 0;
					DEF.gRankingServerTime = -1;
					DEF.gRankBonus = 0;
					m_UIIconBonus.Init();

					DEF.SAVE();
					DEF.SAVE_DEVICE();
					// The ranking request runs only after the new reward string is stored, because
					// SetReward parses DEF.gRankingReward.
					getRankingInfo();
				}
				catch( UnityException ee ){
					m_UIAlert.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.NETWORK_FAIL );
					m_UIAlertTouch.gameObject.SetActive( true );
					ee.ToString();
				}
			}
		} else {
			m_UIAlert.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.NETWORK_FAIL );
			m_UIAlertTouch.gameObject.SetActive( true );
		}
		yield return null;
    }

	/// <summary>
	/// Writes the countdown text to page_field's state label on every call. During the first 5
	/// seconds of accumulated time it shows the ready text instead, and after 3 seconds it opens
	/// the popup by itself when the ID has at least three characters, no cheat flag is set,
	/// pop_bank.gNotFirstOpen is true and DEF.gResetCount is positive.
	/// </summary>
	public void UpdateState(){
		m_FieldState.text = UpdateTime();

		if (m_GameStartFrame < 5) {
			m_FieldState.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.RANKING_WORD_READY );

			if ( DEF.gRankingID.Length >= 3 && m_GameStartFrame > 3 && RootInit.m_Cheat == false && pop_bank.gNotFirstOpen == true && DEF.gResetCount > 0 ){
				Open();
			}
		}
	}
	
	/// <summary>
	/// SetReward must run before any reply arrives, because RefreshList indexes m_Reward and
	/// m_RewardCash.
	/// </summary>
	void getRankingInfo(){
		SetReward ();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append( DEF.gRankingID );
		m_UIMyID.text = m_TempStr.ToString();
		m_UIMyID.color = UG.COLOR (255,255,0);

		// While running, the now-stage follows DEF.STAGE upward: now 1 and STAGE 37 becomes 37. A
		// now-stage of 0 or less is left alone.
		if (DEF.gRankPacket == 0 && DEF.STAGE >= DEF.gRankingNowStage && DEF.gRankingNowStage > 0) {
			DEF.gRankingNowStage = DEF.STAGE;
		}

		tTempNowStage = DEF.gRankingNowStage;

		// GetRank
		if (DEF.gRankPacket == 1) {
			m_SendLastPacket = true;
			DEF.gRankPacket = 2;
			m_UILastSendTime.gameObject.SetActive(false);
		}
		else {
			WWW tWWW = RankingPacket( true );
			StartCoroutine( connectRankingInfo( tWWW ) );
		}
	}
	
    /// <summary>
    /// On success with a non-empty body, the alert is hidden and the text goes to RefreshList with
    /// nAuto false. An empty body shows the retry text and an error shows the network-fail text;
    /// both add the tap overlay.
    /// </summary>
    IEnumerator connectRankingInfo(WWW www) {
      yield return www;
      while( !www.isDone ) {}
      DEF.DEBUG ("www.text : " + www.text);


      
      if (string.IsNullOrEmpty (www.error) == true) {
	        if( string.IsNullOrEmpty (www.text) == false ){
	          m_UIAlert.gameObject.SetActive( false );
	          RefreshList (www.text, false);
	        }
	        else {
	        	// null
				m_UIAlert.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.WORD_RETRY );
				m_UIAlertTouch.gameObject.SetActive( true );
	        }
      }
      else {
      	m_UIAlert.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.NETWORK_FAIL );
      	m_UIAlertTouch.gameObject.SetActive( true );
      	DEF.ERROR ("ERROR : " + www.error);
      }
      yield return null;
    }

	/// <summary>
	/// Builds the sc_sendranking_ver6 POST from the current DEF values and tTempNowStage, and
	/// returns the WWW without waiting, so the caller handles completion. nIng picks sort "ranking"
	/// (true) or "finish" (false). tTempNowStage is -1 until getRankingInfo has run.
	/// </summary>
	public WWW RankingPacket( bool nIng){

		WWWForm tempPacket = new WWWForm ();

		tempPacket.AddField ("page", "sc_sendranking_ver6");
		tempPacket.AddField ("rankver", DEF.gRankingVer);

		if( nIng ){
			tempPacket.AddField ("sort", "ranking");
		}
		else {
			tempPacket.AddField ("sort", "finish");
		}

		tempPacket.AddField ("id", DEF.gRankingID);
		tempPacket.AddField ("level", DEF.gRankingLevel);
		tempPacket.AddField ("rank", DEF.gMyRank);
		tempPacket.AddField ("beforestage", DEF.gRankingBeforeStage);
		tempPacket.AddField ("todaystage", tTempNowStage);
		tempPacket.AddField ("listver", DEF.gRankingListVer);
		tempPacket.AddField ("Package", DEF_DEVICE.gPackage);
		tempPacket.AddField ("GameVersion", DEF_DEVICE.gVERSION_CODE);
		tempPacket.AddField ("BestStage", DEF.gNewBestStage );

		WWW www = new WWW (RootInit.SERVER_URL, tempPacket);
		return www;
	}

	/// <summary>
	/// When the empty-reward panel is hidden, this posts sc_rankpointget_ver3 and waits for
	/// completion inside the click handler. On success it raises DEF.gRankingBeforeBest to the
	/// now-stage if that is higher, hides the reward panel and sets m_RewardFinish for Close. On
	/// failure the panel stays open and a retry alert is shown.
	/// </summary>
	public void OnClick_GetReward(){
		if( m_POPRewardEmpty.gameObject.activeSelf == false ){
			WWWForm tempPacket = new WWWForm ();
			tempPacket.AddField ("page", "sc_rankpointget_ver3");
			tempPacket.AddField ("id", DEF.gRankingID);
			tempPacket.AddField ("version", DEF.gRankingVer);
			tempPacket.AddField ("level", DEF.gRankingLevel);
			tempPacket.AddField ("today", DEF.gRankingNowStage);
			tempPacket.AddField ("before", DEF.gRankingBeforeBest);
			WWW tWWW = new WWW (RootInit.SERVER_URL, tempPacket);
			while (!tWWW.isDone) {}

			if( tWWW.error == null && string.IsNullOrEmpty( tWWW.text ) == false ){
				if( DEF.gRankingBeforeBest < DEF.gRankingNowStage ){
					DEF.gRankingBeforeBest = DEF.gRankingNowStage;
				}
				DEF.DEBUG( tWWW.text );
				m_POPReward.gameObject.SetActive( false );
				m_RewardFinish = true;
			}
			else {
				m_POP.OpenByString( GLOBAL.ALERT_NETWORK_RETRY );
				return;
			}
		}
		else {
			m_POPReward.gameObject.SetActive( false );
			DEF.DEBUG ("No Reward");
		}
	}

	public void OnClick_OpenRankInfo(){
		m_POPRankInfo.Open();
	}

	public void OnClick_OpenBonus(){
		m_POPBonus.Open();
	}
	
	/// <summary>
	/// Dispatches a ranking reply by prefix, and anything unmatched is parsed as a ranking record.
	/// nAuto only matters in the "invalid" branch, where false shows the retry alert.
	/// </summary>
	void RefreshList( string nPacket, bool nAuto ){
		if (nPacket.Length == 0) {
			m_UIAlert.gameObject.SetActive( true );
			m_UIAlert.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.WORD_RETRY );
			m_UIAlertTouch.gameObject.SetActive( true );
		}
		else if( nPacket.StartsWith ("check") ){
			string[] tSplit = nPacket.Split('#');
			m_AlertCheck.gameObject.SetActive (true);
			m_AlertCheckTime.gameObject.SetActive(true);
			m_AlertCheckTime.text = tSplit[1];
		}
		else if( nPacket.StartsWith ("wait") ){
			m_POP.OpenByString( GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_WAIT_RESULT_ALERT ) );
			gameObject.SetActive(false);
			
			WWWForm tempPacket = new WWWForm ();
			tempPacket.AddField("page", "sc_logsave");
			tempPacket.AddField("id", DEF.gRankingID);
			tempPacket.AddField("title", "RANKING_REWARD");
			tempPacket.AddField ("log", nPacket);
			tempPacket.AddField ("memo", string.Empty);
			tempPacket.AddField ("ver", DEF_DEVICE.gVERSION_CODE);
			tempPacket.AddField ("package", DEF_DEVICE.gPackage);
			
			WWW fWWW = new WWW (RootInit.SERVER_URL, tempPacket);
			while (!fWWW.isDone) {
			}
		}
		else if( nPacket.StartsWith ("invalid") ){
			DEF.gRankingBeforeStage = -100;
			DEF.gRankingServerTime = -1;
			if( nAuto == false ){
				m_AlertRetry.gameObject.SetActive (true);
			}
		}
		else if( nPacket.StartsWith ("oldpacket") ){
			m_UIAlert.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.NETWORK_REFRESH );
			m_UIAlert.gameObject.SetActive( true );
			m_UIAlertTouch.gameObject.SetActive( true );

			string[] tSplit = nPacket.Split('#');
			DEF.gRankingBeforeStage = int.Parse (tSplit [1]);
			DEF.gRankingNowStage = DEF.gRankingBeforeStage;
			DEF.gRankingServerTime = long.Parse (tSplit [2]);
			m_StrCountTime = DEF.GetIngTimeFormat (DEF.gRankingServerTime / 1000);
			DEF.gRankClientTime = DateTime.UtcNow.Ticks;
			
			m_RefreshData = true;
		}
		else if( nPacket.StartsWith ("lastfail") ){
			string[] tSplit = nPacket.Split('#');
			DEF.gRankingBeforeStage = int.Parse( tSplit[1] );
			DEF.gRankingNowStage = DEF.gRankingBeforeStage;
		}
		else {
			int tTempStage = DEF.gRankingNowStage;
			bool tFinishPacket = false;

			string tPacket = nPacket;
			string[] tSplit = tPacket.Split('-');
			DEF.DEBUG("################# tPacket : " + tPacket);

			m_OpenTimer = 1;
			m_UIPOP.gameObject.SetActive( true );

			// 끝 계산
			string[] tFinishSplit = tPacket.Split('^');
			if( tFinishSplit.Length > 1 ){

				// 저장 오류 발생
				if(tSplit.Length > 10){
					DEF.DEBUG("REWARD_ERROR_TRY_AGAIN");
					WWWForm tempPacket = new WWWForm ();
					tempPacket.AddField("page", "sc_logsave");
					tempPacket.AddField("id", DEF.gRankingID);
					tempPacket.AddField("title", "RANKING_REWARD");
					tempPacket.AddField ("log", tPacket);
					tempPacket.AddField ("memo", string.Empty);
					tempPacket.AddField ("ver", DEF_DEVICE.gVERSION_CODE);
					tempPacket.AddField ("package", DEF_DEVICE.gPackage);

					WWW fWWW = new WWW (RootInit.SERVER_URL, tempPacket);
					while (!fWWW.isDone) {}
				}

				tSplit = tPacket.Split('+');
				for( int i = 0; i < tSplit.Length; i++ ){
					if( tSplit[i].EndsWith("@") == true ){
						tPacket = tSplit[i].Remove( tSplit[i].Length - 1 );
						tFinishSplit = tPacket.Split('^');
						DEF.DEBUG ("REFRESH_PACKET : " + tPacket);
						break;
					}
				}

				tPacket = tFinishSplit[0];

				DEF.gRankingVer = int.Parse( tFinishSplit[1] );
				tTempStage = int.Parse( tFinishSplit[2] );

				m_UIFinishAlert.gameObject.SetActive( true );
				m_POPReward.gameObject.SetActive( true );

				// -100 marks the period as finished, so later opens show only the retry alert and
				// UpdateTime reports finished.
				DEF.gRankingBeforeStage = -100;

				tFinishPacket = true;
			}



			m_UIMyStage.text = tTempStage.ToString();
			m_UIMyStage.color = UG.COLOR (255,255,0);
			
			// Record fields: [0] own rank, [1] total users, [2] list version, [3..6] the
			// 10/20/30/50 stage values, [7] remaining milliseconds, [8] reward points, [9] ten
			// "ID#stage" entries joined by '/' (absent when it starts with "[TOP]"), then the top
			// list. With fewer than two fields only the stage label changes.
			string[] tRankParse = tPacket.Split ('-');

			if (tRankParse == null || tRankParse.Length < 2) {
			}
			else {
				if( tFinishPacket == false ){
					// A normal reply commits the snapshot, so the next request reports it as
					// "beforestage".
					DEF.gRankingBeforeStage = tTempNowStage;
				}

				//////////////////////////////////////////////////////////////////
				m_TempStr.Remove(0,m_TempStr.Length);
				m_TempStr.Append ("LV.").Append (DEF.gRankingLevel.ToString() );
				m_UILevelIconLevel.text = m_TempStr.ToString();
				// Level names are indexed from level 1, so DEF.gRankingLevel 1 reads entry 0.
				m_UILevel.text = GLOBAL.RANKING_LEVEL_NAME[ DEF.gRankingLevel-1];

				m_TempStr.Remove(0,m_TempStr.Length);
				m_TempStr.Append( "ranking_emblem_").Append( DEF.gRankingLevel.ToString() );
				m_UILevelIcon.spriteName = m_TempStr.ToString();
				m_UIIconBonus.Refresh();

				//////////////////////////////////////////////////////////////////

				DEF.gMyRank = int.Parse( tRankParse[0] );
				m_MyTotalUser = int.Parse( tRankParse[1] );

				DEF.gRankingListVer = int.Parse( tRankParse[2] );
				
				m_10Stage = int.Parse( tRankParse[3] );
				m_20Stage = int.Parse( tRankParse[4] );
				m_30Stage = int.Parse( tRankParse[5] );
				m_50Stage = int.Parse( tRankParse[6] );

				// The server time is in milliseconds and is paired with the current UTC ticks, so
				// UpdateTime can subtract the time passed since this reply.
				DEF.gRankingServerTime = long.Parse( tRankParse[7] );
				m_StrCountTime = DEF.GetIngTimeFormat (DEF.gRankingServerTime / 1000);
				DEF.gRankClientTime = DateTime.UtcNow.Ticks;

				m_RewardCount = int.Parse( tRankParse[8] );

				// At level 16 the rank is recomputed as the player's position in the top list,
				// which sits at field 9 when field 9 starts with "[TOP]" and at field 10
				// otherwise.
				if (DEF.gRankingLevel == 16) {
					if( tRankParse[9].StartsWith ("[TOP]") == false ){
						DEF.gMyRank = GetMyRanking(tRankParse, 11);
					}
					else {
						DEF.gMyRank = GetMyRanking(tRankParse, 10);
					}
				}

//				lv.16은 달라진 보상

				// parse
				if (tRankParse.Length >= 10) {
					// tNextCheckPacket is one past the index of the top-list field: 10 when there
					// is no ten-player list, 11 when there is one.
					int tNextCheckPacket = 10;
					if( tRankParse[9].StartsWith ("[TOP]") == false ){
						tNextCheckPacket = 11;

						string[] tIDSplit = tRankParse[9].Split('/');
						// Exactly ten '/' entries, each "ID#stage", are read here.
						for( int i = 0; i < 10; i++ ){
							string[] tIDInfo = tIDSplit[i].Split('#');
							gMyListID[i]		= tIDInfo[0];
							m_MyListSTAGE[i]	= tIDInfo [1];
							m_UIID [i].text		= "-";
							m_UISTAGE [i].text	= "-";
							
							
							
							if (gMyListID [i].StartsWith ("_ID") == false && i < 10) {
								m_UIID [i].gameObject.SetActive (true);
								
								// The player's own entry is coloured the same as the own-info row.
								if (gMyListID [i].Equals (DEF.gRankingID)) {
									m_UIID [i].color = UG.COLOR (255, 255, 0);
									m_UISTAGE [i].color = UG.COLOR (255, 255, 0);
								}
								else {
									m_UIID [i].color = UG.COLOR (255, 255, 255);
									m_UISTAGE [i].color = UG.COLOR (255, 255, 255);
								}
								
								m_UIID [i].text = gMyListID [i];
								m_UISTAGE [i].text = m_MyListSTAGE [i];
								
							}
						}

						// Stage needed to unlock the cash reward: (level+2)*100, with a floor of
						// 500 up to level 3. Level 5 needs 700, and level 2 needs 500 rather than
						// 400.
						int tNextMaxStage = (DEF.gRankingLevel+2)*100;
						if( DEF.gRankingLevel <= 3 ){
							tNextMaxStage = 500;
						}
						DEF.DEBUG ("DEF.gRankingLevel : " + DEF.gRankingLevel);
						DEF.DEBUG ("Next Stage : " + tNextMaxStage);
						
						// Rows map to reward brackets: rows 0-4 use 0-4, rows 5-9 share 5, and
						// rows 10-12 use 6-8. A zero reward falls back to m_Reward[9], or to "-"
						// if that is also zero, so the table needs at least ten entries.
						for ( int i = 0; i < 13; i++) {
							int tRew = i;
							if( i >= 5 && i < 10 ){
								tRew = 5;
							}
							else if( i >= 10 ){
								tRew = i-4;
							}

							if( m_Reward[tRew] > 0 ){
								m_TempStr.Remove(0,m_TempStr.Length);
								// The prefix picks one of two label colours: one below level 17
								// and the other from 17 up.
								if( DEF.gRankingLevel < 17 )
									m_TempStr.Append("[72FF00FF]");
								else
									m_TempStr.Append("[FFED00FF]");
								m_TempStr.Append( m_Reward[tRew] );
								m_TempStr.Append("P");

							}
							else {
								// 안주는 보상
								m_TempStr.Remove(0,m_TempStr.Length);
								if( DEF.gRankingLevel < 17 )
									m_TempStr.Append("[72FF00FF]");
								else
									m_TempStr.Append("[FFED00FF]");

								if( m_Reward[9] == 0 ){
									m_TempStr.Append ("-");
								}
								else {
									m_TempStr.Append( m_Reward[9] );
									m_TempStr.Append("P");
								}
							}
							m_UIREWARD[i].text = m_TempStr.ToString();
						}

						// All cash labels are hidden first, so only positive amounts within the
						// first five ranks reappear.
						for( int i = 0; i < m_UIREWARDCash.Length; i++ ){
							m_UIREWARDCash[i].gameObject.SetActive( false );
						}

						if( m_RewardCash != null ){
							for( int i = 0; i < m_RewardCash.Length; i++ ){
								if( m_RewardCash[i] > 0 && i < 5 ){
									m_UIREWARDCash[i].gameObject.SetActive( true );
									m_UIREWARDCash[i].text = m_RewardCash[i].ToString ();

									m_UIRewardLock[i].gameObject.SetActive( false );
									
									// 픽 체크!!
									if( DEF.gRankingLevel < 16 ){
										int tMyStage = int.Parse( m_MyListSTAGE[i] );
										if( tMyStage >= tNextMaxStage ){
											m_UISTAGE[i].color = UG.COLOR (255, 142, 0);
										}
										else {
											m_UIRewardLock[i].gameObject.SetActive( true );
											m_UIRewardLock[i].text = GLOBAL.RANK_REWARD_LOCK.Replace ("[S]", tNextMaxStage.ToString());
										}
									}
								}
							}
						}
						
						// Rows 10-12 show the 20/30/50 thresholds only when they are positive;
						// otherwise they keep "-".
						if( m_20Stage > 0 ){
							m_UISTAGE [10].text = m_20Stage.ToString();
						}
						if( m_30Stage > 0 ){
							m_UISTAGE [11].text = m_30Stage.ToString();
						}
						if( m_50Stage > 0 ){
							m_UISTAGE [12].text = m_50Stage.ToString();
						}
						
						m_TempStr.Remove(0,m_TempStr.Length);
						m_TempStr.Append ( DEF.gMyRank );
						m_UIMyRank.text = m_TempStr.ToString();
						m_UIMyStage.text = tTempStage.ToString();
						m_UIMyStage.color = UG.COLOR (255, 255, 0);
						
						// For a top-five player below level 16 the lock shows when the own stage
						// is under the threshold. Ranks above five leave the lock as it was.
						if( DEF.gMyRank <= 5 ){
							if( tTempStage < tNextMaxStage && DEF.gRankingLevel < 16 ){
								m_UIMyRewardLock.text = GLOBAL.RANK_REWARD_LOCK.Replace ("[S]", tNextMaxStage.ToString());
								m_UIMyRewardLock.gameObject.SetActive( true );
							}
							else {
								m_UIMyRewardLock.gameObject.SetActive( false );
							}
						}
						
						m_TempStr.Remove(0,m_TempStr.Length);
						if( DEF.gRankingLevel < 17 )
							m_TempStr.Append("[72FF00FF]");
						else
							m_TempStr.Append("[FFED00FF]");
						m_TempStr.Append( m_RewardCount);
						m_TempStr.Append("P");
						m_UIMyReward.text = m_TempStr.ToString();
						m_POPRewardCount.text = m_RewardCount.ToString ();
						
						// Cash is indexed by rank-1, so rank 3 reads m_RewardCash[2]. A rank
						// beyond the table below level 16 shows the empty state; at level 16 it
						// shows "0". Rank 0 gives -1, which makes the labels visible with their
						// text unchanged.
						int tCashReward = DEF.gMyRank-1;
						DEF.DEBUG ("tCashReward : " + tCashReward);
						DEF.DEBUG ("m_RewardCash.Length : " + (m_RewardCash != null ? m_RewardCash.Length.ToString() : "null"));


						if( m_RewardCash != null && tCashReward < m_RewardCash.Length ){
							m_UIMyRewardEmpty.gameObject.SetActive( false );
							m_UIMyReward.gameObject.SetActive( true );
							
							m_POPRewardCashCount.gameObject.SetActive( true );
							m_UIMyRewardCash.gameObject.SetActive( true );
							if( tCashReward >= 0 ){
								m_POPRewardCashCount.text = m_RewardCash[tCashReward].ToString ();
								m_UIMyRewardCash.text = m_RewardCash[tCashReward].ToString ();
							}
						}
						// 16랭크 보상 없음
						else {
							if( DEF.gRankingLevel < 16 ){
								m_UIMyRewardEmpty.gameObject.SetActive(true);
								m_UIMyReward.gameObject.SetActive(false);

								m_POPRewardCashCount.gameObject.SetActive( false );
								m_UIMyRewardCash.gameObject.SetActive( false );
								m_POPRewardCashCount.text = "0";
								m_UIMyRewardCash.text = "0";
							}
							else {
								m_UIMyRewardEmpty.gameObject.SetActive(false);
								m_UIMyReward.gameObject.SetActive(true);

								m_POPRewardCashCount.gameObject.SetActive( true );
								m_UIMyRewardCash.gameObject.SetActive( true );
								m_POPRewardCashCount.text = "0";
								m_UIMyRewardCash.text = "0";
							}
						}
						// The empty-reward panel appears inside an open reward popup, which only a
						// finish packet opens, when the own reward is locked or the rank is above
						// five, below level 16.
						m_POPRewardEmpty.gameObject.SetActive(false);
						
						if( m_POPReward.gameObject.activeSelf ){
							if( m_UIMyRewardLock.gameObject.activeSelf == true || DEF.gMyRank > 5 ){
								if( DEF.gRankingLevel < 16 ){
									m_POPRewardEmpty.gameObject.SetActive (true);
								}
							}
						}
					}
					
					
					// 16랭크?
					if (DEF.gRankingLevel == 16) {
						m_POPReward16LevelTip.gameObject.SetActive (true);
						
						// 팝업
						// TODAY_BEST_STAGE
						m_TempStr.Remove(0,m_TempStr.Length);
						m_TempStr.Append ( GLOBAL.GetStringGlobal (GLOBAL.TAG.RANKING_BEST_STAGE).Replace ("[%]", DEF.gRankingBeforeBest.ToString()));
						m_TempStr.Append ("\n");
						m_TempStr.Append ( GLOBAL.GetStringGlobal (GLOBAL.TAG.RANKING_TODAY_STAGE).Replace ("[%]", DEF.gRankingNowStage.ToString()));
						m_POPReward16LevelTip.text = m_TempStr.ToString();
						m_POP16LevelTip.gameObject.SetActive(true);
						
						m_TempStr.Remove(0,m_TempStr.Length);
						m_TempStr.Append ( GLOBAL.GetStringGlobal (GLOBAL.TAG.RANKING_BEST_STAGE).Replace ("[%]", DEF.gRankingBeforeBest.ToString()));
						m_POP16LevelTip.text = m_TempStr.ToString();


						if( DEF.gRankingBeforeBest + 10 > DEF.gRankingNowStage ){
							m_POPRewardCashCount.text = "----";
						}
						
					}
					else {
						m_POPReward16LevelTip.gameObject.SetActive (false);
						m_POP16LevelTip.gameObject.SetActive(false);
					}
					
					// TOP PASE
					if( tRankParse.Length >= tNextCheckPacket ){
						
						int tPasing = tNextCheckPacket-1;
						if( tRankParse[tPasing].StartsWith ("[TOP]") == true ){
							tRankParse[tPasing] = tRankParse[tPasing].Remove(0,5);
						}
						
						
						string[] tArraySplit = tRankParse[tPasing].Split('/');
						int tTempArraySize = tArraySplit.Length/2;
						
						m_TopRank.Clear ();
						
						for( int j = 0; j < tTempArraySize; j++ ){
							m_TopRank.Add ( new Rank(tArraySplit[ (j*2)], tArraySplit[ (j*2)+1]));
						}

						m_TopRank.Sort (delegate (Rank A, Rank B) {
							if( A.mPoint > B.mPoint ) return -1;
							if( A.mPoint < B.mPoint ) return 1;
							return 0;
						});



						// Set Data
						for( int i = 0; i < m_TopScrollList.Length; i++ ){
							int tRank = m_Reward[ m_Reward.Length-1 ];

							int tArrayRank = i;
							if( i < 5 ){
								tArrayRank = i;
							}
							else if( i < 10 ){
								tArrayRank = 5;
							}
							else if( i < 20 ){
								tArrayRank = 6;
							}
							else if( i < 30 ){
								tArrayRank = 7;
							}
							else if( i < 50 ){
								tArrayRank = 8;
							}
							else {
								tArrayRank = 9;
							}
							tRank = m_Reward[ tArrayRank ];

							int tCash = 0;
							if( m_RewardCash != null ){
								tCash = m_RewardCash[ m_RewardCash.Length-1 ];
								if( i < m_RewardCash.Length ){
									tCash = m_RewardCash[i];
								}
							}
							
							
							if( i < tTempArraySize ){
								m_TopScrollList[i].Refresh( m_TopRank[i].mID, m_TopRank[i].mPoint.ToString(), tRank, tCash);
							}
							else {
								m_TopScrollList[i].RefreshOff( "-", "-", tRank, tCash);
							}
						}
						
						
						m_TopList.gameObject.SetActive( true );
						m_TopListScroll.ResetPosition();
						m_TopListGrid.Reposition();
					}
					else {
						m_TopList.gameObject.SetActive( false );
					}
				}
				
				
				m_TempStr.Remove(0,m_TempStr.Length);
				m_TempStr.Append ( m_MyTotalUser.ToString() );
				
				// The last-packet flag from getRankingInfo is cleared here, and the wait label
				// shows the now-stage.
				if( m_SendLastPacket ){
					m_SendLastPacket = false;
					m_POPFinishWait.gameObject.SetActive( true );
					m_POPFinishWaitStage.text = DEF.gRankingNowStage.ToString ();
				}
			}


			
			// Saving happens for every record reply, including those too short to parse.
			DEF.SAVE ();
			DEF.SAVE_DEVICE();
		}
	}

	/// <summary>
	/// Parses the top-list field the same way RefreshList does, filling m_TopRank as a side effect,
	/// and returns the player's 1-based position. Example: A 50, me 80, B 90 sorts to B, me, A,
	/// giving 2. If the field is missing or the ID is not found, DEF.gMyRank is returned unchanged.
	/// </summary>
	public int GetMyRanking(string[] nParse, int nNextCheckPacket){
		if (nParse.Length >= nNextCheckPacket) {
			int tPasing = nNextCheckPacket-1;
			string tRankParse = nParse[tPasing];
			if( tRankParse.StartsWith ("[TOP]") == true ){
				tRankParse = tRankParse.Remove(0,5);
			}
			
			string[] tArraySplit = tRankParse.Split('/');
			int tTempArraySize = tArraySplit.Length/2;
			
			// TOP LIST
			m_TopRank.Clear ();
			
			for( int j = 0; j < tTempArraySize; j++ ){
				m_TopRank.Add ( new Rank(tArraySplit[ (j*2)], tArraySplit[ (j*2)+1]));
			}
			
			m_TopRank.Sort (delegate (Rank A, Rank B) {
				if( A.mPoint > B.mPoint ) return -1;
				if( A.mPoint < B.mPoint ) return 1;
				return 0;
			});

			for( int i = 0; i < m_TopRank.Count; i++ ){
				if( m_TopRank[i].mID.Equals( DEF.gRankingID ) ){
					return (i+1);
				}
			}
		}
		
		return DEF.gMyRank;
	}

	/// <summary>
	/// Splits DEF.gRankingReward on 'v': the first part is '-'-separated points and each later part
	/// is one cash amount. "100-50v30v20" gives m_Reward {100,50} and m_RewardCash {30,20}. Without
	/// a 'v', m_RewardCash keeps its previous array, which is null at first.
	/// </summary>
	private void SetReward(){
		string[] tSplit = DEF.gRankingReward.Split('v');
		
		string[] tSplitReward = tSplit[0].Split('-');
		m_Reward = new int[ tSplitReward.Length ];
		for( int i = 0; i < tSplitReward.Length; i++ ){
			m_Reward[i] = int.Parse( tSplitReward[i] );
		}
		
		if( tSplit.Length > 1 ){
			m_RewardCash = new int[ tSplit.Length-1 ];
			for( int i = 0; i < m_RewardCash.Length; i++ ){
				m_RewardCash[i] = int.Parse( tSplit[ (1+i) ] );
			}

		}
	}

	/// <summary>
	/// The back key closes the popup only when no sub-popup (shop, bonus, level info, reward) is
	/// open, and the flag is cleared once used.
	/// </summary>
	void Update(){
		UpdateOpen();

		if( ! m_POPShop.gameObject.activeSelf &&
		     ! m_POPBonus.gameObject.activeSelf &&
		    ! m_POPRankInfo.gameObject.activeSelf &&
		    ! m_POPReward.gameObject.activeSelf &&
		    DEF.gBACKKEY == true ){
			OnClick_Close();
			DEF.gBACKKEY = false;
		}
	}
	
	/// <summary>
	/// The scale follows timer-2 after the increment: 0.98 at step 0, rising 0.01 per frame to 1.03
	/// at step 5, then 1.02, 1.01 and 1.00 at steps 6-8. At step 9 the timer resets and the scale
	/// is set to 1.0.
	/// </summary>
	private void UpdateOpen(){
		if( m_OpenTimer > 0 ){
			++m_OpenTimer;
			
			int tTempTime = m_OpenTimer-2;
			float tTempPer = 1.0f;
			
			if( tTempTime < 6 ){
				tTempPer = 0.98f + (((float)(tTempTime))*0.01f);
			}
			else if( tTempTime < 9 ){
				tTempPer = 1.02f - (((float)(tTempTime-6))*0.01f);
			}
			else{
				m_OpenTimer = 0;
			}
			
			m_TempVec.Set( tTempPer, tTempPer, tTempPer );
			m_UIPOP.transform.localScale = m_TempVec;
		}
	}
	
	/// <summary>
	/// Adds the frame time to m_GameStartFrame on every call, but recomputes the text only once per
	/// second; in between it returns the stored text.
	/// </summary>
	private string UpdateTime(){
		m_GameStartFrame += Time.deltaTime;
		
		m_Frame += Time.deltaTime;
		if( m_Frame >= 1.0f ){
			m_Frame = 0;

			if( DEF.gRankingBeforeStage == -1 ){
				// 정보를 받아오지 못함
				m_StrCountTime = GLOBAL.GetStringGlobal( GLOBAL.TAG.RANKING_WORD_READY );
				return m_StrCountTime;
			}
			else if( DEF.gRankingBeforeStage == -100 ){
				// 정보를 받아오지 못함
				m_StrCountTime = GLOBAL.GetStringGlobal( GLOBAL.TAG.RANKING_WORD_FINISH );
				DEF.gRankPacket = 4;	// Block
				return m_StrCountTime;
			}

			// Remaining seconds = server milliseconds/1000 minus the seconds passed since
			// DEF.gRankClientTime, where ticks are 100 ns so ×1e-7 gives seconds. Example:
			// 3,600,000 ms with 600 s passed leaves 3000.
			long tUpdateTime = ( DEF.gRankingServerTime/1000 - (long)((DateTime.UtcNow.Ticks - DEF.gRankClientTime)*0.0000001f) );

			if( tUpdateTime > 0){
				DEF.gRankPacket = 0;
				m_StrCountTime = DEF.GetIngTimeFormat(tUpdateTime);
			}
			else {
				// 보상기간이 오버됨
				if( tUpdateTime < -86400 ){
					m_StrCountTime = GLOBAL.GetStringGlobal( GLOBAL.TAG.RANKING_WORD_FINISH );
					DEF.gRankPacket = 4;
					return m_StrCountTime;
				}
				else {
					int TIME = 15*60; // 900
					
					// 마지막 패킷 주기까지 진행
					if( DEF.gRankPacket == 0 ){
						DEF.gRankPacket = 2;
						
						if( tUpdateTime > -TIME && DEF.STAGE > DEF.gRankingNowStage && DEF.gRankingNowStage > 0 ){
							DEF.gRankingNowStage = DEF.STAGE;
						}
						
						DEF.SAVE();
					}
					// 마지막 랭킹 주기 15분까지만 진행
					else if( DEF.gRankPacket == 1 ){
						m_StrCountTime = GLOBAL.GetStringGlobal( GLOBAL.TAG.RANKING_WORD_FINISH );

						m_UILastSendTime.gameObject.SetActive(false);
						m_UILastSendTime.gameObject.SetActive(false);

						DEF.gRankPacket = 2;
						DEF.SAVE();
						DEF.SAVE_DEVICE();
					}
					else if( DEF.gRankPacket == 2 ){
						m_StrCountTime = GLOBAL.GetStringGlobal( GLOBAL.TAG.RANKING_WORD_WAIT );
						
						if( tUpdateTime < -1200 ){
							DEF.gRankPacket = 3;
							DEF.SAVE();
							DEF.SAVE_DEVICE();
						}
					}
					// 집계중
					else if( DEF.gRankPacket == 3 ){
						m_StrCountTime = GLOBAL.GetStringGlobal( GLOBAL.TAG.RANKING_WORD_REWARD );
					}
					else {
						m_StrCountTime = GLOBAL.GetStringGlobal( GLOBAL.TAG.RANKING_WORD_FINISH );
					}
					
				}
			}
			
			// The popup clock is written only on the once-per-second tick, and the early returns
			// above skip it.
			m_UITime.text = m_StrCountTime;
			
		}
		
		return m_StrCountTime;
	}

	void CheckCheatUser(){
		StartCoroutine( CheckCheatUserCoroutine() );
	}

	/// <summary>
	/// Posts the device phone value to sc_logCHEAT_Check, waits one second, then polls each frame
	/// for up to about five more seconds. On timeout or error the network popup and the ranking
	/// both close. An exact "cheat" reply blocks, and any other reply continues to
	/// StartOpenRankingEndCheckCheat.
	/// </summary>
	IEnumerator CheckCheatUserCoroutine(){
		WWWForm tempPacket = new WWWForm ();
		tempPacket.AddField ("page", "sc_logCHEAT_Check");
		tempPacket.AddField ("phone", DEF_DEVICE.gTEL);
		WWW tWWW = new WWW (RootInit.SERVER_URL, tempPacket);

		yield return new WaitForSeconds( 1.0f );

		float tTimer = 0.0f;
		float tTimeOut = 5.0f;
		bool tFailed = false;
		while( !tWWW.isDone ){
			if( tTimer > tTimeOut ){
				tFailed = true;
				break;
			}
			tTimer += Time.deltaTime;
			yield return null;
		}

		if( tFailed == false && string.IsNullOrEmpty( tWWW.error ) ){
			string tText = tWWW.text;
			if( tText.Equals( "cheat" ) ){
				gBlock = true;
				m_POPBlock.gameObject.SetActive( true );
				m_POPNetwork.OnClick_Close();
			}
			else {
				StartOpenRankingEndCheckCheat();
			}
		}
		else {
			m_POPNetwork.OnClick_Close();
			Close();
		}
		yield return null;
	}
	
	/// <summary>
	/// Resolves every reference by scene path and child name, so any rename in the hierarchy makes
	/// Find return null and the GetComponent call throw. It must run before Open, Update and
	/// UpdateState use these fields.
	/// </summary>
	public void Init(){

		m_POP								= GameObject.Find("UI Root").transform.Find ("Camera").Find ("pop").GetComponent<pop>();
		m_PageField							= GameObject.Find("UI Root").transform.Find ("screen_game").Find ("page_field").GetComponent<page_field>();
		m_UIPOPRestart						= GameObject.Find("UI Root").transform.Find ("Camera").Find("pop_restart").GetComponent<motion_pop>();
		m_FieldState						= m_PageField.transform.Find("ui").Find ("stage_level").Find ("go_ranking").Find( "state" ).GetComponent<UILabel>();
		m_UILastSendTime					= m_PageField.transform.Find("ui").Find ("stage_level").Find ("go_ranking").Find( "finish_time" ).GetComponent<UILabel>();

		m_POPRankInfo						= transform.Find("pop_info_level").GetComponent<pop_ranking_levelinfo>();
		m_POPRankInfo.Init ();
		m_POPBonus							= transform.Find ("pop_ranking_bonus").GetComponent<pop_ranking_bonus>();
		m_POPShop							= transform.Find ("pop_ranking_shop").GetComponent<pop_ranking_shop>();

		m_POPIDMake							= transform.Find ("pop_ranking_id").GetComponent<pop_ranking_id>();
		m_UIPOP								= transform.Find ("pop").GetComponent<UISprite>();
		m_UIAlert							= transform.Find ("loading").GetComponent<UILabel>();
		m_UIAlertTouch						= m_UIAlert.transform.Find( "touch" ).GetComponent<UISprite>();

		m_POPNetwork						= transform.Find ("pop_network_check").GetComponent<motion_pop>();

		// Rows are named rank_list_1 to rank_list_13; only the first five have a reward_lock
		// child, matching the five-entry lock array.
		for( int i = 0; i < 13; i++ ){
			m_TempStr.Remove(0,m_TempStr.Length);
			m_TempStr.Append( "rank_list_" ).Append (i+1);
			m_UIList[i]							= m_UIPOP.transform.Find( m_TempStr.ToString() ).GetComponent<UISprite>();
			m_UIID[i]							= m_UIList[i].transform.Find ("name").GetComponent<UILabel>();
			m_UISTAGE[i]						= m_UIList[i].transform.Find ("stage").GetComponent<UILabel>();
			m_UIREWARD[i]						= m_UIList[i].transform.Find ("reward").GetComponent<UILabel>();


			if( i < 5 ){
				m_UIRewardLock[i]					= m_UIList[i].transform.Find ("reward_lock").GetComponent<UILabel>();
				m_UIRewardLock[i].gameObject.SetActive( false );
			}
		}

		m_UIREWARDCash[0]					= m_UIPOP.transform.Find ("cash_1").GetComponent<UILabel>();
		m_UIREWARDCash[1]					= m_UIPOP.transform.Find ("cash_2").GetComponent<UILabel>();
		m_UIREWARDCash[2]					= m_UIPOP.transform.Find ("cash_3").GetComponent<UILabel>();
		m_UIREWARDCash[3]					= m_UIPOP.transform.Find ("cash_4").GetComponent<UILabel>();
		m_UIREWARDCash[4]					= m_UIPOP.transform.Find ("cash_5").GetComponent<UILabel>();
		for ( int i = 0; i < m_UIREWARDCash.Length; i++ ) {
			m_UIREWARDCash[i].gameObject.SetActive( false );
		}

		m_UILevel							= m_UIPOP.transform.Find ("level").GetComponent<UILabel>();
		m_UILevelIcon						= m_UIPOP.transform.Find ("level_icon").GetComponent<UISprite>();
		m_UILevelIconLevel					= m_UILevelIcon.transform.Find ("level").GetComponent<UILabel>();


		// info
		m_UIMyRank							= m_UIPOP.transform.Find( "rank_myinfo" ).Find ("title").GetComponent<UILabel>();
		m_UIMyID							= m_UIPOP.transform.Find( "rank_myinfo" ).Find ("name").GetComponent<UILabel>();
		m_UIMyStage							= m_UIPOP.transform.Find( "rank_myinfo" ).Find ("stage").GetComponent<UILabel>();
		m_UIMyReward						= m_UIPOP.transform.Find( "rank_myinfo" ).Find ("reward").GetComponent<UILabel>();
		m_UIMyRewardCash					= m_UIPOP.transform.Find( "rank_myinfo" ).Find ("reward_cash").GetComponent<UILabel>();
		m_UIMyRewardLock					= m_UIPOP.transform.Find( "rank_myinfo" ).Find ("reward_lock").GetComponent<UILabel>();
		m_UIMyRewardEmpty					= m_UIPOP.transform.Find( "rank_myinfo" ).Find ("reward_empty").GetComponent<UILabel>();
		
		m_UITime							= m_UIPOP.transform.Find( "time" ).Find ("time").GetComponent<UILabel>();

		m_UIIconBonus						= m_UIPOP.transform.Find( "best" ).GetComponent<pop_ranking_bonusicon>();

		m_POP16LevelTip						= m_UIPOP.transform.Find ("tip_16").GetComponent<UILabel>();

		m_POPFinishWait						= m_UIPOP.transform.Find ("wait").GetComponent<UILabel>();
		m_POPFinishWaitStage				= m_POPFinishWait.transform.Find ("laststage").GetComponent<UILabel>();
		m_UIFinishAlert						= m_UIPOP.transform.Find ("finish_alert").gameObject;

		m_POPReward							= m_UIPOP.transform.Find ("pop_reward").gameObject;
		m_POPRewardEmpty					= m_POPReward.transform.Find ("pop").Find ("empty").gameObject;
		m_POPRewardCount					= m_POPReward.transform.Find ("pop").Find ("reward").GetComponent<UILabel>();
		m_POPRewardCashCount				= m_POPReward.transform.Find ("pop").Find ("reward_cash").GetComponent<UILabel>();
		m_POPReward16LevelTip				= m_POPReward.transform.Find ("pop").Find ("tip_16").GetComponent<UILabel>();

		m_POPYet							= transform.Find ("pop_yet").gameObject;
		m_POPBlock							= transform.Find ("pop_block").gameObject;
		m_AlertRetry						= transform.Find ("alert_retry").gameObject.GetComponent<UILabel>();
		m_AlertCheck						= transform.Find ("alert_checktime").gameObject.GetComponent<UILabel>();
		m_AlertCheckTime					= m_AlertCheck.transform.Find( "time" ).gameObject.GetComponent<UILabel>();
		
		for ( int i = 0; i < 13; i++ ) {
			m_UIID[i].text = "-";
			m_UISTAGE[i].text = "-";
			m_UIREWARD[i].text = "-";
		}
		
		m_UIMyRank.text						= "-";
		m_UIMyStage.text					= "-";
		m_UIMyReward.text					= "-";

		m_TopList							= transform.Find("pop").Find ("top_list").gameObject;
		m_TopListScroll						= m_TopList.transform.Find ("Scroll View").GetComponent<UIScrollView>();
		m_TopListGrid						= m_TopListScroll.transform.Find ("Grid").GetComponent<UIGrid>();
		
		// Fifty clones of the template row are placed under its parent and each gets its index
		// through Init; the template itself is then hidden, so only the clones show.
		m_TopScrollList						= new scroll_list_rank[ 50 ];
		// scroll_list_rank
		scroll_list_rank tListRank			= m_TopListGrid.transform.Find ("scroll_list_rank").GetComponent<scroll_list_rank>();
		for( int i = 0; i < m_TopScrollList.Length; i++ ){
			m_TopScrollList[i]				= ( Instantiate ( tListRank, tListRank.transform.position, Quaternion.identity) ) as scroll_list_rank;
			m_TopScrollList[i].transform.parent = tListRank.transform.parent;
			m_TopScrollList[i].transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			m_TopScrollList[i].gameObject.SetActive(true);
			m_TopScrollList[i].Init( i );
		}
		tListRank.gameObject.SetActive (false);

	}
}

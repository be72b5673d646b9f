/*
 * Wraps Unity's Social API for Google Play Games on Android and Game Center on iOS. It
 * authenticates the local user, copies the player ID and mail into DEF and DEF_DEVICE, reports
 * achievement progress and scores, and opens the achievement and leaderboard screens.
 * InitGameCenter and SetUserID pick the platform path, and both login paths end in the matching
 * SetUserID method once authentication succeeds. The static gLogin flag stops the ID setup from
 * repeating once a login has been recorded. Two button handlers restart or quit the app.
 */
using UnityEngine;
using UnityEngine.EventSystems;

using System;

using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using LitJson;

using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;

public class MyGameCenter : MonoBehaviour 
{
	// Create
	//***************************************************
	public static bool 	gResetPOP 		= false;
	
	private pop			m_POP;
	private motion_pop	m_UIPOPRestart;
	private motion_pop	m_UIPOPRestartAfterSave;
	private motion_pop	m_UIPOPLogout;
	
	public static System.Text.StringBuilder	m_TempStr = new System.Text.StringBuilder();
	
	/// <summary>
	/// Set once a player ID has been read; SetUserID_Android and SetUserID_IOS skip their setup
	/// while it is true.
	/// </summary>
	public static bool			gLogin = false;
	
	public void OnClick_Restart()
	{
		// On Android the restart goes to a Java method named RestartGame through MyAndroidPlugin;
		// other platforms just quit.
		if( Application.platform == RuntimePlatform.Android ){
			MyAndroidPlugin.GetInstance().CallJavaFunc( "RestartGame", string.Empty );
		}else{
			Application.Quit();
		}
	}
	
	public void OnClick_Off()
	{
		Application.Quit();
	}
	
	private void Awake()
	{
		// All four popups are looked up under UI Root/Camera, so this component only works in a
		// scene that has them.
		m_UIPOPRestart = UnityEngine.GameObject.Find("UI Root").transform.Find ("Camera").Find("pop_restart").GetComponent<motion_pop>();
		m_UIPOPRestartAfterSave = UnityEngine.GameObject.Find("UI Root").transform.Find ("Camera").Find("pop_restart_after_save").GetComponent<motion_pop>();
		m_UIPOPLogout = UnityEngine.GameObject.Find("UI Root").transform.Find ("Camera").Find("pop_logout").GetComponent<motion_pop>();
		
		m_POP = UnityEngine.GameObject.Find("UI Root").transform.Find ("Camera").Find("pop").GetComponent<pop>();
	}
	
	//***************************************************
	private static MyGameCenter _instance;
	//***************************************************
	public static MyGameCenter GetInstance()
	{
		// Creates the object lazily. AddComponent runs Awake straight away, so the popup lookups
		// happen here.
		if( _instance == null ) 
		{
			_instance = new GameObject( "MyGameCenter" ).AddComponent<MyGameCenter>();
		}
		return _instance;
	}
	//***************************************************
	// GameCenter INIT
	//***************************************************
	public static void InitGameCenter()
	{
		// [ANDROID]
		if( Application.platform == RuntimePlatform.Android ) InitGameCenterAndroid();
		// [IOS]
		else if( Application.platform == RuntimePlatform.IPhonePlayer ) InitGameCenterIOS();
	}
	
	private void OnApplicationPause( bool pauseStatus )
	{
		if (pauseStatus) 
		{
			DEF.DEBUG( "MyCheckTimeCheat Pause" );
		}
	}
	
	private void OnDestroy()
	{
		
	}
	
	// Login Automatically
	//***************************
	public static void SetUserID()
	{
		// [ANDROID]
		if( Application.platform == RuntimePlatform.Android ) SetUserID_Android();
		// [IOS]
		else if( Application.platform == RuntimePlatform.IPhonePlayer ) SetUserID_IOS();
	}
	#region ANDROID
	public static void InitGameCenterAndroid()
	{
		// Activate makes Play Games the active Social platform, which the casts to
		// PlayGamesPlatform in SetUserID_Android rely on.
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
		PlayGamesPlatform.InitializeInstance(config);
		
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate();
		
		LoginGameCenter_Android();
	}
	public static void LoginGameCenter_Android()
	{
		// Authenticate reports its result through the callback, so the ID is read only after a
		// successful login.
		Social.localUser.Authenticate ((bool success) => {
            DEF.DEBUG("########### Start Play Game Info ###########");
			if (success) {
				DEF.DEBUG("Start Play Game Success");
				SetUserID_Android();
			} else {
				DEF.DEBUG("Start Play Game Fail");
			}
		});
	}
	
	public static void SetUserID_Android()
	{
		// Without authentication gLogin is reset so that a later call can try again.
		if( Application.platform != RuntimePlatform.Android ) return;

		if( !Social.localUser.authenticated )
		{
			DEF.DEBUG("FAIL GET GOOGLE PLAY ID : NOT authenticated" );
			gLogin = false;
			return;
		}
		
		if( !gLogin )
		{
			DEF.DEBUG("###[ GOOGLE PLAY ID ]### SetUserID " );
			
			string szUserName = "ID";
			szUserName = ((PlayGamesPlatform)Social.Active).GetUserId();
			// A null ID becomes empty, which later leaves gLogin false; a null email becomes a
			// placeholder that is only logged.
			if( szUserName == null ) szUserName = string.Empty;
			
			string szMail = ((PlayGamesPlatform)Social.Active).GetUserEmail();
			if( szMail == null ) szMail = "NO READ MAIL";
			
			// Queues a log of the local user's email on the game thread.
			PlayGamesHelperObject.RunOnGameThread(()=>
			                                      {
				Debug.Log("Local user's email is " + ((PlayGamesLocalUser)Social.localUser).Email );
			});

			DEF.DEBUG("###[ GOOGLE PLAY MAIL ]### : " + szMail );
			
			//-- 오류처리
			if( DEF.gGooglePlayGameID.Length == 0 && szUserName.Length > 10 )
			{
				// A new ID is stored only when none exists and the new one is over 10 characters.
				// For example, a 21-character ID is stored and saved, while an 8-character one is
				// not stored but still sets gLogin below.
				DEF.gGooglePlayGameID = szUserName;
				DEF.gGooglePlayMail = ((PlayGamesPlatform)Social.Active).GetUserEmail();
				DEF.SAVE();
				DEF.DEBUG("SAVE GOOGLE PLAY ID");
			}// 링킹이 된 상태인데 또름이 들어오면 
			else if( DEF.gGooglePlayGameID.Length > 0 ) {
				// With an ID already stored, the same user's mail is refreshed when it is empty,
				// equal to mail, or marked (change). For another user it is replaced by (change)
				// plus the new email only when it is 5 characters or shorter or equal to mail.
				if( DEF.gGooglePlayMail == null ) DEF.gGooglePlayMail = string.Empty;
				// 동일한 유저라면 
				if( szUserName.Equals( DEF.gGooglePlayGameID ) )
				{
					if( DEF.gGooglePlayMail.Length == 0 || DEF.gGooglePlayMail.Equals("mail") || DEF.gGooglePlayMail.StartsWith("(change)") )
					{
						DEF.gGooglePlayMail = ((PlayGamesPlatform)Social.Active).GetUserEmail();
					}
					DEF.DEBUG("EXST SAME USER");
				}else{
					// 다른 유저지만 메일이 있는경우에는 유지한다.
					if( DEF.gGooglePlayMail.Length <= 5 || DEF.gGooglePlayMail.Equals("mail") )
					{
						// String concatenation with a null email leaves just the (change) prefix.
						DEF.gGooglePlayMail = "(change)" + ((PlayGamesPlatform)Social.Active).GetUserEmail();
					}
					DEF.DEBUG("EXST DIFFRENT USER");
				}
			}
			
			if( DEF.gGooglePlayMail == null ) DEF.gGooglePlayMail = string.Empty;
			DEF.DEBUG("GOOGLE PLAY ID : [" + DEF.gGooglePlayGameID + "]" );
			DEF.DEBUG("GOOGLE PLAY MAIL : [" + DEF.gGooglePlayMail + "]" );
			//**********************
			DEF_DEVICE.gGameID = DEF.gGooglePlayGameID;
			// DEF_DEVICE.gGameID above gets the stored ID, which after a different-user login is
			// still the earlier account's. gLogin depends only on the current ID being non-empty.
			if( szUserName.Length > 0 )
			{
				DEF.DEBUG( "# Start Play Game GetInfo Success #" );
				gLogin = true;
			}else{
				gLogin = false;
			}
		}
	}
	#endregion
	#region IOS
	
	public static void InitGameCenterIOS()
	{
		// Turns on the built-in achievement completion banner before authenticating.
		GameCenterPlatform.ShowDefaultAchievementCompletionBanner (true);
		
		Debug.Log("$$$$$$$$$$$$$$$$ InitGameCenterIOS Start $$$$$$$$$$$$$$$$" );

		Social.localUser.Authenticate ((bool success) => {
			
			if (success) {
				Debug.Log ("InitGameCenterIOS Authentication successful");
				string userInfo = "Username: [" + Social.localUser.userName + 
					"]\nUser ID: [" + Social.localUser.id + 
						"]\nIsUnderage: [" + Social.localUser.underage + "]";
				Debug.Log (userInfo);
				SetUserID_IOS();
			} else {
				Debug.Log ("InitGameCenterIOS Authentication failed");
			}
		});
	}
	
	//***************************
	public static void LoginGameCenter_IOS()
	{
		Debug.Log("------------- LoginGameCenter_IOS Start -------------" );
		Social.localUser.Authenticate((bool success) =>
		                              {
			if (success)
			{
				DEF.DEBUG("----- Login : GameCenter Success !!");
				SetUserID_IOS();
			}else{
				DEF.DEBUG("----- Login : GameCenter Fail !!");
			}
		});
	}
	public static void SetUserID_IOS()
	{
		// Runs only while gLogin is false and the user is authenticated.
		if( gLogin ) return;
		if( !Social.localUser.authenticated ) return;
		
		// A stored ID without the G: prefix is discarded so that the Game Center ID below replaces
		// it.
		if( DEF.gGooglePlayGameID.Length > 0 && !DEF.gGooglePlayGameID.StartsWith("G:") )
		{
			DEF.gGooglePlayGameID = string.Empty;
		}
		if( DEF.gGooglePlayGameID.Length == 0 && Social.localUser.id.Length > 0 )
		{
			DEF.gGooglePlayGameID = Social.localUser.id;
			Debug.Log("Social.localUser.id : " + Social.localUser.id );
		}
		// An empty stored mail is filled from the user name, with each + turned into -.
		if( DEF.gGooglePlayMail.Length == 0 && Social.localUser.userName.Length > 0 )
		{
			DEF.gGooglePlayMail = Social.localUser.userName.Replace("+", "-");
			Debug.Log("Social.localUser.userName : " + Social.localUser.userName );
		}
			
		// gLogin is set even if both the ID and the mail are still empty.
		DEF_DEVICE.gGameID = DEF.gGooglePlayGameID;
		gLogin = true;
	}
	#endregion
	
	public static void HandleAuthenticated(bool success)
	{
		DEF.DEBUG("--HandheAuthenticated:success : " + success);
		if (success) {
		}
	}

	public static void HandleAchievementsLoaded( IAchievement[] achievements )
	{
		foreach( IAchievement a in achievements )
		{
			DEF.DEBUG( "achievement : " + a.ToString() );
		}
	}
	
	public static void HandleLoadAchievementDescriptionsLoaded( IAchievementDescription[] achievementDescriptions )
	{
		foreach( IAchievementDescription a in achievementDescriptions )
		{
			DEF.DEBUG( "achievementDescription : " + a.ToString() );
		}		
	}
	
	public void ReportProgress( string achievementID, double progress )
	{
		// [ANDROID]
		if( Application.platform == RuntimePlatform.Android )
		{
			// DEF.MISSION_ANDROID maps the ID; a result of one character or less means there is no
			// mapping, and nothing is reported.
			string szID = DEF.MISSION_ANDROID(achievementID);
			if( szID.Length <= 1 ) return;
			
			Social.ReportProgress( szID , progress, ( bool success ) => {
				if( success ) {
					Debug.Log( "Clear : " + achievementID );
				}
			});
		}
	}
	
	public void ReportProgress_IOS( string achievementID, double progress )
	{
		// [IOS]
		if( Application.platform == RuntimePlatform.IPhonePlayer )
		{
			if( Social.localUser.authenticated)
			{
				DEF.DEBUG("achievement ID : " + achievementID.ToString() );
				// Progress is passed unchanged to Game Center; the result is only logged in
				// HandleReportProgress.
				Social.ReportProgress( achievementID, progress , HandleReportProgress );
			}else{
				DEF.DEBUG("FAIL : authenticated !!" );
			}
		}
	}
	
	private void HandleReportProgress( bool success ) {
		Debug.Log ("--HandleReportProgress:success : " + success );
	}
	//***************************
	public void ReportScore( string nBoard, long nScore )
	{
		if( Application.platform == RuntimePlatform.Android )
		{
			bool tResult = false;
			// A score is reported only for a board listed for the running package: four boards for
			// two packages and one board for a third. Every other pair is dropped without a log.
			if( DEF_DEVICE.gPackage.Equals("com.velmebex.tstorecashknight") ||
			   DEF_DEVICE.gPackage.Equals("com.velmebex.freecashknight") )
			{
				if( nBoard == "CgkI59izi8gSEAIQIQ" ||
				   nBoard == "CgkI59izi8gSEAIQJQ" ||
				   nBoard == "CgkI59izi8gSEAIQJg" ||
				   nBoard == "CgkI59izi8gSEAIQJw" ) {
					tResult = true;
				}
			}
			
			if( DEF_DEVICE.gPackage.Equals( "com.velmebex.canadacashknight") &&
			    nBoard.Equals("CgkIp9ONoPQDEAIQAA") ) {
				tResult = true;
			}
			
			if (tResult) {
					Social.ReportScore(nScore, nBoard, (bool success) => {
					if (success) {
						Debug.Log("Rank UP : " + nScore);
					}
				});
			}
		}
	}
	
	public void ReportScore_IOS( long nScore )
	{
		if( Application.platform == RuntimePlatform.IPhonePlayer )
		{
			if( Social.localUser.authenticated)
			{
				// Always reports to the fixed leaderboard RANKING_STAGE.
				Social.ReportScore( nScore, "RANKING_STAGE", HandleReportScore );
			}else{
				DEF.DEBUG("FAIL : authenticated !!" );
			}
		}
	}
	
	private void HandleReportScore( bool success ) {
		Debug.Log ("--HandleReportScore:success : " + success );
	}
	
	public void ShowAchievement()
	{
		// When the user is not authenticated, a login starts instead of the screen. The screen is
		// not opened after the login succeeds, so the player must ask again.
		if( Application.platform == RuntimePlatform.IPhonePlayer )
		{
			if( Social.localUser.authenticated )
			{
				Social.ShowAchievementsUI();
			}else{
				LoginGameCenter_IOS();
			}
		}else if( Application.platform == RuntimePlatform.Android )
		{
			if( Social.localUser.authenticated )
			{
				Social.ShowAchievementsUI();
			}else{
				LoginGameCenter_Android();
			}
		}
	}
	
	public void ShowLeaderBoard()
	{
		// Same flow as ShowAchievement, for the leaderboard screen.
		if( Application.platform == RuntimePlatform.IPhonePlayer )
		{
			if( Social.localUser.authenticated )
			{
				Social.ShowLeaderboardUI();
			}else{
				LoginGameCenter_IOS();
			}
		}else if( Application.platform == RuntimePlatform.Android )
		{
			if( Social.localUser.authenticated )
			{
				Social.ShowLeaderboardUI();
			}else{
				LoginGameCenter_Android();
			}
		}
	}
	
	//************************************
	public void OnClick_Record()
	{
	}
	
}

/*
 * Watches the device clock and the server state. On start and on each resume it asks the Android
 * side, through MyAndroidPlugin, to check for a changed device time, fetches the server time and
 * asks whether the server is stopped. Update advances the stored server time in 100 ms steps and
 * repeats both requests at fixed intervals. CheckTimeCheat takes the string result of the time
 * check and either shows the cheat alert or lets the loading overlay fade. Failures show up in the
 * static SERVERSTOP flag and in the network, stop and alert labels.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using System;

using LitJson;

public class MyCheckTimeCheat : MonoBehaviour
{
	public static bool DETECT_TIME_CHEAT = true;
	/// <summary>
	/// Set in Awake and returned by GetInstance, so it stays null until a scene object carrying
	/// this component has awoken.
	/// </summary>
	public static MyCheckTimeCheat instance;
	//==========
	private int 		m_Timer;
	private UISprite 	m_UILoading;
	private UILabel 	m_UIAlert;
	private UILabel 	m_UINetwork;

	// SERVER STOP
	private UILabel 	m_UIServerStop;
	private UILabel		m_UIServerStopTime;

	private motion_pop	m_POPCheatAlert;
	private long		tIngTime = 0;
	private long		tServerTime = 0;

	/// <summary>
	/// getTime and getTimeBase set this to true around their requests; POPWait keeps its popup open
	/// while it is true.
	/// </summary>
	private bool		m_Wait = false;
	public  motion_pop	m_POPWait;

	/// <summary>
	/// Set to true by any failed time request, a stop reply or an unresolved host, and cleared by a
	/// successful time reply or a plain stop-check reply.
	/// </summary>
	public static bool 	SERVERSTOP = false;

	private int			m_Try = 0;

	//***************************************************
	// Create
	//***************************************************
	public static MyCheckTimeCheat GetInstance()
	{
		return MyCheckTimeCheat.instance;
	}

	// BUTTON
	public void OnClick_Retry()
	{
		// Hides the network notice before retrying; a new failure shows it again.
		m_UINetwork.gameObject.SetActive( false );
		getServerTime();
	}
	//***************************************************
	// AWAKE
	//***************************************************
	private void Awake()
	{
		MyCheckTimeCheat.instance = this;

		// These child names and the UI Root/Camera path must exist, or Transform.Find returns null
		// and the GetComponent calls throw.
		m_UILoading = transform.Find( "loading" ).GetComponent <UISprite>();
		m_UIAlert = transform.Find( "alert" ).GetComponent <UILabel>();
		m_UINetwork = transform.Find( "network" ).GetComponent <UILabel>();
		m_UIServerStop = transform.Find( "stop" ).GetComponent <UILabel>();
		m_UIServerStopTime = m_UIServerStop.transform.Find("time" ).GetComponent <UILabel>();
		m_POPCheatAlert = UnityEngine.GameObject.Find("UI Root").transform.Find ("Camera").Find("pop_cheat_alert").GetComponent<motion_pop>();

		CheckStart();
        
	}

	//***************************************************
	private void CheckStart()
	{
		// Only Android shows the loading overlay and waits for the Java check; elsewhere the flag
		// is cleared at once.
		if( Application.platform == RuntimePlatform.Android )
		{
			DEF.DEBUG("$$$$ TIMECHEAT $$$$$$$$$$$ CheckStart $$$$$$$$$$$" );
			m_UILoading.gameObject.SetActive( true );
			m_UILoading.alpha = 1.0f;
			m_Timer = 0;
			MyCheckTimeCheat.DETECT_TIME_CHEAT = true;
			MyAndroidPlugin.GetInstance().CallJavaFunc("CheckTimeChange", null );
		}else{
			MyCheckTimeCheat.DETECT_TIME_CHEAT = false;
		}

		//***********************
		// 서버 지연 시간 체크
		//***********************
		getServerTime();
		// The time fetch above and this stop check run on every platform and again on every
		// resume.
		StartCheckServerState();

	}

	//***************************************************
	// UPDATE
	//***************************************************
	private void Update()
	{
		if( m_UILoading.gameObject.activeSelf )
		{
			// The fade starts only after the time check has cleared the flag. Alpha falls by 0.1
			// per frame, reaches 0 at frame 10, and the overlay is hidden at frame 11 when alpha
			// turns negative.
			if( !DETECT_TIME_CHEAT )
			{
				float tAlpha = 1.0f;

				m_Timer ++;

				tAlpha = 1.0f - 0.1f * m_Timer;
				m_UILoading.alpha = tAlpha;

				if( tAlpha < 0.0f )
				{
					m_UILoading.gameObject.SetActive(false);
				}
			}
			
			#region 
			if( DEF.gBACKKEY )
			{
				DEF.gBACKKEY = false;
			}
			#endregion
		}
		//***********************
		// 서버 지연 시간 체크
		//***********************
		DEF.gClientFrame += Time.deltaTime;
		// At most one 100 ms step is taken per frame, and the remainder is carried in
		// gClientFrame; for example, a deltaTime of 0.25 s gives one step and leaves 0.15 for the
		// next frame.
		if( DEF.gClientFrame > 0.1f )
		{
			// A server time of 0 or less means none has been received yet, so it is not advanced.
			if( DEF.gServerTime > 0)
			{
				DEF.gServerTime += 100;
			}
			DEF.gClientFrame -= 0.1f;
			//
			tIngTime += 100;
			tServerTime += 100;
		}

		// After 1,860,500 ms of steps (31 min 0.5 s) a new stop check runs; after 3,600,000 ms
		// (one hour), counted separately below, a new server time fetch runs.
		if( tIngTime > (31 * 60 * 1000 + 500 ) )
		{
			tIngTime = 0;
			StartCheckServerState();
		}

		if( tServerTime > (60 * 60 * 1000 ) )
		{
			tServerTime = 0;
			getServerTime();
		}
	}

	//***********************
	// 종료시 
	//***********************
	private void OnApplicationPause( bool pauseStatus )
	{
		// Pausing saves both data sets. Resuming reruns CheckStart, which shows the overlay again
		// on Android and repeats both server requests.
		if (pauseStatus) 
		{
			DEF.SAVE();
			DEF.SAVE_DEVICE();
			DEF.DEBUG( "MyCheckTimeCheat Pause" );
		} else {
			CheckStart();
		}
	}
	
	//****************************************************************
	// 서버 시간 
	//****************************************************************
	private IEnumerator POPWait()
	{
		// Polls m_Wait every 0.1 s and closes the popup once it turns false.
		m_POPWait.Play();

		do
		{
			yield return new WaitForSeconds( 0.1f );
		}while( m_Wait );
		m_POPWait.OnClick_Close();
		yield return null;
	}
	public bool IsNetwork()
	{
		if( m_POPWait.gameObject.activeSelf )
		{
			return true;
		}
		return false;
	}
	public void getServerTime()
	{
		StartCoroutine( getServerTimeCoroutine() );
	}
    
	private IEnumerator getServerTimeCoroutine()
	{
        // 서버 시간 
		m_POPWait.Play();
        
        // Posts page=sc_servertime and polls each frame, giving up after 5 s of accumulated frame
        // time.
        WWWForm form = new WWWForm();
		form.AddField("page", "sc_servertime");
        WWW www = new WWW(RootInit.SERVER_URL, form);
        
        float timer = 0.0f;
        float timeOut = 5.0f;
        bool failed = false;
        
        while (!www. isDone)
        {
            if( timer > timeOut )
            {
                failed = true;
                break;
            }
            
            timer += Time.deltaTime;
            
            yield return null;
        }
        
        if (  !failed && string. IsNullOrEmpty(www.error))
        {
            Debug.Log( www.text );
            // A reply of 30 or more characters, or one that is not a number, is treated as not a
            // time value, such as an error page, and shows the network notice below.
            long tParsed;
            if( www.text.Length < 30 && long.TryParse( www.text, out tParsed ) )
            {
                DEF.gServerTime = tParsed;
                DEF.gClientFrame = 0.0f;
                MyCheckTimeCheat.SERVERSTOP = false;
            }else{
                Debug.Log("Network Not Connect!!");
                m_UINetwork.gameObject.SetActive( true );
                MyCheckTimeCheat.SERVERSTOP = true;
            }
        }else{
            // After a failed or timed-out request, a second fixed URL is fetched with the same 5 s
            // limit to tell a missing connection from a server fault. Both outcomes still show the
            // network notice and set SERVERSTOP.
            WWW ReWww = new WWW ("http://www.google.com");
            
            timer = 0.0f;
            timeOut = 5.0f;
            failed = false;
            while (!ReWww. isDone)
            {
                if( timer > timeOut )
                {
                    failed = true;
                    break;
                }
                
                timer += Time.deltaTime;
                
                yield return null;
            }
            
            if(  failed || !string. IsNullOrEmpty(ReWww.error) )
            {
                Debug.Log("Network Not Connect!!");
                m_UINetwork.gameObject.SetActive( true );
                MyCheckTimeCheat.SERVERSTOP = true;
            }else{
                Debug.Log("[CHECK] CashKnight ServerError But Network OK!!");
                DEF.gClientFrame = 0.0f;
                //
                m_UINetwork.gameObject.SetActive( true );
                MyCheckTimeCheat.SERVERSTOP = true;
            }
        }   
		m_POPWait.OnClick_Close();
		yield return null;
	}
    
	//****************************************************************
	// ANDROID CALL JAVA
	//****************************************************************
	private void CheckTimeCheat( string nVersion )
	{
		Debug.Log( "[ UNITY ] ##### CheckTimeCheat #####" );

		// While the alert is visible every result is ignored, so a CHEAT result keeps the alert
		// up. Any other result clears DETECT_TIME_CHEAT, which lets Update fade the overlay.
		if( !m_UIAlert.gameObject.activeSelf )
		{
			if( nVersion.Equals( "CHEAT" ) )
			{
				m_UIAlert.gameObject.SetActive( true );
				Debug.Log( "[ UNITY ] ##### Result[CHEAT] DETECT #####" );
			}else{
				DETECT_TIME_CHEAT = false;
				// DETECT_TIME_CHEAT 여기를 체크하면 됨 
			}
		}
	}
	private void StartCheckServerState()
	{
		WWWForm sForm = new WWWForm();
		sForm.AddField ("page", "sc_admin_checkstop_ver2");
		sForm.AddField ("package", DEF_DEVICE.gPackage );
		sForm.AddField ("id", DEF.gRankingID);
		sForm.AddField ("versioncode", DEF_DEVICE.gVERSION_CODE);
		sForm.AddField ("dungeon", DEF.gDungeon1LV.ToString());
		sForm.AddField ("ruby", DEF.Ruby.ToString()); 
		sForm.AddField ("soul", DEF.Soul.ToString());
		sForm.AddField ("cash", DEF.Cash.ToString());
		sForm.AddField ("beststage", DEF.gNewBestStage.ToString());
		sForm.AddField ("bestsword", DEF.gBestSword.ToString());
		sForm.AddField ("market", RootInit.MARKET);		// get/gp/onestore/suntown
		sForm.AddField ("language", RootInit.LANGUAGE);
		//
		WWW s_WWW = new WWW (RootInit.SERVER_URL, sForm);
		StartCoroutine(CheckServerState( s_WWW ));
	}
	private IEnumerator CheckServerState( WWW www )
	{
		yield return www;
		
		// A reply of stop$ followed by text shows the stop notice with the text after the
		// 5-character prefix; for example, stop$abc shows abc.
		if (www.text.StartsWith ("stop$")) 
		{
			Debug.Log("######################## SERVER STOP !!");
			m_UIServerStop.gameObject.SetActive( true );
			m_UIServerStopTime.text = www.text.Remove(0,5);
			MyCheckTimeCheat.SERVERSTOP = true;
		} else if (www.error != null) {
			if( www.error.StartsWith( "Could not resolve host" ) )
			{
				Debug.Log("Network Not Connect!! " + www.error );
				m_UINetwork.gameObject.SetActive( true );
				MyCheckTimeCheat.SERVERSTOP = true;
			}
		} else {
			MyCheckTimeCheat.SERVERSTOP = false;
		}
		yield return null;
	}

	public long getTimeBase()
	{
		
		// StartCoroutine runs POPWait up to its first wait straight away, so the popup opens
		// before the request starts.
		m_Wait = true;
		StartCoroutine( POPWait() );

		WWWForm tS_Form = new WWWForm();
		tS_Form.AddField( "page", "sc_servertime_daybase" );
		WWW tServer = new WWW (RootInit.SERVER_URL, tS_Form);
		
		// Spins on isDone, blocking the caller until the reply arrives. POPWait resumes only
		// afterwards and then finds m_Wait already false.
		do
		{
		}while( !tServer.isDone );

		m_Wait = false;

		long tParsed;
		// Success needs no error, a reply under 30 characters, and a number. Anything else returns
		// -1, sets SERVERSTOP and shows the network notice.
		if( tServer.error == null && tServer.text.Length < 30 && long.TryParse( tServer.text, out tParsed ) )
		{
			MyCheckTimeCheat.SERVERSTOP = false;
			DEF.gServerTimeBase = tParsed;		// 초단위
			return DEF.gServerTimeBase;
		}
		MyCheckTimeCheat.SERVERSTOP = true;
		//
		m_UINetwork.gameObject.SetActive( true );
		//
		return -1;
	}

	public long getTime()
	{
		m_Wait = true;
		StartCoroutine( POPWait() );
		
		WWWForm tS_Form = new WWWForm();
		tS_Form.AddField( "page", "sc_servertime" );
		WWW tServer = new WWW (RootInit.SERVER_URL, tS_Form);
		
		do
		{
		}while( !tServer.isDone );
		
		m_Wait = false;
		
		// Same flow as getTimeBase but against sc_servertime. A non-numeric reply throws inside
		// Convert.ToInt64, is caught, and falls through to the -1 path, as does a reply of 30 or
		// more characters.
		if( tServer.error == null )
		{
			try {
				if( tServer.text.Length < 30 )
				{
				DEF.gServerTime = Convert.ToInt64( tServer.text );
				DEF.gClientFrame = 0.0f;
				MyCheckTimeCheat.SERVERSTOP = false;
				return DEF.gServerTime;
				}
			} catch (Exception) { }
		}
		MyCheckTimeCheat.SERVERSTOP = true;
		//
		m_UINetwork.gameObject.SetActive( true );
		//
		return -1;
	}
}

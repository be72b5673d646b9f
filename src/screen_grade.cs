/*
 * Drives the opening title screen. Awake sets the language and globals, starts the Facebook SDK,
 * initializes the story component, picks the localized title sprite and starts a connectivity
 * check. Update fades the title in over 50 frames, calls MyGameCenter.InitGameCenter on frame 49
 * outside the editor, then, once five seconds have elapsed, fades the title out over 50 frames and
 * hands off to the story. In parallel, a coroutine chain tests connectivity, retries once, then
 * posts device and version details to the game server and parses its '#'-separated reply into
 * global update, server-time and ad settings.
 */
using UnityEngine;
using System.Collections;
using Facebook.Unity;

public class screen_grade : MonoBehaviour 
{
	UISprite	m_UIGrade;
    Story       m_UIStory;

    GameObject  m_UINetwork;

    /// <summary>
    /// Progress text is appended here throughout startup, so it must be assigned in the scene
    /// before Awake runs.
    /// </summary>
    public UILabel m_UIDebug;

    /// <summary>
    /// Seconds since startup; the fade-out waits until this passes five.
    /// </summary>
    float       m_Frame     = 0.0f;
	/// <summary>
	/// Frame counters for the fade-in and the fade-out.
	/// </summary>
	int			m_Timer		= 0;
	int			m_OutTimer	= 0;

    /// <summary>
    /// Count of connectivity retries; only one retry is made.
    /// </summary>
    int         m_RetryConnect = 0;

    /// <summary>
    /// If the SDK is already initialized, Awake only signals app activation; otherwise InitCallback
    /// does that once init completes. The story is initialized here so it is ready before Update
    /// calls DoAfterGrade on it.
    /// </summary>
    void Awake()
    {
        this.gameObject.SetActive( true );
        RootInit.LANGUAGE = DEF.GetLanguage();
        GLOBAL.Init();

        m_UINetwork = transform.Find( "pop_block" ).gameObject;

        if ( FB.IsInitialized == false )
        {
            m_UIDebug.text = "FB Init Start";
            FB.Init(InitCallback, OnHideUnity, null);
        }
        else
        {
            m_UIDebug.text = "FB Active";
            FB.ActivateApp();
        }

        m_UIDebug.text += "Init 1\n";

        m_UIStory = GameObject.Find( "UI Root" ).transform.Find( "Camera" ).Find( "Story" ).GetComponent< Story >();
        m_UIDebug.text += "Init 2\n";

        m_UIStory.Init();
        m_UIDebug.text += "Init 3\n";

		m_UIGrade = transform.Find( "grade" ).GetComponent<UISprite>();
		m_UIGrade.alpha = 0.0f;

        m_UIDebug.text += "Init CheckUpdateInfo Start\n";

        CheckUpdateInfo();
        m_UIDebug.text += "Init CheckUpdateInfo End\n";
        
        m_UIDebug.text += "Init 4\n";

        m_UIDebug.text += "Init 5\n";

        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Picks the Korean or English title art, sizes it to its pixel dimensions, then scales it
        // to 70%.
        if ( RootInit.LANGUAGE == "Korean" )
        {
            transform.Find( "grade" ).GetComponent<UISprite>().spriteName = "title_0";
        }
        else
        {
            transform.Find("grade").GetComponent<UISprite>().spriteName = "title_0_en";
        }
        transform.Find("grade").GetComponent<UISprite>().MakePixelPerfect();
        transform.Find("grade").transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
    } 

    private void InitCallback()
    {
        if (FB.IsInitialized)
        {
            // Signal an app activation App Event
            FB.ActivateApp();
        }
        else
        {
            Debug.Log( "################ Failed to Initialize the Facebook SDK ################" );
        }
    }

    private void OnHideUnity(bool isGameShown)
    {
    }

    /// <summary>
    /// Frames 1 to 50 fade the title in by 0.02 each, reaching alpha 1 at frame 50. On frame 49,
    /// login starts on devices; in the editor that frame just returns. After that, nothing happens
    /// until five seconds have elapsed. The fade-out then sets alpha to 1 - 0.02 n, reaching 0 at n
    /// = 50. On the next frame the object deactivates, which stops Update, so DoAfterGrade runs
    /// once.
    /// </summary>
    void Update()
    {
        m_Frame += Time.deltaTime;

        m_Timer++;
		if ( m_Timer <= 50 )
		{
			float Percent = (float)m_Timer * 0.02f;
			m_UIGrade.alpha = Percent;

			if ( m_Timer == 49 )
			{
                if ( Application.platform == RuntimePlatform.OSXEditor || 
                     Application.platform == RuntimePlatform.WindowsEditor )
                {
                    m_UIDebug.text += "GameCenter Login Start\n";
                    return;
                }
                
                m_UIDebug.text += "GameCenter Login Start\n";
                MyGameCenter.InitGameCenter();
                m_UIDebug.text += "GameCenter Login End\n";
			}
		}
        else if ( m_Frame > 5.0f )
        {
            
            m_OutTimer++;
            m_UIDebug.text += " " + m_OutTimer;
			if ( m_OutTimer <= 50 )
			{
				float Percent = 1.0f - ( (float)m_OutTimer * 0.02f );
				m_UIGrade.alpha = Percent;
			}
			else
			{
                this.gameObject.SetActive( false );
                m_UIDebug.text += "\nStory";
				m_UIStory.DoAfterGrade();
			}
        }
    }

    /// <summary>
    /// Starts the startup network chain by requesting a public page to test connectivity.
    /// </summary>
    public void CheckUpdateInfo()
    {   
        WWW www = new WWW("https://www.google.com");
        StartCoroutine(CheckUpdateInfoStart(www));
    }

    /// <summary>
    /// On failure, waits three seconds and retries once with a fresh request to the same address; a
    /// second failure ends the chain. On success, waits one second and posts the package, version,
    /// purchase total, ranking id, market and system language to the game server. On iPhone and in
    /// the Windows editor, the package and version globals are overwritten first.
    /// </summary>
    IEnumerator CheckUpdateInfoStart(WWW www)
    {
        yield return www;
        if (www.error != null)
        {
            print("faild to connect to internet, trying after 2 seconds.");
            if (m_RetryConnect == 0)
            {
                yield return new WaitForSeconds(3f);
                m_RetryConnect = 1;
                StartCoroutine(CheckUpdateInfoStart(new WWW(www.url)));
                yield return null;
            }
            else
            {

                yield return null;
            }
        }
        else
        {   
            DEF.DEBUG("screen_grade Market : " + RootInit.MARKET);
            yield return new WaitForSeconds(1f);
            
	        WWWForm form = new WWWForm();
            form.AddField( "page", "sc_version5" );

            if ( Application.platform == RuntimePlatform.IPhonePlayer ||
                 Application.platform == RuntimePlatform.WindowsEditor )
            {
                DEF_DEVICE.gPackage = "com.velmebex.freecashknight";
                DEF_DEVICE.gVERSION_CODE = RootInit.MARKET_APPLE_VER;
                DEF_DEVICE.gVERSION_NAME = RootInit.MARKET_APPLE_VER_NAME;
            }

            form.AddField( "package", DEF_DEVICE.gPackage );
            form.AddField( "version", DEF_DEVICE.gVERSION_CODE );
            form.AddField( "purchase", DEF.gPurchaseMoney.ToString() );
            form.AddField("id", DEF.gRankingID);
			form.AddField( "market", RootInit.MARKET );
			form.AddField( "language", Application.systemLanguage.ToString() );
            StartCoroutine(CheckUpdateInfoWaitForRequest( new WWW( RootInit.SERVER_URL, form ) ));
            yield return null;
        }
    }

    /// <summary>
    /// Parses the reply as '#'-separated fields: 1 and 2 are the forced-update code and name, 4 and
    /// 5 the current-update code and name, 6 the server time and 7 a text value; fields 0 and 3 are
    /// not read. A malformed number or a missing field throws and ends the coroutine. Field 8, when
    /// present, holds six '/'-separated ad values, three for the gift field and three for the shop.
    /// </summary>
    IEnumerator CheckUpdateInfoWaitForRequest(WWW www)
    {
        yield return www;

        DEF.DEBUG(" ############ UPGRADE INFO ############ : " + www.text );
        if (www.error == null)
        {
            string[] Meg = www.text.Split('#');
            DEF_DEVICE.gForceUpdateCode = int.Parse(Meg[1]);
            DEF_DEVICE.gForceUpdateCodeName = Meg[2];

            DEF_DEVICE.gNowUpdateCode = int.Parse(Meg[4]);
            DEF_DEVICE.gNowUpdateCodeName = Meg[5];
    		DEF.gServerTime = long.Parse(Meg[6]);
    		DEF.gCafe = Meg[7];
            if (Meg.Length > 8)
            {
                string[] ADMOB = Meg[8].Split('/');
                field_gift.gADMOB_PlayCount = int.Parse(ADMOB[0]);
                field_gift.gADMOB_TapCount = int.Parse(ADMOB[1]);
                field_gift.gADMOB_Show = int.Parse(ADMOB[2]);

                page_shop.gADMOB_PlayCount = int.Parse(ADMOB[3]);
                page_shop.gADMOB_TapCount = int.Parse(ADMOB[4]);
                page_shop.gADMOB_Show = int.Parse(ADMOB[5]);
                
                DEF.DEBUG(" ## tADMOB INFO ## : " + Meg[7] + " / " + ADMOB.Length);

                // Show values below 1 are raised to 1, so 0 or -3 becomes 1.
                page_shop.gADMOB_Show = page_shop.gADMOB_Show <= 0 ? 1 : page_shop.gADMOB_Show;
                field_gift.gADMOB_Show = field_gift.gADMOB_Show <= 0 ? 1 : field_gift.gADMOB_Show;

                // Field 9 sets the event URL only when it carries the expected prefix, which is
                // stripped.
                if (Meg.Length > 9)
                {
                    if (Meg[9].StartsWith("EVENT_IOS_VIP_FREE$"))
                    {
                        go_ios_vipversion.gUrlVIPEvent = Meg[9].Replace("EVENT_IOS_VIP_FREE$", string.Empty);
                    }
                }
            }
        }
        else
        {
            // A failed request shows the blocking network panel.
            m_UINetwork.gameObject.SetActive( true );
        }
        
    	yield return null;
    }
}

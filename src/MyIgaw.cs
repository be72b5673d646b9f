/*
 * Drives the IGAWorks Android plugin for sessions, coupons and offerwall rewards through a lazily
 * created singleton. The plugin is started either by the static Init, for one package name only,
 * or on first coupon use. InitIGAW then sets the user id and assigns this object's handlers to the
 * plugin callbacks. A reward refresh clears four parallel tables and requests pending rewards.
 * Each reward is recorded at m_Offset, posted to the server as READY and confirmed to the plugin,
 * and the confirmation callback finds it by key and posts FINISH. Coupon outcomes go into static
 * fields of pop_coupon.
 */
using UnityEngine;
using System.Runtime.InteropServices;    // IOS
using System.Collections;
using IgaworksUnityAOS;

public class MyIgaw : MonoBehaviour
{
    private static MyIgaw _instance = null;

    /// <summary>
    /// This is set once the plugin has been started. Awake reads it, so on the Init path the
    /// handlers are registered only for a MyIgaw created after Init.
    /// </summary>
    public static bool gInitIGAW = false;

    /// <summary>
    /// This is the next free slot in the four tables below. It rises by one per recorded reward,
    /// and only RefreshReward resets it to 0. More than 100 rewards between refreshes would index
    /// past the arrays.
    /// </summary>
    private int m_Offset = 0;
    /// <summary>
    /// The tables are parallel: one index holds a reward's count, campaign name, campaign key and
    /// reward key. m_KeyList entries start as null, and only RefreshReward fills them with empty
    /// strings. The key searches need those strings before they call Equals.
    /// </summary>
    private int [] m_RewardList   = new int[100];
    private string[] m_CampaignName = new string[100];
    private string[] m_CampaignKey  = new string[100];
    private string[] m_KeyList      = new string[100];

    public static MyIgaw GetInstance()
    {
        if( _instance == null )
        {
            GameObject mMyIAP = new GameObject("MyIgaw");
            _instance = mMyIAP.AddComponent<MyIgaw>();
        }

        return _instance;
    }

    public static void Log_First(string nLog)
    {
    }

    public static void Log_Retention(string nLog)
    {
    }

    public static void SetPushTarget(string nText, int nCount)
    {   
    }

    public static void LoadNoticePOP()
    {
    }

    public static void ShowNoicePOP()
    {
    }

    public void SendLocalPush(int nSendSecond, string nMessage, bool nTest, int nNum)
    {
    }

    public void mOnBtnClickListener(bool finish) {
		Debug.Log("mOnBtnClickListener event received : " + finish);
		// Only a true argument quits; false is just logged.
		if(finish) {
			Application.Quit();
		}
	}

    public void OnClick_Open_Offerwall()
    {
        if( Application.platform == RuntimePlatform.Android )
        {
        }
    }

    public void Coupon_Summit( string nCoupon )
    {
        if( Application.platform == RuntimePlatform.Android )
        {
            // This starts the plugin if Init has not done so. It registers the handlers directly,
            // because this instance's Awake has already run.
            if( gInitIGAW == false )
            {
                gInitIGAW = true;
                Debug.Log ("############################# IGWARKS InitPlugin() #############################");
                IgaworksUnityPluginAOS.InitPlugin();
                IgaworksUnityPluginAOS.Common.startApplication();
                InitIGAW();
            }

            Debug.Log ("############################### setUserId #################");
            // The coupon is checked under DEF.gRankingID. Its outcome arrives through
            // mOnSendCouponSucceed or mOnSendCouponFailed.
            IgaworksUnityPluginAOS.Common.setUserId( DEF.gRankingID );
            Debug.Log ("############################### checkCoupon #################");
            IgaworksUnityPluginAOS.Coupon.checkCoupon(nCoupon);
        }
    }

    public static void Init()
    {
        // This starts the plugin and a session but registers no handlers; that happens in Awake of
        // a MyIgaw created afterwards.
        if( Application.platform == RuntimePlatform.Android && DEF_DEVICE.gPackage == "com.velmebex.tstorecashknight" )
        {
            gInitIGAW = true;
            Debug.Log ("############################# IGWARKS InitPlugin() #############################");
            IgaworksUnityPluginAOS.InitPlugin();
            IgaworksUnityPluginAOS.Common.startApplication();
            StartSession();
        }
    }

    void Awake()
    {
        if( Application.platform == RuntimePlatform.Android )
        {
            if( gInitIGAW == true ) InitIGAW();
        }
    }

    void InitIGAW ()
    {
        Debug.Log ("############################# IGWARKS InitIGAW() #############################");

        string deviceId = SystemInfo.deviceUniqueIdentifier;
        // A ranking id shorter than three characters is replaced by "1" followed by the device
        // identifier.
        if( DEF.gRankingID.Length < 3 )
        {
            IgaworksUnityPluginAOS.Common.setUserId ("1" + deviceId );
        }
        else
        {
            IgaworksUnityPluginAOS.Common.setUserId ( DEF.gRankingID );
        }

        IgaworksUnityPluginAOS.Common.setClientRewardEventListener();
        IgaworksUnityPluginAOS.Adpopcorn.setAdpopcornOfferwallEventListener();

        // 클라이언트 리워드 이벤트 리스너
        IgaworksUnityPluginAOS.OnGetRewardInfo = mOnGetRewardInfo;
        IgaworksUnityPluginAOS.OnDidGiveRewardItemRequestResult = mOnDidGiveRewardItemRequestResult;

        IgaworksUnityPluginAOS.Adpopcorn.setAdpopcornOfferwallEventListener();
        IgaworksUnityPluginAOS.OnClosedOfferwallPage = mOnClosedOfferwallPage;
        IgaworksUnityPluginAOS.OnSendCouponSucceed = mOnSendCouponSucceed;
        IgaworksUnityPluginAOS.OnSendCouponFailed = mOnSendCouponFailed;
    }

    void Start ()
    {
    }

    void OnApplicationPause(bool pauseStatus) 
    {
        if( Application.platform == RuntimePlatform.Android )
        {
            // Pausing ends the tracking session and resuming starts one. Both calls do nothing
            // unless the app is on Android with the package name that Init checks.
            if (pauseStatus) 
            {		
                EndSession();
            }
            else 
            {	
                StartSession();
            }
        }
    }

    public static void StartSession() 
    {
        if( Application.platform == RuntimePlatform.Android && DEF_DEVICE.gPackage == "com.velmebex.tstorecashknight" )
        {
            IgaworksUnityPluginAOS.Common.startSession();
        }
    }

    public static void EndSession() 
    {
        if( Application.platform == RuntimePlatform.Android && DEF_DEVICE.gPackage == "com.velmebex.tstorecashknight" )
        {
            IgaworksUnityPluginAOS.Common.endSession();
        }
    }

    public void RefreshReward()
    {
        // This requires the shop page under UI Root/screen_game/page_shop, and ShowAlert later
        // clears its loading state.
        GameObject.Find ("UI Root").transform.Find ("screen_game").Find("page_shop").GetComponent<page_shop>().OnRewardLoading();

        // Clearing the keys before requesting pending rewards lets previously seen keys be
        // accepted again. m_RewardList is not cleared, but it is only read through a matching key.
        for (int idx = 0; idx < m_KeyList.Length; idx++)
        {
            m_KeyList[idx]     = string.Empty;
            m_CampaignName[idx] = string.Empty;
            m_CampaignKey[idx]  = string.Empty;
        }
        m_Offset = 0;

        IgaworksUnityPluginAOS.Common.getClientPendingRewardItems();
        StartCoroutine( ShowAlert() );
    }

    private IEnumerator ShowAlert()
    {
        // This is a fixed two-second wait that is not tied to the reward callbacks, so rewards
        // arriving later are not reflected in this refresh.
        yield return new WaitForSeconds(2.0f); 

        GameObject.Find ("UI Root").transform.Find ("screen_game").Find("page_field").GetComponent<page_field>().RefreshGift();
        GameObject.Find ("UI Root").transform.Find ("screen_game").Find("page_shop").GetComponent<page_shop>().OffRewardLoading();

        yield return null;
    }

    void mOnClosedOfferwallPage()
    {
        DEF.DEBUG ("OFFERWALL CLOSE");
        // Closing the offerwall opens the alert popup and starts a reward refresh.
        GameObject.Find ("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().Open ("alert_tnk_alert");
        RefreshReward();
    }

    void mOnGetRewardInfo(string campaignkey, string campaignname,string quantity,string cv,string rewardkey)
    {
        string hCampaignkey  = campaignkey;
        string hCampaignname = campaignname;
        string hQuantity     = quantity;

        // int.Parse throws on a non-numeric quantity. Zero or negative counts are ignored, and
        // nothing is sent back to the plugin.
        int nRewardCount = int.Parse (hQuantity);
        if (nRewardCount > 0) 
        {
            // 중복키 테스트
            for (int idx = 0; idx < m_KeyList.Length; idx++)
            {
                // A key already in the table is skipped, so a repeated delivery before its finish
                // is not posted twice. Once finished, its slot is emptied and the same key would
                // be accepted again.
                if( m_KeyList[idx].Equals(rewardkey) == true)
                {
                    DEF.DEBUG("############ DUPLICATE!! ############");
                    return;
                }
            }

            DEF.DEBUG ("########################");
            DEF.DEBUG (" OFFERWALL SUCCESS : JEWEL " + nRewardCount);
            DEF.DEBUG (" OFFERWALL SUCCESS : KEY " + rewardkey);
            DEF.DEBUG (" OFFERWALL SUCCESS : NAME " + campaignname);
            DEF.DEBUG ("########################");

            // The reward is recorded before the server post so that the later confirmation can
            // find its count by key.
            m_KeyList[m_Offset] = rewardkey;
            m_RewardList[m_Offset] = nRewardCount;
            m_CampaignName[m_Offset] = campaignname;
            m_CampaignKey[m_Offset]  = campaignkey;

            WWWForm www_form = new WWWForm ();     
            www_form.AddField ("page", "check_igaw" );
            www_form.AddField ("id", DEF.gRankingID );
            www_form.AddField ("key", rewardkey );
            if( m_CampaignName[m_Offset] == null ) www_form.AddField ("campaignname", string.Empty);
            else                                  www_form.AddField ("campaignname", m_CampaignName[m_Offset] );
            www_form.AddField ("count", nRewardCount );
            if( m_CampaignKey[m_Offset] == null ) www_form.AddField ("campaignkey", string.Empty);
            else                              www_form.AddField ("campaignkey", m_CampaignKey[m_Offset] );
            www_form.AddField ("mode", "READY" );
            // This blocks until the READY post completes. The response is not read, and the offset
            // advance and plugin confirmation happen whatever the server said.
            WWW www = new WWW(RootInit.SERVER_URL, www_form);
            while (www.isDone == false)
            ;
            m_Offset++;
            IgaworksUnityPluginAOS.Common.didGiveRewardItem( cv, rewardkey );
        }
    }

    void mOnDidGiveRewardItemRequestResult(bool isSuccess, string rewardkey)
    {
        if(isSuccess)
        {
            DEF.DEBUG ("############################### OFFERWALL FINAL : " + rewardkey);
            int nRewardCount = 0;
            int rIdx         = 0;
            // The loop takes the first slot whose key matches, empties that key so it cannot be
            // finished twice, and reads its count. With no match, the count stays 0 and no FINISH
            // is posted.
            for (int idx = 0; idx < m_KeyList.Length; idx++)
            {
                if( m_KeyList[idx].Equals(rewardkey) == true)
                {
                    rIdx = idx;
                    m_KeyList[idx] = string.Empty;
                    nRewardCount = m_RewardList[idx];
                    break;
                }
            }

            if(nRewardCount > 0)
            {
                DEF.DEBUG ("############################### OFFERWALL NAME : " + m_CampaignName[rIdx]);
                DEF.DEBUG ("############################### OFFERWALL NAME_KEY : " + m_CampaignKey[rIdx]);
                DEF.DEBUG ("############################### OFFERWALL FINAL SUCCESS : " + nRewardCount);

                WWWForm www_form = new WWWForm ();     
                www_form.AddField ("page", "check_igaw" );
                www_form.AddField ("id", DEF.gRankingID );
                www_form.AddField ("key", rewardkey );
                if( m_CampaignName[rIdx] == null ) www_form.AddField ("campaignname", string.Empty);
                else                           www_form.AddField ("campaignname", m_CampaignName[rIdx] );
                www_form.AddField ("count", nRewardCount );
                if( m_CampaignKey[rIdx] == null ) www_form.AddField ("campaignkey", string.Empty);
                else                          www_form.AddField ("campaignkey", m_CampaignKey[rIdx] );
                www_form.AddField ("mode", "FINISH" );
                // This blocks until the FINISH post completes; the response is not read.
                WWW www = new WWW(RootInit.SERVER_URL, www_form);
                while (www.isDone == false)
                ;
            }
        }
        else
        {
            DEF.DEBUG ("############################### OFFERWALL FINAL FAIL !!!!!!!! ");
        }
    }

    public void OnClick_Coupon()
    {
		IgaworksUnityPluginAOS.Coupon.showCouponDialog(true);
    }

    /// <summary>
    /// The quantity becomes the popup's success text and the item name its icon; itemKey is only
    /// logged.
    /// </summary>
    void mOnSendCouponSucceed(string msg, int itemKey, string itemName, long quantity)
    {
        DEF.DEBUG(" IGAWORKS COUPON SUCCESS : " + msg + "][" + itemKey + "][" +itemName + "][" +quantity + "]");
        pop_coupon.gSuccessMsg = quantity.ToString();
        pop_coupon.gSuccessIcon = itemName;
    }

    void mOnSendCouponFailed(string msg)
    {
        DEF.DEBUG(" IGAWORKS COUPON FAIL : " + msg);
        pop_coupon.gFailMsg = msg;
    }

    void IgaworksCouponValidationDidComplete(string result)
    {
        // The result is expected as "code,message". "0,Expired" sets gFailMsg to "Expired", while
        // "200,OK" stores "200" as the success icon and "OK" as the message. A result without a
        // comma throws at the log line when resultType[1] is read.
        string[] resultType = result.Split(',');

        // resultType[0] :     "0"은 실패 200 성공
        // resultType[1] :     에러메시지
		Debug.Log ("MyIgaw : HandleIgaworksCouponValidationDidComplete " + resultType[0] + ", " + resultType[1] );

        if( resultType[0].Equals("0") == true )
        {
            pop_coupon.gFailMsg = resultType[1];
        }
        else
        {
            pop_coupon.gSuccessIcon = resultType[0];
            pop_coupon.gSuccessMsg = resultType[1];
        }
    
    }
}

#define TNKAD_ENABLE_TNKPLUGIN
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using TnkAd;
using MiniJSON;
using LitJson;

/// <summary>
/// Init, the offerwall and ActionComplete run only on Android. Awake returns early on other
/// platforms.
/// </summary>
public class MyTnk : MonoBehaviour
{
	public static int m_Exchange = 0;


	bool gOfferwall = false;
	
    public static void LoadVideo()
    {
        Debug.Log("TnkAD LoadVideo");

        // VIDEO_REWARD = Adboard에서 생성한 키워드.MyTnk_Handler는 비디오 동영상 보기가 끝났을 때 유저에게 보상을 부여하기 위해서 필요한 핸들러
        TnkAd.Plugin.Instance.prepareVideoAd("VIDEO_REWARD", "MyTnk_Handler");
    }

    /// <summary>
    /// If no video is ready, this returns false and starts loading one, so a later call can
    /// succeed.
    /// </summary>
    public static bool ShoeVideo()
    {
        if (TnkAd.Plugin.Instance.hasVideoAd("VIDEO_REWARD"))
        {
            Debug.Log("TnkAD ShoeVideo Success");
            TnkAd.Plugin.Instance.showVideoAd("VIDEO_REWARD");
            return true;
        }
        else
        {
            Debug.Log("TnkAD ShoeVideo Fail So Load");
            LoadVideo();
        }

        return false;
    }
	
	/// <summary>
	/// A CPC interstitial is prepared and shown in the same call.
	/// </summary>
	public static void ShowInterstitialAd()
    {
        // Adboard에서 생성한 전면 광고 프로모션 중에서 cpc 프로모션을 랜덤하게 하나 준비
        TnkAd.Plugin.Instance.prepareInterstitialAdForCPC();
        TnkAd.Plugin.Instance.showInterstitialAd();
    }
	

    public static void ActionComplete()
    {
        // Android에만 구현되어 있습니다. iOS는 Stub으로 빈 함수지만 빌드를 위해서 정의해야 합니다.
        if (Application.platform != RuntimePlatform.Android)
            return; // Android

        Debug.Log("---------- Tnk ActionComplete ---------- ");

        TnkAd.Plugin.Instance.actionCompleted();
    }
    
    public void OnClick_Open_Offerwall()
    {
        // Android에만 구현되어 있습니다. iOS는 Stub으로 빈 함수지만 빌드를 위해서 정의해야 합니다.
        if (Application.platform != RuntimePlatform.Android)
            return; // Android

        // A ranking ID of at least two characters is required because it becomes the TnkAd user
        // name. Without one, the player is asked to set it.
        if (DEF.gRankingID.Length > 1)
        {
            Debug.Log("offerwakk 1");
            TnkAd.Plugin.Instance.setUserName(DEF.gRankingID);
            Debug.Log("offerwakk 2");
            TnkAd.Plugin.Instance.popupAdList("Free Free Free!", "MyTnk_Handler");
            Debug.Log("offerwakk 3");

            // This makes the next return to the foreground query points once.
            gOfferwall = true;

            StartCoroutine(ShowAlert());
        }
        else
        {
            GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().Open("alert_need_rankid");
        }
    }

    /// <summary>
    /// While the offerwall opens, this waits one second, then opens the notice and refreshes the
    /// gift display.
    /// </summary>
    IEnumerator ShowAlert()
    {
        yield return new WaitForSeconds(1.0f);

        Debug.Log("offerwakk 4");
        GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>().Open("alert_tnk_alert");
        GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>().RefreshGift();
        Debug.Log("offerwakk 5");

        yield return null;
    }    


	
	// Use this for initialization
	void Awake () 
	{
        if (Application.platform != RuntimePlatform.Android) return;

        string deviceID  = SystemInfo.deviceUniqueIdentifier;

        TnkAd.Plugin.Instance.initInstance();

        TnkAd.Plugin.Instance.applicationStarted();




        // 비디오 다시보기 닫기 버튼을 숨깁니다.
        TnkAd.Plugin.Instance.showVideoCloseButton(false);

        // A video is loaded at start so the first ShoeVideo call can succeed.
        LoadVideo();
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            DEF.DEBUG("go to Background");
        }
        else
        {
            DEF.DEBUG("go to Foreground");

            if (gOfferwall)
            {
                gOfferwall = false;
                DEF.DEBUG("TNK_CHECK_REWARD");
                TnkAd.Plugin.Instance.queryPoint("MyTnk_Handler");
            }
        }
    }
}
/// <summary>
/// The TnkAd calls name this class as "MyTnk_Handler", so renaming it breaks callback routing.
/// </summary>
public class MyTnk_Handler : TnkAd.EventHandler
{
    int m_Cash = 0;


    // 오퍼월 등에 사용자가 참여 했을 때 동작 하는 Callback 등록 (조회해서 주는 것 - 모바일 오퍼월 다이렉트)
    public override void onReturnQueryPoint(int point)
    {
        DEF.DEBUG("###############################");
        DEF.DEBUG("OFFERWALL SUCCESS : JEWEL " + point);
        DEF.DEBUG("###############################");
    }
    
    // 오퍼월 등에 사용자가 최종으로 보상을 확정 했을 때 동작 하는 Callback 등록 (회수: Push WorkOffResult - 모바일 오퍼월 다이렉트)
    // 이 메서드는 Adboard 에서 오퍼월 등의 광고가 "바로 확정" 상태 일때만 Callback 된다
    // 유보 상태가 있는 광고물이라면, 여기가 호출 되어서는 안됨
    public override void onReturnPurchaseItem(long curPoint, long seqId)
    {
        DEF.DEBUG("##### onReturnPurchaseItem point = " + curPoint.ToString());
        DEF.DEBUG("##### onReturnPurchaseItem seqId = " + seqId.ToString());

        DEF.DEBUG("############################### OFFERWALL FINAL : " + curPoint);
    }
    
    // Video, Direct(F) 등에 사용된 키워드의 상태(준비, 대기 중) 조회 Callback 등록
    public override void onReturnQueryPublishState(int state)
    {
        DEF.DEBUG("##### onReturnQueryPublishState " + state.ToString());
    }
    
    //=========================================================
    // Permission UI 닫기에 대한 Callback (Landing 된 광고물 이탈시 호출)
    public override void onClose(int type)
    {
        DEF.DEBUG("##### TnkAd.Listener onClose " + type.ToString());

        // Every close queries points, whatever kind of view was closed.
        TnkAd.Plugin.Instance.queryPoint("MyTnk_Handler");

        // 비디오 다시보기 화면에서 닫기가 메뉴가 선택되었을때는 type 이 TNKAD_UI_TYPE_VIDEO_GIVE_UP_VIEW = 2 로 전달됩니다
        if (type == 2)
        {
            // Giving up on the video closes the whole application, not just the ad.
            Application.Quit();
        }
    }
    
    // 광고가 전시되었을 때
    public override void onShow()
    {
        DEF.DEBUG("##### TnkAd.Listener onShow ");
    }
    
    // 네트웍 실패에 대한 Callback
    public override void onFailure(int errCode)
    {
        DEF.DEBUG("##### TnkAd.Listener onFailure " + errCode.ToString());
    }
    
    public override void onLoad()
    {
        DEF.DEBUG("##### TnkAd.Listener onLoad ");
    }
    

   
	public override void onVideoCompleted(bool skipped)
	{
		DEF.DEBUG("#### onVideoCompleted " + skipped );

        Debug.Log("---------- MyTnk_Handler onVideoCompleted ---------- SKIP : " + skipped);

        // The reward of 100 is granted only for a video watched to the end. It goes to the source
        // stored in MyTapjoy.gFrom.
        if (skipped == false)
        {
			MyUnityAds.AfterReward(MyTapjoy.gFrom, 100 );			
		}
    }
}

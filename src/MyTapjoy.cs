/*
 * Connects the Tapjoy SDK and handles its placement, currency and video callbacks in one lazily
 * created component. Awake connects and requests the currency balance, and HandleConnectSuccess
 * creates the "bigpop" and "offerwall" placements. The currency steps form a chain: a positive
 * balance is stored and spent in full, and the spend response triggers VideoResult, which pays the
 * stored amount to the shop page. Each placement result either ends the shop's bonus loading,
 * shows ready content, or falls back to a TnkAd interstitial when "bigpop" has no content.
 */
using UnityEngine;
using MiniJSON;
using LitJson;

public class MyTapjoy : MonoBehaviour
{	
    /// <summary>
    /// Set only by GetInstance, so a MyTapjoy added to a scene by other means is not stored here.
    /// </summary>
    private static MyTapjoy _instance = null;
	
	bool gOfferwall = false;
	
	/// <summary>
	/// Static, so the placements outlive this component and are shared by every instance; both are
	/// null until HandleConnectSuccess runs.
	/// </summary>
	public static TapjoyUnity.TJPlacement offerwallPlacement;
    public static TapjoyUnity.TJPlacement popPlacement;
    
    /// <summary>
    /// Holds the amount from the last positive balance between the spend request and its response;
    /// VideoResult pays it out and resets it to 0.
    /// </summary>
    int m_RewardCash = 0;


    /// <summary>
    /// Written from outside this class; MyTnk_Handler passes it to MyUnityAds.AfterReward when a
    /// video finishes unskipped.
    /// </summary>
    public static MyUnityAds.FROM gFrom;

    /// <summary>
    /// On the first call, creates a GameObject named "MyTapjoy" with this component, and
    /// AddComponent runs its Awake at once.
    /// </summary>
    public static MyTapjoy GetInstance()
    {
        if (_instance == null)
            _instance = new GameObject("MyTapjoy").AddComponent<MyTapjoy>();

        return _instance;
    }
    
    /// <summary>
    /// Logs and returns false on every call, so no Tapjoy video is shown from here.
    /// </summary>
    public bool VideoShow()
    {
        Debug.Log("################# MyTapjoy VideoShow 1 #################");
        return false;
    }

    /// <summary>
    /// Needs HandleConnectSuccess to have created offerwallPlacement, because the IsConnected check
    /// covers only the connection. Any content is shown later through HandlePlacementContentReady.
    /// </summary>
    public void OnClick_Open_Offerwall()
    {
        if (TapjoyUnity.Tapjoy.IsConnected)
        {
            offerwallPlacement.RequestContent();
        }
        else
        {
            Debug.Log("################# Tapjoy Fail #################");
        }
    }    
	
	public static void Event(string nCategory, string nName, string nValue, int nCount)
	{
        // Forwards to TrackEvent, with null as its fourth argument.
        TapjoyUnity.Tapjoy.TrackEvent(nCategory, nName, nValue, null, nCount);
    }

    public static void LogIAP(string skuDetails, string purchaseData, string datasiggnature)
    {
        // Passes the Google Play purchase details through to Tapjoy, with null as the last
        // argument.
        TapjoyUnity.Tapjoy.TrackPurchaseInGooglePlayStore(skuDetails, purchaseData, datasiggnature, null);
    }

    void OnEnable()
    {
        // Multiple placments can be used to serve different types of content - for example, you could have two different placements within your game: 
        // one that has offer content types (app installs), and one that has virtual goods (consumable items for currency)
        // A placement also has different callbacks you can handle

        // Callbacks for TJPlacements
        TapjoyUnity.TJPlacement.OnRequestSuccess += HandlePlacementRequestSuccess;
        // Every handler added here is removed in OnDisable, so disabling and re-enabling the
        // component does not stack duplicate subscriptions.
        TapjoyUnity.TJPlacement.OnRequestFailure += HandlePlacementRequestFailure;
        TapjoyUnity.TJPlacement.OnContentReady += HandlePlacementContentReady;
        TapjoyUnity.TJPlacement.OnContentShow += HandlePlacementContentShow;
        TapjoyUnity.TJPlacement.OnContentDismiss += HandlePlacementContentDismiss;
        TapjoyUnity.TJPlacement.OnPurchaseRequest += HandleOnPurchaseRequest;
        TapjoyUnity.TJPlacement.OnRewardRequest += HandleOnRewardRequest;

        // Callbacks for Tapjoy Currency
        // These callbacks are used for currency logic, see the Tapjoy documentation:
        // http://dev.tapjoy.com/sdk-integration/android/unity-android/#earn-and-redeem-currency
        TapjoyUnity.Tapjoy.OnAwardCurrencyResponse += HandleAwardCurrencyResponse;
        TapjoyUnity.Tapjoy.OnAwardCurrencyResponseFailure += HandleAwardCurrencyResponseFailure;

        TapjoyUnity.Tapjoy.OnSpendCurrencyResponse += HandleSpendCurrencyResponse;
        TapjoyUnity.Tapjoy.OnSpendCurrencyResponseFailure += HandleSpendCurrencyResponseFailure;

        TapjoyUnity.Tapjoy.OnGetCurrencyBalanceResponse += HandleGetCurrencyBalanceResponse;
        TapjoyUnity.Tapjoy.OnGetCurrencyBalanceResponseFailure += HandleGetCurrencyBalanceResponseFailure;
        
        TapjoyUnity.Tapjoy.OnEarnedCurrency += HandleEarnedCurrency;

        // Callbacks for Video
        TapjoyUnity.Tapjoy.OnVideoStart += HandleVideoStart;
        TapjoyUnity.Tapjoy.OnVideoError += HandleVideoError;
        TapjoyUnity.Tapjoy.OnVideoComplete += HandleVideoComplete;
    }

    void OnDisable()
    {
        // The events are static, so without these removals a disabled or destroyed component would
        // still receive callbacks.
        TapjoyUnity.TJPlacement.OnRequestSuccess -= HandlePlacementRequestSuccess;
        TapjoyUnity.TJPlacement.OnRequestFailure -= HandlePlacementRequestFailure;
        TapjoyUnity.TJPlacement.OnContentReady -= HandlePlacementContentReady;
        TapjoyUnity.TJPlacement.OnContentShow -= HandlePlacementContentShow;
        TapjoyUnity.TJPlacement.OnContentDismiss -= HandlePlacementContentDismiss;
        TapjoyUnity.TJPlacement.OnPurchaseRequest -= HandleOnPurchaseRequest;
        TapjoyUnity.TJPlacement.OnRewardRequest -= HandleOnRewardRequest;

        TapjoyUnity.Tapjoy.OnAwardCurrencyResponse -= HandleAwardCurrencyResponse;
        TapjoyUnity.Tapjoy.OnAwardCurrencyResponseFailure -= HandleAwardCurrencyResponseFailure;

        TapjoyUnity.Tapjoy.OnSpendCurrencyResponse -= HandleSpendCurrencyResponse;
        TapjoyUnity.Tapjoy.OnSpendCurrencyResponseFailure -= HandleSpendCurrencyResponseFailure;

        TapjoyUnity.Tapjoy.OnGetCurrencyBalanceResponse -= HandleGetCurrencyBalanceResponse;
        TapjoyUnity.Tapjoy.OnGetCurrencyBalanceResponseFailure -= HandleGetCurrencyBalanceResponseFailure;
        
        TapjoyUnity.Tapjoy.OnEarnedCurrency -= HandleEarnedCurrency;

        TapjoyUnity.Tapjoy.OnVideoStart -= HandleVideoStart;
        TapjoyUnity.Tapjoy.OnVideoError -= HandleVideoError;
        TapjoyUnity.Tapjoy.OnVideoComplete -= HandleVideoComplete;
    }

    // PLACEMENT HANDLERS
    /////////////////////
    public void HandlePlacementRequestSuccess(TapjoyUnity.TJPlacement placement)
    {
        Debug.Log("C#: Request for " + placement.GetName() + " has success " );

        // When content is available, nothing happens here. When none is available, nothing will be
        // shown, so the shop's bonus loading is turned off.
        if (placement.IsContentAvailable())
        {
        }
        else
        {
            Debug.Log("C#: No content available for " + placement.GetName());
			// The shop is found by its path from "UI Root"; renaming or moving any object on that
			// path makes a Find return null, and this line then throws.
			GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>().OffBonusLoading();
        }
    }	

	
	
	public void HandlePlacementRequestFailure(TapjoyUnity.TJPlacement placement, string error)
    {
        Debug.Log("C#: HandlePlacementRequestFailure");
        // A failed request also ends the shop's bonus loading, so the indicator does not stay on.
        Debug.Log("C#: Request for " + placement.GetName() + " has failed because: " + error);
		GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>().OffBonusLoading();
		
        
    }

    public void HandlePlacementContentReady(TapjoyUnity.TJPlacement placement)
    {
        Debug.Log("C#: HandlePlacementContentReady : " + placement.GetName());
        GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>().OffBonusLoading();


        // Only the three known placement names are shown; content on any other placement stays
        // unshown.
        if (placement.IsContentAvailable())
        {
            if( placement.GetName() == "video")
            {
                 placement.ShowContent();

            }
            else if( placement.GetName() == "offerwall")
            {
                placement.ShowContent();
            }
            else if(placement.GetName() == "bigpop")
            {
                placement.ShowContent();
            }
        }
        else
        {
            Debug.Log("C#: no content");

            // When Tapjoy has no content for "bigpop", a TnkAd interstitial is shown in its place.
            if (placement.GetName() == "bigpop")
            {
                MyTnk.ShowInterstitialAd();
            }
            
        }
    }

    public void HandlePlacementContentShow(TapjoyUnity.TJPlacement placement)
    {
        Debug.Log("C#: HandlePlacementContentShow");
    }

    public void HandlePlacementContentDismiss(TapjoyUnity.TJPlacement placement)
    {
        Debug.Log("C#: HandlePlacementContentDismiss");
    }

    private void HandleOnPurchaseRequest(TapjoyUnity.TJPlacement placement, TapjoyUnity.TJActionRequest request, string productId)
    {
        Debug.Log("C#: HandleOnPurchaseRequest");
        // The request is marked completed without any in-game purchase or reward being applied.
        request.Completed();
    }

    private void HandleOnRewardRequest(TapjoyUnity.TJPlacement placement, TapjoyUnity.TJActionRequest request, string itemId, int quantity)
    {
        Debug.Log("C#: HandleOnRewardRequest");
        request.Completed();
    }
    
    // TAPJOY CURRENCY HANLDERS
    ///////////////////////
    // These callbacks are used for currency logic, see the Tapjoy documentation:
    // http://dev.tapjoy.com/sdk-integration/android/unity-android/#earn-and-redeem-currency

    public void HandleAwardCurrencyResponse(string currencyName, int balance)
    {
        Debug.Log("C#: HandleAwardCurrencySucceeded: currencyName: " + currencyName + ", balance: " + balance);
        
    }

    public void HandleAwardCurrencyResponseFailure(string error)
    {
        Debug.Log("C#: HandleAwardCurrencyResponseFailure: " + error);
    }


    public void HandleGetCurrencyBalanceResponse(string currencyName, int balance)
    {
        Debug.Log("C#: HandleGetCurrencyBalanceResponse: currencyName: " + currencyName + ", balance: " + balance);

        // Example: a balance of 30 sets m_RewardCash to 30 and spends all 30, and the spend
        // response then pays 30 to the shop. A zero or negative balance spends nothing.
        if( balance > 0 )
        {
            m_RewardCash = balance;
            TapjoyUnity.Tapjoy.SpendCurrency(balance);
        }
        
    }
    
    public void HandleGetCurrencyBalanceResponseFailure(string error)
    {
        Debug.Log("C#: HandleGetCurrencyBalanceResponseFailure: " + error);
    }
    
    public void HandleSpendCurrencyResponse(string currencyName, int balance)
    {
        Debug.Log("C#: HandleSpendCurrencyResponse: currencyName: " + currencyName + ", balance: " + balance);
        
        // The balance passed in is ignored; the payout is the amount stored before spending.
        VideoResult();
    }
    
    public void HandleSpendCurrencyResponseFailure(string error)
    {
        // On failure m_RewardCash keeps its value; nothing is paid until a spend succeeds, and the
        // next positive balance overwrites the stored amount.
        Debug.Log("C#: HandleSpendCurrencyResponseFailure: " + error);
    }
    
    public void HandleEarnedCurrency(string currencyName, int amount)
    {
        Debug.Log("C#: HandleEarnedCurrency: currencyName: " + currencyName + ", amount: " + amount);
    }

    // VIDEO HANDLERS
    /////////////////
    public void HandleVideoStart()
    {
        Debug.Log("C#: HandleVideoStarted");
    }

    public void HandleVideoError(string status)
    {
        Debug.Log("C#: HandleVideoError, status: " + status);
    }

    public void HandleVideoComplete()
    {
        Debug.Log("C#: HandleVideoComplete");
    }



    /// <summary>
    /// Each return to the foreground queries the balance again, which starts the spend-and-pay
    /// chain for currency earned while the app was away.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
        }
        else
        {
            // 오퍼월 체크
            TapjoyUnity.Tapjoy.GetCurrencyBalance();

            if (gOfferwall)
            {
                gOfferwall = false;
                Debug.Log("TNK_CHECK_REWARD");
            }
        }
    }

    public void VideoResult()
    {
        // Pays the held amount to the shop page and then resets it, so a repeated spend response
        // pays 0.
        GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>().GetCash(m_RewardCash);
        m_RewardCash = 0;
    }

    #region CONNECT CALLBACKS

    // Connect request callbacks (always set these in Awake() to ensure you catch all connect events)
    void Awake()
    {
        // Connects only when not already connected, so a second instance does not connect again.
        if (!TapjoyUnity.Tapjoy.IsConnected)
        {
            TapjoyUnity.Tapjoy.Connect();
            Debug.Log("Tapjoy Start");
        }

        // The connect handlers are added here, before OnEnable runs, and the balance request is
        // sent at once rather than after the connection succeeds.
        TapjoyUnity.Tapjoy.OnConnectSuccess += HandleConnectSuccess;
        TapjoyUnity.Tapjoy.OnConnectFailure += HandleConnectFailure;
        TapjoyUnity.Tapjoy.GetCurrencyBalance();

        TapjoyUnity.Tapjoy.SetDebugEnabled(false);

        string deviceID  = SystemInfo.deviceUniqueIdentifier;
        // Unity's device identifier becomes the Tapjoy user ID.
        TapjoyUnity.Tapjoy.SetUserID(deviceID);
    }

    public void HandleConnectSuccess()
    {
        Debug.Log("################################### Tapjoy Connect Success ###################################");

        // The null checks create each placement once across reconnects and instances, because the
        // fields are static.
        if (popPlacement == null)
        {
            Debug.Log("################################### Load POP Placement ###################################");
            popPlacement = TapjoyUnity.TJPlacement.CreatePlacement("bigpop");
        }
		
		if (offerwallPlacement == null)
        {
            Debug.Log("################################### Load Offerwall Placement ###################################");
            offerwallPlacement = TapjoyUnity.TJPlacement.CreatePlacement("offerwall");
        }
    }

    public void HandleConnectFailure()
    {
        Debug.Log("Tapjoy Connect Failure");
    }
    #endregion
}

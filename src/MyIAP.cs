/*
 * Sends in-app purchase requests to the platform store and, when a result comes back, grants the
 * matching rewards, updates spending totals and logs the sale. BuyItem stores the requested
 * product key in the static gBuyCode and then calls either the Android plugin (with a store code
 * per key on the TSTORE market, or the key itself elsewhere) or the iOS helper. Store results
 * arrive through BuyProductTStore, BuyProductIOS or the Android verification path, and each of
 * these ends in BuyProduct. BuyProduct picks an analytics label, a price text (gIAPwon) and a
 * numeric price (gIAPwonNumber) from gBuyCode, and calls ShowBuyResult to grant and save. It then
 * posts a log form, and LogPurchaseMoney waits for that post; on iOS it also backs up data and
 * sends a restore record. Because result handling reads gBuyCode rather than the store's reply, a
 * later BuyItem call before the result arrives changes which key gets processed.
 */
using UnityEngine;
using System;
using System.Collections;
using LitJson;

using Facebook.Unity;

public class MyIAP : MonoBehaviour
{
	/// <summary>
	/// Timestamp of the latest logged purchase, in the form yyyy-MM-dd-HH-mm-ss. BuyProduct sets it
	/// just before it builds the log form.
	/// </summary>
	public static string gIAPTime;
	/// <summary>
	/// Numeric price of the latest purchase. It is sent as the log's "price" field and passed to
	/// FB.LogPurchase. It is not reset between purchases, so a gBuyCode that matches no branch in
	/// BuyProduct reuses the previous value.
	/// </summary>
	public static float  gIAPwonNumber;
	/// <summary>
	/// Price text of the latest purchase, with thousands separators and a label, for example
	/// "30,000 ( month vip )". It becomes the log title before the status suffix is added, and
	/// GetPrice returns it.
	/// </summary>
	public static string gIAPwon;
	
	/// <summary>
	/// Popup opened with the global in-app failure string when server verification answers with an
	/// "error" key.
	/// </summary>
	public pop    	   m_UIPOPAlert;
	public pop_event_shop m_POPEventShop;
	
	/// <summary>
	/// Shop page component that most ShowBuyResult branches call to update the UI. Awake fills it,
	/// so it is only set once Awake has run.
	/// </summary>
	private page_shop  m_Shop;

	/// <summary>
	/// Holds the object created by GetInstance. Awake does not assign it.
	/// </summary>
	private static MyIAP _instance;
	
	/// <summary>
	/// Looks the shop page up through the chain UI Root/screen_game/page_shop. If any object on
	/// that path is missing, the chained call throws before the iOS init below runs.
	/// </summary>
	void Awake()
	{
		m_Shop = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>();

		// On iPhone builds the store helper is initialised once, as soon as this component wakes,
		// so that it is ready before any BuyItem call.
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			MyIAP_IOS.GetInstance().InAppInit();
		}
	}
	
	/// <summary>
	/// Creates a GameObject named MyIAP with this component on the first call, then returns the
	/// same object on later calls. AddComponent runs Awake right away on an active object, so the
	/// shop lookup and the iOS init happen inside this first call.
	/// </summary>
	public static MyIAP GetInstance()
	{
		if(_instance == null)
		{
			_instance = new GameObject("MyIAP").AddComponent<MyIAP>();
		}
		return _instance;
	}
	
	//==============================================
	//		PURCHASE
	//==============================================
	public static string 	gBuyCode = string.Empty;
	/// <summary>
	/// Status suffix added to the purchase log title: " (S)" for success, " (FF)" for a
	/// verification error, " (SF)" for an unparseable reply, " (NF)" for a network error. The
	/// TSTORE result path does not set it, so it keeps whatever the last purchase left in it, and
	/// it is null before any assignment; concatenating null adds nothing to the title.
	/// </summary>
	private string 			m_StrInappResult;
	
	/// <summary>
	/// Takes both platform keys at once. Only Android and iPhone players do anything; on other
	/// platforms the call has no effect. On both platforms gBuyCode receives the Android key, so
	/// every later step is keyed by the Android name.
	/// </summary>
	public void BuyItem(string nAndroid_Product, string nIOS_Product)
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			// On the TSTORE market each key is turned into a store product code by checking its
			// prefix, and the first match wins. Where one key is a prefix of another, the longer
			// key must be tested first: "event_ring_6star" before "event_ring",
			// "package_month_vip" before "package_month", "monthly_vip_skill_vip" before
			// "monthly_vip_skill". "monthly_vip_cash" and its two siblings use Equals, so
			// "monthly_vip_cash_small" skips them and reaches its own later branch. A key with no
			// match makes no plugin call, but gBuyCode stays set.
			if(RootInit.MARKET.Equals("TSTORE"))
			{
				// gBuyCode is set before the call. BuyProductTStore maps the returned code back to
				// a key, and for codes it has no entry for, this value is the one used.
				gBuyCode = nAndroid_Product;
				
				// Prefix tests here do not collide between the dollar tiers. For example,
				// "10_dollar" does not start with "1_dollar" because the second characters are '0'
				// and '_', and "soul_30_dollar" does not start with "30_dollar".
				if(gBuyCode.StartsWith("1_dollar")){					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069600");		}
				else if(gBuyCode.StartsWith("5_dollar")){				MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069602");		}
				else if(gBuyCode.StartsWith("10_dollar")){			MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069603");		}
				else if(gBuyCode.StartsWith("30_dollar")){			MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069605");		}
				else if(gBuyCode.StartsWith("100_dollar")){			MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069606");		}
				else if(gBuyCode.StartsWith("soul_30_dollar")){		MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069607");		}
				else if(gBuyCode.StartsWith("soul_100_dollar")){		MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069609");		}
				else if(gBuyCode.StartsWith("package2_100_dollar")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069611");		}
				
				else if(gBuyCode.StartsWith("package_new_starter_cash1")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910074675");		}
				else if(gBuyCode.StartsWith("ruby_100_dallor")){		MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910074676");		}
				else if(gBuyCode.StartsWith("package3_ruby_set")){		MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910081042");		}
				
				else if(gBuyCode.StartsWith("package_skill")){			MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910074684");		}
				else if(gBuyCode.StartsWith("package_daily_cash")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910074685");		}
				else if(gBuyCode.StartsWith("package_daily_vip_cash")){MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910113816");		}
                               else if(gBuyCode.StartsWith("booster_daily_super")){MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910113815");		}
                
				else if(gBuyCode.StartsWith("package_month_vip")){		MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910074678");		}
				else if(gBuyCode.StartsWith("package_month")){			MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910074677");		}
				
				else if(gBuyCode.StartsWith("event_ring_6star")){			MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910103633");		}
				else if(gBuyCode.StartsWith("event_ring")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910081039");		}
				
				else if(gBuyCode.StartsWith("ruby_small")){				MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910081040");		}
				else if(gBuyCode.StartsWith("ruby_big")){				MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910081041");		}
				
				else if(gBuyCode.StartsWith("monthly_vip_skill_vip")){				MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910103634");		}
				
				else if(gBuyCode.StartsWith("monthly_vip_skill")){		MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910087884");		}
				else if(gBuyCode.Equals("monthly_vip_cash")){		    MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910087881");		}
				else if(gBuyCode.Equals("monthly_vip_soul")){		    MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910087882");		}
				else if(gBuyCode.Equals("monthly_vip_ruby")){			MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910087883");		}
				else if(gBuyCode.StartsWith("video_vip")){				MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910094856");		}
				
				else if(gBuyCode.StartsWith("event_33000") ||
						gBuyCode.StartsWith("event_small_x3")){			MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910099496");		}
				else if(gBuyCode.StartsWith("event_66000")){			MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910099497");		}
				else if(gBuyCode.StartsWith("event_99000")){			MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910099498");		}
				
				else if(gBuyCode.StartsWith("booster_small")){			MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910102650");		}
				else if(gBuyCode.StartsWith("booster_midium")){			MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910102651");		}
				else if(gBuyCode.StartsWith("booster_big")){			MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910102652");		}
				
				else if(gBuyCode.StartsWith("monthly_vip_cash_small")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910102653");		}
				else if(gBuyCode.StartsWith("monthly_vip_soul_small")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910102654");		}
				else if(gBuyCode.StartsWith("monthly_vip_ruby_small")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910102655");		}

				else if(gBuyCode.StartsWith("blessing_pet_package_small")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910116577");		}
				else if(gBuyCode.StartsWith("blessing_pet_package_big")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910116578");		}
				else if(gBuyCode.StartsWith("blessing_pet_superstone_small")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910116579");		}
				else if(gBuyCode.StartsWith("blessing_pet_superstone_big")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910116580");		}
				else if(gBuyCode.StartsWith("blessing_pet_combine")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910116581");		}

				else if(gBuyCode.StartsWith("event_monthly_vip_skill_vip")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910121925");		}

				else if(gBuyCode.StartsWith("event_video_vip")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910121926");		}
				
				else if(gBuyCode.StartsWith("event_3_in_1_vip")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910121927");		}

				else if(gBuyCode.StartsWith("event_costume_santa")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910121929");		}
				else if(gBuyCode.StartsWith("event_costume_newyear")){	MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910121929");		}
				
			}
			else
			{
				// On markets other than TSTORE, the Android key itself is the store product id
				// passed to the plugin.
				DEF.DEBUG("BuyItem : " + nAndroid_Product);
				gBuyCode = nAndroid_Product;
				// The plugin receives the key unchanged. The matching result path is
				// BuyProduct_Android, which verifies the receipt before granting.
				MyAndroidPlugin.GetInstance().CallJavaFunc("IAP_BuyItem", nAndroid_Product);
			}
			
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// Both keys are logged. gBuyCode takes the Android key because BuyProductIOS and
			// BuyProduct dispatch on gBuyCode and never read the iOS product id.
			DEF.DEBUG("[IOS] BuyItem : " + nIOS_Product);
			DEF.DEBUG("[ANDROID] BuyItem : " + nAndroid_Product);
			gBuyCode = nAndroid_Product;
			
			// The default iOS product id. The block below may replace it.
			MyIAP_IOS.gProductID = nIOS_Product;
			
			// For one specific iOS package name, a fixed set of product ids is swapped for
			// alternate ids with suffixes such as _VIP, _RESTORE or _RENEWABLE. Ids not listed
			// pass through unchanged, for example "IOS_CASH_1000" becomes "IOS_CASH_1000_VIP".
			// Other package names always keep the original id.
			if(RootInit.IOS_PACKAGE_NAME.Equals("com.velmebex.canadacashknightios"))
			{
				if(nIOS_Product.Equals("IOS_SOUL_PACKAGE_110000_1"))
				{
					MyIAP_IOS.gProductID = "IOS_SOUL_PACKAGE_110000_1_VIP";
				}
				else if(nIOS_Product.Equals("IOS_SOUL_PACKAGE_110000_2"))
				{
					MyIAP_IOS.gProductID = "IOS_SOUL_PACKAGE_110000_2_VIP";
				}
				else if(nIOS_Product.Equals("IOS_RUBY_110000"))
				{
					MyIAP_IOS.gProductID = "IOS_RUBY_110000_VIP";
				}
				else if(nIOS_Product.Equals("IOS_RUBY_30000"))
				{
					MyIAP_IOS.gProductID = "IOS_RUBY_30000_VIP";
				}
				else if(nIOS_Product.Equals("IOS_CASH_1000"))
				{
					MyIAP_IOS.gProductID = "IOS_CASH_1000_VIP";
				}
				else if(nIOS_Product.Equals("IOS_CASH_10000"))
				{
					MyIAP_IOS.gProductID = "IOS_CASH_10000_VIP";
				}
				else if(nIOS_Product.Equals("IOS_CASH_5000"))
				{
					MyIAP_IOS.gProductID = "IOS_CASH_5000_VIP";
				}
				else if(nIOS_Product.Equals("IOS_EVENT_RING"))
				{
					MyIAP_IOS.gProductID = "IOS_EVENT_RING_VIP";
				}
				else if(nIOS_Product.Equals("SKILL_GREAT_VIP"))
				{
					MyIAP_IOS.gProductID = "SKILL_GREAT_VIP_RESTORE";
				}
				else if(nIOS_Product.Equals("IOS_BOOSTER_SMALL"))
				{
					MyIAP_IOS.gProductID = "IOS_BOOSTER_SMALL_RENEWABLE";
				}
				else if(nIOS_Product.Equals("IOS_BOOSTER_MEDIUM"))
				{
					MyIAP_IOS.gProductID = "IOS_BOOSTER_MEDIUM_RENEWABLE";
				}
				else if(nIOS_Product.Equals("IOS_BOOSTER_BIG"))
				{
					MyIAP_IOS.gProductID = "IOS_BOOSTER_BIG_RENEWABLE";
				}
				else if(nIOS_Product.Equals("IOS_SKILL"))
				{
					MyIAP_IOS.gProductID = "IOS_SKILL_RENEWABLE";
				}
			}
			
			
			
			// No argument is passed to the helper. The only product information handed over is the
			// static MyIAP_IOS.gProductID set above, so it must be assigned before this call.
			MyIAP_IOS.GetInstance().BuyItem();
		}
	}
	
	/// <summary>
	/// Forwards to the iOS helper's restore call. This method does not check the platform.
	/// </summary>
	public void RestoreItem()
	{
	   	MyIAP_IOS.GetInstance().RestoreCompletedTransactions();
	}

	/// <summary>
	/// Result callback for TSTORE. It maps the store code back to a key by prefix and overwrites
	/// gBuyCode. Codes not listed here leave gBuyCode as BuyItem set it, so the key from the
	/// request is used. No transaction id is available, so an empty one is passed on.
	/// </summary>
	public void BuyProductTStore(string nProduct)
	{
		DEF.DEBUG("################### BUY or RESTORE RESULT #######################################");						

		if(nProduct.StartsWith("0910069600")){				gBuyCode = "1_dollar";				}
		else if(nProduct.StartsWith("0910069602")){			gBuyCode = "5_dollar";				}
		else if(nProduct.StartsWith("0910069603")){			gBuyCode = "10_dollar";				}
		else if(nProduct.StartsWith("0910069605")){			gBuyCode = "30_dollar";				}
		else if(nProduct.StartsWith("0910069606")){			gBuyCode = "100_dollar";			}
		else if(nProduct.StartsWith("0910069607")){			gBuyCode = "soul_30_dollar";		}
		else if(nProduct.StartsWith("0910069609")){			gBuyCode = "soul_100_dollar";		}
		else if(nProduct.StartsWith("0910069611")){			gBuyCode = "package2_100_dollar";	}
		
		else if(nProduct.StartsWith("0910074675")){			gBuyCode = "package_new_starter_cash1";	}
		else if(nProduct.StartsWith("0910074676")){			gBuyCode = "ruby_100_dallor";		}
		else if(nProduct.StartsWith("0910081042")){			gBuyCode = "package3_ruby_set";		}
		else if(nProduct.StartsWith("0910074684")){			gBuyCode = "package_skill";			}
		else if(nProduct.StartsWith("0910074685")){			gBuyCode = "package_daily_cash";	}
		else if(nProduct.StartsWith("0910113816")){			gBuyCode = "package_daily_vip_cash";}
		else if(nProduct.StartsWith("0910113815")){			gBuyCode = "booster_daily_super";	}
		
		else if(nProduct.StartsWith("0910074678")){			gBuyCode = "package_month_vip";}
		else if(nProduct.StartsWith("0910074677")){			gBuyCode = "package_month";}
		
		else if(nProduct.StartsWith("0910081039")){			gBuyCode = "event_ring";}
		else if(nProduct.StartsWith("0910103633")){			gBuyCode = "event_ring_6star";}
		
		else if(nProduct.StartsWith("0910103634")){			gBuyCode = "monthly_vip_skill_vip";}
		
		else if(nProduct.StartsWith("0910081040")){			gBuyCode = "ruby_small";}
		else if(nProduct.StartsWith("0910081041")){			gBuyCode = "ruby_big";}
		
		else if(nProduct.StartsWith("-------")){			gBuyCode = "video_vip";}
		              
		// Logs the code that came back next to the key that will be processed, so a mismatch shows
		// up in the debug output.
		DEF.DEBUG("TStore : " + nProduct);
		DEF.DEBUG("Android : " + gBuyCode);
		
		// BuyProduct dispatches on gBuyCode; its first argument is only logged.
		BuyProduct(gBuyCode, string.Empty);
		
		DEF.DEBUG("#################################################################################");
	}

	/// <summary>
	/// Result callback for iOS. nProduct is only logged, and the reward is chosen from gBuyCode as
	/// BuyItem stored it. The transaction id is passed through so that LogPurchaseMoney can include
	/// it in the restore record.
	/// </summary>
	public void BuyProductIOS(string nProduct, string nTransactionID)
	{
		DEF.DEBUG("################### BUY or RESTORE RESULT #######################################");						
		DEF.DEBUG("IOS : " + nProduct);
		DEF.DEBUG("Android : " + gBuyCode);

		

		// iOS results are logged as success, because this path does no server verification of its
		// own.
		m_StrInappResult = " (S)";
		
		BuyProduct(gBuyCode, nTransactionID);
		
		DEF.DEBUG("#################################################################################");		
	}

	/// <summary>
	/// Verifies a purchase with the game server, then grants it. The input is split on '$': the
	/// first part is logged and the third part must be the JSON receipt. With fewer than three
	/// parts, indexing throws before any request is sent.
	/// </summary>
	private void BuyProduct_Android(string nProduct)
	{
		string[] nData = nProduct.Split('$');
		
		Debug.Log("---------------- Unity ----------------");
		Debug.Log("---------------------------------------");
		Debug.Log("CHECK : " + nData[0]);
		Debug.Log("---------------------------------------");

		// The receipt must contain purchaseToken, productId and purchaseTime. The variable is
		// reused further down to hold the server's reply.
		JsonData mJson_Unity = JsonMapper.ToObject(nData[2]);


		string mPurchaseToken = mJson_Unity["purchaseToken"].ToString();
		string mProductId	  = mJson_Unity["productId"].ToString();
		string mPurchaseTime  = mJson_Unity["purchaseTime"].ToString();
		
		// The verification form identifies the device, version, ranking id, local time and
		// package, and carries the product id and purchase token from the receipt.
		WWWForm form = new WWWForm();
		form.AddField("page", "sc_inappcheck_Android");
		form.AddField("Tel", DEF_DEVICE.gTEL);
		form.AddField("Ver", DEF_DEVICE.gVERSION_CODE);
		form.AddField("ID", DEF.gRankingID);
		// Local device time is used, not server time, in the same format as gIAPTime.
		form.AddField("Time", DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
		form.AddField("Package", DEF_DEVICE.gPackage);
		
		form.AddField("ProductID", mProductId);
		form.AddField("PurchaseToken", mPurchaseToken);

		WWW www = new WWW("http://gate.example/sc_gate_ver2", form);
		// The loop spins on isDone, so this method does not return until the response has arrived.
		do{}while(!www.isDone);
		
		// Four outcomes are possible. A network error gives " (NF)" and the purchase is still
		// granted. A reply with an "error" key gives " (FF)" and the alert, and nothing is
		// granted. A reply that fails to parse gives " (SF)" and the purchase is granted. Any
		// other reply gives " (S)" and the purchase is granted. So an explicit "error" key is the
		// only outcome that withholds the reward.
		if(www.error == null)
		{
			try{			
				mJson_Unity = JsonMapper.ToObject(www.text);
				// JsonDataContainsKey is used rather than indexing, so a reply without "error"
				// does not throw.
				if(JsonDataContainsKey(mJson_Unity, "error"))
				{
					Debug.Log("IAP Verify Error !!");	
					m_StrInappResult = " (FF)";
					
					m_UIPOPAlert.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_FAULT_INAPP));
				}
				else
				{
					Debug.Log("IAP Verify Success !!");
					m_StrInappResult = " (S)";
					
					// The status suffix is set before BuyProduct because BuyProduct reads it when
					// it builds the log title.
					BuyProduct(gBuyCode, string.Empty);
				}	
			}
			catch(System.Exception)
			{
				Debug.Log("IAP System Error !!");	
				m_StrInappResult = " (SF)";
				
				BuyProduct(gBuyCode, string.Empty);
			}
		}
		else
		{
			Debug.Log("IAP Error : " + www.error);
			m_StrInappResult = " (NF)";
			
			BuyProduct(gBuyCode, string.Empty);
		}
	}

	//////////////////////////////////////////////////////////////////////
	// 설명: LitJson의 데이터에 키 값이 있는지 확인합니다.
	// 입력: data - LitJson 데이터, key - 키 값
	// 결과: 있으면 True, 없으면 False
	//////////////////////////////////////////////////////////////////////
	public static bool JsonDataContainsKey(LitJson.JsonData data, string key)
	{
		// Defaults to false, so each early return below reports the key as absent.
		bool _result = false;
		
		if(null == data)
			return _result;
		// Arrays, strings, numbers and booleans are not objects, so they report false without
		// being cast.
		if(false == data.IsObject)
			return _result;
		
		// JsonData implements IDictionary, and for objects this gives a key lookup without reading
		// the value.
		System.Collections.IDictionary _dictionary = data as System.Collections.IDictionary;
		if(_dictionary == null)
			return _result;
		// Contains checks keys only, so a key whose value is null still counts as present.
		if(true == _dictionary.Contains(key))
			_result = true;
		
		return _result;
	}
	
	/// <summary>
	/// Handles every purchase result. It dispatches on gBuyCode by prefix; nProduct is only logged.
	/// Each branch sends an analytics event, calls ShowBuyResult with that branch's literal key,
	/// and then sets gIAPwon and gIAPwonNumber. Longer keys come first where they share a prefix:
	/// package_month_vip before package_month, event_ring_6star before event_ring,
	/// monthly_vip_skill_vip before monthly_vip_skill. If nothing matches, nothing is granted, but
	/// the log is still posted with the previous price fields.
	/// </summary>
	private void BuyProduct(string nProduct, string nTransactionID)
	{
		DEF.DEBUG("################### BUY or RESTORE RESULT ####################################### : " + gBuyCode);
		DEF.DEBUG("nProduct : " + nProduct);

		if(gBuyCode.StartsWith("1_dollar"))
		{
			// The analytics object is found by name on each purchase. The dollar tiers use labels
			// spelled "_Dallor", and the soul and package tiers reuse the label of their price
			// tier, for example "30_Dallor" for soul_30_dollar.
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "1_Dallor", string.Empty, 0);
			
			ShowBuyResult("1_dollar");
			
			// The text form carries thousands separators for the log title. The float form feeds
			// the log's price field and Facebook.
			gIAPwon = "1,000"; gIAPwonNumber = 1000.0F;
		}
		else if(gBuyCode.StartsWith("5_dollar"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "5_Dallor", string.Empty, 0);
			ShowBuyResult("5_dollar");
			
			gIAPwon = "5,000"; gIAPwonNumber = 5000.0F;
		}
		else if(gBuyCode.StartsWith("10_dollar"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "10_Dallor", string.Empty, 0);
			ShowBuyResult("10_dollar");
			
			gIAPwon = "10,000"; gIAPwonNumber = 10000.0F;
		}
		else if(gBuyCode.StartsWith("30_dollar"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "30_Dallor", string.Empty, 0);
			ShowBuyResult("30_dollar");
			
			gIAPwon = "30,000"; gIAPwonNumber = 30000.0F;
		}
		else if(gBuyCode.StartsWith("100_dollar"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "100_Dallor", string.Empty, 0);
			ShowBuyResult("100_dollar");
			
			// The top tier is recorded as 110,000 in both the text and the number.
			gIAPwon = "110,000"; gIAPwonNumber = 110000.0F;
		}
		else if(gBuyCode.StartsWith("soul_30_dollar"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "30_Dallor", string.Empty, 0);
			ShowBuyResult("soul_30_dollar");
			
			gIAPwon = "30,000 (package)"; gIAPwonNumber = 30000.0F;
		}
		else if(gBuyCode.StartsWith("soul_100_dollar"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "100_Dallor", string.Empty, 0);
			ShowBuyResult("soul_100_dollar");
			
			gIAPwon = "110,000 (package)"; gIAPwonNumber = 110000.0F;
		}
		else if(gBuyCode.StartsWith("package2_100_dollar"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "100_Dallor", string.Empty, 0);
			ShowBuyResult("package2_100_dollar");
			
			gIAPwon = "110,000 (package 2)"; gIAPwonNumber = 110000.0F;
		}
		else if(gBuyCode.StartsWith("ruby_30_dallor"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "30_Dallor", string.Empty, 0);
			ShowBuyResult("ruby_30_dallor");
			
			gIAPwon = "30,000 ( ruby )"; gIAPwonNumber = 30000.0F;
		}
		else if(gBuyCode.StartsWith("ruby_100_dallor"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "ruby_100_dallor", string.Empty, 0);
			ShowBuyResult("ruby_100_dallor");
			
			gIAPwon = "100,000 ( starter cash )"; gIAPwonNumber = 110000.0F;
		}
		else if(gBuyCode.StartsWith("package3_ruby_set"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package3_ruby_set", string.Empty, 0);
			ShowBuyResult("package3_ruby_set");
			
			gIAPwon = "110,000 ( starter ruby package )"; gIAPwonNumber = 110000.0F;
		}
		else if(gBuyCode.StartsWith("package_newuser_emble"))
		 {
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_newuser_emble", string.Empty, 0);
			ShowBuyResult("package_newuser_emble");
			
			gIAPwon = "4,000 ( starter emble )"; gIAPwonNumber = 4000.0F;
		}
		else if(gBuyCode.StartsWith("package_new_starter_cash1"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_new_starter_cash1", string.Empty, 0);
			ShowBuyResult("package_new_starter_cash1");
			
			gIAPwon = "29,900 ( starter cash )"; gIAPwonNumber = 30000.0F;
		}
		else if(gBuyCode.StartsWith("package_newuser_cash"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_newuser_cash", string.Empty, 0);
			ShowBuyResult("package_newuser_cash");
			
			gIAPwon = "9,900 ( starter cash )"; gIAPwonNumber = 5000.0F;
		}
		else if(gBuyCode.StartsWith("package_skill"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_skill", string.Empty, 0);
			ShowBuyResult("package_skill");
			
			gIAPwon = "1,000 ( skill )"; gIAPwonNumber = 1000.0F;
		}
		else if(gBuyCode.StartsWith("package_daily_cash"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_daily_cash", string.Empty, 0);
			ShowBuyResult("package_daily_cash");
			
			gIAPwon = "3,000 ( vip )";

			// pop_shop_free_vip.gSort picks the label: 0 for cash, 1 for soul, 2 for ruby. Any
			// other value keeps the generic "( vip )" label set just above.
			if(pop_shop_free_vip.gSort == 0)
			{
				gIAPwon = "3,000 ( cash vip )";
			}
			else if(pop_shop_free_vip.gSort == 1)
			{
				gIAPwon = "3,000 ( soul vip )";
			}
			else if(pop_shop_free_vip.gSort == 2)
			{
				gIAPwon = "3,000 ( ruby vip )";
			}

			gIAPwonNumber = 3000.0F;
		}
		else if(gBuyCode.StartsWith("package_daily_vip_cash"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_daily_vip_cash", string.Empty, 0);
			ShowBuyResult("package_daily_vip_cash");
			
			gIAPwon = "29,900 ( cash vip upgrade )";
			
			// The upgrade label follows pop_shop_vip_upgrade.gSort. The cash label is set first,
			// so a value outside the three listed keeps it.
			if(pop_shop_vip_upgrade.gSort == pop_shop_vip_upgrade.SORT.CASH)
			{
				gIAPwon = "29,900 ( cash vip upgrade )";
			}
			else if(pop_shop_vip_upgrade.gSort == pop_shop_vip_upgrade.SORT.SOUL)
			{
				gIAPwon = "29,900 ( soul vip upgrade )";
			}
			else if(pop_shop_vip_upgrade.gSort == pop_shop_vip_upgrade.SORT.RUBY)
			{
				gIAPwon = "29,900 ( ruby vip upgrade )";
			}
			
			gIAPwonNumber = 30000.0F;
		}
		
		else if(gBuyCode.StartsWith("booster_daily_super"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "booster_daily_super", string.Empty, 0);
			ShowBuyResult("booster_daily_super");
			
			gIAPwon = "99,000 ( super booster )";
			
			gIAPwonNumber = 99000.0F;
		}
		
		else if(gBuyCode.StartsWith("package_basic"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_basic", string.Empty, 0);
			ShowBuyResult("package_basic");
			
			gIAPwon = "1,000 ( vip )"; gIAPwonNumber = 1000.0F;
		}
		else if(gBuyCode.StartsWith("package_month_vip"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_month_vip", string.Empty, 0);
			ShowBuyResult("package_month_vip");
			
			gIAPwon = "30,000 ( month vip )"; gIAPwonNumber = 30000.0F;
		}
		else if(gBuyCode.StartsWith("package_month"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_month", string.Empty, 0);
			ShowBuyResult("package_month");
			
			gIAPwon = "10,000 ( month )"; gIAPwonNumber = 10000.0F;
		}
		else if(gBuyCode.StartsWith("event_ring_6star"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "event_ring_6star", string.Empty, 0);
			ShowBuyResult("event_ring_6star");
			
			gIAPwon = "110,000 ( ring 6star )"; gIAPwonNumber = 110000.0F;
		}
		else if(gBuyCode.StartsWith("event_ring"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "event_ring", string.Empty, 0);
			ShowBuyResult("event_ring");
			
			gIAPwon = "110,000 ( ring )"; gIAPwonNumber = 110000.0F;
		}
		else if(gBuyCode.StartsWith("ruby_small"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "ruby_small", string.Empty, 0);
			ShowBuyResult("ruby_small");
			
			gIAPwon = "29,900 ( ruby small )"; gIAPwonNumber = 30000.0F;
		}
		else if(gBuyCode.StartsWith("ruby_big"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "ruby_big", string.Empty, 0);
			ShowBuyResult("ruby_big");
			
			gIAPwon = "109,900 ( ruby big )"; gIAPwonNumber = 110000.0F;
		}
		else if(gBuyCode.StartsWith("monthly_vip_skill_vip"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "monthly_vip_skill_vip", string.Empty, 0);
			ShowBuyResult("monthly_vip_skill_vip");
			
			gIAPwon = "109,900 ( month super vip skill )"; gIAPwonNumber = 110000.0F;
		}
		else if(gBuyCode.StartsWith("monthly_vip_skill"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "monthly_vip_skill", string.Empty, 0);
			ShowBuyResult("monthly_vip_skill");
			
			gIAPwon = "29,900 ( month vip skill )"; gIAPwonNumber = 30000.0F;
		}
		else if(gBuyCode.Equals("monthly_vip_cash"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "monthly_vip_cash", string.Empty, 0);
			ShowBuyResult("monthly_vip_cash");
			
			gIAPwon = "109,900 ( month vip cash )"; gIAPwonNumber = 110000.0F;
		}
		else if(gBuyCode.Equals("monthly_vip_soul"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "monthly_vip_soul", string.Empty, 0);
			ShowBuyResult("monthly_vip_soul");
			
			gIAPwon = "109,900 ( month vip soul )"; gIAPwonNumber = 110000.0F;
		}
		else if(gBuyCode.Equals("monthly_vip_ruby"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "monthly_vip_ruby", string.Empty, 0);
			ShowBuyResult("monthly_vip_ruby");
			
			gIAPwon = "109,900 ( month vip ruby )"; gIAPwonNumber = 110000.0F;
		}
		else if(gBuyCode.StartsWith("video_vip"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "video_vip", string.Empty, 0);
			ShowBuyResult("video_vip");
			
			gIAPwon = "33,000 ( video vip )"; gIAPwonNumber = 33000.0F;
		}
		else if(gBuyCode.StartsWith("event_33000"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "event_33000", string.Empty, 0);
			ShowBuyResult("event_33000");
			
			gIAPwon = "33,000 ( event_33000 )"; gIAPwonNumber = 33000.0F;
		}
		else if(gBuyCode.StartsWith("event_66000"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "event_66000", string.Empty, 0);
			ShowBuyResult("event_66000");
			
			gIAPwon = "66,000 ( event_66000 )"; gIAPwonNumber = 66000.0F;
		}
		else if(gBuyCode.StartsWith("event_99000"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "event_99000", string.Empty, 0);
			ShowBuyResult("event_99000");
			
			gIAPwon = "99,000 ( event_99000 )"; gIAPwonNumber = 99000.0F;
		}
		else if(gBuyCode.StartsWith("booster_small"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "booster_small", string.Empty, 0);
			ShowBuyResult("booster_small");
			
			gIAPwon = "29,000 ( booster_small )"; gIAPwonNumber = 29000.0F;
		}
		else if(gBuyCode.StartsWith("booster_midium"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "booster_midium", string.Empty, 0);
			ShowBuyResult("booster_midium");
			
			gIAPwon = "55,000 ( booster_medium )"; gIAPwonNumber = 55000.0F;
		}
		else if(gBuyCode.StartsWith("booster_big"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "booster_big", string.Empty, 0);
			ShowBuyResult("booster_big");
			
			gIAPwon = "99,000 ( booster_big )"; gIAPwonNumber = 99000.0F;
		}
		else if(gBuyCode.Equals("monthly_vip_cash_small"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "monthly_vip_cash_small", string.Empty, 0);
			ShowBuyResult("monthly_vip_cash_small");
			
			gIAPwon = "29,000 ( monthly_vip_cash_small )"; gIAPwonNumber = 29000.0F;
		}
		else if(gBuyCode.Equals("monthly_vip_soul_small"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "monthly_vip_soul_small", string.Empty, 0);
			ShowBuyResult("monthly_vip_soul_small");
			
			gIAPwon = "29,000 ( monthly_vip_soul_small )"; gIAPwonNumber = 29000.0F;
		}
		else if(gBuyCode.Equals("monthly_vip_ruby_small"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "monthly_vip_ruby_small", string.Empty, 0);
			ShowBuyResult("monthly_vip_ruby_small");
			
			gIAPwon = "29,000 ( monthly_vip_ruby_small )"; gIAPwonNumber = 29000.0F;
		}
		
		else if(gBuyCode.StartsWith("blessing_pet_package_small"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "blessing_pet_package_small", string.Empty, 0);
			ShowBuyResult("blessing_pet_package_small");
			
			gIAPwon = "59,000 ( blessing_pet_package_small )"; gIAPwonNumber = 59000.0F;
		}
		else if(gBuyCode.StartsWith("blessing_pet_package_big"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "blessing_pet_package_big", string.Empty, 0);
			ShowBuyResult("blessing_pet_package_big");
			
			gIAPwon = "99,000 ( blessing_pet_package_big )"; gIAPwonNumber = 99000.0F;
		}
		else if(gBuyCode.StartsWith("blessing_pet_superstone_small"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "blessing_pet_superstone_small", string.Empty, 0);
			ShowBuyResult("blessing_pet_superstone_small");
			
			gIAPwon = "59,000 ( blessing_pet_superstone_small )"; gIAPwonNumber = 59000.0F;
		}
		else if(gBuyCode.StartsWith("blessing_pet_superstone_big"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "blessing_pet_superstone_big", string.Empty, 0);
			ShowBuyResult("blessing_pet_superstone_big");
			
			gIAPwon = "99,000 ( blessing_pet_superstone_big )"; gIAPwonNumber = 99000.0F;
		}
		else if(gBuyCode.StartsWith("blessing_pet_combine"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "blessing_pet_combine", string.Empty, 0);
			ShowBuyResult("blessing_pet_combine");
			
			gIAPwon = "59,000 ( blessing_pet_combine )"; gIAPwonNumber = 59000.0F;
		}
		else if(gBuyCode.StartsWith("event_monthly_vip_skill_vip"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "event_monthly_vip_skill_vip", string.Empty, 0);
			ShowBuyResult("event_monthly_vip_skill_vip");

			gIAPwon = "59,900 ( Event month super vip skill )"; gIAPwonNumber = 59900.0F;
		}
		else if(gBuyCode.StartsWith("event_video_vip"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "event_video_vip", string.Empty, 0);
			ShowBuyResult("event_video_vip");
			gIAPwon = "9,900 ( event video vip )"; gIAPwonNumber = 9900.0F;
		}
		else if(gBuyCode.StartsWith("event_3_in_1_vip"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "event_3_in_1_vip", string.Empty, 0);

			ShowBuyResult("event_3_in_1_vip");

			// The title carries pop_event_alphabet_big.gLog appended after the label.
			gIAPwon = "109,900 ( event_vip )" + pop_event_alphabet_big.gLog; gIAPwonNumber = 109900.0F;
		}
		else if(gBuyCode.StartsWith("event_costume_santa"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "event_costume_santa", string.Empty, 0);
			
			ShowBuyResult("event_costume_santa");

			// The costume index from pop_event_costume.gIndex is appended to the title.
			gIAPwon = "49,900 ( event_costume_santa ) " + pop_event_costume.gIndex; gIAPwonNumber = 49900.0F;
		}
		else if(gBuyCode.StartsWith("event_costume_newyear"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "event_costume_newyear", string.Empty, 0);
			
			ShowBuyResult("event_costume_newyear");
			
			// pop_event_alphabet_small.gPackage picks the label: 0 for gem, 1 for soul, 2 for
			// ruby. This branch sets no default, so any other value leaves gIAPwon as the previous
			// purchase left it.
			if(pop_event_alphabet_small.gPackage == 0)
			{
				gIAPwon = "49,900 ( event_small_x5 gem )";
			}
			else if(pop_event_alphabet_small.gPackage == 1)
			{
				gIAPwon = "49,900 ( event_small_x5 soul )";
			}
			else if(pop_event_alphabet_small.gPackage == 2)
			{
				gIAPwon = "49,900 ( event_small_x5 ruby )";
			}

			// The price number is set whatever gPackage holds.
			gIAPwonNumber = 49900.0F;
		}
		else if(gBuyCode.StartsWith("event_small_x3"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "event_small_x3", string.Empty, 0);
			
			ShowBuyResult("event_small_x3");
			
			// Same selection by gPackage at the 33,000 tier. Again, a value other than 0, 1 or 2
			// keeps the earlier gIAPwon.
			if(pop_event_alphabet_small.gPackage == 0)
			{
				gIAPwon = "33,000 ( event_small_x3 gem )";
			}
			else if(pop_event_alphabet_small.gPackage == 1)
			{
				gIAPwon = "33,000 ( event_small_x3 soul )";
			}
			else if(pop_event_alphabet_small.gPackage == 2)
			{
				gIAPwon = "33,000 ( event_small_x3 ruby )";
			}

			gIAPwonNumber = 33000.0F;
		}
		
		// The log is built after the branch has set the price fields. The title is gIAPwon plus
		// the status suffix; for example "110,000 ( ring )" plus " (S)" gives "110,000 ( ring )
		// (S)".
		gIAPTime = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");
		WWWForm form = new WWWForm();
		form.AddField("page", "sc_logIAP");
		form.AddField("phone", DEF_DEVICE.gTEL);
		form.AddField("id", DEF.gRankingID);
		form.AddField("time", gIAPTime);
		form.AddField("title", gIAPwon + m_StrInappResult);
		// The float is formatted with its default ToString, so 110000.0F is sent as "110000".
		form.AddField("price", gIAPwonNumber.ToString());
		form.AddField("mail", DEF.gGooglePlayMail);
		form.AddField("version", DEF_DEVICE.gVERSION_NAME);
		form.AddField("package", DEF_DEVICE.gPackage);
		form.AddField("market", RootInit.MARKET);
		form.AddField("language", RootInit.LANGUAGE);

		// The log goes to RootInit.SERVER_URL, and the coroutine waits for the reply without
		// blocking.
		WWW www = new WWW(RootInit.SERVER_URL, form);
		
		StartCoroutine(LogPurchaseMoney(www,nTransactionID));
		
		//소셜 - Facebook
		if(FB.IsInitialized == true)
		{
			// The purchase is reported to Facebook in KRW using the same number as the log. This
			// is skipped when the SDK is not initialised.
			FB.LogPurchase(gIAPwonNumber, "KRW");
		}
	}
	
	/// <summary>
	/// Waits for the purchase log post and only records success or failure; nothing is retried. On
	/// iPhone it then backs up data through MyCloud and posts a restore record (mode SAVE) with the
	/// transaction id and gBuyCode.
	/// </summary>
	private IEnumerator LogPurchaseMoney(WWW www,string nTransactionID)
	{
		yield return www;
		
		// For the log post, only a null error counts as success.
		if(www.error == null)
		{
			Debug.Log("IAP SUCCESS");
		}
		else
		{
			Debug.Log("IAP FAIL");
		}

		
		
		//IOS의 경우 유저정보 갱신하기
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Debug.Log("[Unity] IOS BACKUP AFTER PURCHASING START");
			// The backup runs even if the log post failed.
			MyCloud.BackUpData();
			Debug.Log("[Unity] IOS BACKUP AFTER PURCHASING FINISH");
			
			WWWForm form = new WWWForm();
			form.AddField("page", "sc_RestoreIOS");
			// Unlike the log form, the "phone" field here carries DEF.gGooglePlayGameID, and
			// buytime uses the server time rather than the device clock.
			form.AddField("phone", DEF.gGooglePlayGameID);
			form.AddField("id", DEF.gRankingID);
			form.AddField("buytime", DEF.gServerTime.ToString());
			form.AddField("transationID",nTransactionID);
			// gBuyCode is read after the first yield. If another purchase changed it during the
			// wait, the newer key is sent.
			form.AddField("buyname",gBuyCode);
			form.AddField("mode", "SAVE");
			
			WWW Againwww = new WWW("http://gate.example/sc_gate_ver2", form);
			
			yield return Againwww;
			
			// An empty error string is treated as success here, while the check above accepts only
			// null.
			if(string.IsNullOrEmpty(Againwww.error))
			{
				Debug.Log("[Unity] IOS RESTORE INFO SEND SUCCESS : " + Againwww.text);	
			}
			else
			{
				Debug.Log("[Unity] IOS RESTORE INFO SEND FAIL" + Againwww.error);
			}
		}
		
		// Ends the coroutine one frame later on every platform.
		yield return null;
	}
	
	//보낸 IAP 정보로 정보 갱신~
	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	/// <summary>
	/// Grants a purchase and updates the totals. Most branches match nProduct exactly; the last
	/// group tests gBuyCode by prefix, which agrees because BuyProduct passes the literal key of
	/// the branch gBuyCode matched. A typical branch calls DEF's IAP grant methods, adds the won
	/// price to DEF.gPurchaseMoney and price/1000 to DEF.gIAPPoint, saves, and updates the shop UI.
	/// For example, 10_dollar calls UseCashIAP(3300), adds 10000 and 10, then BuyCash(IAP_3).
	/// </summary>
	private void ShowBuyResult(string nProduct)
	{
		// Set in every branch but never read afterwards.
		bool mIsBuy = false;
		
		// The summary buffer is a field, so it is cleared at the start of each call. It only feeds
		// the debug line at the end.
		m_TempStr.Remove(0, m_TempStr.Length);
		
		if(nProduct.Equals("1_dollar"))
		{
			//코인 + 사려했던 아이템 지급
			DEF.UseCashIAP(300);
			
			//IAP
			DEF.gPurchaseMoney += 1000;
			// Points are the won price divided by 1000: 1000 gives 1 here, and 110000 gives 110 in
			// the top tier.
			DEF.gIAPPoint += 1;
			
			// This save covers this branch. The method saves again at the end in every case.
			DEF.SAVE();
						
			// The summary is the amount followed by a dollar label, for example "300 ($0.99)".
			m_TempStr.Append(IAP_1.ToString());m_TempStr.Append(" ($0.99)");			
			
			// The UI is given the same constant as the amount just granted, IAP_1 being 300.
			m_Shop.BuyCash(IAP_1, false);
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("5_dollar"))
		{
			//코인 + 사려했던 아이템 지급
			DEF.UseCashIAP(1580);
			
			//IAP
			DEF.gPurchaseMoney += 5000;
			DEF.gIAPPoint += 5;
			
			DEF.SAVE();
			
			
			
			m_TempStr.Append(IAP_2.ToString());m_TempStr.Append(" ($4.99)");
			
						
			m_Shop.BuyCash(IAP_2, false);
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("10_dollar"))
		{
			//코인 + 사려했던 아이템 지급
			DEF.UseCashIAP(3300);
			
			//IAP
			DEF.gPurchaseMoney += 10000;
			DEF.gIAPPoint += 10;
			DEF.SAVE();
			
			
			m_TempStr.Append(IAP_3.ToString());m_TempStr.Append(" ($9.99)");
			
			
			m_Shop.BuyCash(IAP_3, false);
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("30_dollar"))
		{
			//코인 + 사려했던 아이템 지급
			DEF.UseCashIAP(10800);
			
			//IAP
			DEF.gPurchaseMoney += 30000;
			DEF.gIAPPoint += 30;
			DEF.SAVE();
			
			
			m_TempStr.Append(IAP_4.ToString());m_TempStr.Append(" ($29.99)");
			
			
			m_Shop.BuyCash(IAP_4, false);
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("100_dollar"))
		{
			//코인 + 사려했던 아이템 지급
			DEF.UseCashIAP(42900);
			
			//IAP
			DEF.gPurchaseMoney += 110000;
			DEF.gIAPPoint += 110;
			DEF.SAVE();
			
			
			m_TempStr.Append(IAP_5.ToString());m_TempStr.Append(" ($99.99)");
			
			
			m_Shop.BuyCash(IAP_5, false);
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("soul_30_dollar"))
		{
			//코인 + 사려했던 아이템 지급
			DEF.UseCashIAP(5000);
			// The soul package grants two currencies, and the shop receives the same pair in the
			// same order.
			DEF.UseSoulIAP(3000);
			
			//IAP
			DEF.gPurchaseMoney += 30000;
			DEF.gIAPPoint += 30;
			DEF.SAVE();
			
			
			m_TempStr.Append(IAP_6_CASH.ToString());
			m_TempStr.Append(IAP_6_SOUL.ToString());
			m_TempStr.Append(" ($29.99) package");
			
			
			m_Shop.BuyCashSoul(IAP_6_CASH, IAP_6_SOUL);
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("soul_100_dollar"))
		{
			//코인 + 사려했던 아이템 지급
			DEF.UseCashIAP(22000);
			DEF.UseSoulIAP(14000);
			
			//IAP
			DEF.gPurchaseMoney += 110000;
			DEF.gIAPPoint += 110;
			DEF.SAVE();
			
			
			m_TempStr.Append(IAP_7_CASH.ToString());
			m_TempStr.Append(IAP_7_SOUL.ToString());
			m_TempStr.Append(" ($99.99) package");
			
			
			m_Shop.BuyCashSoul(IAP_7_CASH, IAP_7_SOUL);
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("package2_100_dollar"))
		{
			//코인 + 사려했던 아이템 지급
			DEF.UseSoulIAP(28000);
			
			//IAP
			DEF.gPurchaseMoney += 110000;
			DEF.gIAPPoint += 110;
			DEF.SAVE();
			
			
			m_TempStr.Append(IAP_8_SOUL.ToString());
			m_TempStr.Append(" ($99.99) package");
			// IAP_8_CASH is 0, so only the soul amount is shown, while the shop call still takes
			// both.
			m_Shop.BuyCashSoul(IAP_8_CASH, IAP_8_SOUL);
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("ruby_small"))
		{
			//루비의탑
			DEF.UseRubyIAP(1000);
			// The ruby packages grant ruby first and cash second. IAP_9_RUBY and IAP_9_CASH hold
			// 1000 and 2000, matching the literals.
			DEF.UseCashIAP(2000);
			
			//IAP
			DEF.gPurchaseMoney += 30000;
			DEF.gIAPPoint += 30;
			DEF.SAVE();
			
			
			m_TempStr.Append(IAP_9_RUBY.ToString());
			m_TempStr.Append(IAP_9_CASH.ToString());
			m_TempStr.Append(" ($29.99) ruby package");
			
			
			m_Shop.BuyRubyCash(IAP_9_RUBY, IAP_9_CASH);
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("ruby_big"))
		{
			//루비의탑
			DEF.UseRubyIAP(5000);
			DEF.UseCashIAP(10000);
			
			//IAP
			DEF.gPurchaseMoney += 110000;
			DEF.gIAPPoint += 110;
			DEF.SAVE();
			
			
			m_TempStr.Append(IAP_10_RUBY.ToString());
			m_TempStr.Append(IAP_10_CASH.ToString());
			
			m_TempStr.Append(" ($99.99) ruby package");
			
			
			m_Shop.BuyRubyCash(IAP_10_RUBY, IAP_10_CASH);
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("package_new_starter_cash1"))
		{
			// Amounts as the calls receive them: 10000 goes to UseSoulIAP, 20000 to UseCashIAP and
			// 2000 to UseRubyIAP. The same three values, in that order, go to BuySoulCashRuby.
			int mRuby = IAP_10_CASH;
			int mCash = 20000;
			int mSoul = IAP_9_CASH;
			
			// The flag is set before the save below, so it persists together with the grant.
			DEF.gPackageCash = 1;
			
			DEF.UseSoulIAP(mRuby);
			
			DEF.UseCashIAP(mCash);
			DEF.UseRubyIAP(mSoul);
			
			//IAP
			DEF.gPurchaseMoney += 30000;
			DEF.gIAPPoint += 30;
			DEF.SAVE();
			
			
			m_TempStr.Append(" ($29.99) package_new_starter_cash1");
			
			
			m_Shop.BuySoulCashRuby(mRuby, mCash, mSoul);
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
			// After the refresh, the shop switches to its first tab.
			m_Shop.OnClick_Tap_1();
		}
		else if(nProduct.Equals("package_skill"))
		{
			//IAP
			m_TempStr.Append(" ($0.99) package_skill");
			
			DEF.gPurchaseMoney += 1000;
			// This branch adds to the spend total only. The reward and its UI are handled by
			// pop_skill.BuySuccess.
			pop_skill.BuySuccess();
			mIsBuy = true;
		}
		else if(nProduct.Equals("package_daily_cash"))
		{
			//IAP
			m_TempStr.Append(" ($2.99) package_daily_cash");
			
			DEF.gPurchaseMoney += 3000;
			DEF.gIAPPoint += 3;
			// The daily VIP grant is handled by the popup. gSort, which BuyProduct used for the
			// label, is not read here.
			pop_shop_free_vip.BuySuccess();
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("package_daily_vip_cash"))
		{
			//IAP
			m_TempStr.Append(" ($29.99) package_daily_vip_cash");
			
			DEF.gPurchaseMoney += 30000;
			DEF.gIAPPoint += 30;
			pop_shop_vip_upgrade.BuySuccess();
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("booster_daily_super"))
		{
			//IAP
			m_TempStr.Append(" ($99.00) booster_daily_super");
			
			DEF.gPurchaseMoney += 99000;
			DEF.gIAPPoint += 100;
			pop_daily_vip_package.BuySuccess();
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("package_basic"))
		{
			//IAP
			m_TempStr.Append(" ($0.99) package_basic");
			
			DEF.gPurchaseMoney += 1000;
			pop_shop_free_vip.BuySuccess();
			mIsBuy = true;
		}
		else if(nProduct.Equals("package_month"))
		{
			//IAP
			m_TempStr.Append(" ($9.99) package_month");
			
			DEF.gPurchaseMoney += 10000;
			DEF.gIAPPoint += 10;
			
			// The month event popup is told which tier was bought: 1 for the plain month package
			// and 2 for the VIP one.
			pop_event_month.BuySuccess(1);
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("package_month_vip"))
		{
			//IAP
			m_TempStr.Append(" ($29.99) package_month_vip");
			
			DEF.gPurchaseMoney += 30000;
			DEF.gIAPPoint += 30;
			
			pop_event_month.BuySuccess(2);
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("ruby_100_dallor"))
		{
			//스타터팩
			int mCash = 100000;
			int mRuby = IAP_10_CASH;
			
			// The flag is set before the save below, so it persists with the grant. The cash
			// amount is 100000 and the ruby amount is 10000 (IAP_10_CASH).
			DEF.gPackageCashBig = 1;
			
			//스타터팩은 사용
			DEF.UseCashIAP(mCash);
			
			//아이탬에 돈 드는건 사용
			DEF.UseRubyIAP(mRuby);
			
			//IAP
			DEF.gPurchaseMoney += 110000;
			DEF.gIAPPoint += 110;
			DEF.SAVE();
			
			m_TempStr.Append(" ($99.99) ruby_100_dallor");
			
			
			m_Shop.BuyCashRuby(mCash, mRuby);
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
			m_Shop.OnClick_Tap_1();
		}
		else if(nProduct.Equals("package3_ruby_set"))
		{
			//스타터패키지
			int mSoul = 50000;
			int mRuby = IAP_10_CASH;
			
			// The flag is saved with the grant. The soul amount is 50000 and the ruby amount is
			// 10000.
			DEF.gPackage3 = 1;
			
			//스타터팩은 사용
			DEF.UseSoulIAP(mSoul);
			
			//아이탬에 돈 드는건 사용
			DEF.UseRubyIAP(mRuby);
			
			//IAP
			DEF.gPurchaseMoney += 110000;
			DEF.gIAPPoint += 110;
			DEF.SAVE();
			
			m_TempStr.Append(" ($99.99) package3_ruby_set");
			
			
			m_Shop.BuySoulRuby(mSoul, mRuby);
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
			m_Shop.OnClick_Tap_1();
		}
		else if(nProduct.Equals("event_ring_6star"))
		{
			m_TempStr.Append(" ($99.99) package_event_ring_6star");
			

			//IAP
			DEF.gPurchaseMoney += 110000;
			DEF.gIAPPoint += 110;
			
			// The 6-star ring package and the plain ring package each finish through their own
			// popup.
			pop_newuser_ring_lv2.BuySuccess();
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("event_ring"))
		{
			m_TempStr.Append(" ($99.99) package_event_ring");
			
			//IAP
			DEF.gPurchaseMoney += 110000;
			DEF.gIAPPoint += 110;
			
			pop_newuser_ring.BuySuccess();

			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("monthly_vip_skill_vip"))
		{
			//IAP
			DEF.gPurchaseMoney += 110000;
			DEF.gIAPPoint += 110;
			
			// The super VIP skill package calls the popup's forever variant. The event version of
			// this package, further down, calls it as well.
			pop_event_skill_free.BuySuccessForever();
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("monthly_vip_skill"))
		{
			//IAP
			DEF.gPurchaseMoney += 30000;
			DEF.gIAPPoint += 30;
			pop_skill.BuySuccessMonth();
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("monthly_vip_cash"))
		{
			DEF.gPurchaseMoney += 110000;
			DEF.gIAPPoint += 110;
			
			// Each monthly VIP kind calls its own shop method. The small variants below call the
			// ...Small methods.
			m_Shop.BuyMonthCash();
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("monthly_vip_soul"))
		{
			DEF.gPurchaseMoney += 110000;
			DEF.gIAPPoint += 110;

			m_Shop.BuyMonthSoul();
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("monthly_vip_ruby"))
		{
			DEF.gPurchaseMoney += 110000;
			DEF.gIAPPoint += 110;
			
			m_Shop.BuyMonthRuby();
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("video_vip"))
		{
			//코인 + 사려했던 아이템 지급
			DEF.UseCashIAP(22000);
			DEF.UseSoulIAP(14000);
			
			//IAP
			DEF.gPurchaseMoney += 33000;
			DEF.gIAPPoint += 33;
			
			// gVideoVIP is set to -1 before saving, and RefreshVideoVIP below redraws the shop to
			// match.
			DEF.gVideoVIP = -1;
			
			DEF.SAVE();
			
			m_TempStr.Append(IAP_7_CASH.ToString());
			m_TempStr.Append(IAP_7_SOUL.ToString());
			m_TempStr.Append(" (33.00) package");
			
			
			m_Shop.BuyCashSoul(IAP_7_CASH, IAP_7_SOUL);
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
			m_Shop.RefreshVideoVIP();
		}
		else if(nProduct.Equals("event_33000"))
		{
			//IAP
			DEF.gPurchaseMoney += 33000;
			DEF.gIAPPoint += 33;

			mIsBuy = true;
			// The three event tiers only raise pop_event_three.gBuySuccess. Whatever reads that
			// flag delivers the items.
			pop_event_three.gBuySuccess = true;
		}
		else if(nProduct.Equals("event_66000"))
		{
			//IAP
			DEF.gPurchaseMoney += 66000;
			DEF.gIAPPoint += 66;

			mIsBuy = true;
			pop_event_three.gBuySuccess = true;
		}
		else if(nProduct.Equals("event_99000"))
		{
			//IAP
			DEF.gPurchaseMoney += 99000;
			DEF.gIAPPoint += 99;

			mIsBuy = true;
			pop_event_three.gBuySuccess = true;
		}
		else if(nProduct.Equals("booster_small"))
		{
			//IAP
			DEF.gPurchaseMoney += 29000;
			DEF.gIAPPoint += 29;
			
			mIsBuy = true;
			
			// The event shop is looked up by scene path on each purchase, and the booster index is
			// 0 for small, 1 for medium and 2 for big.
			GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").Find("pop_event_shop").GetComponent<pop_event_shop>().SuccessBuyBooster(0);
		}
		else if(nProduct.Equals("booster_midium"))
		{
			//IAP
			DEF.gPurchaseMoney += 55000;
			DEF.gIAPPoint += 55;
			
			mIsBuy = true;
			
			GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").Find("pop_event_shop").GetComponent<pop_event_shop>().SuccessBuyBooster(1);
		}
		else if(nProduct.Equals("booster_big"))
		{
			//IAP
			DEF.gPurchaseMoney += 99000;
			DEF.gIAPPoint += 99;
			
			mIsBuy = true;
			
			GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").Find("pop_event_shop").GetComponent<pop_event_shop>().SuccessBuyBooster(2);
		}
		else if(nProduct.Equals("monthly_vip_cash_small"))
		{
			// IAP 
			DEF.gPurchaseMoney += 29000;
			DEF.gIAPPoint += 29;

			m_Shop.BuyMonthCashSmall();
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("monthly_vip_soul_small"))
		{
			// IAP
			DEF.gPurchaseMoney += 29000;
			DEF.gIAPPoint += 29;
			
			m_Shop.BuyMonthSoulSmall();
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(nProduct.Equals("monthly_vip_ruby_small"))
		{
			// IAP
			DEF.gPurchaseMoney += 29000;
			DEF.gIAPPoint += 29;

			m_Shop.BuyMonthRubySmall();
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(gBuyCode.StartsWith("blessing_pet_package_small"))
		{
			// The pet packages add 60 points for 59000 and 100 for 99000, rounded up from
			// price/1000.
			DEF.gPurchaseMoney += 59000;
			DEF.gIAPPoint += 60;
			
			// Both package sizes finish through the same call; the size only changes the totals.
			pop_newuser_pet.FinishBuy();
			mIsBuy = true;
		}
		else if(gBuyCode.StartsWith("blessing_pet_package_big"))
		{
			DEF.gPurchaseMoney += 99000;
			DEF.gIAPPoint += 100;
			
			pop_newuser_pet.FinishBuy();
			mIsBuy = true;
		}
		else if(gBuyCode.StartsWith("blessing_pet_superstone_small"))
		{
			DEF.gPurchaseMoney += 59000;
			DEF.gIAPPoint += 60;
			
			// The superstone packages and the combine package all finish through
			// pop_newuser_pet_superstone.BuySuccess.
			pop_newuser_pet_superstone.BuySuccess();
			mIsBuy = true;
		}
		else if(gBuyCode.StartsWith("blessing_pet_superstone_big"))
		{
			DEF.gPurchaseMoney += 99000;
			DEF.gIAPPoint += 100;
			
			pop_newuser_pet_superstone.BuySuccess();
			mIsBuy = true;
		}
		else if(gBuyCode.StartsWith("blessing_pet_combine"))
		{
			DEF.gPurchaseMoney += 59000;
			DEF.gIAPPoint += 60;

			pop_newuser_pet_superstone.BuySuccess();
			mIsBuy = true;
		}
		else if(gBuyCode.StartsWith("event_monthly_vip_skill_vip"))
		{
			DEF.gPurchaseMoney += 59900;
			DEF.gIAPPoint += 59;
			
			pop_event_skill_free.BuySuccessForever();
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(gBuyCode.StartsWith("event_video_vip"))
		{
			
			//코인 + 사려했던 아이템 지급
			DEF.UseCashIAP(22000);
			// The event video VIP grants the same cash and soul as video_vip, but adds 9900 to
			// spending and 9 points.
			DEF.UseSoulIAP(14000);
			
			//IAP
			DEF.gPurchaseMoney += 9900;
			DEF.gIAPPoint += 9;
			
			DEF.gVideoVIP = -1;
						
			DEF.SAVE();
			
			m_TempStr.Append(IAP_7_CASH.ToString());
			m_TempStr.Append(IAP_7_SOUL.ToString());
			m_TempStr.Append(" (33.00) package");
			
			m_Shop.BuyCashSoul(IAP_7_CASH, IAP_7_SOUL);
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
			m_Shop.RefreshVideoVIP();
		}
		else if(gBuyCode.StartsWith("event_3_in_1_vip"))
		{
			DEF.gPurchaseMoney += 109900;
			DEF.gIAPPoint += 109;
			
			// This event only raises a static flag. The event popup's gLog was already appended to
			// the log title in BuyProduct.
			pop_event_alphabet_big.gSuccess = true;
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(gBuyCode.StartsWith("event_costume_santa"))
		{
			DEF.gPurchaseMoney += 49900;
			DEF.gIAPPoint += 49;
			
			pop_event_costume.gSuccess = true;
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(gBuyCode.StartsWith("event_costume_newyear"))
		{
			DEF.gPurchaseMoney += 49900;
			DEF.gIAPPoint += 49;
			
			// The new-year costume and the x3 event both raise pop_event_alphabet_small.gSuccess.
			// Only the totals differ between them.
			pop_event_alphabet_small.gSuccess = true;
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		else if(gBuyCode.StartsWith("event_small_x3"))
		{
			DEF.gPurchaseMoney += 33000;
			DEF.gIAPPoint += 33;
			
			pop_event_alphabet_small.gSuccess = true;
			
			mIsBuy = true;
			
			m_Shop.RefreshIAPGage();
		}
		
		
		
		
		
		// Both saves run on every call, including when no branch matched, so grants made in
		// branches that did not save themselves are persisted here.
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		
		// The summary is empty for branches that append nothing, such as monthly_vip_cash.
		DEF.DEBUG("################################################################################# : SUCCESS : " + m_TempStr.ToString());
	}
	
	/// <summary>
	/// Returns the price text from the latest BuyProduct run. Before any purchase it is null.
	/// </summary>
	public string GetPrice()
	{
		return gIAPwon;
	}

	/// <summary>
	/// IAP 가격
	/// </summary>
	public const int IAP_1 = 300;
	/// <summary>
	/// Tier amounts that ShowBuyResult grants and passes to the shop, matching the literals given
	/// to the DEF grant calls, for example IAP_2 is 1580 for 5_dollar.
	/// </summary>
	public const int IAP_2 = 1580;
	public const int IAP_3 = 3300;
	public const int IAP_4 = 10800;
	public const int IAP_5 = 42900;
	
	/// <summary>
	/// Soul and cash amounts of the 30-dollar soul package.
	/// </summary>
	public const int IAP_6_SOUL = 3000;
	public const int IAP_6_CASH = 5000;

	/// <summary>
	/// The same pair is granted by soul_100_dollar, video_vip and event_video_vip.
	/// </summary>
	public const int IAP_7_SOUL = 14000;
	public const int IAP_7_CASH = 22000;
	
	public const int IAP_8_SOUL = 28000;
	/// <summary>
	/// Zero, so package2_100_dollar gives soul only.
	/// </summary>
	public const int IAP_8_CASH = 0;
	
	public const int IAP_9_RUBY = 1000;
	public const int IAP_9_CASH = 2000;
	
	public const int IAP_10_RUBY = 5000;
	/// <summary>
	/// Also used as the 10000 amount in the starter packages, not only in ruby_big.
	/// </summary>
	public const int IAP_10_CASH = 10000;
	
}

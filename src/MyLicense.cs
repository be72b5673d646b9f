/*
 * Collects device details from the native side at startup and stores them as shared game settings.
 * Awake sends a request to Android through the plugin or to iOS through a native entry point. The
 * reply comes back by name to SetDeviceInfo, SetDeviceInfoIOS or CheckGift, none of which is
 * called from this class. Unity message calls can reach them.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using UnityEngine;

public class MyLicense : MonoBehaviour
{
	/// <summary>
	/// Bound to native code linked into the iOS player; it returns nothing, so any result has to
	/// come back through a separate call.
	/// </summary>
	[DllImport("__Internal",EntryPoint="MyiOSGetUUID")]
    private static extern void MyiOSGetUUID();

	// Use this for initialization
	void Awake () 
	{	
		if (Application.platform == RuntimePlatform.Android)
		{
			MyAndroidPlugin.GetInstance().CallJavaFunc("GetVersion", string.Empty);
		}
        else if( Application.platform == RuntimePlatform.IPhonePlayer )
        {
            MyiOSGetUUID();
        }
	}

	void SetDeviceInfo(string nVersion)
	{
        DEF.DEBUG(" ############ [MyLicense] CALL FROM ANDROID SetDeviceInfo ############ " + nVersion);

        // Needs at least seven slash-separated fields, because index 6 is read; with fewer, the
        // indexing throws IndexOutOfRangeException.
        string[] singleData = nVersion.Split('/');

        DEF_DEVICE.gANDROID_VERSION = singleData[0];
        DEF_DEVICE.gTEL             = singleData[1];
        DEF_DEVICE.gVERSION_CODE    = singleData[2];
        DEF_DEVICE.gVERSION_NAME    = singleData[3];
        DEF_DEVICE.gGMT             = singleData[4];

        DEF.DEBUG("DEF_DEVICE.gGMT 1 : " + DEF_DEVICE.gGMT);

        // Removes the sign and the colon, so "+09:00" becomes "0900"; a minus sign is kept, so
        // "-05:00" becomes "-0500".
        DEF_DEVICE.gGMT = DEF_DEVICE.gGMT.Replace("+", string.Empty);
        DEF_DEVICE.gGMT = DEF_DEVICE.gGMT.Replace(":", string.Empty);

        DEF.DEBUG("DEF_DEVICE.gGMT 2 : " + DEF_DEVICE.gGMT);

        DEF_DEVICE.gPackage = singleData[6];

        // An empty or one-character phone value falls back to Unity's device identifier before it
        // is passed to DetectTel.
        if (DEF_DEVICE.gTEL.Length < 2)
        {
            DEF_DEVICE.gTEL  = SystemInfo.deviceUniqueIdentifier;
            Debug.Log(" [Unity] DEF_DEVICE.gTEL : " + DEF_DEVICE.gTEL);
        }

        InitGame.DetectTel(DEF_DEVICE.gTEL);

        if (DEF_DEVICE.gPackage.Equals("com.velmebex.tstorecashknight"))
        {
            // T 스토어
            RootInit.MARKET = "TSTORE";

            // Either of these two phone values selects the test app ID for the in-app purchase
            // init.
            if (DEF_DEVICE.gTEL == "01000000000" || DEF_DEVICE.gTEL == "TESTDEVICE000000000000000000000000000")
            {
                MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP_Init", "TEST_ONESTORE_APP_ID" );
            }
            else
            {
                MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP_Init", "ONESTORE_APP_ID" );
            }

            DEF.ANDROID_URL = "onestore://common/product/ONESTORE_APP_ID?view_type=1";
        }
        else
        {
            // 구글
            RootInit.MARKET = "GOOGLE";
            DEF.ANDROID_URL = "https://play.google.com/store/apps/details?id=" + DEF_DEVICE.gPackage;
        }


    }

    void CheckGift(string nGift)
    {
        DEF.DEBUG(" ############ [MyLicense] CALL FROM ANDROID CheckGift ############ " + nGift);
        DEF.gGift = nGift;
    }


    /// <summary>
    /// Takes the native identifier as the phone value directly, with no length fallback.
    /// </summary>
    void SetDeviceInfoIOS(string nUUID)
    {
        Debug.Log(" ############ [MyLicense] CALL FROM IOS SetDeviceInfoIOS ############ " + nUUID);
		
		DEF_DEVICE.gTEL = nUUID;

        InitGame.DetectTel(DEF_DEVICE.gTEL);		
    }
}

/*
 * Bridges Unity to the Android activity. A lazily created singleton caches the current activity
 * and invokes named Java methods on it with one string argument. Its private string methods serve
 * as message targets that log or store values such as the Android version.
 */
using System;
using UnityEngine;
using LitJson;


public class MyAndroidPlugin : MonoBehaviour
{
	private AndroidJavaObject curActivity = null;
	private static MyAndroidPlugin _instance;

	// C API (Unity -> Java)
	public IntPtr cls_Activity;
	public IntPtr fid_Activity;
	public IntPtr obj_Activity;

	public IntPtr cls_helloWorldJava;
	public IntPtr helloWorldJava_constructor;

	public MyAndroidPlugin()
	{
	}

	//****************************************************************
	// PUBLIC FUNCTION 
	//****************************************************************
	public static MyAndroidPlugin GetInstance()
	{
		// On first call this creates a GameObject under a fixed name, adds this component and runs
		// Init, so the activity is looked up once; later calls return the same instance.
		if(_instance == null) 
		{
			_instance = new GameObject( "MyAndroidPlugin" ).AddComponent<MyAndroidPlugin>();

			_instance.Init();

			return _instance;
		}
		return _instance;
	}

	private void Init()
	{
		#region ANDROID  
		if( Application.platform == RuntimePlatform.Android )
		{
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			curActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
		}
		#endregion
	}

	/// <summary>
	/// Does nothing off Android. On Android it only logs if Init found no activity; otherwise it
	/// calls the Java method named nStrFuncName with nStrArg.
	/// </summary>
	public void CallJavaFunc( string nStrFuncName, string nStrArg )
	{
		#region ANDROID  
		if( Application.platform == RuntimePlatform.Android ) 
		{
			if( curActivity == null)
			{
				Debug.Log( "################### Android Manager NULL!!!! ###################" );
			} else {
				Debug.Log( "################### AndroidManager Call Activitiy : ###################" + curActivity.ToString() );
				curActivity.Call( nStrFuncName, nStrArg );
			}
		}

		#endregion
	}

	private void SetJavaLog( string strJavaLog )
	{
		Debug.Log( "Call Unity From Android Library" );
	}

	private void GetAndroidVersion( string nVersion )
	{
		DEF.DEBUG(" ############ CALL FROM ANDROID ############ " + nVersion );
		DEF_DEVICE.gANDROID_VERSION = nVersion;
	}
	//****************************************************************
	// Call By Android Plugin
	//****************************************************************
	public void ResultFromAndroid( string nMessage )
	{
		Debug.Log ("Unity Answer : " + nMessage);
	}
}

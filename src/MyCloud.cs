/*
 * Sends save data to the game server and requests its recovery. Each call posts a form to page
 * sc_savedata3 and blocks until the reply arrives. The static m_CloudSaveProcess flag keeps a
 * second call from starting while one is in progress, and it is cleared before each call returns.
 * m_CloudError is exposed through isError. No request is sent in the Windows editor.
 */
using System;
using UnityEngine;
using System.Security.Cryptography.X509Certificates;
using LitJson;

public class MyCloud: MonoBehaviour 
{
	public static bool m_CloudSaveProcess = false;
	public static bool m_CloudError = false;

	//*******************************************
	public static  bool isSaveIng()
	{
		return MyCloud.m_CloudSaveProcess;
	}
	//*******************************************
	public static bool isError()
	{
		return MyCloud.m_CloudError;
	}
	//*******************************************
	public static bool BackUpData()
	{
        // Local saves happen first, whether or not the upload below is allowed.
        DEF.SAVE();
        DEF.SAVE_DEVICE();

		// Uploads only when the ranking ID is longer than one character, save data is present and
		// no request is in progress; otherwise it returns false without sending a request.
		if( Application.platform != RuntimePlatform.WindowsEditor 
           && DEF.gRankingID.Length > 1
           && DEF.getSaveData() != null
           && MyCloud.m_CloudSaveProcess == false )
		{
			MyCloud.m_CloudSaveProcess = true;
			MyCloud.m_CloudError = false;

			string szGameID = DEF.gGooglePlayGameID;
			// An empty game ID is sent as _EMPTY so the field is never blank.
			if( string.IsNullOrEmpty( szGameID ) ) szGameID = "_EMPTY";

			WWWForm tS_Form = new WWWForm();
			tS_Form.AddField( "page", "sc_savedata3" );
			tS_Form.AddField( "phone", DEF_DEVICE.gTEL );
			tS_Form.AddField( "rankid", DEF.gRankingID );
			tS_Form.AddField( "savedata", DEF.getSaveData() );
			tS_Form.AddField( "lasttime", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") );
			tS_Form.AddField( "cloudid", szGameID );
			
			if( Application.platform == RuntimePlatform.IPhonePlayer )
			{
				tS_Form.AddField( "version", RootInit.MARKET_APPLE_VER);
			}else{
				tS_Form.AddField( "version", DEF_DEVICE.gVERSION_CODE);
			}
			tS_Form.AddField( "mode", "SAVE" );

			WWW tServer = new WWW (RootInit.SERVER_URL, tS_Form);
			
			do
			{
			}while( !tServer.isDone );
			
			// A null error counts as success whatever the reply text; an error sets m_CloudError.
			if( tServer.error == null )
			{
				MyCloud.m_CloudSaveProcess = false;
				return true;
			}else{
				MyCloud.m_CloudSaveProcess = false;
				MyCloud.m_CloudError = true;
				return false;
			}
		}
		return false;
	}
	//*******************************************
    public static string RecoveryRequest( string nID )
    {
            // Sends the given ID with the phone and the time; unlike BackUpData it needs no local
            // save data.
            if (Application.platform != RuntimePlatform.WindowsEditor 
                && MyCloud.m_CloudSaveProcess == false)
				{
					MyCloud.m_CloudSaveProcess = true;
					MyCloud.m_CloudError = false;
					
					WWWForm tS_Form = new WWWForm();
					tS_Form.AddField( "page", "sc_savedata3" );
					tS_Form.AddField( "rankid", nID);

					tS_Form.AddField( "phone", DEF_DEVICE.gTEL );
					tS_Form.AddField( "lasttime", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") );
					tS_Form.AddField( "mode", "RECOVERY_REQUEST" );
					
					WWW tServer = new WWW (RootInit.SERVER_URL, tS_Form);
					
					do
					{
					}while( !tServer.isDone );

				DEF.DEBUG ("## RecoveryRequest : " + tServer.text);
					if( tServer.error == null )
					{
						MyCloud.m_CloudSaveProcess = false;
						MyCloud.m_CloudError = true;
						// Only a reply of exactly OK maps to SUCCESS. FAIL_ID, FAIL_PHONE, any
						// other text and transport errors all become FAIL.
						if( tServer.text.Equals("OK") )
						{
							return "SUCCESS";
						}else if( tServer.text.Equals("FAIL_ID") )
						{
							return "FAIL";
						}else if( tServer.text.Equals("FAIL_PHONE") )
						{
							return "FAIL";
						}else
						{
							return "FAIL";
						}
					}else{
						MyCloud.m_CloudSaveProcess = false;
						return "FAIL";
					}
				}
				return "FAIL";
				}
	//*******************************************
	public static string RecoveryData( string nID, bool nLoad )
	{
		if( Application.platform != RuntimePlatform.WindowsEditor )
		{
			DEF.DEBUG( "## RecoveryData Call ##" );
			if( MyCloud.m_CloudSaveProcess == false )
			{
				MyCloud.m_CloudSaveProcess = true;
				MyCloud.m_CloudError = false;

				WWWForm tS_Form = new WWWForm();
				tS_Form.AddField( "page", "sc_savedata3" );
				tS_Form.AddField( "rankid", nID);
				tS_Form.AddField( "lasttime", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") );

				// When nLoad is true the mode is RECOVERY_LOAD, otherwise RECOVERY_READY_CHECK;
				// neither mode sends the phone field.
				if( nLoad )
				{
					tS_Form.AddField( "mode", "RECOVERY_LOAD" );
				}else{
					tS_Form.AddField( "mode", "RECOVERY_READY_CHECK" );
				}

				WWW tServer = new WWW (RootInit.SERVER_URL, tS_Form);
				
				do
				{
				}while( !tServer.isDone );

				DEF.DEBUG ("## RecoveryData : " + tServer.text);
				// Returns the raw reply on success, so a caller must parse it and cannot tell a
				// server reply of FAIL from this method's own FAIL.
				if( tServer.error == null )
				{
					Debug.Log ("DATA SAVE SUCCESS : " + DEF.gSaveData.Length );
					MyCloud.m_CloudSaveProcess = false;
					MyCloud.m_CloudError = true;
					return tServer.text;
				}else{
					Debug.Log ("DATA SAVE FAIL : " + DEF.gSaveData.Length );
					MyCloud.m_CloudSaveProcess = false;
					return "FAIL";
				}
			}
		}
		return "FAIL";
	}
}

/*
 * Drives an iOS save-recovery screen with two flows. The restore button asks the server for a
 * cloud save tied to the player's ids, then either writes that save over the local one or calls
 * MyIAP_IOS.RestoreCompletedTransactions. The second flow checks, uploads (SAVE) or downloads
 * (LOAD) a save keyed by the device's phone field. Every request is posted to RootInit.SERVER_URL
 * with a page name and is read synchronously inside a coroutine. The static gIng holds the restore
 * state: -1000 is idle, -100 is running, and Update turns -1 or 0 through 5 into the result popup.
 * Init must run first, because every handler uses the objects it looks up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class pop_ios_recovery : MonoBehaviour
{
	/// <summary>
	/// Static, so there is one value shared by all instances, and it is kept until something resets
	/// it; only -1000 lets OnClick_Restore start a new run.
	/// </summary>
	public static int gIng = -1000;
	
	/// <summary>
	/// Result popup with two alternative texts; Update shows exactly one of them.
	/// </summary>
	private GameObject m_POPResult;
	private GameObject m_POPResultSuccessText;
	private GameObject m_POPResultEmptyText;
		
	/// <summary>
	/// Shared alert popup; its labels below are switched on one at a time to show progress,
	/// success, error or no-data.
	/// </summary>
	private GameObject m_POPAlert;
	private UILabel m_UILoadSuccess;
	private UILabel m_UISaveSuccess;
	private UILabel m_UINetworkIng;
	private UILabel m_UINetworkError;
	private UILabel m_UIAlertNoData;
	/// <summary>
	/// Buttons of the move/get flow; StartCheckData shows at most one of them.
	/// </summary>
	private UISprite m_UIButtonMove;
	private UISprite m_UIButtonGet;
	
    public void OnClick_Restore()
    {
		// The guard stops a second tap from starting an overlapping restore while gIng is -100.
		if (gIng == -1000)
        {
			gIng = -100;
			// Hides any result left from an earlier run before the request starts.
			m_POPResult.gameObject.SetActive(false);
			m_POPResultSuccessText.gameObject.SetActive(false);
			m_POPResultEmptyText.gameObject.SetActive(false);
			StartCoroutine(StartRestore());
		}
    }
	
	/// <summary>
	/// Posts sc_RestoreIOS with both account ids and the Apple market version, then acts on the
	/// reply keyword. The request is awaited with a busy loop and the only yield comes last, so all
	/// of this runs inside the StartCoroutine call in OnClick_Restore.
	/// </summary>
	private IEnumerator StartRestore()
    {
		Debug.Log("[Unity] IOS BACKUP AFTER PURCHASING START");
		
		Debug.Log("[Unity] IOS BACKUP AFTER PURCHASING FINISH");
		
		Debug.Log("[Unity] Cloud ID : "+DEF.gGooglePlayGameID);
		
		// aas velmebex data save
		m_POPAlert.gameObject.SetActive(true);
		m_UINetworkIng.gameObject.SetActive(true);
        {
            WWWForm form = new WWWForm();
            form.AddField("page", "sc_RestoreIOS");
            form.AddField("googleid", DEF.gGooglePlayGameID);
            form.AddField("rankid", DEF.gRankingID);
            form.AddField("version", RootInit.MARKET_APPLE_VER);
            WWW www = new WWW(RootInit.SERVER_URL, form);
            // Spins until the request finishes instead of yielding, so no frame advances while it
            // waits.
            while (!www.isDone) { }
			
			if (string.IsNullOrEmpty(www.error))
            {
				Debug.Log("[##########] " + www.text);
                // NOUSER, NOCLOUD and ALREADY all lead to the same result: the platform purchase
                // restore through MyIAP_IOS, then the alert closes. These three branches leave
                // gIng at -100.
                if (www.text.Equals("NOUSER"))
                {
                    DEF.DEBUG("[##########] no have restore info in cloud ID");
					// System Restore
					MyIAP_IOS.GetInstance().RestoreCompletedTransactions();
					m_POPAlert.gameObject.SetActive(false);
                }
				else if (www.text.Equals("NOCLOUD"))
                {
                    DEF.DEBUG("[##########] cloud ID is empty");
					// System Restore
					MyIAP_IOS.GetInstance().RestoreCompletedTransactions();
					m_POPAlert.gameObject.SetActive(false);
                }
				else if (www.text.Equals("ALREADY"))
                {
                    DEF.DEBUG("[##########] already have restore info");
					// System Restore
					MyIAP_IOS.GetInstance().RestoreCompletedTransactions();
					m_POPAlert.gameObject.SetActive(false);
                }
				else if (www.text.StartsWith("LOWVERSION"))
                {
                    DEF.DEBUG("[##########] need to upgrade game version");
					m_UINetworkError.gameObject.SetActive(true);
					m_UINetworkError.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NEED_UPDATE);
					// The error branches put gIng back to -1000 so the restore button works again;
					// the alert stays open until OnClick_NetworkError closes it.
					gIng = -1000;
                }
                else if (string.IsNullOrEmpty(www.text))
                {
                    DEF.DEBUG("[##########] velmebex load fail : empty");
					m_UINetworkError.text = GLOBAL.RANKING_NETWORK_ERROR + "\nPACKET NULL";
					m_UINetworkError.gameObject.SetActive(true);
					gIng = -1000;
                }
                else
                {
                    DEF.DEBUG("[##########] velmebex load success " + www.text);
					
					// Any non-empty reply that is not a known keyword is taken as the save blob and written
					// over the local save before it is reloaded.
					EncryptedPlayerPrefs.SetString("gSave", www.text);

					// Persists the device save after the blob is stored and before LOAD_DATA runs.
					DEF.SAVE_DEVICE();
					
					MyGameCenter.gResetPOP = true; // 강제 접속
					DEF.LOAD_DATA(null);
					
					// On success the alert stays up with the load-success label, and gIng is not
					// reset in this branch.
					m_UILoadSuccess.gameObject.SetActive(true);
                }
            }
            else
            {
                DEF.DEBUG("[##########] velmebex load fail " + www.error);
				// On a transport failure the error text is only logged; the label shows the
				// generic message.
				m_UINetworkError.text = GLOBAL.RANKING_NETWORK_ERROR;
				m_UINetworkError.gameObject.SetActive(true);
				gIng = -1000;
            }
			
			// Runs after every branch, so the in-progress label is hidden once the reply has been
			// handled.
			m_UINetworkIng.gameObject.SetActive(false);
		
		}
        
        // The single yield at the end only makes this an iterator for StartCoroutine; it does no
        // waiting.
        yield return null;
    }

    /// <summary>
    /// Dismisses the result popup and returns gIng to idle, which lets OnClick_Restore run again.
    /// </summary>
    public void OnClick_OK()
    {
		gIng = -1000;
		m_POPResult.gameObject.SetActive(false);
		m_POPResultSuccessText.gameObject.SetActive(false);
		m_POPResultEmptyText.gameObject.SetActive(false);
    }
	
	public void Init()
	{
		// The screen is kept on iOS devices, the macOS editor, and the Windows editor when
		// RootInit.MARKET is APPLE. Elsewhere the object is deactivated, its fields stay unset,
		// and Update does not run.
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor || (RootInit.MARKET == "APPLE" && Application.platform == RuntimePlatform.WindowsEditor)) // ios, osx editor, windows editor
        {
			gameObject.SetActive(true);
			
            // Lookups use fixed child names; Transform.Find returns null for a missing child, so a
            // renamed child fails here with a null reference.
            m_POPResult = transform.Find("pop_finish").gameObject;
            m_POPResultSuccessText = m_POPResult.transform.Find("text_finish").gameObject;
            m_POPResultEmptyText = m_POPResult.transform.Find("text_empty").gameObject;

			// velmebex
			m_POPAlert = transform.Find("pop").gameObject;
			m_UILoadSuccess = transform.Find("pop").Find("load_success").GetComponent<UILabel>();
			m_UISaveSuccess = transform.Find("pop").Find("save_success").GetComponent<UILabel>();
			m_UINetworkIng = transform.Find("pop").Find("network_ing").GetComponent<UILabel>();
			m_UINetworkError = transform.Find("pop").Find("network_error").GetComponent<UILabel>();
			m_UIAlertNoData = transform.Find("pop").Find("alert_no_data").GetComponent<UILabel>();
			m_UIButtonMove = transform.Find("event_recovery").Find("button_move").GetComponent<UISprite>();
			m_UIButtonGet = transform.Find("event_recovery").Find("button_get").GetComponent<UISprite>();
		}
		else
		{
			gameObject.SetActive(false);
		}
	}

    /// <summary>
    /// Turns the restore result code into the popup: -1 shows the empty text, and 0 through 5 show
    /// the success text. Each case then sets gIng to 100, which matches neither test, so the popup
    /// opens once per result and stays until OnClick_OK. For example, gIng 3 shows the success text
    /// and becomes 100.
    /// </summary>
    void Update()
    {
        if (gIng == -1)
        {
            m_POPResult.gameObject.SetActive(true);
            m_POPResultSuccessText.gameObject.SetActive(false);
            m_POPResultEmptyText.gameObject.SetActive(true);
            gIng = 100;
        }
        else if (gIng == 0 || gIng == 1 || gIng == 2 || gIng == 3 || gIng == 4 || gIng == 5 )
        {
            m_POPResult.gameObject.SetActive(true);
            m_POPResultSuccessText.gameObject.SetActive(true);
            m_POPResultEmptyText.gameObject.SetActive(false);
            gIng = 100;
        }
    }
    
	// velmebex
	public void CheckMoveAvailable()
	{
		// Both buttons are hidden before the check, so only the one matching the server's answer
		// reappears; if the check fails, neither is shown.
		m_UIButtonMove.gameObject.SetActive(false);
		m_UIButtonGet.gameObject.SetActive(false);
		StartCoroutine(StartCheckData());
	}

	/// <summary>
	/// Opens the alert with the in-progress label, then uploads the current save. The coroutine
	/// hides the label when it finishes, and the alert is left for the result's own button to
	/// close.
	/// </summary>
	public void OnClick_StartMove()
    {
		m_POPAlert.gameObject.SetActive(true);
		m_UINetworkIng.gameObject.SetActive(true);
		StartCoroutine(StartMoveData());
	}

	/// <summary>
	/// Same as OnClick_StartMove, but it downloads and applies a save.
	/// </summary>
	public void OnClick_StartLoad()
    {
		m_POPAlert.gameObject.SetActive(true);
		m_UINetworkIng.gameObject.SetActive(true);
		StartCoroutine(StartLoadData());
	}

	/// <summary>
	/// Asks the server in CHECK mode whether this phone and ranking id have a pending transfer.
	/// SAVE_READY enables the move button and LOAD_READY the get button; any other text, an empty
	/// body or a transport error is only logged.
	/// </summary>
	private IEnumerator StartCheckData()
	{
		WWWForm form = new WWWForm();
		form.AddField("page", "sc_ios_event_recovery");
		form.AddField("tel", DEF_DEVICE.gTEL);
		form.AddField("rankid", DEF.gRankingID);
		form.AddField("mode", "CHECK");
		WWW www = new WWW(RootInit.SERVER_URL, form);
		while (!www.isDone) { }
		
		if (string.IsNullOrEmpty(www.error))
		{
			if (!string.IsNullOrEmpty(www.text))
			{
				if (www.text == "SAVE_READY")
				{
					m_UIButtonMove.gameObject.SetActive(true);
				}
				else if (www.text == "LOAD_READY")
				{
					m_UIButtonGet.gameObject.SetActive(true);
				}
				else
				{
					Debug.Log("NO REGISTER RECOVERY : " + www.text);
				}
			}
			else
			{
				Debug.Log("NO REGISTER RECOVERY : Packet NULL");
			}
		}
		else
		{
			Debug.Log("NO REGISTER RECOVERY : " + www.error);
		}
		yield return null;
	}

	/// <summary>
	/// Uploads DEF.getSaveData() in SAVE mode with a local timestamp in
	/// year-month-day-hour-minute-second form. Only the exact reply OK counts as success; any other
	/// text is appended to the error message.
	/// </summary>
	private IEnumerator StartMoveData()
	{
		WWWForm form = new WWWForm();
		form.AddField("page", "sc_ios_event_recovery");
		form.AddField("rankid", DEF.gRankingID);
		form.AddField("tel", DEF_DEVICE.gTEL);
		form.AddField("data", DEF.getSaveData());
		form.AddField("mode", "SAVE");
		form.AddField("time", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
		WWW www = new WWW(RootInit.SERVER_URL, form);
		while (!www.isDone) { }
		
		if (string.IsNullOrEmpty(www.error))
		{
			if (!string.IsNullOrEmpty(www.text))
			{
				if (www.text.Equals("OK"))
				{
					DEF.DEBUG("[##########] velmebex save success "+www.text);
					// Raised only on success, as in the load paths.
					MyGameCenter.gResetPOP = true;
					m_UISaveSuccess.gameObject.SetActive(true);
				}
				else
				{
					DEF.DEBUG("[##########] velmebex save error : "+www.text);
					m_UINetworkError.text = GLOBAL.RANKING_NETWORK_ERROR + "\n" + www.text;
					m_UINetworkError.gameObject.SetActive(true);
				}
			}
			else
			{
				DEF.DEBUG("[##########] velmebex save error : "+www.text);
				m_UINetworkError.text = GLOBAL.RANKING_NETWORK_ERROR + "\nPACKET NULL";
				m_UINetworkError.gameObject.SetActive(true);
			}
		}
		else
		{
			m_UINetworkError.text = GLOBAL.RANKING_NETWORK_ERROR + "\n" + www.error;
			m_UINetworkError.gameObject.SetActive(true);
		}
		m_UINetworkIng.gameObject.SetActive(false);
		yield return null;
	}

	/// <summary>
	/// Downloads in LOAD mode. NOUSER and NODATA both show the no-data alert; any other non-empty
	/// reply is treated as the save blob, which is stored under gSave, persisted and loaded.
	/// </summary>
	private IEnumerator StartLoadData()
	{
		WWWForm form = new WWWForm();
		form.AddField("page", "sc_ios_event_recovery");
		form.AddField("tel", DEF_DEVICE.gTEL);
		// Sent with an empty data field, and unlike the CHECK and SAVE requests it carries no
		// ranking id.
		form.AddField("data", string.Empty);
		form.AddField("mode", "LOAD");
		WWW www = new WWW(RootInit.SERVER_URL, form);
		while (!www.isDone) { }
		
		if (string.IsNullOrEmpty(www.error))
		{
			if (!string.IsNullOrEmpty(www.text))
			{
				if (www.text.Equals("NOUSER"))
				{
					DEF.DEBUG("[##########] velmebex load fail nouser");
					m_UIAlertNoData.gameObject.SetActive(true);
				}
				else if (www.text.Equals("NODATA"))
				{
					DEF.DEBUG("[##########] velmebex load fail nodata");
					m_UIAlertNoData.gameObject.SetActive(true);
				}
				else
				{
					DEF.DEBUG("[##########] velmebex load success " + www.text);
					
					MyGameCenter.gResetPOP = true; // 강제 접속
					EncryptedPlayerPrefs.SetString("gSave", www.text);
					DEF.SAVE_DEVICE();
					
					DEF.LOAD_DATA(null);

					// LOAD_END
					WWWForm form2 = new WWWForm();
					form2.AddField("page", "sc_ios_event_recovery");
					form2.AddField("tel", DEF_DEVICE.gTEL);
					form2.AddField("mode", "LOAD_END");
					WWW www2 = new WWW(RootInit.SERVER_URL, form2);					

					m_UILoadSuccess.gameObject.SetActive(true);
				}
			}
			else
			{
				DEF.DEBUG("[##########] velmebex save error : "+www.text);
				m_UINetworkError.text = GLOBAL.RANKING_NETWORK_ERROR + "\nPACKET NULL";
				m_UINetworkError.gameObject.SetActive(true);
			}
		}
		else
		{
			Debug.Log("[##########] velmebex load error : " + www.error);
			m_UINetworkError.text = GLOBAL.RANKING_NETWORK_ERROR;
			m_UINetworkError.gameObject.SetActive(true);
		}
		m_UINetworkIng.gameObject.SetActive(false);
		yield return null;
	}

	public void OnClick_Off()
    {
		Application.Quit();
	}
	
	/// <summary>
	/// On Android this restarts through the plugin's RestartGame call; on other platforms the app
	/// just quits.
	/// </summary>
	public void OnClick_Restart()
    {
		if (Application.platform == RuntimePlatform.Android)
        {
			MyAndroidPlugin.GetInstance().CallJavaFunc("RestartGame", "");
		}
		else
		{
			Application.Quit();
		}
	}

	/// <summary>
	/// Hides the alert together with the error label, so the next flow starts from a closed alert.
	/// </summary>
	public void OnClick_NetworkError()
    {
		m_POPAlert.gameObject.SetActive(false);
		m_UINetworkError.gameObject.SetActive(false);
	}

	public void OnClick_AlertNoData()
    {
		m_POPAlert.gameObject.SetActive(false);
		m_UIAlertNoData.gameObject.SetActive(false);
	}

}

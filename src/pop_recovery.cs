/*
 * Runs the save-recovery popup. On iPhone, the macOS editor, or the Windows editor with the APPLE
 * market, it only shows the player's game ID; elsewhere Open picks one panel: an ID input for
 * players without a ranking ID, a rejection for those with one, or the success or loading step
 * once a request has gone through. An accepted request stores "recovery_" plus the ID in DEF.gLog,
 * and StartRecovery later uses that ID to download save data into the encrypted save slot.
 */
using UnityEngine;
using System.Collections;

public class pop_recovery : MonoBehaviour {
	
	/// <summary>
	/// When set, opening after an accepted request starts the data download at once instead of
	/// showing the success panel.
	/// </summary>
	public static bool gRecoveryData = false;
	public pop_setting m_POPSetting;
	public GameObject m_POPWait;
	
	private UIInput m_UIInput;
	
	private UISprite m_UIPOP_IOS;
	private UILabel m_UIIOS_ID;
	
	private UISprite m_UIPOP;
	private UISprite m_UIRecovery;
	private UISprite m_UISuccess;
	private UISprite m_UIFail;
	private UISprite m_UIReject;
	private UILabel m_UILoadSuccess;
	
	void Awake()
	{
		// iOS
		m_UIPOP_IOS = this.transform.Find ("pop_ios").GetComponent<UISprite>();
		m_UIIOS_ID = m_UIPOP_IOS.transform.Find ("recovery").Find ("id").GetComponent<UILabel>();
		
		m_UIPOP = this.transform.Find ("pop").GetComponent<UISprite>();
		m_UIRecovery = this.transform.Find ("pop").Find ("recovery").GetComponent<UISprite>();
		m_UISuccess = this.transform.Find ("pop").Find ("success").GetComponent<UISprite>();
		m_UIFail = this.transform.Find ("pop").Find ("fail").GetComponent<UISprite>();
		m_UIReject = this.transform.Find ("pop").Find ("reject").GetComponent<UISprite>();
		m_UILoadSuccess = this.transform.Find ("pop").Find ("load_success").GetComponent<UILabel>();
		m_UIInput = this.transform.Find ("pop").Find ("recovery").Find ("Input").GetComponent<UIInput>();
	}
	
	
	public void Open()
	{
		this.gameObject.SetActive(true);

		if( Application.platform == RuntimePlatform.IPhonePlayer 														||
		   Application.platform == RuntimePlatform.OSXEditor	||
		   (RootInit.MARKET == "APPLE" && Application.platform == RuntimePlatform.WindowsEditor))
		{
			m_UIPOP_IOS.gameObject.SetActive(true);
			m_UIPOP.gameObject.SetActive(false);

			m_UIIOS_ID.text = DEF.gGooglePlayGameID;
		}
		else
		{
			m_UIPOP_IOS.gameObject.SetActive(false);
			m_UIPOP.gameObject.SetActive(true);
			
			m_UIRecovery.gameObject.SetActive(false);
			m_UISuccess.gameObject.SetActive(false);
			m_UIFail.gameObject.SetActive(false);
			m_UIReject.gameObject.SetActive(false);
			m_UILoadSuccess.gameObject.SetActive(false);
	
			// DEF.gLog carries the ID of an accepted request, so a player who already asked skips
			// the input step.
			if(DEF.gLog.StartsWith("recovery_") == true)
			{
				// 6) 이미 항목이 회복을 했다.
				if(gRecoveryData == true)
				{
					m_UIPOP.gameObject.SetActive(false);
					this.Recovery();
				}
				else
				{
					m_UISuccess.gameObject.SetActive(true);
				}
			}
			else if(DEF.gRankingID.Length < 1)
			{		
				m_UIRecovery.gameObject.SetActive(true);
			}
			else
			{
				m_UIReject.gameObject.SetActive(true);
			}
		}
	}

	public void OnClick_Recovery()
	{
		m_POPWait.gameObject.SetActive(true);
		
		StartCoroutine(StartRecoveryRequest());
	}
	
	/// <summary>
	/// The one-second wait puts the wait popup on screen before MyCloud.RecoveryRequest, which
	/// returns its result directly, runs; any result other than "SUCCESS" shows the fail panel.
	/// </summary>
	IEnumerator StartRecoveryRequest()
	{
		yield return new WaitForSeconds(1);
		
		string tID = m_UIInput.value;
		string tResult = MyCloud.RecoveryRequest(tID);
		DEF.DEBUG("StartRecoveryRequest : " + tResult);
		
		m_POPWait.gameObject.SetActive(false);
		m_UIRecovery.gameObject.SetActive(false);
		
		if(tResult.Equals("SUCCESS"))
		{
			DEF.gLog = "recovery_" + tID;
			DEF.SAVE();
			DEF.SAVE_DEVICE();

			m_UISuccess.gameObject.SetActive(true);
			
			m_POPSetting.RefreshRecoveryButton();
		}
		else
		{
			m_UIFail.gameObject.SetActive(true);
		}
		yield return null;
	}
	
	public void Recovery()
	{
		m_POPWait.gameObject.SetActive(true);
		
		StartCoroutine(StartRecovery());
	}
	
	IEnumerator StartRecovery()
	{
		// Removing the prefix leaves the ID stored by StartRecoveryRequest.
		string tRankID = DEF.gLog.Replace("recovery_", string.Empty);
		string tResult = MyCloud.RecoveryData(tRankID, true);
		
		m_POPWait.gameObject.SetActive(false);
		m_UIPOP.gameObject.SetActive(true);
		
		if(tResult.StartsWith("OK_") == true)
		{
			MyGameCenter.gResetPOP = true;

			// Drops the three-character "OK_" prefix; the remaining payload is stored, saved and
			// read back into DEF.gSaveData.
			tResult = tResult.Remove(0, 3);
			
			EncryptedPlayerPrefs.SetString("gSave", tResult);
			DEF.SAVE_DEVICE();
			DEF.gSaveData = EncryptedPlayerPrefs.GetString("gSave");
			
			m_UILoadSuccess.gameObject.SetActive(true);
		}
		else
		{
			m_UIFail.gameObject.SetActive(true);
		}
		yield return null;
	}
	
	public void Close()
	{
		this.gameObject.SetActive(false);
	}

	public void OnClick_CloseAndMail()
	{
		MyAllPlugin.GetInstance().Email();
		
		this.gameObject.SetActive(false);
	}
	
	public void OnClick_Restart()
	{
		MyAndroidPlugin.GetInstance().CallJavaFunc("RestartGame", "");
	}

	/// <summary>
	/// Returns from the fail panel to the ID input for another try.
	/// </summary>
	public void OnClick_Ok_FromFail()
	{
		m_UIRecovery.gameObject.SetActive(true);
		m_UIFail.gameObject.SetActive(false);
	}

	/// <summary>
	/// Keeps only ASCII letters and digits from the first ten characters; other characters still
	/// count toward the ten, so "a-bcdefghijk" becomes "abcdefghi".
	/// </summary>
	public void onChangeInput()
	{
		string tValue = m_UIInput.value;
		
		int tResult = 0;
		string tString = "";
		
		foreach(char t in tValue)
		{
			tResult ++;
			if(tResult <= 10)
			{
				if('a' <= t && t <= 'z')
				{
					tString += t;
				}
				else if('A' <= t && t <= 'Z')
				{
					tString += t;
				}
				else if('0' <= t && t <= '9')
				{
					tString += t;
				}
			}
		}				
		m_UIInput.value = tString;
	}
	
}

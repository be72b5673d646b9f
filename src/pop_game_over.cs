/*
 * Runs a quit confirmation popup that can back up data to the cloud before the application exits.
 * Open saves the field's monster HP and starts a short scale bounce, unless the lock child reports
 * locked, in which case the popup hides again. Choosing off with a ranking ID longer than one
 * character starts MyCloud.BackUpData and sets a flag that Update polls each frame. When saving
 * ends, an error shows the retry panel and success quits. Update also handles the back key.
 */
using UnityEngine;

public class pop_game_over : MonoBehaviour
{
	private bool			m_StartGameOff;
	private UISprite		m_UIPOP;
	private UILabel			m_UICloudLoading;
	private UILabel			m_UICloudRetry;

	private screen_intro	m_Intro;
	private page_field		m_PageField;
	private pop_bank		m_POPBank;
	private Field_Lock		m_POPLock;
	
	private UILabel			m_UIText;
	private UILabel			m_UITextBank;
	private Vector3			m_TempVec;
	
	private int				m_OpenTimer;
	
	public void Open()
	{
		// The object is activated before the lock check, so Awake has already run and m_POPLock is
		// bound on the first call.
		gameObject.SetActive( true );
		
		if( m_POPLock.IsLock() )
		{
			gameObject.SetActive( false );
			return;
		}
		
		m_UIText.gameObject.SetActive( true );
		m_UITextBank.gameObject.SetActive( false );
		m_StartGameOff	= false;
		// A value of 1 starts the bounce in UpdateOpen. Zero means no bounce is running.
		m_OpenTimer		= 1;
		Open_ByLock();
		
		DEF.gMonsterHP			= m_PageField.MonsterHP;
		DEF.SAVE();
		DEF.SAVE_DEVICE();
	}
	
	public void OpenBank()
	{
		Open();
		m_UIText.gameObject.SetActive( false );
		// The text swap happens even when Open returned early because of the lock.
		m_UITextBank.gameObject.SetActive( true );
	}
	
	public void Open_ByLock()
	{
		m_UIPOP.gameObject.SetActive( true );
	}
	
	public void Close_ByLock()
	{
		m_UIPOP.gameObject.SetActive( false );
	}
	
	public void OnClick_GoBank()
	{
		m_POPBank.OnClick_Open();
		Close();
	}
	
	public void OnClick_Facebook()
	{
		MyAllPlugin.GetInstance().GoMelnerenFacebookPage( 0 );
	}
	
	public void OnClick_Off()
	{
		if( DEF.gRankingID.Length > 1 )
		{
			Debug.LogError( "------------------ MyCloud.BackUpData Start 1 ---------------------" );
			Debug.Log( "------------------ MyCloud.BackUpData Start 1 ---------------------" );
			
			MyCloud.BackUpData();

			Debug.LogError( "------------------ MyCloud.BackUpData Start 2 ---------------------" );
			Debug.Log( "------------------ MyCloud.BackUpData Start 2 ---------------------" );

			// The quit is deferred: UpdateStartOff calls GameOff only after MyCloud reports the
			// save finished without error.
			m_StartGameOff	= true;
		}
		else
		{
			GameOff();
		}
	}
	
	private void UpdateStartOff()
	{
		if( m_StartGameOff && !MyCloud.isSaveIng() )
		{
			m_StartGameOff	= false;
			m_UICloudLoading.gameObject.SetActive( false );

			if( MyCloud.isError() )
			{
				m_UICloudRetry.gameObject.SetActive( true );
			}
			else
			{
				GameOff();
			}
		}
	}
	
	public void OnClick_Cancel()
	{
		Close();
		m_StartGameOff	= false;
	}
	
	public void OnClick_Retry_Off()
	{
		GameOff();
	}
	
	public void OnClick_Retry_Close()
	{
		m_UICloudRetry.gameObject.SetActive( false );
	}
	
	public void Close()
	{
		gameObject.SetActive( false );
	}
	
	public void GameOff()
	{
		MyIgaw.EndSession();
		Debug.Log( "------------------ GAME OFF END ---------------------" );
		Application.Quit();
	}
	
	void Awake()
	{
		m_UIPOP					= transform.Find( "pop" ).GetComponent< UISprite >();
		m_UICloudLoading		= m_UIPOP.transform.Find( "loading" ).GetComponent< UILabel >();
		m_UICloudRetry			= m_UIPOP.transform.Find( "retry" ).GetComponent< UILabel >();
		
		m_Intro					= GameObject.Find( "UI Root" ).transform.Find( "Camera" ).Find( "screen_intro" ).GetComponent<screen_intro>();
		m_PageField				= GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "page_field" ).GetComponent< page_field >();
		m_POPBank				= GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "pop_bank" ).GetComponent< pop_bank >();
		m_POPLock				= transform.Find( "lock" ).GetComponent< Field_Lock >();
		m_POPLock.Init( this );
		
		m_UIText				= m_UIPOP.transform.Find( "text" ).GetComponent< UILabel >();
		m_UITextBank			= m_UIPOP.transform.Find( "text_bank" ).GetComponent< UILabel >();
	}
	
	void Update()
	{
		UpdateOpen();
		UpdateStartOff();
		
		// The back key is ignored while the loading label is active. The flag stays set and is
		// handled once loading hides.
		if( !m_UICloudLoading.gameObject.activeSelf && DEF.gBACKKEY )
		{
			if( m_POPLock.IsLock() )
			{
				// The back key is consumed without closing while the popup is locked.
				DEF.gBACKKEY	= false;
				return;
			}
			else if( m_UICloudRetry.gameObject.activeSelf )
			{
				m_UICloudRetry.gameObject.SetActive( false );
			}
			else
			{
				Close();
			}
			DEF.gBACKKEY	= false;
		}
	}
	
	/// <summary>
	/// Trace: the timer starts at 1 and becomes 2 on the first frame, so nTimer is 0 and the scale
	/// is 0.98. The scale grows 0.01 per frame to 1.03 at nTimer 5, drops to 1.02, 1.01 and 1.00,
	/// then nTimer 9 sets 1.0 and stops the bounce.
	/// </summary>
	private void UpdateOpen()
	{
		if( m_OpenTimer > 0 )
		{
			m_OpenTimer++;
			int nTimer	= m_OpenTimer-2;
			float fAdd	= 1.0f;
			if( nTimer < 6 )
			{
				fAdd = 0.98f + nTimer*0.01f;
			}
			else if( nTimer < 9 )
			{
				fAdd = 1.02f - (nTimer-6)*0.01f;
			}
			else
			{
				m_OpenTimer	= 0;	// 끝
			}
			m_TempVec.Set( fAdd, fAdd, fAdd );
			m_UIPOP.transform.localScale	= m_TempVec;
		}
	}
}

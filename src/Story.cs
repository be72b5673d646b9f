/*
 * Runs the game's opening flow: a two-line fading title, a paged story whose text comes from
 * localization terms, a loading screen with a randomly dressed hero, and a server check for saved
 * data before the "main" scene is loaded. Init must run first, because it resolves every UI
 * reference by child name. Update advances frame counters that drive the title fade and the sprite
 * motions; ShowText and the Max getter advance m_Page and switch the story pictures on. Server
 * calls post WWWForm requests and wait for them in place; any accepted reply is stored as the
 * "gSave" preference and reloaded through DEF. The shared scratch fields m_TempStr and m_TempVec
 * are reused by nearly every method.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using I2.Loc;
using System.Collections;
using System.Text;
using Spine.Unity;
using Spine;
using Facebook.Unity;

using UnityEngine.UI;

using Facebook.Unity;


using LitJson;

/// <summary>
/// Timings here are counted in frames, not seconds: m_Timer, m_StoryFirstTimer and m_MotionTimer
/// each advance by one per Update.
/// </summary>
public class Story : MonoBehaviour {

	public const int STORY				= 0;

	/// <summary>
	/// Set only by OnClick_LoadEventVersion. When StartLoadData finds no save to offer, this flag
	/// makes it open the event-ID recovery popup instead of going to the main scene.
	/// </summary>
	private bool m_LoadFromEventVersion = false;			// 이벤트 버전을 불러와야 하는가?

	private GameObject 	m_POPLoad;
	private UILabel 	m_POPLoadError;

	Localize 			m_UIText;									// 텍스트 UI 인터페이스


	/// <summary>
	/// 0 selects the "story/first/story_" term prefix and a 24-page limit in Max. Any other value
	/// uses bare page numbers as terms and a limit of 100.
	/// </summary>
	int					m_Tutorial;
	
	
	/// <summary>
	/// 1-based number of the next page to show. ShowText increments it after showing a page, so
	/// while page N is on screen this holds N+1. DrawMotion's page tests depend on that offset.
	/// </summary>
	int					m_Page;
	/// <summary>
	/// Update counts this up from 1 while it is positive and sets it to 0 when it reaches 50.
	/// OnClickCloseCheckFirst reads it.
	/// </summary>
	int					m_Timer;
	
	UISprite 			m_UIHeroFace;						// 히어로 페이스 온/오프
	UISprite 			m_UIManagerFace;					// 매니져 페이스 온/오프
	
	UISprite 			m_UIStory;							// 스토리
		UISprite 		m_UIStoryFirst;						// 불타는 마을 UI
			UILabel			m_UIStoryFirstText1;
			UILabel			m_UIStoryFirstText2;
		/// <summary>
		/// Filled by Init from children story0 to story9; Max switches them on page by page.
		/// </summary>
		UISprite[]		m_UIStoryCut;						// 4컷 그림			10개
		/// <summary>
		/// Filled by Init from text1 to text9 under story9, so index i holds label text(i+1).
		/// </summary>
		UILabel[]		m_UIStory20_Text;					// 20페이지 그림		9개
	
	UISprite 			m_UILoad;							// 로딩
	UILabel 			m_UILoadGage;						// 로딩게이지
	
	

	UISprite 			m_UIManager;						// 매니져
	UISprite 			m_UIHeroCharactor;					// 주인공

	/// <summary>
	/// Each user sets all three components before assigning a position, so no earlier value leaks
	/// through.
	/// </summary>
	Vector3				m_TempVec =  new Vector3();			// 재사용하기 위한 벡터

	SkeletonAnimation 	m_UIHero;							// 히어로 UI 스파인
	UILabel 			m_UIName;							// 히어로 이름
	UILabel 			m_UIHeroText;						// 히어드 정보
	UILabel 			m_UIStage;							// 스테이지 정보
	UISprite 			m_UILoading;						// 로딩 픽처
	

	

	UIInput				m_InputEventID;						// 이벤트 ID 값 입력
	motion_pop			m_POPFirstCheck;					// 처음 확인 학인 창
	motion_pop			m_POPLoadEventFromID;				// 이벤트 ID 값으로 데이터 복구
	motion_pop			m_POPLoadEventFromIDError;			// 이벤트 ID 값으로 데이터 복구시 에러난다면
	UILabel				m_POPLoadEventFromIDErrorText;		// 이벤트 ID 값으로 데이터 복구시 에러난다면 에러값 출력


	int					m_StoryPage;
	int					m_ShopRetry;
	bool				m_OpenAdd = false;
	/// <summary>
	/// Shared scratch builder. Every user clears it first, so a string built here must be read
	/// before another method reuses it.
	/// </summary>
	private StringBuilder	m_TempStr = new StringBuilder();

	public UILabel		m_UIDebug;

	/// <summary>
	/// Resets the title screen: text1 is shown at alpha 0 so DrawFistStory can fade it in, and
	/// text2 stays hidden until OnClick_Next swaps them. Setting gPlayCount to 1 makes later
	/// OnClick_StartStory calls skip the story and go straight to loading.
	/// </summary>
	public void Open(int nTutorial)
	{
		DEF.gPlayCount = 1;

		gameObject.SetActive(true);
		m_UIText.gameObject.SetActive(false);
		m_UILoad.gameObject.SetActive(false);
		m_UIStory.gameObject.SetActive(true);

		m_UIStoryFirst.gameObject.SetActive(true);
		m_UIStoryFirstText1.gameObject.SetActive(true);
		m_UIStoryFirstText1.alpha = 0;
		m_UIStoryFirstText2.gameObject.SetActive(false);
		m_UIStoryFirstText2.alpha = 0;
		

		// This call runs before m_Page and m_Tutorial are assigned, so it uses their previous
		// values. On a first open both are 0, which gives the term story/first/story_0. ShowText
		// also turns m_UIText back on, undoing the hide above.
		ShowText();

		// Restarts the counter that gates OnClickCloseCheckFirst.
		m_Timer					= 1;
		m_Page					= 1;
		
		m_Tutorial				= nTutorial;

	}

	bool m_Loading = false;
	/// <summary>
	/// Frames since the current title line appeared. DrawFistStory increments it and derives the
	/// line's alpha from it.
	/// </summary>
	int	 m_StoryFirstTimer = 0;
	/// <summary>
	/// On the title screen, taps are ignored until more than 30 frames have passed. The first
	/// accepted tap swaps text1 for text2 and restarts the count; the next accepted tap hides the
	/// title and shows the first story page. After that, each tap shows a page, and once ShowText
	/// runs out of pages the tutorial ends.
	/// </summary>
	public void OnClick_Next()
	{
		if(m_UIStoryFirst.gameObject.activeSelf){
			// The first accepted tap comes at count 31, when the line's alpha is 0.03 × 30 = 0.9.
			if(m_StoryFirstTimer > 30){
				if(m_UIStoryFirstText1.gameObject.activeSelf){
					m_UIStoryFirstText1.gameObject.SetActive(false);
					m_UIStoryFirstText2.gameObject.SetActive(true);
					m_StoryFirstTimer = 0;
				}else if(m_UIStoryFirstText2.gameObject.activeSelf){
					m_UIStoryFirst.gameObject.SetActive(false);
					ShowText();	
				}
			}
		}else{
			// The loading-screen test stops taps made after the last page from starting GoLoading
			// a second time while the loading screen is up.
			if (ShowText() == false && m_UILoad.gameObject.activeSelf == false) {
				CloseTutorial();
				
			}
		}
	}

	

	
	/// <summary>
	/// Because &amp;&amp; binds tighter than ||, the Windows editor runs the event restore whatever
	/// the market is, while Android needs market "GOOGLE". The restore blocks until the server
	/// answers. The first-check popup is shown only with no ranking ID, gTutorial below 2 and
	/// market "GOOGLE"; otherwise the story or loading starts at once.
	/// </summary>
	public void DoAfterGrade(){
		if(Application.platform == RuntimePlatform.Android && RootInit.MARKET == "GOOGLE" ||
		   Application.platform == RuntimePlatform.WindowsEditor) {
			StartLoadDataFromEvent();
		}
		m_POPLoad.gameObject.SetActive(false);
		if(DEF.gRankingID.Length < 1 && DEF.gTutorial < 2 && RootInit.MARKET == "GOOGLE") {
			m_POPFirstCheck.Play();
		}
		else {
			OnClick_StartStory();
		}
	}	
	

	/// <summary>
	/// A play count of 0 opens the story as tutorial 0. Open then sets the count to 1, so any later
	/// call goes straight to GoLoading.
	/// </summary>
	public void OnClick_StartStory() {
		if (DEF.gPlayCount == 0) {
			Open (0);
		} else {

			
			GoLoading ();
		}

	}
	
	/// <summary>
	/// Runs only when there is no ranking ID. It posts mode LOAD with rankid 0 and the device
	/// number, and the loop spins until the request finishes, so the caller waits for a reply or an
	/// error. Any non-empty reply without an error, other than "NO", is taken as save data: it is
	/// stored, the device is saved and the data is reloaded.
	/// </summary>
	void StartLoadDataFromEvent() {
		if(DEF.gRankingID.Length < 1) {
			WWWForm form = new WWWForm ();
			form.AddField ("page", "sc_movedata_event_by_tel");
			form.AddField ("rankid", 0);
			form.AddField ("tel", DEF_DEVICE.gTEL);
			form.AddField ("version", DEF_DEVICE.gVERSION_CODE);
			form.AddField ("data", 0);
			form.AddField ("lasttime", DEF.gServerTime.ToString());
			form.AddField ("mode", "LOAD");
			
			WWW w = new WWW("https://gate.example/sc_gate_ver2", form);
			while (w.isDone == false);
			if(string.IsNullOrEmpty(w.error) && !string.IsNullOrEmpty(w.text) && w.text.Equals("NO") == false) {
				DEF.DEBUG("[##########] velmebex event load data exist");
				EncryptedPlayerPrefs.SetString("gSave", w.text);
				DEF.SAVE_DEVICE();
				DEF.LOAD_DATA();
			}
		}
	}
	
	/// <summary>
	/// Called at the end of DrawLoading. A player with a ranking ID goes straight to main.
	/// Otherwise, if the play-game ID is longer than one character, a LOAD_CHECK is posted; a reply
	/// of "OK" leaves the load popup open and returns, and OnClick_Load_OK and OnClick_Load_Cancel
	/// continue from there. On any other reply, on an error, or with no ID, the event flag opens
	/// the ID popup; without the flag, the flow goes to main.
	/// </summary>
	void StartLoadData() {
		Debug.Log ("------------------- CheckLoadData Start -------------------");
		m_POPLoad.gameObject.SetActive(false);
		MyGameCenter.SetUserID();
		if(DEF.gRankingID.Length < 1) {
			Debug.Log ("------------------- 1 -------------------");
			// 구글 플레이에 로그인 했을때
			if(DEF.gGooglePlayGameID.Length > 1) {
				Debug.Log ("------------------- 2 -------------------");
				WWWForm form = new WWWForm ();
				form.AddField ("page", "sc_movedata3");
				form.AddField ("googleid", DEF.gGooglePlayGameID);
				form.AddField ("rankid", DEF.gRankingID);
				form.AddField ("version", DEF_DEVICE.gVERSION_CODE);
				form.AddField ("data", string.Empty);
				form.AddField ("mode", "LOAD_CHECK");
				
				WWW w = new WWW(RootInit.SERVER_URL, form);
				while (w.isDone == false);
				if(string.IsNullOrEmpty(w.error)) {
					if(w.text.Equals("OK")) {
						Debug.Log ("------------------- 3 -------------------");
						// 1. 로드 데이터가 있을 경우
						m_POPLoad.gameObject.SetActive(true);
						return;
					}
					else {
						Debug.Log ("------------------- 4 -------------------");
						// 이벤트 버전에서 복원을 눌렀다면
						if(m_LoadFromEventVersion) {
							Debug.Log ("------------------- 5 -------------------");
							m_POPLoadEventFromID.Play();
							return;
						}
					}
				}
				else {
					Debug.Log ("------------------- 6 -------------------");
					// 이벤트 버전에서 복원을 눌렀다면
					if(m_LoadFromEventVersion) {
						Debug.Log ("------------------- 7 -------------------");
						m_POPLoadEventFromID.Play();
						return;
					}
				}
			}
			else {
				Debug.Log ("------------------- 8 -------------------");
				// 이벤트 버전에서 복원을 눌렀다면
				if(m_LoadFromEventVersion) {
					Debug.Log ("------------------- 9 -------------------");
					m_POPLoadEventFromID.Play();
					return;
				}
			}

			DEF.DEBUG("############################## (2-1) DEF.gPlayCount : " + DEF.gPlayCount);
			// The popup was hidden on entry, and the only branch here that shows it has already
			// returned, so this test passes whenever the code gets this far.
			if(m_POPLoad.gameObject.activeSelf == false) {
				OnClick_Load_Cancel();
			}

			DEF.DEBUG("############################## (2-3) DEF.gPlayCount : " + DEF.gPlayCount);
		}
		// 2. 로드 데이터가 없을 경우
		// 이어하기 눌러졌다면...
		else {
			OnClick_Load_Cancel();
		}


		Debug.Log ("------------------- CheckLoadData End -------------------");
	}

	
	/// <summary>
	/// Posts mode LOAD with the local time formatted as yyyy-MM-dd-HH-mm-ss. The replies NOUSER,
	/// NODATA and anything starting with UPGRADE@ put an error on the popup's label and leave the
	/// popup open. Any other text is treated as save data.
	/// </summary>
	public void OnClick_Load_OK() {
		Debug.Log ("------- Load :  ------- " + DEF.gGooglePlayGameID);
		Debug.Log ("------- Load :  ------- " + DEF.gRankingID);
		Debug.Log ("------- Load :  ------- " + DEF_DEVICE.gVERSION_CODE);
		
		WWWForm form = new WWWForm ();
		form.AddField ("page", "sc_movedata3");
		form.AddField ("googleid", DEF.gGooglePlayGameID);
		form.AddField ("rankid", DEF.gRankingID);
		form.AddField ("version", DEF_DEVICE.gVERSION_CODE);
		form.AddField ("data", string.Empty);
		form.AddField ("lasttime", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
		form.AddField ("mode", "LOAD");
		
		WWW w = new WWW(RootInit.SERVER_URL, form);
		while (w.isDone == false);
		if(w.error == null) {
			if(w.text.Equals("NOUSER")) {
				Debug.Log("[##########] velmebex load fail nouser");
				m_POPLoadError.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.NETWORK_FAIL) + "\nNot Exist User";
				m_POPLoadError.gameObject.SetActive(true);
			}
			else if(w.text.Equals("NODATA")) {
				Debug.Log("[##########] velmebex load fail nodata");
				m_POPLoadError.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.NETWORK_FAIL) + "\nNot Exist Data";
				m_POPLoadError.gameObject.SetActive(true);
			}
			else if(w.text.StartsWith("UPGRADE@")) {
				m_POPLoadError.text = w.text.Replace("UPGRADE@", string.Empty);
				m_POPLoadError.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NEED_UPDATE);
				m_POPLoadError.gameObject.SetActive(true);
			}
			else {
				Debug.Log("[##########] velmebex load success " + w.text);
				m_POPLoad.gameObject.SetActive(false);
				EncryptedPlayerPrefs.SetString("gSave", w.text);
				DEF.SAVE_DEVICE();
				DEF.LOAD_DATA();


				// A LOAD_END post follows a successful load. It uses the same fields as the load,
				// apart from the mode.
				WWWForm form2 = new WWWForm ();
				form2.AddField ("page", "sc_movedata3");
				form2.AddField ("googleid", DEF.gGooglePlayGameID);
				form2.AddField ("rankid", DEF.gRankingID);
				form2.AddField ("version", DEF_DEVICE.gVERSION_CODE);
				form2.AddField ("data", string.Empty);
				form2.AddField ("lasttime", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
				form2.AddField ("mode", "LOAD_END");
				
				// The WWW request starts when it is constructed. Its reply is not awaited, and the
				// scene change follows at once.
				WWW w2 = new WWW(RootInit.SERVER_URL, form2);



				OnClick_Load_Cancel();
			}
		}
		else {
			Debug.Log("[##########] velmebex load error : " + w.error);
			m_POPLoadError.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.NETWORK_FAIL) + "\n" + w.error;
			m_POPLoadError.gameObject.SetActive(true);
		}
	}

	


	/// <summary>
	/// The shared exit to the main scene. SceneManager.LoadScene takes effect on the next frame, so
	/// the line after it still runs on this object and shows the hero again after DrawLoading hid
	/// it.
	/// </summary>
	public void OnClick_Load_Cancel() {
		m_POPLoad.gameObject.SetActive(false);
		SceneManager.LoadScene("main");
		
		m_UIHero.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Input that is empty or shorter than three characters shows the error popup and sends
	/// nothing: "12" is rejected and "123" is sent. The typed value goes as rankid with mode
	/// LOAD_ID. A reply of "NO" reuses the recovery-title error text, and a network error or an
	/// empty reply shows NETWORK_FAIL. Any other reply is stored and reloaded, and the flow goes to
	/// main.
	/// </summary>
	public void OnClick_Load_EventData_From_ID() {
		string sText = m_InputEventID.value;
		if(string.IsNullOrEmpty(sText)) {
			m_POPLoadEventFromIDError.Play();
			m_POPLoadEventFromIDErrorText.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_RECOVERY_EVENTDATA_TITLE);
			return;
		}
		else {
			if(sText.Length < 3)  {
				m_POPLoadEventFromIDError.Play();
				m_POPLoadEventFromIDErrorText.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_RECOVERY_EVENTDATA_TITLE);
				return;
			}
		}


		WWWForm form = new WWWForm ();
		form.AddField ("page", "sc_movedata_event_by_tel");
		form.AddField ("rankid", m_InputEventID.value);
		form.AddField ("tel", DEF_DEVICE.gTEL);
		form.AddField ("version", DEF_DEVICE.gVERSION_CODE);
		form.AddField ("data", 0);
		form.AddField ("lasttime", DEF.gServerTime.ToString());
		form.AddField ("mode", "LOAD_ID");
		
		WWW w = new WWW("https://gate.example/sc_gate_ver2", form);
		while (w.isDone == false);
		if(string.IsNullOrEmpty(w.error) && !string.IsNullOrEmpty(w.text)) {
			if(w.text.Equals("NO") == false) {
				DEF.DEBUG("[##########] velmebex event load data exist");
				EncryptedPlayerPrefs.SetString("gSave", w.text);
				DEF.SAVE_DEVICE();
				DEF.LOAD_DATA();
				m_POPLoadEventFromID.OnClick_Close();
				OnClick_Load_Cancel();
			}
			else {
				m_POPLoadEventFromIDError.Play();
				m_POPLoadEventFromIDErrorText.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_RECOVERY_EVENTDATA_TITLE);
			}
		}
		else {
			m_POPLoadEventFromIDError.Play();
			m_POPLoadEventFromIDErrorText.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.NETWORK_FAIL);
		}
	}
	
	public void OnClick_Mail() {
		MyAndroidPlugin agent = MyAndroidPlugin.GetInstance();
		agent.CallJavaFunc("SendEmail", DEF.ANDROID_URL);
	}
	
	public void OnClick_GameOff()
	{
		Application.Quit();
	}
	
	/// <summary>
	/// Closing is accepted once m_Timer is past 10 or after it has reset to 0. After Open sets it
	/// to 1, taps during counts 2 to 10 are ignored. If Open never ran, the field is still 0 and a
	/// close is accepted at once.
	/// </summary>
	public void OnClickCloseCheckFirst() {
		if(m_Timer > 10 || m_Timer == 0) {
			m_POPFirstCheck.OnClick_Close();
		}
	}
	/// <summary>
	/// The flag must be set before CloseTutorial, because the loading coroutine it starts later
	/// calls StartLoadData, which reads the flag. gPlayCount is set before that coroutine finishes
	/// its 50 steps.
	/// </summary>
	public void OnClick_LoadEventVersion() {
		m_LoadFromEventVersion = true;
		CloseTutorial();
		DEF.gPlayCount = 1;
	}



	// ############################### Init ###############################

	public void Init(){

		// m_UIDebug is public and is written from the first steps, so it must be assigned before
		// Init runs. Each step appends a progress line to it.
		DEF.DEBUG("##################### Start Game #########################");
		m_UIDebug.text += "Story Init Start\n";

		Datamanager.LoadData();
		m_UIDebug.text += "Story LoadData Start\n";

		DEF_Balancing_Village.Init();
		m_UIDebug.text += "Story DEF_Balancing_Village.Init Start\n";


		DEF.Define(m_UIDebug);
		m_UIDebug.text += "Story DEF.Define Start\n";


		DEF_SOUND.LoadSound();
		m_UIDebug.text += "Story DEF_SOUND.LoadSound Start\n";
		
		
		
		// Every reference below is found by child name. If a child is missing, Find returns null
		// and the chained GetComponent throws, so renaming scene objects stops Init partway
		// through.
		m_POPLoad						= transform.Find("pop_load").gameObject;
		m_POPLoadError					= m_POPLoad.transform.Find("error").GetComponent<UILabel>();
		
		m_UIText						= transform.Find("text").GetComponent<Localize>();
		
		
		
		m_UIHeroFace					= m_UIText.transform.Find("hero").GetComponent<UISprite>();
		m_UIManagerFace					= m_UIText.transform.Find("manager").GetComponent<UISprite>();
		
		m_UIStory						= transform.Find("story").GetComponent<UISprite>();
		m_UILoading						= m_UIStory.transform.Find("cloud_loading").GetComponent<UISprite>();
		
		m_UIStoryFirst					= m_UIStory.transform.Find("story_first").GetComponent<UISprite>();
		m_UIStoryFirstText1				= m_UIStoryFirst.transform.Find("text1").GetComponent<UILabel>();	// 글자가 생기는 노드만 적어넣기
		m_UIStoryFirstText2				= m_UIStoryFirst.transform.Find("text2").GetComponent<UILabel>();	// 글자가 생기는 노드만 적어넣기

		m_UIManager						= m_UIStory.transform.Find("manager_image").GetComponent<UISprite>();
		m_UIHeroCharactor				= m_UIStory.transform.Find("hero_image").GetComponent<UISprite>();
		m_UIHeroCharactor.gameObject.SetActive(false);

		// 스토리
		m_UIStoryCut					= new UISprite[10];
		// Builds the names "story0" to "story9".
		for (int i = 0; i < 10; i++) {
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append ("story");		m_TempStr.Append(i);
			m_UIStoryCut[i]				= m_UIStory.transform.Find(m_TempStr.ToString()).GetComponent<UISprite>();
		}


		// 20페이지의 맹구의 텍스트
		m_UIStory20_Text				= new UILabel[9];
		// The labels hang under story9, the last cut, and are named text1 to text9.
		for (int i = 0; i < 9; i++) {
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append ("text");
			m_TempStr.Append(i+1);
			m_UIStory20_Text[i]			= m_UIStoryCut[9].transform.Find(m_TempStr.ToString()).GetComponent<UILabel>();
		}




		// The loading sprite is a child of "story", and its gauge label is a child of the same
		// name under it.
		m_UILoad						= transform.Find("story").Find("loading").GetComponent<UISprite>();
		m_UILoadGage					= m_UILoad.transform.Find("loading").GetComponent<UILabel>();
		
		// The hero skeleton lies outside this object's hierarchy, so it is looked up under the
		// scene object "UI Root".
		m_UIHero						= UnityEngine.GameObject.Find("UI Root").transform.Find("hero").GetComponent<SkeletonAnimation>();
		m_UIName						= m_UILoad.transform.Find("name").GetComponent<UILabel>();
		m_UIHeroText					= m_UILoad.transform.Find("text").GetComponent<UILabel>();
		m_UIStage						= m_UILoad.transform.Find("stage").GetComponent<UILabel>();
		m_POPFirstCheck					= transform.Find("StoryCheckFirst").GetComponent<motion_pop>();
		m_POPLoadEventFromID			= transform.Find("pop_load_event_fromID").GetComponent<motion_pop>();
		
		m_InputEventID					= m_POPLoadEventFromID.transform.Find("input").GetComponent<UIInput>();
		m_POPLoadEventFromIDError		= m_POPLoadEventFromID.transform.Find("pop_load_event_fromID_error").GetComponent<motion_pop>();
		m_POPLoadEventFromIDErrorText	= m_POPLoadEventFromIDError.transform.Find("text").GetComponent<UILabel>();
		
	}


	
	/// <summary>
	/// Both draw calls run every frame but check the active state themselves: the fade acts only
	/// while the title is shown, and the motion is skipped while the title is shown.
	/// </summary>
	void Update () {
		if( m_Timer > 0)	m_Timer ++;
		if(m_Timer >= 50)
			m_Timer = 0;

		DrawFistStory();
		DrawMotion();
	}


	/// <summary>
	/// Reading Max first matters, because the getter applies the current page's picture changes and
	/// timer resets before the page shows. For tutorial 0, page 3 uses term "story/first/story_3";
	/// otherwise the term is just "3". A term whose description starts with "hero" or "manager"
	/// picks that face; any other description, or a missing term, leaves the faces as they were.
	/// The method returns false without changing anything once m_Page passes the limit, which for
	/// tutorial 0 means at 25.
	/// </summary>
	bool ShowText() {
		if( m_Page <= Max) {
			m_TempStr.Remove(0, m_TempStr.Length);
			
			if(m_Tutorial == 0) {
				m_TempStr.Append("story/first/story_");
			}
			m_TempStr.Append(m_Page);
			
			m_UIText.gameObject.SetActive(false);
			m_UIText.SetTerm(m_TempStr.ToString());
			m_UIText.gameObject.SetActive(true);



			// 텍스트 ID의 설명으로 얼굴 표시
			if(LocalizationManager.Sources[0].GetTermData(m_TempStr.ToString()) != null)
			{
				string sDescription = LocalizationManager.Sources[0].GetTermData(m_TempStr.ToString()).Description;
				if(sDescription.StartsWith("hero"))
				{
					m_UIHeroFace.gameObject.SetActive(true);
					m_UIManagerFace.gameObject.SetActive(false);
				}
				else if(sDescription.StartsWith("manager"))
				{
					m_UIHeroFace.gameObject.SetActive(false);
					m_UIManagerFace.gameObject.SetActive(true);
				}
			}

			m_Page++;


			
			return true;
		}
		else {
			return false;
		}
		
	}


	/// <summary>
	/// Has side effects keyed on the page about to be shown, so each read reapplies them. Pages 1,
	/// 5, 13 and 15 reset m_MotionTimer so DrawMotion's entrance motions start from frame 0. Pages
	/// 4 to 14 switch story cuts on and off. Pages 16 to 24 show cut 9 with exactly one of its
	/// labels: page 18 shows index 2, named text3.
	/// </summary>
	int Max {
		get {
			if(m_Tutorial == 0 ) {
				if(m_Page == 1){
					m_MotionTimer = 0;
					DEF.DEBUG("Manager !!");
				}
				else if(m_Page == 4) {
					m_UIStoryCut[0].gameObject.SetActive(true);
				}
				else if(m_Page == 5) {
					m_MotionTimer = 0;
					m_UIHeroCharactor.gameObject.SetActive(true);
				}
				else if(m_Page == 6) {
					m_UIStoryCut[0].gameObject.SetActive(false);
					m_UIStoryCut[1].gameObject.SetActive(true);
				}
				else if(m_Page == 8) {
					m_UIStoryCut[2].gameObject.SetActive(true);
				}
				else if(m_Page == 9) {
					m_UIStoryCut[3].gameObject.SetActive(true);
				}
				else if(m_Page == 10) {
					m_UIStoryCut[4].gameObject.SetActive(true);
				}
				else if(m_Page == 11) {
					m_UIStoryCut[5].gameObject.SetActive(true);
				}
				else if(m_Page == 12) {
					m_UIStoryCut[6].gameObject.SetActive(true);
					m_UIStoryCut[6].GetComponent<motion_button>().Play();
				}
				else if(m_Page == 13) {
					m_UIStoryCut[7].gameObject.SetActive(true);
					m_MotionTimer = 0;
				}
				else if(m_Page == 14) {
					m_UIStoryCut[6].gameObject.SetActive(false);
					m_UIStoryCut[7].gameObject.SetActive(false);
				}
				else if(m_Page == 15) {
					m_MotionTimer = 0;
				}
				else if(m_Page >= 16 && m_Page <= 24) {
					m_UIStoryCut[9].gameObject.SetActive(true);
					for(int i = 0; i < 9; i++) {
						m_UIStory20_Text[i].gameObject.SetActive(false);
					}
					
					m_UIStory20_Text[m_Page - 16].gameObject.SetActive(true);
				}
				

				return 24;
			}
			else {
				return 100;	
			}
			
		}
	}
	

	
	
	/// <summary>
	/// Marks the tutorial finished with the value 1, then enters the loading screen.
	/// </summary>
	void CloseTutorial() {
		// 튜토리얼 종료
		DEF.gTutorial	= 1;
		GoLoading();
	}
	
	/// <summary>
	/// Places the hero at x -40, dresses it with a random costume, fills the name and description
	/// labels, and starts the loading animation. The server check comes only after that animation
	/// ends.
	/// </summary>
	void GoLoading() {
		m_UIDebug.text = "GoLoading";

		
		m_POPFirstCheck.gameObject.SetActive(false);
		m_TempVec.Set(-40.0f, 0.0f, 0.0f);
		
		
		m_UIHero.transform.localPosition  = m_TempVec;
		
		int nIndex = 31 - UnityEngine.Random.Range(0, 100) % (8);		// 거울0(1인샷) 거울1(2인샷) 은 안그림
		// Random.Range(0, 100) gives 0 to 99, and %7 gives 0 to 6, so nIndex is 25 to 31. Since
		// 100 = 7 × 14 + 2, remainders 0 and 1 occur 15 times and the rest 14, which makes 31 and
		// 30 slightly more likely.
		nIndex = 31 - UnityEngine.Random.Range(0, 100) % (7);		// 거울0(1인샷) 거울1(2인샷) 은 안그림


		m_UIDebug.text += "\nChangeCostume Start";
		m_UIDebug.text += "\nIndex " + (nIndex+1);
		ChangeCostume(nIndex+1);
		m_UIDebug.text += "\nChangeCostume End";


		// The armor name and text use index nIndex-1, while the skeleton gets nIndex+1. For nIndex
		// 28 the labels read entry 27 and the attachments are numbered 29.
		m_UIName.text				= GLOBAL.GetArmorName(nIndex-1, false);
		m_UIHeroText.text			= GLOBAL.ARMOR_TEXT[nIndex-1];
		if(nIndex <= 5) {
			m_UIStage.gameObject.SetActive(true);
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append(GLOBAL.COSTUME_LEVEL_INFO.Replace("[%]", DEF_COSTUME.AutoOpenStage(DEF_COSTUME.SORT.ARMOR, nIndex - 1) + ""));
			m_UIStage.text				= m_TempStr.ToString();
		}
		else {
			m_UIStage.gameObject.SetActive(false);
		}
		
		
		StartCoroutine(DrawLoading());
		
	}
	
	/// <summary>
	/// Runs 50 steps of at least 0.03 s each, about 1.5 s or more. The dot count is tTimer%5+1:
	/// step 1 gives 2 dots, step 4 gives 5 and step 5 gives 1. The hero is hidden before
	/// StartLoadData, which may then block on the network, and OnClick_Load_Cancel shows the hero
	/// again.
	/// </summary>
	IEnumerator DrawLoading() {
		int tTimer = 0;
		m_UILoad.gameObject.SetActive(true);
		while(tTimer < 50) {
			tTimer ++;
			
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("Loading");
			for(int i = 0; i < tTimer%5+1; i++) {
				m_TempStr.Append(".");
			}
			m_UILoadGage.text			= m_TempStr.ToString();
			yield return new WaitForSeconds(0.03f);
		}
		
		m_UILoadGage.text				= GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_WAIT);
		m_UIHero.gameObject.SetActive(false);
		yield return new WaitForSeconds(0.01f);
		
		
		StartLoadData();
		
		yield return null;
	}


	/// <summary>
	/// The steps run in order. If one throws, the exception is logged and the remaining steps are
	/// skipped: a failing ChangeHelmet leaves the armor and wing unchanged but keeps the sword and
	/// defence already set.
	/// </summary>
	void ChangeCostume(int nIndex) 
	{
		try {
			ChangeSword();
			ChangeDefence();
			ChangeHelmet(nIndex);
			ChangeArmor(nIndex);
			ChangeWing (nIndex);
		}
		catch (Exception e) {
			Debug.Log(e.ToString());
		}

	}

	/// <summary>
	/// Random.Range(0, 1000) % 20 gives 0 to 19 evenly, because 1000 divides by 20, so the sword is
	/// one of Sword_120 to Sword_139.
	/// </summary>
	void ChangeSword() 
	{
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Sword_");
		int nIndex = 139 - UnityEngine.Random.Range(0, 1000) % (20);
		nIndex = nIndex>139 ? 139 : nIndex;
		m_TempStr.Append(nIndex);

		m_UIHero.skeleton.SetAttachment("Sword", m_TempStr.ToString());

	}

	/// <summary>
	/// Passing a null attachment name empties the "defense_1" slot, so no defence piece is drawn.
	/// </summary>
	void ChangeDefence() 
	{
		m_UIHero.skeleton.SetAttachment("defense_" + (1), null);
	}
	/// <summary>
	/// Index 3 maps to 2 and every other index passes through. The target slot is "Helmet_1"
	/// whatever the index, so only the attachment name varies.
	/// </summary>
	void ChangeHelmet(int nIndex) 
	{
		int nHelmetIndex = nIndex;
		if(nHelmetIndex == 3) {
			nHelmetIndex = 2;
		}

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Helmet_");		m_TempStr.Append(nHelmetIndex);
		m_UIHero.skeleton.SetAttachment("Helmet_" + (1), m_TempStr.ToString());
	}
	/// <summary>
	/// Applies the same 3-to-2 mapping, then sets twelve slots, each named with the suffix _1, to
	/// the attachment with the chosen number: for index 27, slot "Body_Upper_1" gets
	/// "Body_Upper_27".
	/// </summary>
	void ChangeArmor(int nIndex) 
	{
		int nArmorIndex = nIndex;
		if(nArmorIndex == 3) {
			nArmorIndex = 2;
		}

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Arm_L_Lower_");		m_TempStr.Append(nArmorIndex);
		m_UIHero.skeleton.SetAttachment("Arm_L_Lower_" + (1), m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Arm_R_Lower_");		m_TempStr.Append(nArmorIndex);
		m_UIHero.skeleton.SetAttachment("Arm_R_Lower_" + (1), m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Arm_L_Upper_");		m_TempStr.Append(nArmorIndex);
		m_UIHero.skeleton.SetAttachment("Arm_L_Upper_" + (1), m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Arm_R_Upper_");		m_TempStr.Append(nArmorIndex);
		m_UIHero.skeleton.SetAttachment("Arm_R_Upper_" + (1), m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Shoulder_L_");		m_TempStr.Append(nArmorIndex);
		m_UIHero.skeleton.SetAttachment("Shoulder_L_" + (1), m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Shoulder_R_");		m_TempStr.Append(nArmorIndex);
		m_UIHero.skeleton.SetAttachment("Shoulder_R_" + (1), m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Body_Upper_");		m_TempStr.Append(nArmorIndex);
		m_UIHero.skeleton.SetAttachment("Body_Upper_" + (1), m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Body_Lower_");		m_TempStr.Append(nArmorIndex);
		m_UIHero.skeleton.SetAttachment("Body_Lower_" + (1), m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Leg_R_Upper_");		m_TempStr.Append(nArmorIndex);
		m_UIHero.skeleton.SetAttachment("Leg_R_Upper_" + (1), m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Leg_R_Lower_");		m_TempStr.Append(nArmorIndex);
		m_UIHero.skeleton.SetAttachment("Leg_R_Lower_" + (1), m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Leg_L_Upper_");		m_TempStr.Append(nArmorIndex);
		m_UIHero.skeleton.SetAttachment("Leg_L_Upper_" + (1), m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Leg_L_Lower_");		m_TempStr.Append(nArmorIndex);
		m_UIHero.skeleton.SetAttachment("Leg_L_Lower_" + (1), m_TempStr.ToString());
	}



	/// <summary>
	/// The attachment number is one less than the index, so 27 gives "wing_26". Skeletons without a
	/// "wing" slot are left alone, and an index of 0 or less empties the slot.
	/// </summary>
	void ChangeWing(int nIndex) {
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("wing_");
		m_TempStr.Append(nIndex -1);
		
		if(m_UIHero.skeleton.FindSlot("wing") != null) {
			if (nIndex > 0){
				m_UIHero.skeleton.SetAttachment("wing", m_TempStr.ToString());
			}
			else{
				m_UIHero.skeleton.SetAttachment("wing", null);
			}
		}
	}






	/// <summary>
	/// Alpha is 0.03 × (count − 1): count 1 gives 0, 11 gives 0.3 and 34 gives 0.99. OnClick_Next
	/// resets the count when text2 appears, so text2 fades in from 0 too.
	/// </summary>
	void DrawFistStory() {
		if(m_UIStoryFirst.gameObject.activeSelf) {
			m_StoryFirstTimer ++;
			
			if(m_UIStoryFirstText1.gameObject.activeSelf) {
				m_UIStoryFirstText1.alpha = 0.03f * (m_StoryFirstTimer - 1);	
			}
			if(m_UIStoryFirstText2.gameObject.activeSelf) {
				m_UIStoryFirstText2.alpha = 0.03f * (m_StoryFirstTimer - 1);				
			}
		}
	}
	
	/// <summary>
	/// Frames since Max last reset it. DrawMotion increments it before use, so the first frame
	/// after a reset reads 1.
	/// </summary>
	int m_MotionTimer = 0;
	/// <summary>
	/// The page tests compare m_Page, which is one past the page on screen. When m_Page is 6 (page
	/// 5 shown, with its reset), the hero sprite rises every 3 frames through y -471, -461, -441,
	/// -411, -261, bounces to -276 and settles at -271. The bob uses (timer/3)%10: values 0 to 4
	/// lower y from -271 to -275, and 5 to 9 raise it from -276 to -272. At frame 45, 15%10 = 5
	/// gives -276.
	/// </summary>
	void DrawMotion() {
		if(m_UIStoryFirst.gameObject.activeSelf) {
			return;	
		}
		
		m_MotionTimer ++;


		// 페이지 11
		if(m_UIHeroFace.gameObject.activeSelf && m_Page < 12) {
			if(m_Page == 6) {
				int nTimer = m_MotionTimer/3;
				if(nTimer == 0){
					m_TempVec.Set(-183.0f, -471.0f, 0.0f);
				}else
				if(nTimer == 1){
					m_TempVec.Set(-183.0f, -461.0f, 0.0f);
				}else
				if(nTimer == 2){
					m_TempVec.Set(-183.0f, -441.0f, 0.0f);
				}else
				if(nTimer == 3){
					m_TempVec.Set(-183.0f, -411.0f, 0.0f);
				}else
				if(nTimer == 4){
					m_TempVec.Set(-183.0f, -261.0f, 0.0f);
				}else
				if(nTimer == 5){
					m_TempVec.Set(-183.0f, -276.0f, 0.0f);
				}else
				if(nTimer == 6){
					m_TempVec.Set(-183.0f, -271.0f, 0.0f);
				}else
				{
					nTimer = (m_MotionTimer/3)%10;
					if(nTimer < 5) {
						m_TempVec.Set(-183.0f, -271.0f - nTimer, 0.0f);
					}
					else {
						m_TempVec.Set(-183.0f, -276.0f + (nTimer - 5), 0.0f);
					}
				}
			}
			else {
				int nTimer = (m_MotionTimer/3)%10;
				if(nTimer < 5) {
					m_TempVec.Set(-183.0f, -271.0f - nTimer, 0.0f);
				}
				else {
					m_TempVec.Set(-183.0f, -276.0f + (nTimer - 5), 0.0f);
				}
			}
			m_UIHeroCharactor.transform.localPosition  = m_TempVec;
		}


		// While page 1 is shown, the manager rises from -501 to -291 in 3-frame steps and settles
		// near -301, like the hero. With m_Page at 9 or 14 the manager keeps its last position.
		if(m_Page == 2) {
			int nTimer = m_MotionTimer/3;
			if(nTimer == 0){
				m_TempVec.Set(220.0f, -501.0f, 0.0f);
			}else
			if(nTimer == 1){
				m_TempVec.Set(220.0f, -491.0f, 0.0f);
			}else
			if(nTimer == 2){
				m_TempVec.Set(220.0f, -471.0f, 0.0f);
			}else
			if(nTimer == 3){
				m_TempVec.Set(220.0f, -441.0f, 0.0f);
			}else
			if(nTimer == 4){
				m_TempVec.Set(220.0f, -291.0f, 0.0f);
			}else
			if(nTimer == 5){
				m_TempVec.Set(220.0f, -306.0f, 0.0f);
			}else
			if(nTimer == 6){
				m_TempVec.Set(220.0f, -301.0f, 0.0f);
			}else
			{
				nTimer = (m_MotionTimer/3)%10;
				if(nTimer < 5) {
					m_TempVec.Set(220.0f, -301.0f - nTimer, 0.0f);
				}
				else {
					m_TempVec.Set(220.0f, -306.0f + (nTimer - 5), 0.0f);
				}
			}
			m_UIManager.transform.localPosition  = m_TempVec;
		}
		else if(m_Page < 9) {
			int nTimer = (m_MotionTimer/3)%10;
			if(nTimer < 5) {
				m_TempVec.Set(220.0f, -301.0f - nTimer, 0.0f);
			}
			else {
				m_TempVec.Set(220.0f, -306.0f + (nTimer - 5), 0.0f);
			}
			m_UIManager.transform.localPosition  = m_TempVec;
		}
		else if(m_Page == 10) {
			m_TempVec.Set(220.0f, -311.0f, 0.0f);
			m_UIManager.transform.localPosition  = m_TempVec;
		}
		else if(m_Page == 11) {
			m_TempVec.Set(220.0f, -321.0f, 0.0f);
			m_UIManager.transform.localPosition  = m_TempVec;
		}
		else if(m_Page == 12) {
			m_TempVec.Set(220.0f, -331.0f, 0.0f);
			m_UIManager.transform.localPosition  = m_TempVec;
		}
		else if(m_Page == 13) {
			m_TempVec.Set(220.0f, -341.0f, 0.0f);
			m_UIManager.transform.localPosition  = m_TempVec;
		}
		else if(m_Page == 15) {
			int nTimer = (m_MotionTimer/3)%2;
			if(nTimer == 0) {
				m_TempVec.Set(219.0f, -341.0f, 0.0f);
			}
			else {
				m_TempVec.Set(221.0f, -341.0f, 0.0f);
			}
			m_UIManager.transform.localPosition  = m_TempVec;
		}
		else if(m_Page == 16) {

			// After the reset on page 15, the manager nudges left from 210 to 206 over four frames
			// and jumps to 300 on the fifth. From the sixth frame on it is hidden and cut 8 is
			// shown.
			int nTimer = m_MotionTimer - 1;
			if(nTimer == 0) {
				m_TempVec.Set(210.0f, -341.0f, 0.0f);
			}
			else if(nTimer == 1) {
				m_TempVec.Set(208.0f, -341.0f, 0.0f);
			}
			else if(nTimer == 2) {
				m_TempVec.Set(207.0f, -341.0f, 0.0f);
			}
			else if(nTimer == 3) {
				m_TempVec.Set(206.0f, -341.0f, 0.0f);
			}
			else if(nTimer == 4) {
				m_TempVec.Set(300.0f, -341.0f, 0.0f);
			}
			else {
				m_UIManager.gameObject.SetActive(false);
				m_UIStoryCut[8].gameObject.SetActive(true);
			}

			m_UIManager.transform.localPosition  = m_TempVec;
		}




		// 스토리 2 글자 생성
		if(m_UIStoryCut[7].gameObject.activeSelf) {
			int nTimer = m_MotionTimer/3;
			if(nTimer < 20) {
				m_TempVec.Set(140.0f, -214.0f - nTimer, 0.0f);
				m_UIStoryCut[7].transform.localPosition  = m_TempVec;
			}
		}
	}
}

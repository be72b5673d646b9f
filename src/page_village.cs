/*
 * Runs the village page. Init clones one template row into 25 building items and finds the opening
 * panel, manager button, tip and popups. While tutorial state is 1 an opening panel covers the
 * page; taps fill a make gauge in tenths, and the eleventh tap unlocks building 0 and starts a
 * frame-counted opening animation advanced from Update. The public UpdateVillage advances item
 * gauges and, while a particular armor costume is set, periodically pays gold for a random opened
 * building. The manager icon and label compare owned managers with opened buildings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using UnityEngine.UI;
using System.Text;

public class page_village : MonoBehaviour {
	StringBuilder m_TempStr = new StringBuilder();
	StringBuilder m_TempStrTerm = new StringBuilder();

	/// <summary>
	/// Seconds accumulated toward the armor costume's gold interval.
	/// </summary>
	float m_FrameItem;
	/// <summary>
	/// Make gauge, from 0 to 100 in steps of 10.
	/// </summary>
	int   m_MakeGage;
	Vector3 m_TempVec;

	GameObject m_UIScrollAtMax;
	scroll_item_village m_POPMaxItem;

	UIScrollView      m_UIScroll;
	UIGrid	          m_UIGrid;
	scroll_item_village[]   m_UIItem;
	UIPanel			       m_UIOpen;
	UISprite                m_UIOpenPop;
	UISprite			   m_UIOpenAlert , m_UIOpenEffect;
	motion_button	       m_UIOpenButton;

	UISprite				m_UIMakePOP;
	UISprite				m_UIMakeGage1;
	UISprite				m_UIMakeGage2;
	UISprite				m_UIMakeGage3;

	UISprite                m_UIManagerIcon;
	UILabel                 m_UIManagerLevel;
	UISprite                m_UIManagerTipArrow;


	MySoundPlay				m_Sound;

	UISprite			    m_UIShopMotion;
	UISprite				m_UIBTManager;


	pop m_POP;
	/// <summary>
	/// Frame counter for the opening animation; 0 means idle, and 1 starts it.
	/// </summary>
	int         m_OpenTimer;
	screen_intro m_Intro;
	page_field m_PageField;
	pop_village_manager m_UIPOPManager;


	motion_pop m_POPTip;

	/// <summary>
	/// Frame counter for the tap bounce; 0 means idle.
	/// </summary>
	int m_MakeTimer;



	/// <summary>
	/// Refreshes rows and the manager icon, plays each item's move effect, then checks whether to
	/// show the manager tip.
	/// </summary>
	public void Open () {
		gameObject.SetActive(true);

		RefreshInfo();
		RefreshManagerIcon();
		
		for(int i=0; i<m_UIItem.Length; i++){
			m_UIItem[i].MoveEffect();
		}

		CheckOpenTip(false);
	}

	/// <summary>
	/// The tip arrow is hidden first. It is shown, with the tip popup, only when building 24 is
	/// exactly level 1 or the caller forces it.
	/// </summary>
	public void CheckOpenTip(bool nByOpen){		
		m_UIManagerTipArrow.gameObject.SetActive(false);
		if(DEF.VillageBuildingLevel(24) == 1 || nByOpen){	
			m_UIManagerTipArrow.gameObject.SetActive(true);
			OnClick_OpenTip();
		}
	}
	/// <summary>
	/// Returns the list to its starting scroll position and layout after a reset, then lets each
	/// item update itself.
	/// </summary>
	public void AfterReset(){
		m_UIScroll.ResetPosition();
		m_UIGrid.Reposition();
		for(int i=0; i<m_UIItem.Length; i++){
			m_UIItem[i].AfterReset();
		}
	}

	public void RefreshInfo(){
		m_UIScrollAtMax.gameObject.SetActive(false);
		m_UIScroll.gameObject.SetActive(true);
		for(int i=0; i<m_UIItem.Length; i++){
			m_UIItem[i].Refresh();
		}

		// Tutorial state 1 means the village is not yet opened: the opening panel covers the page,
		// the shop sprite is transparent and the list is hidden.
		if(DEF.gTutorial == 1){
			m_UIOpen.gameObject.SetActive(true);
			m_UIShopMotion.transform.GetComponent<UISprite>().alpha = 0f;
			m_UIScroll.gameObject.SetActive(false);
		}else{
			m_UIOpen.gameObject.SetActive(false);
			m_UIShopMotion.transform.GetComponent<UISprite>().alpha = 1f;
			m_UIScroll.gameObject.SetActive(true);
		}
	}

	public void OnClick_SaveOnce(int nIndex){
		m_UIItem[nIndex].OnClick_SaveOnce();
	}
	public void ResetOff(){
		for(int i=0; i<m_UIItem.Length; i++){
			m_UIItem[i].ResetOff();
		}
	}


	/// <summary>
	/// Unlocks building 0 at level 1 and saves before the animation starts, then redraws the first
	/// row.
	/// </summary>
	public void OnClick_Open(){
		// 만들어서 호출
		m_UIScroll.gameObject.SetActive(true);

		m_UIOpenButton.Play();
		// 1번을 무조건 열어줌
		DEF.SetVillageBuildingLevel(0, 1);
		DEF.SAVE();
		m_UIItem[0].Refresh();

		StartCoroutine(OnClick_Open_Button());
	}
	/// <summary>
	/// Starts the opening animation 0.1 s after the tap by setting the frame counter to 1;
	/// UpdateOpenMotion advances it from there.
	/// </summary>
	IEnumerator OnClick_Open_Button(){
		yield return new WaitForSeconds(0.1f);
		
		m_OpenTimer = 1;

		yield return null;
	}


    public void Close() {
        gameObject.SetActive(false);
		m_UIScroll.gameObject.SetActive(false);
    }



    /// <summary>
    /// Each call advances all item gauges. The gold bonus below runs only while armor costume 1 has
    /// a level and its set check passes.
    /// </summary>
    public void UpdateVillage() {
		for(int i=0; i<m_UIItem.Length; i++){
			m_UIItem[i].UpdateGage();
		}

		if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR , 1) > 0 &&
		   DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR , 1)){
			// The interval is the costume ability truncated to whole seconds; the timer resets to
			// zero once it exceeds that value.
			int nInterval = (int)DEF_COSTUME.getAbillity(DEF_COSTUME.SORT.ARMOR , 1);
			m_FrameItem += Time.deltaTime;
			if(m_FrameItem > nInterval){
				m_FrameItem = 0f;
				
				// 레벨 체크
				int nLevelMax = -1; 
				// nLevelMax ends as the highest opened building index among 0..24, not the count
				// of opened buildings.
				for(int i=0; i<25; i++){
					if(DEF.VillageBuildingLevel(i) > 0){
						nLevelMax = i;
					}
				}

				// With only building 0 open, no gold is paid. Example: buildings 0–4 open give
				// nLevelMax 4; a roll of 57 picks 57 % 4 = 1, or 4 when the costume is awakened.
				if(nLevelMax > 0){
					int nHeroIndex = UnityEngine.Random.Range(0, 100) % nLevelMax;

					// 도망가기 각성
					if(DEF_COSTUME.getAwake(DEF_COSTUME.SORT.ARMOR , 1)){
						nHeroIndex = nLevelMax;
					}


					if(nHeroIndex >= 0){
						DEF.PlusCoin(DEF_Balancing_Village.getVillage_GetGold(nHeroIndex, false));
					}
				}
			}
		}
	}


	/// <summary>
	/// Ignored while the intro screen is active. Each tap adds 10 to the gauge and restarts the
	/// bounce; ten taps fill it to 100 (fill 1.0), and the next tap opens the village and returns
	/// true.
	/// </summary>
	public bool OnClick_MakeVillage(){

		if(m_Intro.gameObject.activeSelf ){
			return false;
		}
		if(m_MakeGage < 100 ){
			m_MakeGage += 10;
			m_MakeTimer = 1;


			m_UIMakeGage2.fillAmount = 0.01f * m_MakeGage;
			m_UIMakeGage3.fillAmount = 0.01f * m_MakeGage;
			m_UIMakeGage1.fillAmount = 0.01f * m_MakeGage;
		
			return false;
		}else{
			OnClick_Open();
			return true;
		}
	}
	public void OnClick_CoinShop(){
		StartCoroutine(OnClick_CoinShop_Button());
	}
	/// <summary>
	/// After 0.15 s, switches the field page to the jewel shop tab and scrolls it to a fixed entry.
	/// </summary>
	IEnumerator OnClick_CoinShop_Button(){
		yield return new WaitForSeconds(0.15f);
		
		m_PageField.OnClick_GoShop_TapJewel(0);
		m_PageField.OnClick_GoShop_SetScroll(219 , 2);

		yield return null;
	}


	/// <summary>
	/// Opens the manager popup after 0.15 s, only while fewer than 25 managers are owned.
	/// </summary>
	public void OnClick_Manager(){
		// 최대찍으면 매니저를 없는것으로 치자
		if(DEF.gVillageManager < 25){
			StartCoroutine(OnClick_Manager_Button());
		}
	}
	IEnumerator OnClick_Manager_Button(){
		yield return new WaitForSeconds(0.15f);
		
		m_UIPOPManager.Open();

		yield return null;
	}

	public void OnClick_Tutorial_Once(int nIndex){	m_UIItem[nIndex].OnClick_UP();	}
	public void OnClick_Tutorial_UpNext(){ m_UIItem[1].OnClick_UP();  }
	public void OnClick_Tutorial_OpenManager(){	m_UIPOPManager.Open();	}
	/// <summary>
	/// Tutorial shortcut that buys a manager with a false argument and closes the popup straight
	/// away.
	/// </summary>
	public void OnClick_Tutorial_BuyManager(){ m_UIPOPManager.BuyManager(false); m_UIPOPManager.OnClick_Close();	}


	public void ButtonSound(){
	}


	/// <summary>
	/// The icon sprite is "shop_" plus the next manager number capped at 25; for example, 3
	/// managers give "shop_4" and 25 give "shop_25".
	/// </summary>
	public void RefreshManagerIcon(){
		int nIndex = DEF.gVillageManager;
	
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("shop_");
		m_TempStr.Append((nIndex+1 > 25)? 25 : nIndex+1);
		m_UIManagerIcon.spriteName = m_TempStr.ToString();	

	    
		// Counts opened buildings (level above 0) for the label's denominator.
		int nMax = 0;
		for(int i=0; i<25; i++){
			if(DEF.VillageBuildingLevel(i) > 0){
				nMax++;
			}
		}
		
		m_TempStr.Remove(0, m_TempStr.Length);
		// When managers are fewer than opened buildings, the count is tinted red with an NGUI
		// colour tag, e.g. "[ff0000]3[ffffff] / 5". Otherwise only the white tag precedes the
		// slash.
		if(nIndex < nMax){
			m_TempStr.Append("[ff0000]");
		}
		m_TempStr.Append(nIndex.ToString());
		m_TempStr.Append("[ffffff] / ");
		m_TempStr.Append(nMax.ToString());
		
		m_UIManagerLevel.text = m_TempStr.ToString();		
	
		//매니저 스킬 갱신
		for(int i=0; i<m_UIItem.Length; i++){
			m_UIItem[i].Refresh();
		}
	}
	public void OnClick_OpenTip(){
		m_POPTip.gameObject.SetActive(true);
	}




	// Use this for initialization
	public void Init() {
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").transform.Find("pop").GetComponent<pop>();
		m_Sound = GameObject.Find("UI Root").transform.Find("MySoundPlay").GetComponent<MySoundPlay>();
		

		m_Intro = GameObject.Find("UI Root").transform.Find("Camera").transform.Find("screen_intro").GetComponent<screen_intro>();

		m_UIScrollAtMax = transform.Find("scroll_max").gameObject;
		m_UIScroll = transform.Find("scroll").GetComponent<UIScrollView>();
		m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();

		// Builds 25 rows by cloning the template "item" under the same grid parent with unit
		// scale. Each row gets its index 0..24, and the template is hidden afterwards.
		m_UIItem = new scroll_item_village[25];
		scroll_item_village ui = m_UIGrid.transform.Find("item").GetComponent<scroll_item_village>();
		for(int i=0; i<m_UIItem.Length; i++){
			m_UIItem[i] = GameObject.Instantiate(ui, ui.transform.position , Quaternion.identity) as scroll_item_village;
			m_UIItem[i].transform.parent = ui.transform.parent;
			m_UIItem[i].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			m_UIItem[i].gameObject.SetActive(true);
			m_UIItem[i].Init(i , false);

		}
		ui.gameObject.SetActive(false);

		m_UIManagerIcon = transform.Find("manager").Find("icon").GetComponent<UISprite>();
		m_UIManagerLevel = transform.Find("manager").Find("level").GetComponent<UILabel>();
		m_UIManagerTipArrow = transform.Find("manager").Find("arrow_tip").GetComponent<UISprite>();
		
		

		m_UIOpen = transform.Find("open").GetComponent<UIPanel>();
		m_UIShopMotion = transform.Find("shop").GetComponent<UISprite>();
		m_UIBTManager =transform.Find("manager").GetComponent<UISprite>();
		m_UIPOPManager = transform.Find("pop_village_manager").GetComponent<pop_village_manager>();
		m_UIPOPManager.Init();

		m_UIOpenPop =m_UIOpen.transform.Find("pop").GetComponent<UISprite>();
		m_UIOpenAlert = m_UIOpenPop.transform.Find("alert").GetComponent<UISprite>();
		m_UIOpenEffect = m_UIOpen.transform.Find("open_effect").GetComponent<UISprite>();
		m_UIOpenButton = m_UIOpenPop.transform.Find("button").GetComponent<motion_button>();

		m_UIMakePOP = m_UIOpenPop.transform.Find("make_pop").GetComponent<UISprite>();
		m_UIMakeGage1 = m_UIMakePOP.transform.Find("gage_1").GetComponent<UISprite>();
		m_UIMakeGage2 = m_UIMakePOP.transform.Find("gage_2").GetComponent<UISprite>();
		m_UIMakeGage3 = m_UIMakePOP.transform.Find("gage_3").GetComponent<UISprite>();


		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").transform.Find("page_field").GetComponent<page_field>();
		// The tip popup must be found before Open() below, since Open can call OnClick_OpenTip.
		m_POPTip = transform.Find("pop_tip").GetComponent<motion_pop>();

		// Separate row for the all-max scroll, initialised as building 24 with the max flag set.
		m_POPMaxItem = m_UIScrollAtMax.transform.Find("item").GetComponent<scroll_item_village>();
		m_POPMaxItem.Init(24, true);

		Open();
		// The manager button alpha is set only here and in the opening animation; the page then
		// ends inactive until shown.
		if(DEF.gTutorial == 1){
			m_UIOpen.gameObject.SetActive(true);
			m_UIShopMotion.alpha = 0f;
			m_UIBTManager.alpha = 0f;
		}else{
			m_UIOpen.gameObject.SetActive(false);
			m_UIShopMotion.alpha = 1f;
			m_UIBTManager.alpha = 1f;
		}
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {	
		UpdateOpenMotion();


		// The back key closes an open tip popup and clears the shared flag.
		if(DEF.gBACKKEY){
			if(m_POPTip.gameObject.activeSelf){
				m_POPTip.gameObject.SetActive(false);
				DEF.gBACKKEY = false;
			}
		}
	}


	/// <summary>
	/// Frames 2–5 lift the alert to y 155, 157, 160 and 165. Frames 6–12 drop it 10 per frame (135
	/// at frame 6, 75 at frame 12). Frames 13–29 raise the effect alpha by 0.1 per frame, and frame
	/// 30 closes the popup.
	/// </summary>
	void UpdateOpenMotion(){
		if(m_OpenTimer > 0){			
			
			m_OpenTimer++;
			if(m_OpenTimer == 2){
				
				m_TempVec.Set( 0.0f , 155f , 0f);
				
			}else if(m_OpenTimer == 3){
				
				m_TempVec.Set( 0.0f , 157f , 0f);
				
			}else if(m_OpenTimer == 4){
				
				m_TempVec.Set( 0.0f , 160f , 0f);
				
			}else if(m_OpenTimer == 5){
				
				m_TempVec.Set( 0.0f , 165f , 0f);
				
			}else if(m_OpenTimer < 13){
				
				m_TempVec.Set( 0.0f , 165 - (m_OpenTimer-3)*10 , 0f);
				
			}else if(m_OpenTimer < 30){
				
				m_UIOpenEffect.alpha = (m_OpenTimer-13)*0.1f;                              
				
			}else if(m_OpenTimer == 30){
				
				m_UIOpenPop.gameObject.SetActive(false);//팝업을 닫음
				
			}else if(m_OpenTimer < 60){
				
				// Frames 31–59 fade in the shop sprite and manager button at 0.05 per frame,
				// reaching 1 at frame 50.
				m_UIShopMotion.alpha = (m_OpenTimer-30)*0.05f;   
				m_UIBTManager.alpha = (m_OpenTimer-30)*0.05f;   
				
			}else {                                         
				
				// From frame 60 the effect fades out over 10 frames, and the opening panel is
				// hidden once alpha reaches 0. The counter keeps counting, so UpdateMake no longer
				// runs after opening.
				m_UIOpenEffect.alpha = 1f - (m_OpenTimer-60)*(1f/10f);   
				
				if(m_UIOpenEffect.alpha <= 0f){
					m_UIOpen.gameObject.SetActive(false);
				}
			}
			
			
			// In frames that set no position, the vector keeps its last value, so the alert stays
			// where it stopped.
			m_UIOpenAlert.transform.localPosition = m_TempVec;
			
		}else{
			UpdateMake();
		}
	}

	// make
	void UpdateMake(){
		
		m_TempVec.Set(0, 0 , 0);
		
		// Steps through frames 2–4 after each tap and returns to 0 at frame 4, so the next tap can
		// start it again.
		if(m_MakeTimer > 0){
			
			m_MakeTimer++;
			
			if(m_MakeTimer == 2){
				
				m_TempVec.Set( 0.0f , 0.0f, -65f);
				
			}else if(m_MakeTimer == 3){
				
				m_TempVec.Set( 0.0f , 0.0f, -70f);
				
			}else if(m_MakeTimer == 4){
				
				m_TempVec.Set( 0.0f , 0.0f , -65f);
				
				m_MakeTimer = 0;
			}
		}
	}
	
	
}

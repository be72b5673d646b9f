/*
 * Drives the upgrade page. Init finds shared popups and child panels by hierarchy path, then draws
 * the page once on the first tab. Load and LoadEnd bracket a loading pass, and Open shows the
 * page. The four tab handlers each show one of four panels: the inner upgrade panel, the necklace
 * popup, the dimension popup or the father-emblem popup. Each handler hides the other three and
 * slides a focus sprite under the chosen tab.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using UnityEngine.UI;
using System.Text;


public class page_upgrade : MonoBehaviour {
	/// <summary>
	/// Reused buffer for the accessory count label; it is cleared before each build rather than
	/// reallocated.
	/// </summary>
	StringBuilder m_TempStr = new StringBuilder();

	/// <summary>
	/// Tab code stored by the first three tab handlers (0, 1 and 3); BeforeTap returns it.
	/// </summary>
	int m_CheckBeforeTap;
	/// <summary>
	/// Scratch vector for the focus sprite and page positions.
	/// </summary>
	Vector3 m_TempVec;
	RootUI m_UIRoot;

	pop m_POP;
	page_field m_PageField;
	in_page_upgrade m_UIInPage;
	pop_reset m_POPReset;


	icon_accesory[] m_UIAccesory;
	UISprite[] m_UILock;

	UILabel m_UIAccesoryCount;

	UISprite m_UIFocus;
	UIScrollView      m_UIScroll;


    pop_dimention m_POPDimention;
    pop_nacklace m_POPNacklace;
    pop_father_emblem m_POPFather;



	/// <summary>
	/// Resets the scroll view to its start each time the page is shown. Opens tutorial step 7 when
	/// the event index is 6 and the event value is -1, then always lands on the first tab.
	/// </summary>
	public void Open () {
		gameObject.SetActive(true);
		m_UIScroll.ResetPosition();

		if(DEF.gEventIndex == 6 && DEF.gEvent == -1){
			m_UIRoot.Tutorial.Open(7);
		}

		OnClick_Tap1();
	}

	public void Close(){
		gameObject.SetActive(false);
	}

	public void OnClick_OpenReset(){
		StartCoroutine(OnClick_OpenReset_Button());
	}
	/// <summary>
	/// Waits 0.15 s before acting; while the ranking is finalising, an alert is shown instead of
	/// the reset popup.
	/// </summary>
	IEnumerator OnClick_OpenReset_Button(){
		yield return new WaitForSeconds(0.15f);
		
		if(pop_ranking.IsRankingFinaling()){
			m_POP.OpenByString( GLOBAL.ALERT_RESET_AFTER_RANKING_FINISH );
		} else {
			m_POPReset.Open();
		}

		yield return null;
	}

	/// <summary>
	/// Counts accessory slots whose setting is zero or more, passing -1 alongside each slot index.
	/// For example, 3 filled slots produce "3 / " followed by the maximum, and the count is also
	/// forwarded to the inner page.
	/// </summary>
	public void RefreshAccesory(){
		int nCount = 0;
		for(int i=0; i<DEF.gAccesorySetMax; i++){
			if(DEF.getAccesorySetting(i, -1) >= 0){
				nCount++;
			}
		}

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(nCount.ToString());
		m_TempStr.Append(" / ");
		m_TempStr.Append(DEF.getAccesorySetMax);
		m_UIAccesoryCount.text = m_TempStr.ToString();

		m_UIInPage.RefreshAccesory(nCount);
	}
	public void Tutorial_SetScroll(int nPosy){
		m_UIInPage.Tutorial_SetScroll(nPosy);
	}
	public void RefreshScrollTutorial(){
		m_UIInPage.RefreshScrollTutorial();
	}

	//전투 준비 패널
	public void OnClick_Tap1(){
		// Shows the inner upgrade panel and closes the three popups, places the focus sprite at x
		// -265, then redraws the scroll and level steps.
		m_CheckBeforeTap = 0;

		m_UIInPage.gameObject.SetActive(true);
        m_POPDimention.Close();
        m_POPNacklace.Close();
        m_POPFather.Close();

		m_TempVec.Set(-265f , -34f , 0f);
		m_UIFocus.transform.localPosition = m_TempVec;

		m_UIInPage.RefreshScroll();
		m_UIInPage.RefreshLevelStep();
	}

	//목걸이
	public void OnClick_Tap2(){
		// Necklace tab: hides the inner panel, opens only the necklace popup and places the focus
		// at x -88.
		m_CheckBeforeTap = 1;

		m_UIInPage.gameObject.SetActive(false);
        m_POPDimention.Close();
        m_POPNacklace.Open();
        m_POPFather.Close();

		m_TempVec.Set(-88f , -34f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
	}

	//차원의틈
	public void OnClick_Tap3(){
		// Dimension tab stores 3 in the tab record and places the focus at x 88.
		m_CheckBeforeTap = 3;

		m_UIInPage.gameObject.SetActive(false);
        m_POPDimention.Open();
        m_POPNacklace.Close();
        m_POPFather.Close();

		m_TempVec.Set(88f , -34f , 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
	}

	/// <summary>
	/// Father-emblem tab leaves the stored tab code unchanged and places the focus at x 265.
	/// </summary>
	public void OnClick_Tap4(){
		m_UIInPage.gameObject.SetActive(false);
        m_POPDimention.Close();
        m_POPNacklace.Close();
        m_POPFather.Open();

		m_TempVec.Set(265f , -34f , 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
	}

	public int BeforeTap(){
		return m_CheckBeforeTap;
	}
	/// <summary>
	/// Maps 0, 1 and 2 to the first three tab handlers; any other value does nothing.
	/// </summary>
	public void ReTap(int nTap){
		if(nTap == 0){
			OnClick_Tap1();
		}else if(nTap == 1){
			OnClick_Tap2();
		}else if(nTap == 2){
			OnClick_Tap3();
		}
	}


	/// <summary>
	/// Every component is found by a fixed hierarchy path, so a renamed object makes GetComponent
	/// fail here. The inner page and the necklace and emblem popups are initialised in this method.
	/// </summary>
	public void Init(){

		m_POP = GameObject.Find("UI Root").transform.Find("Camera").transform.Find("pop").GetComponent<pop>();
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").transform.Find("page_field").GetComponent<page_field>();
		m_UIRoot = GameObject.Find("UI Root").transform.Find("Camera").transform.Find("RootUI").GetComponent<RootUI>();

		m_POPReset = GameObject.Find("UI Root").transform.Find("Camera").transform.Find("pop_reset").GetComponent<pop_reset>();
		m_UIInPage = transform.Find("in_page_upgrade").GetComponent<in_page_upgrade>();
		m_UIInPage.Init();

		m_UIScroll = m_UIInPage.transform.Find("Scroll View").GetComponent<UIScrollView>();

		m_UIAccesoryCount = m_UIInPage.transform.Find("Scroll View").Find("accesory").Find("count").GetComponent<UILabel>();

		m_POPDimention    = transform.Find("pop_dimention").GetComponent<pop_dimention>();

		m_POPNacklace = transform.Find("pop_nacklace").GetComponent<pop_nacklace>();
		m_POPNacklace.Init();

		m_POPFather = transform.Find("pop_father_emblem").GetComponent<pop_father_emblem>();
		m_POPFather.Init();

		m_UIFocus = transform.Find("focus").GetComponent<UISprite>();

		// 첨엔 열어서 다 그려줌 꼭말아야 하는것들은 초기화
		gameObject.SetActive(true);
		// The page is activated and drawn once on the first tab while parked at local position
		// (10000, 10000).
		m_TempVec.Set(10000f , 10000f , 0f);
		transform.localPosition = m_TempVec;
		OnClick_Tap1();
	}
	/// <summary>
	/// Activates the page so the inner page can load, then updates the accessory count label.
	/// </summary>
	public void Load(){
		gameObject.SetActive(true);
		m_UIInPage.Load();
		RefreshAccesory();
	}
	public void LoadEnd(){
		gameObject.SetActive(false);
		// After loading, the page is hidden and placed at local position (2000, -61).
		m_TempVec.Set(2000f , -61f , 0f);
		transform.localPosition = m_TempVec;
	}
}

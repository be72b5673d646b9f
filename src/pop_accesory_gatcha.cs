/*
 * Shows the result of an accessory draw. Awake caches the widgets. Open then fills the icon, the
 * grade-and-name label and the skill text. It also picks the retry button for the draw type and
 * shows an owned/total count. Update fades a brief flash and handles the back key. OnClick_Close
 * hides the popup, refreshes page_accesory and, in make mode, reopens make mode.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;

public class pop_accesory_gatcha : MonoBehaviour
{
	pop m_POP;
	icon_accesory m_UIAccesory;
	UISprite m_UIEffect;
	UILabel m_UIName;
	UILabel m_UIText;


	bool m_New;
	/// <summary>
	/// Frame counter for the flash fade. Open resets it to 1 and Update advances it.
	/// </summary>
	int m_Timer;
	int m_Index;


	StringBuilder m_TempStr = new StringBuilder();
	Vector3 m_TempVec;


	page_accesory m_PageAccesory;

	motion_button m_UIButtonOk;
	motion_button m_UIButtonSoul;
	motion_button m_UIButtonCash;
	motion_button m_UIButtonEmble;


	UILabel m_UISlotState;


	public void
	Open(int nIndex, int nSort)
	{
		this.gameObject.SetActive(true);
		this.m_UIEffect.gameObject.SetActive(true);
		this.m_UIEffect.alpha = 1.0f;
		// With the timer at 1, the first Update makes it 2 and sets alpha 0.5 - 2*0.05 = 0.4, so
		// the full 1.0 alpha lasts only the opening frame.
		this.m_Timer = 1;
		this.m_Index = nIndex;
		// Publishes the shown index through page_accesory's static field so other code sees the
		// current accessory.
		page_accesory.gInfoAccesory = this.m_Index;


		this.m_UIAccesory.Refresh(nIndex);

		this.m_TempStr.Remove(0, this.m_TempStr.Length);
		// Grades start at 1, hence the -1 index. A name suffix is appended only for skill codes
		// 14, 16, 21, 23, 31, 32, 35 and 36, which map to ACCESSORY_NAME 0..7. Any other skill
		// shows the grade text alone.
		this.m_TempStr.Append(GLOBAL.ACCESSORY_GRADE[DEF.getAccesoryGrade(nIndex) - 1]);
		if(DEF_Accesory.AccessorySkill(nIndex) == 14)
			this.m_TempStr.Append(GLOBAL.ACCESSORY_NAME[0]);
		else if(DEF_Accesory.AccessorySkill(nIndex) == 16)
			this.m_TempStr.Append(GLOBAL.ACCESSORY_NAME[1]);
		else if(DEF_Accesory.AccessorySkill(nIndex) == 21)
			this.m_TempStr.Append(GLOBAL.ACCESSORY_NAME[2]);
		else if(DEF_Accesory.AccessorySkill(nIndex) == 23)
			this.m_TempStr.Append(GLOBAL.ACCESSORY_NAME[3]);
		else if(DEF_Accesory.AccessorySkill(nIndex) == 31)
			this.m_TempStr.Append(GLOBAL.ACCESSORY_NAME[4]);
		else if(DEF_Accesory.AccessorySkill(nIndex) == 32)
			this.m_TempStr.Append(GLOBAL.ACCESSORY_NAME[5]);
		else if(DEF_Accesory.AccessorySkill(nIndex) == 35)
			this.m_TempStr.Append(GLOBAL.ACCESSORY_NAME[6]);
		else if(DEF_Accesory.AccessorySkill(nIndex) == 36)
			this.m_TempStr.Append(GLOBAL.ACCESSORY_NAME[7]);
		

		// 주문
		this.m_UIName.text = this.m_TempStr.ToString();

		// 아이템 스킬 문구 만들기
		this.m_UIText.text = page_accesory.AccesoryInfoTextMake(DEF_Accesory.getSkillText(nIndex));

		// All three retry buttons are hidden first, so at most the one chosen by nSort reappears.
		this.m_UIButtonSoul.gameObject.SetActive(false);
		this.m_UIButtonCash.gameObject.SetActive(false);
		this.m_UIButtonEmble.gameObject.SetActive(false);

		// nSort 100 means OK alone, centred at x 0. Any other value moves OK to x -90 beside a
		// retry button: 1 soul, 2 emblem, 3 cash. Other values leave OK shifted with no retry
		// button.
		if(nSort == 100)
		{
			// 확인 버튼만
			this.m_TempVec = this.m_UIButtonOk.transform.localPosition;
			this.m_TempVec.x = 0.0f;
			this.m_UIButtonOk.transform.localPosition = this.m_TempVec;
		}
		else
		{
			// 확인 버튼 x -90ㄴ

			this.m_TempVec = this.m_UIButtonOk.transform.localPosition;
			this.m_TempVec.x = -90.0f;
			this.m_UIButtonOk.transform.localPosition = this.m_TempVec;

			if(nSort == 1)
			{
				// 소울뽑기
				this.m_UIButtonSoul.gameObject.SetActive(true);
			}
			else if(nSort == 2)
			{
				// 엠블럼뽑기
				this.m_UIButtonEmble.gameObject.SetActive(true);
			}
			else if(nSort == 3)
			{
				// 캐쉬뽑기
				this.m_UIButtonCash.gameObject.SetActive(true);
			}


		}
		









		// Counts entries whose AccesoryList value is 0 or more, since -1 marks an empty entry.
		// With 12 filled out of 40 the label reads "12 / 40".
		int accessory_total_count = 0;
		for(int i=0; i<DEF.gAccesory.Length; i++)
		{
			// 슬롯번호는 -1 이 없다는 것임
			int nSlot = DEF.AccesoryList(i);
			if(nSlot >= 0)
				accessory_total_count++;
		}
		

		this.m_TempStr.Remove(0, this.m_TempStr.Length);
		this.m_TempStr.Append(accessory_total_count.ToString());
		this.m_TempStr.Append(" / ");
		this.m_TempStr.Append(DEF.gAccesory.Length.ToString());
		
		this.m_UISlotState.text = this.m_TempStr.ToString();
		
	}

	public void
	OnClick_Close()
	{
		this.gameObject.SetActive(false);

		this.m_PageAccesory.Refresh();

		// In make mode the page is closed and make mode reopened, which returns the player to
		// making.
		if(page_accesory.gMakeMode)
		{
			this.m_PageAccesory.Close();
			this.m_PageAccesory.OnClick_MakeMode();
		}
	}

	void
	Awake()
	{
		this.m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		this.m_PageAccesory = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_accesory").GetComponent<page_accesory>();


		this.m_UIAccesory = this.transform.Find("accesory").GetComponent<icon_accesory>();
		this.m_UIAccesory.Init(0);

		this.m_UIEffect = 	this.transform.Find("effect").GetComponent<UISprite>();
		this.m_UIName = 	this.transform.Find("name").GetComponent<UILabel>();
		this.m_UIText = 	this.transform.Find("text").GetComponent<UILabel>();


		this.m_UIButtonOk = this.transform.Find("button").GetComponent<motion_button>();
		this.m_UIButtonSoul = this.transform.Find("button_gatcha1").GetComponent<motion_button>();
		this.m_UIButtonCash = this.transform.Find("button_gatcha3").GetComponent<motion_button>();
		// button_gatcha2 is the emblem button and button_gatcha3 the cash button.
		this.m_UIButtonEmble = this.transform.Find("button_gatcha2").GetComponent<motion_button>();


		this.m_UISlotState = 	this.transform.Find("count").GetComponent<UILabel>();
	}


	void
	Update()
	{
		if(this.m_UIEffect.gameObject.activeSelf)
		{
			this.m_Timer++;

			// Alpha drops 0.05 per frame. It reaches about 0 near timer 10 and goes negative at
			// 11, where the effect is hidden, so the flash lasts roughly ten frames.
			float nAlp = 0.5f - (this.m_Timer) * 0.05f;
			this.m_UIEffect.alpha = (float)nAlp;
			if(nAlp < 0)
			{
				this.m_UIEffect.gameObject.SetActive(false);
			}
		}



		// The back key closes this popup only while the shared alert is hidden. The flag is
		// cleared so the same press is not handled twice.
		if(DEF.gBACKKEY && this.m_POP.gameObject.activeSelf == false)
		{
			this.OnClick_Close();
			DEF.gBACKKEY = false;
		}
	}



}

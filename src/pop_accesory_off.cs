/*
 * Detail popup for the accessory equipped in one slot. Open stores the slot and Refresh reads it
 * back from DEF to fill the icon, name, skill text, super buttons and release buttons. Buttons
 * release the slot for free or for cash, clear all slots, or open child popups to reroll or
 * super-upgrade. Those popups call back Refresh, StartChangeEffect and StartSuperEffect. Each
 * frame Update polls the confirm popup, fades two flash effects and routes the back key.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;

public class pop_accesory_off : MonoBehaviour
{
	StringBuilder m_TempStr = new StringBuilder();
	/// <summary>
	/// Frame counter for the super effect fade, set to 1 by StartSuperEffect.
	/// </summary>
	int m_SuperTimer = 0;
	/// <summary>
	/// Slot passed to Open; every DEF setting call in this popup uses it.
	/// </summary>
	int m_SlotIndex;
	int m_AccesoryGrade;


	pop m_POP;
	page_accesory m_PageAccesory;
	icon_accesory m_UIAccesory;
	UILabel m_UIName;
	UILabel m_UIText;


	UISprite m_UIEffect;
	UISprite m_BTOffCash;
	UISprite m_BTOff;
	UISprite m_UISuper;
	UISprite m_UISuperButton;
	UILabel m_UISuperButtonTip;

	UISprite m_UISuperUpgradeButton;
	UILabel m_UISuperUpgradeButtonLevel;

	UISprite m_UISuperEffect;


	Vector3 m_TempVec;


	pop_confirm m_POPConfirm;
	pop_accesory_change m_POPAccesoryChange;
	pop_accesory_super m_POPAccesorySuper;

	/// <summary>
	/// While true, Confirm polls pop_confirm every frame for OK or cancel.
	/// </summary>
	bool m_WaitConfirm = false;
	int m_Timer;

	

	public void
	Open(int nSlot)
	{
		this.m_SlotIndex = nSlot;
		// Refresh returns false for an empty slot and then does not activate the popup. The flash
		// is hidden only on a real open, because pop_accesory_change calls Refresh directly and
		// then starts the flash.
		if(this.Refresh() == true)
			this.m_UIEffect.gameObject.SetActive(false);
	}	


	public bool
	Refresh()
	{
		// A negative result means no accessory is set in this slot. The method returns before
		// activating anything.
		int nAccesorySlotCount = DEF.getAccesorySetting(this.m_SlotIndex, -1);
		if(nAccesorySlotCount < 0) return false;

		// 액세서리 번호
		int nIndex = DEF.AccesoryList(nAccesorySlotCount);
		// Stored statically; OnClick_SuperUP reads it back to tell pop_accesory_super which
		// accessory to use.
		page_accesory.gInfoAccesory = nIndex;

		// 활성화
		this.gameObject.SetActive(true);


		// 이미지
		this.m_UIAccesory.Refresh(nIndex);
		this.m_AccesoryGrade = DEF.getAccesoryGrade(nIndex);

		// Defaults are the super button shown and the upgrade button hidden; the grade checks
		// below override them.
		this.m_UISuperButton.gameObject.SetActive(true);
		this.m_UISuperUpgradeButton.gameObject.SetActive(false);
		// 슈퍼 버튼 질 or 불
		if(DEF_Accesory.AccessorySkill(nIndex) == 31)
			this.m_UISuperButtonTip.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_SUPER_TIP).Replace("[P]", "500");
		else
			this.m_UISuperButtonTip.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_SUPER_TIP).Replace("[P]", "10,000");




		// Grades 6 and up draw the super panel fully opaque; lower grades dim it to 0.2, and
		// OnClick_SuperUP ignores them.
		if(this.m_AccesoryGrade > 5) // 프리미엄 일때만 보여지고 클릭됨
		{
			this.m_UISuper.alpha = 1.0f;
			
			int superlevel = DEF.getAccesorySuperlevel(nIndex);
			// Grade 12 at super level 9 hides both buttons. Otherwise an index whose last two
			// digits are 50 or more, below level 9, swaps in the upgrade button. For example,
			// index 152 at level 3 shows "LV( 4 / 10 )".
			if(this.m_AccesoryGrade == 12 && superlevel == 9)
			{
				this.m_UISuperButton.gameObject.SetActive(false);
				this.m_UISuperUpgradeButton.gameObject.SetActive(false);
			}
			else if((nIndex % 100) >= 50 && superlevel < 9)
			{
				this.m_UISuperButton.gameObject.SetActive(false);
				this.m_UISuperUpgradeButton.gameObject.SetActive(true);

				this.m_TempStr.Remove(0, this.m_TempStr.Length);
				this.m_TempStr.Append("LV( ");
				this.m_TempStr.Append(superlevel + 1);
				this.m_TempStr.Append(" / 10 )");

				this.m_UISuperUpgradeButtonLevel.text = this.m_TempStr.ToString();


				

			}
		}
		else
		{
			this.m_UISuper.alpha = 0.2f;
		}

		


		// 주문
		int nGrade = DEF.getAccesoryGrade(nIndex);
		// Grades above 7 are capped for the name table; grade 12 uses ACCESSORY_GRADE[6].
		nGrade = (nGrade > 7 ? 7 : nGrade);
		this.m_TempStr.Remove(0, this.m_TempStr.Length);
		this.m_TempStr.Append(GLOBAL.ACCESSORY_GRADE[nGrade - 1]);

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



		// A positive slot value shows the free release button; zero or less shows the cash release
		// button.
		if(DEF.getAccesorySlot(this.m_SlotIndex) > 0)
		{
			// 캐쉬해제
			this.m_BTOffCash.gameObject.SetActive(false);
			this.m_BTOff.gameObject.SetActive(true);

		}
		else
		{
			// 일반해제
			this.m_BTOffCash.gameObject.SetActive(true);
			this.m_BTOff.gameObject.SetActive(false);
		}
		
		return true;
	}


	public void
	OnClick_Close()
	{
		this.gameObject.SetActive(false);
	}

	public void
	OnClick_Off_Cash()
	{
		// A cash release costs 30. With less cash an alert opens and the slot keeps its accessory.
		int nCash = 30;
		if(DEF.Cash >= nCash)
		{
			DEF.UseCash(-nCash);
			DEF.setAccesorySetting(this.m_SlotIndex, DEF.gAccesoryListSlot, -1);

			DEF.SAVE();
			DEF.SAVE_DEVICE();

			this.m_PageAccesory.Refresh();

			MyIgaw.Log_Retention("cash_accessory_off");

			this.gameObject.SetActive(false);
		}
		else
		{
			this.m_POP.Open("alert_less_cash");
		}
	}

	public void
	OnClick_Off()
	{
		DEF.setAccesorySetting(this.m_SlotIndex, DEF.gAccesoryListSlot, -1);

		DEF.SAVE();
		DEF.SAVE_DEVICE();

		this.m_PageAccesory.Refresh();

		this.gameObject.SetActive(false);
	}

	public void
	OnClick_AllOff()
	{
		// Walks a fixed 14 slots and clears only those with a positive slot value, the same case
		// that gets the free release button.
		for(int i=0; i<14; i++)
		{
			// 장착 중일 때만
			if(DEF.getAccesorySlot(i) > 0)
			{
				DEF.setAccesorySetting(i, DEF.gAccesoryListSlot, -1);
			}
		}
		this.OnClick_Close();
		this.m_PageAccesory.Refresh();
	}



	public void
	OnClick_Change()
	{
		int nAccesorySlotCount = DEF.getAccesorySetting(this.m_SlotIndex, -1);
		int nIndex = DEF.AccesoryList(nAccesorySlotCount);

		// Only grade exactly 6 can be rerolled; lower and higher grades show different alerts. The
		// list position, not the slot, goes to the change popup, which indexes AccesoryList with
		// it.
		if(DEF.getAccesoryGrade(nIndex) < 6)
		{
			this.m_POP.Open("alert_only_6star");
		}
		else if(DEF.getAccesoryGrade(nIndex) > 6)
		{
			this.m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_CHANGE_ONLY_6STAR));
		}
		else
		{
			this.m_POPAccesoryChange.Open(nAccesorySlotCount);
		}
	}


	public void
	StartChangeEffect()
	{
		this.m_Timer = 0;
		this.m_UIEffect.gameObject.SetActive(true);
		this.m_UIEffect.alpha = 1.0f;

		// Refreshing the page here updates it after a reroll, since pop_accesory_change calls this
		// right after Refresh.
		this.m_PageAccesory.Refresh();
	}


	public void
	OnClick_SuperUP()
	{
		if(this.m_AccesoryGrade > 5)
		{
			int nAccesorySlotCount = DEF.getAccesorySetting(this.m_SlotIndex, -1);
			// Passes whether Refresh left the upgrade button showing, together with the stored
			// accessory and its list position.
			this.m_POPAccesorySuper.Open(page_accesory.gInfoAccesory, nAccesorySlotCount, this.m_UISuperUpgradeButton.gameObject.activeSelf);
		}

	}




	public void
	StartSuperEffect()
	{
		this.m_SuperTimer = 1;
		this.m_UISuperEffect.gameObject.SetActive(true);
		// The effect starts at alpha 0. The first UpdateSuperEffect moves the timer to 2, giving
		// 0.4, and the effect fades out by about timer 11.
		this.m_UISuperEffect.alpha = 0.0f;


		// 액세서리 이펙트도
		this.m_Timer = 0;
		this.m_UIEffect.gameObject.SetActive(true);
		this.m_UIEffect.alpha = 1.0f;
	}


	void
	Awake()
	{
		this.m_POP = 		GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		this.m_PageAccesory = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_accesory").GetComponent<page_accesory>();



		this.m_POPConfirm = 	GameObject.Find("UI Root").transform.Find("Camera").Find("pop_confirm").GetComponent<pop_confirm>();

		this.m_UIAccesory = 		this.transform.Find("accesory").GetComponent<icon_accesory>();
		this.m_UIAccesory.Init(0);
		
		this.m_UIEffect = 			this.transform.Find("effect").GetComponent<UISprite>();
		this.m_UIName = 			this.transform.Find("name").GetComponent<UILabel>();
		this.m_UIText = 			this.transform.Find("text").GetComponent<UILabel>();

		this.m_BTOffCash = 			this.transform.Find("button_off_cash").GetComponent<UISprite>();
		this.m_BTOff = 				this.transform.Find("button_off").GetComponent<UISprite>();

		this.m_UISuper = 			this.transform.Find("super_upgrade").GetComponent<UISprite>();
		this.m_UISuperButton = 			this.m_UISuper.transform.Find("button_super").GetComponent<UISprite>();
		this.m_UISuperButtonTip = 			this.m_UISuperButton.transform.Find("tip").GetComponent<UILabel>();

		this.m_UISuperUpgradeButton = 			this.m_UISuper.transform.Find("button_super_upgrade").GetComponent<UISprite>();
		this.m_UISuperUpgradeButtonLevel = 			this.m_UISuperUpgradeButton.transform.Find("level").GetComponent<UILabel>();

		this.m_UISuperEffect =		this.m_UISuper.transform.Find("effect").GetComponent<UISprite>();
		
		


		this.m_POPAccesoryChange = this.transform.Find("pop_accesory_change").GetComponent<pop_accesory_change>();
		// The children are wired here, so pop_accesory_change's Init has run before OnClick_Change
		// can open it.
		this.m_POPAccesoryChange.Init();

		this.m_POPAccesorySuper = this.transform.Find("pop_accesory_super").GetComponent<pop_accesory_super>();
		this.m_POPAccesorySuper.Init(this.m_PageAccesory, this);
	}





	void 
	Update ()
	{


		// The confirm result is handled before the effects and the back key, so a confirmed
		// release closes the popup in the same frame.
		this.Confirm();
		// 이펙트
		this.UpdateEffect();
		this.UpdateSuperEffect();


		// The back key goes first to the confirm popup, then to the change popup, then closes this
		// popup. It closes this popup only while the shared alert is hidden; otherwise the flag
		// stays set.
		if(DEF.gBACKKEY)
		{	
			if(this.m_POPConfirm.gameObject.activeSelf)
			{
				this.m_POPConfirm.OnClick_Close();
				DEF.gBACKKEY = false;
			}
			else if(this.m_POPAccesoryChange.gameObject.activeSelf)
			{
				this.m_POPAccesoryChange.Close();
				DEF.gBACKKEY = false;
			}
			else if(this.m_POP.gameObject.activeSelf == false)
			{
				this.OnClick_Close();
				DEF.gBACKKEY = false;

			}

		}

	}


	void
	Confirm()
	{
		// On OK the item is used, the slot is cleared, saved and the page refreshed, then the
		// popup hides. Cancel only stops waiting.
		if(this.m_WaitConfirm)
		{
			// 팝업 결과 체크
			if(this.m_POPConfirm.IsOK())
			{
				// 사용 처리
				this.m_POPConfirm.UseItem();
				this.m_WaitConfirm = false;


				DEF.setAccesorySetting(this.m_SlotIndex, DEF.gAccesoryListSlot, -1);

				

				DEF.SAVE();
				DEF.SAVE_DEVICE();

				this.m_PageAccesory.Refresh();

				this.gameObject.SetActive(false);

				

			}
			else if(this.m_POPConfirm.IsCancel())
			{
				this.m_WaitConfirm = false;
			}
		}
		
	
	}



	void
	UpdateEffect()
	{
		if(this.m_UIEffect.gameObject.activeSelf)
		{
			this.m_Timer++;

			// Same fade as the super effect: from timer 0 the alpha goes 0.45, 0.40 and so on, and
			// the effect hides once it drops below zero, around timer 11.
			float nAlp = 0.5f - (this.m_Timer) * 0.05f;
			this.m_UIEffect.alpha = (float)nAlp;
			if(nAlp < 0)
			{
				this.m_UIEffect.gameObject.SetActive(false);
			}
		}
		
	}


	void
	UpdateSuperEffect()
	{
		if(this.m_UISuperEffect.gameObject.activeSelf)
		{
			this.m_SuperTimer++;

			float nAlp = 0.5f - (this.m_SuperTimer) * 0.05f;
			this.m_UISuperEffect.alpha = (float)nAlp;
			if(nAlp < 0)
			{
				this.m_UISuperEffect.gameObject.SetActive(false);
			}
		}
		
	}
}

/*
 * Rerolls one accessory list entry for 2000 soul. Init must run first to find the shared alert,
 * the pop_accesory_off popup and the animation. Open stores the list index and shows the popup.
 * Change charges, saves a new random id, then hides itself and has pop_accesory_off refresh and
 * flash.
 */
using UnityEngine;
using System;

public class pop_accesory_change : MonoBehaviour
{
	pop m_POP;
	motion_pop m_UIPOP;

	pop_accesory_off m_POPAccesoryOff;

	int m_ListIndex = 0;
	


	public void
	Open(int nListIndex)
	{
		// 활성화
		this.m_ListIndex = nListIndex;
		this.gameObject.SetActive(true);
		this.m_UIPOP.Play();
	}	

	public void	
	Close()
	{
		this.gameObject.SetActive(false);
	}

	public void
	Change()
	{
		if(DEF.Soul < 2000)
		{
			this.m_POP.Open("alert_less_soul");

		}
		else
		{
			// 2000원 제거
			DEF.UseSoul(-2000); // 2000원 사용

			// Range(0,1000) gives 0..999, so % 8 yields 0..7 and ids 30..37; e.g. a roll of 413
			// gives 35.
			int nRandAccesory = 30 + UnityEngine.Random.Range(0,1000) % 8;

			// 같은 놈 나오면 다음꺼로 보내기
			if(nRandAccesory == DEF.AccesoryList(this.m_ListIndex))
			{
				// A repeat of the current id steps to the next one, wrapping 37 to 30, so the
				// entry always changes.
				nRandAccesory++;
				if(nRandAccesory > 37) nRandAccesory = 30;
			}

			DEF.AccesoryListChange(this.m_ListIndex, nRandAccesory);


			DEF.SAVE();
			DEF.SAVE_DEVICE();
			
			
			this.gameObject.SetActive(false);
			this.m_POPAccesoryOff.Refresh();
			this.m_POPAccesoryOff.StartChangeEffect();
		}

	}


	public void
	Init()
	{
		this.m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		this.m_POPAccesoryOff = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_accesory").Find("pop_accesory_off").GetComponent<pop_accesory_off>();
	
		this.m_UIPOP = this.transform.Find("pop").GetComponent<motion_pop>();
	}

}

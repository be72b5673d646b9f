/*
 * Popup that sells one more accessory set slot for soul. Open prices it at (current max - 2) *
 * 200, so a max of 5 costs 600. Buy deducts the soul, raises the max, saves and refreshes the
 * parent page_accesory. Update plays a short scale bounce and closes on the back key.
 */
using UnityEngine;

public class pop_accesory_open_slot : MonoBehaviour
{
	int m_Cash;
	UISprite m_UIPOP;
	UILabel m_UICash;

	Vector3 m_TempVec;

	page_accesory m_PageAccesory;

	int m_OpenTimer = 0;


	public void
	Open()
	{
		// 활성화
		this.gameObject.SetActive(true);

		this.m_OpenTimer = 1;


		this.m_Cash = (DEF.getAccesorySetMax - 2) * 200;
		this.m_UICash.text = this.m_Cash.ToString();
	}


	public void	
	OnClick_Buy()
	{
		// With too little soul nothing happens and the popup stays open.
		if(DEF.Soul >= this.m_Cash)
		{
			DEF.UseSoul(-this.m_Cash);
			
			
			DEF.OpenAccesorySetMax();

			DEF.SAVE();
			DEF.SAVE_DEVICE();
			
			
			this.OnClick_Close();
			this.m_PageAccesory.Refresh();

		}



	}

	public void	
	OnClick_Close()
	{
		this.gameObject.SetActive(false);
	}


	void
	Awake()
	{
		this.m_PageAccesory = this.transform.parent.GetComponent<page_accesory>();

		this.m_UIPOP = 		this.transform.Find("pop").GetComponent<UISprite>();
		this.m_UICash = 	this.m_UIPOP.transform.Find("cash").GetComponent<UILabel>();
	}



	void 
	Update ()
	{
		this.UpdateOpen();

		if(DEF.gBACKKEY)
		{
			DEF.gBACKKEY = false;
			this.OnClick_Close();
		}

	}

	void
	UpdateOpen()
	{
		if(this.m_OpenTimer > 0)
		{
			this.m_OpenTimer++;
			// nCount starts at 0 on the first frame. Scale grows from 0.98 to 1.03 over six
			// frames, then shrinks to 1.00. At nCount 9 it snaps to 1.0 and the timer stops.
			int nCount = this.m_OpenTimer - 2;
			float nScale = 1.0f;
			if(nCount < 6)
			{
				nScale = 0.98f + nCount * 0.01f;
			}
			else if(nCount < 9)
			{
				nScale = 1.02f - (nCount - 6) * 0.01f;
			}
			else
			{
				this.m_OpenTimer = 0;
			}

			this.m_TempVec.Set(nScale, nScale, nScale);
			this.m_UIPOP.transform.localScale = this.m_TempVec;
		}
	}

}

/*
 * Shows a rating popup on one of two pages: page 0 walks through a question that ends in a cash
 * reward, and any other page offers a link to rate the app. Open picks the page, Update plays a
 * short scale animation and closes on the back key, and the button handlers swap which text panel
 * is visible.
 */
using UnityEngine;

public class pop_rate : MonoBehaviour {
	
	private int m_Page;
	private UISprite m_UIPOP;
	private UILabel m_UIText1;
	private UILabel m_UIText1_NO;
	private UILabel m_UIText1_OK;
	private UILabel m_UIText1_GIFT;
	private UILabel m_UIText2;
	private page_field m_PageField;
	private int m_OpenTimer;
	private Vector3 m_TempVec;
	
	void Awake()
	{
		m_UIPOP = this.transform.Find ("pop").GetComponent<UISprite>();
		m_UIText1 = m_UIPOP.transform.Find ("text_1").GetComponent<UILabel>();
		m_UIText1_NO = m_UIPOP.transform.Find ("text_1_no").GetComponent<UILabel>();
		m_UIText1_OK = m_UIPOP.transform.Find ("text_1_yes").GetComponent<UILabel>();
		m_UIText1_GIFT = m_UIPOP.transform.Find ("text_1_gift").GetComponent<UILabel>();
		m_UIText2 = m_UIPOP.transform.Find ("text_2").GetComponent<UILabel>();

		// Link
		m_PageField = transform.parent.GetComponent<page_field>();
	}
	
	void Update()
	{
		this.UpdateOpen();
		
		if (DEF.gBACKKEY == true)
		{
			this.Close();
			DEF.gBACKKEY = false;
		}
	}


	/// <summary>
	/// Setting the timer to 1 arms UpdateOpen; every panel is hidden before the one for the page is
	/// shown.
	/// </summary>
	public void Open(int nPage)
	{
		m_OpenTimer = 1;
		this.gameObject.SetActive(true);
		
		m_UIText1.gameObject.SetActive(false);
		m_UIText1_NO.gameObject.SetActive(false);
		m_UIText1_OK.gameObject.SetActive(false);
		m_UIText1_GIFT.gameObject.SetActive(false);
		m_UIText2.gameObject.SetActive(false);
		
		m_Page = nPage;
		if(m_Page == 0)
		{
			m_UIText1.gameObject.SetActive(true);
		}
		else
		{
			m_UIText2.gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Counts frames from Open. The scale rises from 0.98 to 1.03 over the first six frames, falls
	/// to 1.00 over three more, and on the next frame the timer returns to 0 with the scale at
	/// exactly 1.
	/// </summary>
	private void UpdateOpen()
	{
		if(m_OpenTimer > 0)
		{
			++ m_OpenTimer;
			
			int update_time = m_OpenTimer - 2;
			float update_scale = 1.0f;
			
			if(update_time < 6)
			{
				update_scale = 0.98f + update_time * 0.01f;
			}
			else if(update_time < 9)
			{
				update_scale = 1.02f - (update_time - 6) * 0.01f;
			}
			else
			{
				m_OpenTimer = 0;
			}
			
			m_TempVec.Set(update_scale, update_scale, update_scale);
			m_UIPOP.transform.localScale = m_TempVec;
		}
	}
	
	public void Close()
	{
		gameObject.SetActive(false);
	}
	
	public void OnClick_Page1_OK()
	{
		m_UIText1.gameObject.SetActive(false);
		m_UIText1_OK.gameObject.SetActive(true);
	}
	
	public void OnClick_Page1_NO()
	{
		m_UIText1.gameObject.SetActive(false);
		m_UIText1_NO.gameObject.SetActive(true);
	}
	
	public void OnClick_Page1_ShowGift()
	{
		m_UIText1_OK.gameObject.SetActive(false);
		m_UIText1_NO.gameObject.SetActive(false);
		m_UIText1_GIFT.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Calls DEF.UseCash with 5000, closes, and asks the parent page_field to open its last rating
	/// popup.
	/// </summary>
	public void OnClick_Page1_GetCash()
	{
		DEF.UseCash(5000);
		gameObject.SetActive(false);
		m_PageField.OpenRatePOPLast();
	}
	
	public void OnClick_Page2_Close()
	{
		gameObject.SetActive(false);
	}
	
	public void OnClick_Page2_Go()
	{
		MyAllPlugin.GetInstance().Rate();
		gameObject.SetActive(false);
		MyIgaw.Log_Retention("log_rate_pop");
	}
}

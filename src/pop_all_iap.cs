/*
 * Popup with a purchase panel and a shortfall alert panel; the alert can switch to the purchase
 * panel. OnEnable resets m_EffectTimer. On Android it places the purchase panel at y 0 and shows
 * its "free" child; on other platforms the panel sits at y -45 and "free" is hidden.
 */
using UnityEngine;

public class pop_all_iap : MonoBehaviour {


	Vector3 m_TempVec;
	
	UISprite m_UIPopIAP;
	UISprite m_UIPopLess;
	int m_EffectTimer;
	
	public void OnClick_Open()
	{
		gameObject.SetActive(true);
		
		m_UIPopIAP.gameObject.SetActive( true );
		m_UIPopLess.gameObject.SetActive( false );
	}
	
	public void OnClick_Open_With_Alert()
	{
		// Opens as usual, then swaps panels so the alert shows instead of the purchase panel.
		OnClick_Open();
		
		m_UIPopIAP.gameObject.SetActive( false );
		m_UIPopLess.gameObject.SetActive( true );
	}
	
	public void OnClick_OpenIAP()
	{
		m_UIPopLess.gameObject.SetActive( false );
		m_UIPopIAP.gameObject.SetActive( true );
	}
	
	public void OnClick_Close()
	{
	    // Clears the back-key flag as the popup closes.
	    DEF.gBACKKEY = false;
		gameObject.SetActive(false);
	}
	
	public void OnClick_Free_AD()
	{
	}
	public void OnClick_Free()
	{
		gameObject.SetActive(false);
	}
	
	
	void Awake()
	{
		m_UIPopIAP = transform.Find("pop").GetComponent<UISprite>();
		m_UIPopLess = transform.Find("pop_less").GetComponent<UISprite>();
	}
	void OnEnable()
	{
		m_EffectTimer = 0;
		
		if( Application.platform == RuntimePlatform.Android ){
			m_TempVec = transform.Find("pop").transform.localPosition;
			m_TempVec.y = 0;
			transform.Find("pop").transform.localPosition = m_TempVec;
			
			transform.Find("pop").Find("free").gameObject.SetActive( true );
			
        }else
		{
			m_TempVec = transform.Find("pop").transform.localPosition;
			m_TempVec.y = -45;
			transform.Find("pop").transform.localPosition = m_TempVec;
			
			transform.Find("pop").Find("free").gameObject.SetActive( false );
		}
	}
}

/*
 * Offers to finish a village building's wait at once for cash. Open prices it at 10 cash per 600
 * units of the building's original time, with a minimum of 10. Buying and closing each wait 0.15 s
 * before acting. A successful buy spends cash, restarts the building timer, grants that building's
 * gold, saves and logs. With too little cash the popup stays open.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using ScottGarland;

public class pop_village_cash : MonoBehaviour {

	int m_Index;
	int m_Cash;
	
	private motion_pop m_UIPOP;
	private UILabel m_UICash;

	private StringBuilder m_TempStr = new StringBuilder();

	
	// Use this for initialization
	void Awake () {
		
		m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
		m_UICash = m_UIPOP.transform.Find("cash").GetComponent<UILabel>();
	}
	
	public void Open(int nIndex)
	{
		gameObject.SetActive(true);
		m_UIPOP.gameObject.SetActive(true);
		m_UIPOP.Play();
		
		m_Index = nIndex;
		
		// For example, 1500 / 600 = 2.5, truncated to 2, gives 20 cash; anything under 600
		// truncates to 0, is raised to 1 and gives 10.
		int nWaitTime = (int)(DEF_Balancing_Village.getVillage_Time_Original(m_Index) / 600.0f);
		
		nWaitTime = nWaitTime < 1 ? 1 : nWaitTime;
		
		m_Cash = nWaitTime * 10;
		
		m_UICash.text = m_Cash.ToString();
	}
	public void OnClick_Close()
	{
		StartCoroutine(OnClick_Close_Button());
	}
	
	IEnumerator OnClick_Close_Button()
	{
		yield return new WaitForSeconds(0.15f);
		gameObject.SetActive(false);
		m_UIPOP.gameObject.SetActive(false);
		yield return null;
	}
	public void OnClick_Buy()
	{
		StartCoroutine(OnClick_Buy_Button());
	}
	
	IEnumerator OnClick_Buy_Button()
	{
		yield return new WaitForSeconds(0.15f);
		
		if( DEF.Cash >= m_Cash)
		{
			DEF.UseCash(-m_Cash);
			
			gameObject.SetActive(false);
			m_UIPOP.gameObject.SetActive(false);
			
			//빌딩타임 다시..
			DEF.SetBuildingTime(m_Index,DEF.GetSystemTime());

			DEF.PlusCoin(DEF_Balancing_Village.getVillage_GetGold(m_Index, false));
			
			
			DEF.SAVE();
			
			m_TempStr.Remove(0,m_TempStr.Length);
			m_TempStr.Append("cash_village_fast_");
			m_TempStr.Append(m_Index.ToString());
			MyIgaw.Log_Retention(m_TempStr.ToString());
		}
		
		yield return null;
	}
	
	
	// Update is called once per frame
	void Update () {
		
		// The back key hides both the popup and its inner panel, and consumes the flag.
		if(DEF.gBACKKEY)
		{
			gameObject.SetActive(false);
			m_UIPOP.gameObject.SetActive(false);
			DEF.gBACKKEY = false;
		}		
	}
}

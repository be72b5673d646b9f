/*
 * Sells the next village manager, indexed by DEF.gVillageManager, for cash or gold. Init must run
 * first because it resolves every reference. Open restarts the scale animation and fills labels
 * from that index's prices and name. Buying runs after a 0.15 s delay, and m_Touch blocks a second
 * purchase meanwhile. A successful BuyManager advances gVillageManager and saves; Open then
 * redraws for the next manager. Update dims the gold price when coins fall short.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using ScottGarland;

public class pop_village_manager : MonoBehaviour {

	/// <summary>
	/// True while a purchase coroutine is pending.
	/// </summary>
	bool m_Touch;
	private UISprite m_UIPOP;
	
	private UILabel m_UILevel;

	private UISprite m_UIBuilding;

	private UILabel m_UITitle;
	private UILabel m_UIName;
	private UILabel m_UIUPCash;
	private UILabel m_UIUPGold;
	private UISprite m_UIUPGoldIcon;
	private UISprite m_UIUPGoldBT;

	private Vector3 m_TempVec;

	private pop m_POP;
	private page_village m_PageVillage;
	private int m_OpenTimer;
	private StringBuilder m_TempStr = new StringBuilder();

	BigInteger m_ManagerCoin = new BigInteger("0");

	public void Open()
	{
		m_OpenTimer = 1;
		gameObject.SetActive(true);
		RefreshManger();
	}
	public void OnClick_Close()
	{
		gameObject.SetActive(false);
	}

	void OnDisable()
	{
		// Deactivating the object stops its coroutines before they reset m_Touch, so it is cleared
		// here instead.
		m_Touch = false;
	}

	public void OnClick_Buy_Cash()
	{
		if(!m_Touch)
		{
			m_Touch = true;
			StartCoroutine(OnClick_Buy_Button(true));
		}
	}
	public void OnClick_Buy_Gold()
	{
		if(!m_Touch)
		{
			m_Touch = true;
			StartCoroutine(OnClick_Buy_Button(false));
		}
	}
	
	IEnumerator OnClick_Buy_Button(bool nCash)
	{
		yield return new WaitForSeconds(0.15f);
		if(BuyManager(nCash))
		{
			Open();
			
			// Open has already redrawn; once the count reaches 25 the popup closes.
			if(DEF.gVillageManager == 25)
			{
				gameObject.SetActive(false);
			}
		}
		
		m_Touch = false;
		yield return null;
	}

	public bool BuyManager(bool nCash)
	{
		bool isBuy = false;

		if(nCash)
		{
			// Prices come from the current index. Only the cash path alerts on shortage; a gold
			// shortfall just returns false.
			long nPrice = DEF_Balancing_Village.getVillage_ManagerCash(DEF.gVillageManager);
			if( DEF.Cash >= nPrice)
			{
				DEF.UseCash(-nPrice);
				isBuy = true;
				
				// A cash purchase logs this cash tag as well as the general Village_Open_ tag
				// below.
				m_TempStr.Remove(0,m_TempStr.Length);
				m_TempStr.Append("cash_village_manager_");
				m_TempStr.Append(DEF.gVillageManager.ToString());
				MyIgaw.Log_Retention(m_TempStr.ToString());
			}
			else
			{
				m_POP.Open("alert_less_cash");
			}
		}
		else
		{
			BigInteger nPrice = DEF_Balancing_Village.getVillage_ManagerGold(DEF.gVillageManager);
			if( DEF.Coin >= nPrice)
			{
				DEF.MinusCoin(nPrice);
				isBuy = true;
			}
		}

		if(isBuy)
		{
			m_TempStr.Remove(0,m_TempStr.Length);
			m_TempStr.Append("Village_Open_");
			m_TempStr.Append(DEF.gVillageManager.ToString());
			MyIgaw.Log_Retention(m_TempStr.ToString());
			
			// The timer starts only for a building above level 0 with no recorded time (0), so a
			// running timer is left alone.
			if(DEF.VillageBuildingLevel(DEF.gVillageManager) > 0 && DEF.GetBuildingTime(DEF.gVillageManager) == 0)
			{
				
				
				DEF.SetBuildingTime(DEF.gVillageManager, DEF.GetSystemTime() );
			}
			
			// The increment comes last so that pricing, logging and the timer all refer to the
			// manager just bought.
			DEF.gVillageManager++;
			
			m_PageVillage.RefreshManagerIcon();
			
			
			DEF.SAVE();
			
			return true;
		}
		
		return false;
	}
	public void RefreshManger()
	{
		int nIndex = DEF.gVillageManager;

		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("shop_");
		// Sprite and level text are 1-based: index 0 shows shop_1 and LV.1.
		m_TempStr.Append((nIndex+1).ToString());
		m_UIBuilding.spriteName = m_TempStr.ToString();
		
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append((nIndex+1).ToString());
		m_UILevel.text = m_TempStr.ToString();

		m_UIUPCash.text = DEF_String.ShowShort(DEF_Balancing_Village.getVillage_ManagerCash(nIndex).ToString());
		m_UIUPGold.text = DEF_String.ShowShort(DEF_Balancing_Village.getVillage_ManagerGold(nIndex).ToString());
		
		// Cached so Update can compare coins against it every frame.
		m_ManagerCoin= DEF_Balancing_Village.getVillage_ManagerGold(nIndex);
		
		m_UIName.text = GLOBAL.VILLAGE_NAME[nIndex];
		
	}
	
	public void Init()
	{
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_PageVillage = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_village").GetComponent<page_village>();
		
		m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
		
		m_UILevel = m_UIPOP.transform.Find("level").GetComponent<UILabel>();
		m_UIBuilding= m_UIPOP.transform.Find("building").GetComponent<UISprite>();
		m_UIName= m_UIPOP.transform.Find("name").GetComponent<UILabel>();
		m_UITitle = m_UIPOP.transform.Find("title").GetComponent<UILabel>();
		m_UIUPCash = m_UIPOP.transform.Find("cash").GetComponent<UILabel>();
		m_UIUPGold = m_UIPOP.transform.Find("gold").GetComponent<UILabel>();
		m_UIUPGoldIcon = m_UIPOP.transform.Find("icon_gold").GetComponent<UISprite>();
		m_UIUPGoldBT = m_UIPOP.transform.Find("button_gold").GetComponent<UISprite>();
	}
	
	void Update()
	{
		UpdateOpen();
		
		if(DEF.Coin < m_ManagerCoin)
		{
			m_UIUPGoldBT.alpha = 0.3f;
			m_UIUPGold.alpha = 0.3f;
		}
		else
		{
			m_UIUPGoldBT.alpha = 1f;
			m_UIUPGold.alpha = 1f;
		}
		
		// The back key is ignored while the shared alert popup is showing.
		if(DEF.gBACKKEY && !m_POP.gameObject.activeSelf)
		{
			gameObject.SetActive(false);
			DEF.gBACKKEY = false;
		}
	}
	void UpdateOpen()
	{
		if(m_OpenTimer > 0)
		{
			m_OpenTimer++;

			// Same 0.98 to 1.03 and back to 1.00 scale curve as the treasure result popup.
			int nCount = m_OpenTimer-2;

			float nScale = 1;
			if(nCount < 6){

				nScale = 0.98f + (nCount * 0.01f);
			}else if(nCount < 9){

				nScale = 1.02f - ((nCount-6)  * 0.01f);
			}else{

				m_OpenTimer = 0;
			}
			
			m_TempVec.Set(nScale, nScale, nScale);

			m_UIPOP.transform.localScale = m_TempVec;
		}
	}

}

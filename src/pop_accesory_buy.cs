/*
 * Popup for buying a random accessory of 3 to 5 stars with cash. Init has to run before Open. Open
 * refuses while the manager level is 0, and otherwise starts at 3 stars. The arrow buttons cycle
 * the star count and Refresh sets the price. Buy checks space and cash, adds the item, spends the
 * cash, saves, shows the result popup and refreshes the accessory page.
 */
using UnityEngine;

public class pop_accesory_buy : MonoBehaviour {
	//=====================================
	private int					m_Star;
	private int					m_Cash;
	//=====================================
	private pop					m_POP;
	private motion_pop			m_Motion;
	//=====================================
	private page_accesory		m_PageAccesory;
	private pop_accesory_gatcha	m_POPGatcha;
	//=====================================
	private UILabel				m_UIStar;
	private UILabel				m_UICash;

	//=====================================

	public void Open()
	{
		// At manager level 0 only a lock message is shown and this popup stays closed.
		if(DEF.gManagerLevel == 0)
		{
            m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_LOCK_DUNGEON3));
            return;
		}

		this.gameObject.SetActive(true);
		m_Motion.Play();
		m_Star = 3;
		Refresh();
	}

	public void OnClick_Left()
	{
		// The star count wraps inside 3 to 5, so left from 3 goes to 5 and right from 5 goes to 3.
		m_Star--;
		m_Star = (m_Star < 3 ? 5 : m_Star);
		Refresh();
	}

	public void OnClick_Right()
	{
		m_Star++;
		m_Star = (m_Star > 5 ? 3 : m_Star);
		Refresh();
	}

	public void OnClick_Close()
	{
		this.gameObject.SetActive(false);
	}

	public void OnClick_Buy()
	{
		if(DEF.IsAccesoryFull)
		{
			m_POP.Open("alert_accesory_max");
			return;
		}

		if(DEF.Cash < m_Cash)
		{
			m_POP.Open("alert_less_cash");
			return;
		}

		DEF.DEBUG("STAR : " + m_Star);
		DEF.DEBUG("CASH : " + m_Cash);

		// The gatcha takes the star count minus one, so 3 stars passes 2.
		int _AccesoryIndex = DEF.AccesoryGetFromGatcha(m_Star-1);
		DEF.AccesoryADD(_AccesoryIndex);
		// The price is passed negated, so UseCash receives a negative amount.
		DEF.UseCash(-m_Cash);

		// Save
		DEF.SAVE();
		DEF.SAVE_DEVICE();

		// 유니크 액세서리 획득 UI
		m_POPGatcha.Open(_AccesoryIndex, 100);

		// RE-FRESH
		m_PageAccesory.Refresh();
	}



	private void Refresh()
	{
		switch(m_Star)
		{
			// Prices per star count. Any other value would keep the previous m_Cash.
			case 3: m_Cash = 800; break;
			case 4: m_Cash = 4500; break;
			case 5: m_Cash = 23200; break;
		}
		
		m_UIStar.text = m_Star.ToString();
		m_UICash.text = m_Cash.ToString();
	}
	
	


	/// <summary>
	/// This has to run before Open or Buy, because both use the references set here.
	/// </summary>
	public void Init(page_accesory nPageAccesory, pop_accesory_gatcha nPOPGatcha)
	{
		m_PageAccesory						= nPageAccesory;
		m_POPGatcha							= nPOPGatcha;

		m_Motion							= transform.GetComponent<motion_pop>();
		m_POP								= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_UIStar							= transform.Find("pop").Find("star").GetComponent<UILabel>();
		m_UICash							= transform.Find("pop").Find("cash").GetComponent<UILabel>();
	}

}

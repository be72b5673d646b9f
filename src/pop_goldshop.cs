/*
 * Runs a three-tier gold purchase popup. Open fills three labels with the amounts from
 * m_GoldStep1..3. Each Buy method charges a fixed cash price, stores the matching amount in m_Gold
 * and starts a frame counter in m_UpGold. Update advances that counter and, after a short delay,
 * saves and closes the popup.
 */
using UnityEngine;
using System;
using System.Text;

using Assets.Scripts.Common.Util;

/// <summary>
/// pop_goldshop.
/// </summary>
public class pop_goldshop : MonoBehaviour 
{

	/// <summary>
	/// Purchase delay counter: 0 means idle; a successful Buy sets it to 1, and Update then
	/// increments it once per frame.
	/// </summary>
	private int				m_UpGold = 0;

	// 2015.09.17 add goldshop renew
	private System.Int64				m_Gold = 0L;
	private System.Int64				m_GoldStep1;
	private System.Int64				m_GoldStep2;
	private System.Int64				m_GoldStep3;

	private UILabel 		m_UIText1;
	private UILabel			m_UIText2;
	private UILabel			m_UIText3;

	private UISprite		m_UIPop;

	private StringBuilder	m_TempStr = new StringBuilder();

	private pop				m_POP;

	/// <summary>
	/// Open this instance.
	/// </summary>
	public void Open()
	{
		// Resets the delay counter so a purchase left over from a previous opening does not
		// trigger an immediate save and close.
		m_UpGold = 0;

		this.gameObject.SetActive(true);
		m_UIPop.gameObject.SetActive(true);

		// The shared builder is cleared before each label; otherwise text from the previous label
		// would carry over.
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[F6D85D]");
		m_TempStr.Append(DEF_String.ShowShort(m_GoldStep1.ToString()));
		m_TempStr.Append(" [ffffff]구매합니다.");
		m_UIText1.text = m_TempStr.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[F6D85D]");
		m_TempStr.Append(DEF_String.ShowShort(m_GoldStep2.ToString()));
		m_TempStr.Append(" [ffffff]구매합니다.");
		m_UIText2.text = m_TempStr.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[F6D85D]");
		m_TempStr.Append(DEF_String.ShowShort(m_GoldStep3.ToString()));
		m_TempStr.Append(" [ffffff]구매합니다.");
		m_UIText3.text = m_TempStr.ToString();
	}


	/// <summary>
	/// Close this instance.
	/// </summary>
	public void Close()
	{
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Buys the s.
	/// </summary>
	public void Buy1()
	{
		// Tier one costs 10 cash, tier two 30 and tier three 100; the purchase only goes through
		// when the balance covers the price.
		if(DEF.Cash >= 10)
		{
			// UseCash is given the negated price, so spending is passed as a negative amount.
			DEF.UseCash(-10);

			m_Gold = m_GoldStep1;
			m_UpGold = 1;

			// Hides only the inner popup, so the outer object stays active and Update keeps
			// counting toward the save.
			m_UIPop.gameObject.SetActive(false);
		}
		else
		{
			// If cash is short, nothing is charged and the counter stays at 0, so the popup stays
			// open.
			m_POP.Open("alert_less_cash");
		}		
	}
	public void Buy2()
	{
		if(DEF.Cash >= 30)
		{
			DEF.UseCash(-30);

			m_Gold = m_GoldStep2;
			m_UpGold = 1;

			m_UIPop.gameObject.SetActive(false);
		}
		else
		{
			m_POP.Open("alert_less_cash");
		}		
	}
	public void Buy3()
	{
		if(DEF.Cash >= 100)
		{
			DEF.UseCash(-100);

			m_Gold = m_GoldStep3;
			m_UpGold = 1;

			m_UIPop.gameObject.SetActive(false);
		}
		else
		{
			m_POP.Open("alert_less_cash");
		}		
	}
    
	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake()
	{
		m_UIPop		= transform.Find("pop").GetComponent<UISprite>();

		m_UIText1	= m_UIPop.transform.Find("text1").GetComponent<UILabel>();
		m_UIText2	= m_UIPop.transform.Find("text2").GetComponent<UILabel>();
		m_UIText3	= m_UIPop.transform.Find("text3").GetComponent<UILabel>();

		// The alert popup is found through the absolute scene path UI Root, then Camera, then pop,
		// so this only resolves when that hierarchy exists.
		m_POP	= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
	}
    
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update()
	{

		if(m_UpGold > 0)
		{
			m_UpGold++;

			// The counter starts at 1 and reaches 52 on the 51st Update after a purchase. That
			// frame saves and closes, and closing deactivates the object, which stops further
			// Updates.
			if(m_UpGold >= 52)
			{		
				DEF.SAVE();
				Close();
			}
		}
	}
}

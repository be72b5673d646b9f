/*
 * Sells soul gold for cash in six fixed tiers. Open resets to the first tier. The left and right
 * arrows step through the tiers with wrap-around, and each step calls Refresh to redraw the
 * prices. Buying takes two steps: OnClick_Buy swaps the tier view for a confirm panel, and
 * OnClick_BuyConfirm checks cash, charges it, adds gold, calls SAVE and refreshes the parent's
 * potion and confirm popups.
 */
using UnityEngine;
using System.Text;

public class pop_soul_field_gold_buy : MonoBehaviour
{
	private	int							m_Level;
	private	int							m_BuyGold;
	private	int							m_NeedCash;

	private	pop_soul_field				m_POPField;
	private motion_pop					m_Motion;

	private	UILabel						m_UITextGold;
	private	UILabel						m_UITextCash;
	private	UILabel						m_UITextLevel;
 	private UILabel						m_UITextNeedCash;

	private	GameObject					m_Confirm;
	private UILabel						m_ConfirmCash;

 	private StringBuilder				m_TempStr = new StringBuilder();

	public void Open()
	{
		gameObject.SetActive(true);
		m_Motion.Play();

		m_Level	= 0;
		Refresh();
	}

	public void OnClick_Close()
	{
		// Back first dismisses the confirm panel and returns to the tier view; only a second back
		// closes the popup.
		if( m_Confirm.gameObject.activeSelf )
		{
			m_Confirm.gameObject.SetActive(false);
			m_UITextLevel.gameObject.SetActive(true);
		}
		else
		{
  			gameObject.SetActive(false);
		}
	}

	private void Refresh()
	{
		m_UITextCash.text	= DEF.Cash.ToString();
		m_UITextLevel.gameObject.SetActive(true);

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		// The tier is shown one-based, so m_Level 0 reads "LV.1".
		m_TempStr.Append(m_Level+1);
		m_UITextLevel.text = m_TempStr.ToString();

		// m_Level stays within 0 to 5, so one case always matches; for example, tier 2 sells 10000
		// gold for 5000 cash.
		switch(m_Level)
		{
			case 0: m_BuyGold = 1000; 	m_NeedCash = 500; 	break;
			case 1: m_BuyGold = 2000; 	m_NeedCash = 1000; 	break;
			case 2: m_BuyGold = 10000; 	m_NeedCash = 5000; 	break;
			case 3: m_BuyGold = 20000; 	m_NeedCash = 10000; break;
			case 4: m_BuyGold = 50000; 	m_NeedCash = 20000; break;
			case 5: m_BuyGold = 120000; m_NeedCash = 50000; break;
		}

		m_UITextGold.text			= m_BuyGold.ToString();
		m_UITextNeedCash.text 		= m_NeedCash.ToString();

		m_Confirm.gameObject.SetActive(false);
		m_ConfirmCash.text = m_NeedCash.ToString();
	}

	public void OnClick_Left()
	{
		m_Level--;
		// Stepping left from tier 0 gives -1, which wraps to 5.
		m_Level = m_Level < 0 ? 5 : m_Level;
		Refresh();
 	}

	public void OnClick_Right()
	{
		m_Level++;
		// Stepping right past tier 5 wraps to 0.
		m_Level = m_Level > 5 ? 0 : m_Level;
		Refresh();
 	}

	public void OnClick_Buy()
	{
		// Hides the tier view and shows the confirm panel, whose cash label Refresh has already
		// set.
		m_UITextLevel.gameObject.SetActive(false);
		m_Confirm.gameObject.SetActive(true);
	}

	public void OnClick_BuyConfirm()
	{
		if( DEF.Cash < m_NeedCash )
		{
			pop.GetInstance().Open("alert_less_cash");
			return;
		}

		DEF.UseCash(-m_NeedCash);
		DEF_SOUL_RING.GOLD += m_BuyGold;
		DEF_SOUL_RING.SAVE();

		m_POPField.RefreshPotionPOP();
		m_POPField.RefreshConfirmPOP();
		// The confirm panel is open at this point, so the first call hides it and the second
		// closes the popup.
		OnClick_Close();
  		OnClick_Close();
	}


	public void Init(pop_soul_field nPOPField)
	{
		m_POPField				= nPOPField;
		m_Motion 				= transform.Find("pop").GetComponent<motion_pop>();

		m_UITextCash 			= m_Motion.transform.Find("cash").Find("count").GetComponent<UILabel>();
		m_UITextLevel			= m_Motion.transform.Find("level").GetComponent<UILabel>();
		m_UITextGold			= m_UITextLevel.transform.Find("gold").Find("count").GetComponent<UILabel>();
		m_UITextNeedCash		= m_UITextLevel.transform.Find("button_ok").Find("cash").GetComponent<UILabel>();

		m_Confirm				= m_Motion.transform.Find("confirm").gameObject;
		m_ConfirmCash			= m_Confirm.transform.Find("button_ok").Find("cash").GetComponent<UILabel>();
	}
}

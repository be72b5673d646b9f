/*
 * Sells dungeon tickets for cash, saves, refreshes the dungeon popup's ticket button and logs an
 * analytics event.
 */
using UnityEngine;

public class pop_buy_ticket : MonoBehaviour {

	pop m_POP;
	motion_pop m_UIMotionPOP;

	/// <summary>
	/// Assigned from outside this class; both purchases refresh it.
	/// </summary>
	public pop_select_dungeon m_POPDungeon;

	public void Open() {
		gameObject.SetActive(true);
		m_UIMotionPOP.Play();
	}

	public void Close() {
		gameObject.SetActive(false);
	}

	public void OnClick_Buy_10() {
		// 10 tickets for 500 cash, 50 each; the 100-ticket pack keeps the same price per ticket.
		if(DEF.Cash >= 500) {
			DEF.gDungeonTicket += 10;
			DEF.UseCash(-500);
			
			// Saved before refreshing, so the ticket button shows the stored count.
			DEF.SAVE();
			DEF.SAVE_DEVICE();
			
			m_POPDungeon.RefreshTicketButton();

			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("Dungeon","TicketBuy",string.Empty,0);

			Close();
			
		} else {
			m_POP.Open("alert_less_cash");
		}
	}

	public void OnClick_Buy_100() {
		if(DEF.Cash >= 5000) {
			DEF.gDungeonTicket += 100;
			DEF.UseCash(-5000);
			
			DEF.SAVE();
			DEF.SAVE_DEVICE();
			
			m_POPDungeon.RefreshTicketButton();

			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("Dungeon","TicketBuy",string.Empty,0);

			Close();
		} else {
			m_POP.Open("alert_less_cash");
		}
	}

	void Awake() {
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_UIMotionPOP = transform.GetComponent<motion_pop>();
	}
}

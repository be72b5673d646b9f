/*
 * A confirmation dialog for buying a booster: Init supplies the event shop, Open stores the chosen
 * booster, and OnClick_Buy passes it to the shop's BuyBooster before hiding.
 */
using UnityEngine;


public class pop_booster_confirm_buy : MonoBehaviour {

	int m_Sort;

	pop_event_shop m_POPEventSOP;

	motion_pop m_Motion;

	public void Open(int nSort){
		m_Sort = nSort;
		gameObject.SetActive(true);
		m_Motion.Play();
	}

	public void OnClick_Buy() {
		m_POPEventSOP.BuyBooster(m_Sort);
		gameObject.SetActive(false);
	}

	public void OnClick_Close() {
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Must run before Open, which plays m_Motion.
	/// </summary>
	public void Init(pop_event_shop nPOPEventShop){
		m_POPEventSOP = nPOPEventShop;
		m_Motion = transform.GetComponent<motion_pop>();
	}
}

/*
 * Sells one of two soul items for cash, adding 200 to the matching plus counter, or shows a
 * low-cash alert.
 */
using UnityEngine;

public class pop_buy_plusstone : MonoBehaviour {

	int m_Sort;

	int m_Cash;

	UISprite m_UIIcon;
	UILabel m_UICash;

	pop m_POP;

	public void Open(int nSort) {
		gameObject.SetActive(true);
		m_Sort = nSort;
		// Sort 0 costs 2000 cash; any other value costs 3000 and uses the second icon.
		if(nSort == 0) {
			m_Cash = 2000;
			m_UIIcon.spriteName = "soul_item_armor";
		} else {
			m_Cash = 3000;
			m_UIIcon.spriteName = "soul_item_armor2";
		}
		m_UICash.text = ""+m_Cash;
	}

	public void OnClick_Close(){
		gameObject.SetActive(false);
	}

	public void OnClick_Buy() {
		if(DEF.Cash  >= m_Cash) {
			// A purchase passes a negative amount to UseCash; the balance was checked just above.
			DEF.UseCash(-m_Cash);
			if(m_Sort == 0) {
				DEF.UPDATE_201809();
				DEF.gSoulItemPlus += 200;
			} else if(m_Sort == 1) {
				DEF.UPDATE_201809();
				DEF.gSoulItemPlusBless += 200;
			}
			
			OnClick_Close();
		} else {
			m_POP.Open("alert_less_cash");
		}
	}

	// Use this for initialization
	void Awake () {
		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_POP	= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_UICash= transform.Find("button").Find("cash").GetComponent<UILabel>();
	}
}

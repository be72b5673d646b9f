/*
 * Lets the player pick which shield costume to show from ten list items, covering costume numbers
 * 12 to 21. Init clones a template item ten times. Open remembers the costume in effect, refreshes
 * the items and focuses the current one. SetFocus writes the pick straight into DEF.gShieldCostume
 * and updates the preview through pop_shield_upgrade. OnClick_Equip calls that update again only
 * if the costume differs from the one remembered at Open.
 */
using UnityEngine;

public class pop_shield_list : MonoBehaviour {

	int						m_BeforeShield;

	pop						m_POP;
	pop_shield_upgrade		m_POPUpgrade;
	motion_pop				m_POPMotion;

	UIGrid				m_UIGrid;
	UILabel				m_UITIP;

	scroll_item_shield_list[]	m_UIItem = new scroll_item_shield_list[10];






	public void Open()
	{
		gameObject.SetActive(true);
		m_POPMotion.Play();

		m_BeforeShield = DEF.gShieldCostume;


		Refresh();
		// The item index is costume minus 12, so costume 12 focuses item 0 and costume 21 focuses
		// item 9. Passing false skips the number-21 check, so the current costume is shown even
		// before number 21.
		SetFocus(DEF.gShieldCostume - 12, false);


		if (DEF.gShieldNumber < 21)
			m_UITIP.gameObject.SetActive(true);
		else
			m_UITIP.gameObject.SetActive(false);
	}


	public void Refresh()
	{
		for (int i = 0 ; i < m_UIItem.Length ; ++ i)
			m_UIItem[i].Refresh();
	}

	public void	OnClick_Equip()
	{
		if (m_BeforeShield != DEF.gShieldCostume)
			m_POPUpgrade.ChanageShield();


		gameObject.SetActive(false);
	}




	// 해당 스크롤 아이템을 포커스 표시
	public void SetFocus(int nIndex, bool nAlert)
	{
		// 일단 마법진 업글부터 하셈
		if (DEF.gShieldNumber < 21 && nAlert)
		{
			// Before number 21, a user pick only shows this message and returns, leaving the
			// costume and focus unchanged.
			m_POP.OpenByString(GLOBAL.GetStringGlobal (GLOBAL.TAG.TEXT_SHIELD_CHANGE_YET));
			return;
		}

		DEF.gShieldCostume = nIndex + 12;

		for (int i = 0 ; i < m_UIItem.Length ; ++ i)
			m_UIItem[i].RefreshFocus(nIndex);

		// 몬스터 출력
		m_POPUpgrade.ChanageShield();
	}







	public void Init(pop_shield_upgrade nPOPUpgrade)
	{
		m_POPUpgrade = nPOPUpgrade;

		m_POPMotion = transform.GetComponent<motion_pop>();
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_UIGrid = transform.Find("Grid").GetComponent<UIGrid>();

		scroll_item_shield_list		scroll_item = m_UIGrid.transform.Find("scroll_item_shield_list").GetComponent<scroll_item_shield_list>();


		for (int i = 0 ; i < m_UIItem.Length ; ++ i)
		{
			// Each copy goes under the template's parent so the grid lays it out, gets its scale
			// reset to 1 and receives its index i.
			m_UIItem[i] = (scroll_item_shield_list)Object.Instantiate(scroll_item, scroll_item.transform.position, Quaternion.identity);
			m_UIItem[i].transform.parent = scroll_item.transform.parent;
			m_UIItem[i].transform.localScale = new Vector3(1f, 1f, 1f);

			m_UIItem[i].gameObject.SetActive(true);			// UIGrid는 켜져있어서, 자식들도 전부 켜지기 때문에 각각 켬
			m_UIItem[i].Init(this, i);
		}
		scroll_item.gameObject.SetActive(false);		// 스크롤 원형 아이템은 꺼둔다



		m_UITIP = transform.Find("tip").GetComponent<UILabel>();
	}
}

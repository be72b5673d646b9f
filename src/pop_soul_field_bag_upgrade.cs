/*
 * Shows the upgrade offer for one of four bags and performs it for cash. Open reads the chosen
 * bag's level from DEF_SOUL_RING, refuses to open at level 9 or above, and fills in the label and
 * cost for the next level. OnClick_Upgrade then checks cash, raises that level by one, charges,
 * calls SAVE, and asks the parent popup to refresh its confirm and potion views. m_Sort and
 * m_NeedCash carry the choice from Open to OnClick_Upgrade, so Open must come first.
 */
using UnityEngine;
using System.Text;

public class pop_soul_field_bag_upgrade : MonoBehaviour
{
	/// <summary>
	/// Chooses which DEF_SOUL_RING bag level Open and OnClick_Upgrade read and raise.
	/// </summary>
	public enum SORT
	{
		POTION = 0,
		RING,
		WEAPON,
		RELICE

	}

	private	pop_soul_field				m_POPField;
	private motion_pop					m_Motion;
	private UILabel						m_UILevel;
	private UILabel						m_UINeedCash;
	private	UILabel						m_UICash;

	/// <summary>
	/// Set by Open from the level at that time; OnClick_Upgrade charges this stored value.
	/// </summary>
	private int							m_NeedCash;

	private StringBuilder				m_TempStr = new StringBuilder();
	private	SORT						m_Sort;

	private UISprite					m_UIIconPotion;
	private UISprite					m_UIIconRing;
	private UISprite					m_UIIconWeapon;
	private UISprite					m_UIIconRelice;


	public void Open(SORT nSort)
	{
		m_Sort = nSort;
				
		int tLevel = 0;

		switch(m_Sort)
		{
			case SORT.POTION: tLevel = DEF_SOUL_RING.LEVEL_BAG_POTION; 	break;
			case SORT.RING:   tLevel = DEF_SOUL_RING.LEVEL_BAG_RING;   		break;
			case SORT.WEAPON:	tLevel = DEF_SOUL_RING.LEVEL_BAG_WEAPON;   		break;
			case SORT.RELICE:	tLevel = DEF_SOUL_RING.LEVEL_BAG_RELICE;   		break;
		}

		// At level 9 or more nothing is shown, and the popup stays as it was.
		if( tLevel >= 9 ) { return; }


		gameObject.SetActive(true);
		m_Motion.Play();

		m_UICash.text		= DEF.Cash.ToString();

		// All four icons are hidden first so that only the chosen bag's icon stays visible.
		m_UIIconPotion.gameObject.SetActive(false);
		m_UIIconRing.gameObject.SetActive(false);
		m_UIIconWeapon.gameObject.SetActive(false);
		m_UIIconRelice.gameObject.SetActive(false);

		switch(m_Sort)
		{
			case SORT.POTION:
				m_UIIconPotion.gameObject.SetActive(true);

				m_TempStr.Remove(0, m_TempStr.Length);
	 			m_TempStr.Append("LV.");
	 			// Labels describe the next level. With a stored level of 0, the text is "LV.2 (
	 			// MAX : " plus SIZE_BAG_POTION(1) and " )", and the cost is
	 			// Balancing_CASH_UPGRADE(0).
	 			m_TempStr.Append(DEF_SOUL_RING.LEVEL_BAG_POTION+2);
	 			m_TempStr.Append(" ( MAX : ");
	 			m_TempStr.Append(DEF_SOUL_RING.SIZE_BAG_POTION(DEF_SOUL_RING.LEVEL_BAG_POTION+1));
	 			m_TempStr.Append(" )");
				m_UILevel.text = m_TempStr.ToString();

	 			m_NeedCash			= DEF_SOUL_RING.Balancing_CASH_UPGRADE(DEF_SOUL_RING.LEVEL_BAG_POTION);
 				break;

			case SORT.RING:
				m_UIIconRing.gameObject.SetActive(true);

				m_TempStr.Remove(0, m_TempStr.Length);
	 			m_TempStr.Append("LV.");
	 			// Same layout as the potion case, using the ring bag's level and size.
	 			m_TempStr.Append(DEF_SOUL_RING.LEVEL_BAG_RING+2);
	 			m_TempStr.Append(" ( MAX : ");
	 			m_TempStr.Append(DEF_SOUL_RING.SIZE_BAG_RING(DEF_SOUL_RING.LEVEL_BAG_RING+1));
	 			m_TempStr.Append(" )");
				m_UILevel.text = m_TempStr.ToString();

	 			m_NeedCash			= DEF_SOUL_RING.Balancing_CASH_UPGRADE(DEF_SOUL_RING.LEVEL_BAG_RING);
 				break;

			case SORT.WEAPON:
				m_UIIconWeapon.gameObject.SetActive(true);

				m_TempStr.Remove(0, m_TempStr.Length);
	 			m_TempStr.Append("LV.");
	 			m_TempStr.Append(DEF_SOUL_RING.LEVEL_BAG_WEAPON+2);
	 			m_TempStr.Append(" ( MAX : ");
	 			m_TempStr.Append(DEF_SOUL_RING.SIZE_BAG_WEAPON(DEF_SOUL_RING.LEVEL_BAG_WEAPON+1));
	 			m_TempStr.Append(" )");
				m_UILevel.text = m_TempStr.ToString();

	 			m_NeedCash			= DEF_SOUL_RING.Balancing_CASH_UPGRADE(DEF_SOUL_RING.LEVEL_BAG_WEAPON);
 				break;

 			case SORT.RELICE:
				m_UIIconRelice.gameObject.SetActive(true);

				m_TempStr.Remove(0, m_TempStr.Length);
	 			m_TempStr.Append("LV.");
	 			m_TempStr.Append(DEF_SOUL_RING.LEVEL_BAG_RELICE+2);
	 			m_TempStr.Append(" ( MAX : ");
	 			m_TempStr.Append(DEF_SOUL_RING.SIZE_BAG_RELICE(DEF_SOUL_RING.LEVEL_BAG_RELICE+1));
	 			m_TempStr.Append(" )");
				m_UILevel.text = m_TempStr.ToString();

	 			m_NeedCash			= DEF_SOUL_RING.Balancing_CASH_UPGRADE(DEF_SOUL_RING.LEVEL_BAG_RELICE);
 				break;
		}

		m_UINeedCash.text	= m_NeedCash.ToString();
	}

	public void OnClick_Close()
	{
		gameObject.SetActive(false);
	}

	public void OnClick_BuyGold()
	{
		m_POPField.OpenPOPBuyGold();
	}


	public void OnClick_Upgrade()
	{
		// When cash is short, an alert is shown and the level and cash stay unchanged.
		if( DEF.Cash < m_NeedCash )
		{
			pop.GetInstance().Open("alert_less_cash");
			return;
		}

		switch(m_Sort)
		{
			case SORT.POTION: 	DEF_SOUL_RING.LEVEL_BAG_POTION+=1; 	break;
			case SORT.RING:   		DEF_SOUL_RING.LEVEL_BAG_RING+=1;   		break;
			case SORT.WEAPON:		DEF_SOUL_RING.LEVEL_BAG_WEAPON+=1;   		break;
			case SORT.RELICE:		DEF_SOUL_RING.LEVEL_BAG_RELICE+=1;   		break;
		}

 		// The cost charged is the one Open computed. SAVE is called only after both the level and
 		// the cash have changed.
 		DEF.UseCash(-m_NeedCash);
		DEF_SOUL_RING.SAVE();

		// The confirm popup shows the potion bag size for the current level, so it is redrawn
		// along with the potion popup.
		m_POPField.RefreshConfirmPOP();
		m_POPField.RefreshPotionPOP();

		OnClick_Close();
	}

	/// <summary>
	/// Must run before Open; all labels and icons are looked up under the child named "pop".
	/// </summary>
	public void Init(pop_soul_field nPOPField)
	{
		m_POPField					= nPOPField;
		m_Motion 					= transform.Find("pop").GetComponent<motion_pop>();

		m_UIIconPotion				= m_Motion.transform.Find("icon_potion").GetComponent<UISprite>();
		m_UIIconRing				= m_Motion.transform.Find("icon_ring").GetComponent<UISprite>();
		m_UIIconWeapon				= m_Motion.transform.Find("icon_weapon").GetComponent<UISprite>();
		m_UIIconRelice				= m_Motion.transform.Find("icon_relice").GetComponent<UISprite>();

		m_UILevel				= m_Motion.transform.Find("level").GetComponent<UILabel>();
		m_UINeedCash			= m_Motion.transform.Find("button_ok").Find("cash").GetComponent<UILabel>();
		m_UICash				= m_Motion.transform.Find("cash").Find("count").GetComponent<UILabel>();
 
	}
}

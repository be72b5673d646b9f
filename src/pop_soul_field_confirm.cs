/*
 * Confirms entry into one field and starts it through the parent popup. Open stores the field
 * index. Refresh fills in the title, the soul gold and the potion count against the potion bag
 * size, then shows the plain start button and the double start button with its cash cost.
 * OnClick_GoField starts a normal run at no cash cost. OnClick_GoField_Double checks and charges
 * cash for a doubled run.
 */
using UnityEngine;
using System.Text;

public class pop_soul_field_confirm : MonoBehaviour
{
	private int							m_NeedCash;
	private int							m_Field;
	private pop_soul_field				m_POPField;
	private motion_pop					m_Motion;
	private UILabel						m_TextTile;
	private UILabel						m_TextGold;
	private UILabel						m_TextPosionCount;

	private UISprite					m_UIButtonWait;
	private UISprite					m_UIButtonWaitCash;
	private UISprite					m_UIButtonOK;
	private UISprite					m_UIButtonCash;

	private UISprite					m_UIButtonCashDouble;
	private UILabel						m_TextButtonCashDouble;


 	private StringBuilder				m_TempStr = new StringBuilder();

	public void Open(int nField)
	{
		gameObject.SetActive(true);

		m_Field				= nField;
		// Refresh is public as well, so the parent can redraw this popup after gold, potion or bag
		// changes.
		Refresh();

		m_Motion.Play();
	}

	public void Refresh()
	{
		// m_Field indexes GLOBAL.SOUL_FIELD_NAME, so it must be a valid field index.
		m_TextTile.text 			= GLOBAL.SOUL_FIELD_NAME[ m_Field];
		m_TextGold.text				= DEF_SOUL_RING.GOLD.ToString();

		m_TempStr.Remove(0, m_TempStr.Length);
		// Shows the potions held for this field next to the bag capacity at the current bag level,
		// for example "2 ( 5 )" for 2 potions in a bag of 5.
		m_TempStr.Append(DEF_SOUL_RING.COUNT_POTION(m_Field));
		m_TempStr.Append(" ( ");
		m_TempStr.Append(DEF_SOUL_RING.SIZE_BAG_POTION(DEF_SOUL_RING.LEVEL_BAG_POTION));
		m_TempStr.Append(" )");
		m_TextPosionCount.text		= m_TempStr.ToString();

		// Every button is hidden first, then only the OK and double buttons are shown again; the
		// wait and cash buttons stay hidden.
		m_UIButtonWait.gameObject.SetActive(false);
		m_UIButtonWaitCash.gameObject.SetActive(false);
		m_UIButtonOK.gameObject.SetActive(false);
		m_UIButtonCash.gameObject.SetActive(false);
		m_UIButtonCashDouble.gameObject.SetActive(false);

		m_UIButtonOK.gameObject.SetActive(true);
 		m_UIButtonCashDouble.gameObject.SetActive(true);

		// The double run costs a fixed 3000 cash here.
		m_NeedCash				= 3000;
		m_TextButtonCashDouble.text = m_NeedCash.ToString();
	}

	public void OnClick_Close()
	{
		gameObject.SetActive(false);
	}

	public void OnClick_BuyGold()
	{
		m_POPField.OpenPOPBuyGold();
	}

	public void OnClick_BuyPotion()
	{
		m_POPField.OpenPOPPotionBuy(m_Field);
	}

	public void OnClick_GoField()
	{
		m_POPField.GoField(m_Field, false);
		OnClick_Close();
	}

	public void OnClick_GoField_Double()
	{
		// The cash check comes first, so the field is not entered when cash is short.
		if( DEF.Cash < m_NeedCash )
		{
			pop.GetInstance().Open("alert_less_cash");
			return;
		}

		// The run starts with nDouble true; the cost is then charged and SAVE is called.
		m_POPField.GoField(m_Field, true);

 		DEF.UseCash(-m_NeedCash);
		DEF_SOUL_RING.SAVE();

		OnClick_Close();
	}

	public void Init(pop_soul_field nPOPField)
	{
		m_POPField					= nPOPField;
		m_Motion 					= transform.Find("pop").GetComponent<motion_pop>();

		m_TextTile 					= m_Motion.transform.Find("title").GetComponent<UILabel>();
		m_TextGold					= m_Motion.transform.Find("soul_gold").Find("count").GetComponent<UILabel>();
		m_TextPosionCount			= m_Motion.transform.Find("potion").Find("count").GetComponent<UILabel>();

		m_UIButtonWait				= m_Motion.transform.Find("button_wait").GetComponent<UISprite>();
		m_UIButtonWaitCash			= m_Motion.transform.Find("button_wait_cash").GetComponent<UISprite>();
		m_UIButtonOK				= m_Motion.transform.Find("button_ok").GetComponent<UISprite>();
		m_UIButtonCash				= m_Motion.transform.Find("button_cash").GetComponent<UISprite>();

		m_UIButtonCashDouble		= m_Motion.transform.Find("button_cash_double").GetComponent<UISprite>();
		m_TextButtonCashDouble		= m_UIButtonCashDouble.transform.Find("cash").GetComponent<UILabel>();

 	}
}

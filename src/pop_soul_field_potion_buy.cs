/*
 * Lets the player buy potions for one field with gold. Open stores the field, clears the pending
 * count and calls Refresh. Each button changes m_BuyCount and calls Refresh again, which
 * recomputes m_NeedGold, so OnClick_Buy charges the price of the count last shown. Init must run
 * first, since it stores the parent popup and finds every label the other methods write to.
 */
using UnityEngine;
using System.Text;

public class pop_soul_field_potion_buy : MonoBehaviour {


	private pop_soul_field	m_POPField;
	
	private motion_pop		m_Motion;
	private UILabel			m_TextGold;
	private UILabel			m_TextPosionCount;
	private UILabel			m_TextPosionLevel;
	private UILabel			m_TextNeedGold;

	private int				m_BuyCount;
	private int				m_Field;
	/// <summary>
	/// Set only by Refresh, as m_BuyCount times the field's unit price; for example, 7 potions at
	/// 30 gold each gives 210.
	/// </summary>
	private int				m_NeedGold;

	private StringBuilder	m_TempStr = new StringBuilder();



	public void Open( int nField )
	{
		gameObject.SetActive( true );
		m_Motion.Play();
		m_BuyCount = 0;
		m_Field = nField;
		Refresh();
	}
	
	public void OnClick_Close()
	{
		gameObject.SetActive( false );
	}

	public void OnClick_Upgrade()
	{
		m_POPField.OpenPOPUpgradePotionBag();
	}

	public void OnClick_BuyGold()
	{
		m_POPField.OpenPOPBuyGold();
	}
	
	public void OnClick_10()
	{
		// Free room in the bag at its current level after potions held and already pending;
		// capping at ten keeps the pending total within that room, so with size 50, 44 held and 0
		// pending, one click adds 6, not 10.
		int nTemp = DEF_SOUL_RING.SIZE_BAG_POTION( DEF_SOUL_RING.LEVEL_BAG_POTION ) - DEF_SOUL_RING.COUNT_POTION( m_Field ) - m_BuyCount;
		nTemp = nTemp < 10 ? nTemp : 10;
		m_BuyCount += nTemp;
		Refresh();
	}
	
	public void OnClick_MAX()
	{
		// Sets rather than adds, so the pending count becomes all the free room and replaces any
		// earlier "10" clicks.
		int nTemp = DEF_SOUL_RING.SIZE_BAG_POTION( DEF_SOUL_RING.LEVEL_BAG_POTION ) - DEF_SOUL_RING.COUNT_POTION( m_Field );
		m_BuyCount = nTemp;
		Refresh();
	}
	
	public void OnClick_Reset()
	{
		m_BuyCount = 0;
		Refresh();
	}
	
	public void OnClick_Buy()
	{
		// With zero pending the needed gold is 0, so this check passes and the purchase goes on
		// with a count of 0.
		if ( DEF_SOUL_RING.GOLD < m_NeedGold )
		{
			return;
		}
		DEF_SOUL_RING.POTION_USE( m_Field, m_BuyCount );
		// Gold drops by the price Refresh last computed, and SAVE is called only after both the
		// potion call and the gold change.
		DEF_SOUL_RING.GOLD -= m_NeedGold;
		DEF_SOUL_RING.SAVE();
		
		Refresh();
		m_POPField.RefreshConfirmPOP();
		OnClick_Close();
	}
	
	
	
	public void Refresh()
	{
		m_TextGold.text = DEF_SOUL_RING.GOLD.ToString();
		
		// The StringBuilder is cleared and reused for each label; the count label shows held plus
		// pending against the bag size, so 44 held and 6 pending with size 50 reads "50 ( 50 )".
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( DEF_SOUL_RING.COUNT_POTION( m_Field ) + m_BuyCount );
		m_TempStr.Append( " ( " );
		m_TempStr.Append( DEF_SOUL_RING.SIZE_BAG_POTION( DEF_SOUL_RING.LEVEL_BAG_POTION ) );
		m_TempStr.Append( " )" );
		m_TextPosionCount.text = m_TempStr.ToString();

		m_NeedGold = m_BuyCount * DEF_SOUL_RING.Balancing_POTION_GOLD( m_Field );
		m_TextNeedGold.text = m_NeedGold.ToString();

		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( "LV." );
		// The label shows LEVEL_BAG_POTION plus one, so level 0 reads "LV.1".
		m_TempStr.Append( DEF_SOUL_RING.LEVEL_BAG_POTION + 1 );
		m_TextPosionLevel.text = m_TempStr.ToString();
	}
	


	// ----------------------------------- 최초 시작
	public void Init( pop_soul_field nPOPField )
	{
		m_POPField	= nPOPField;
		
		// Every widget is found by its child path under the "pop" node, so renaming those objects
		// breaks Init.
		m_Motion			= transform.Find( "pop" ).GetComponent<motion_pop>();

		// gold
		m_TextGold	= m_Motion.transform.Find( "soul_gold" ).Find( "count" ).GetComponent<UILabel>();
		m_TextPosionCount	= m_Motion.transform.Find( "potion" ).Find( "count" ).GetComponent<UILabel>();
		m_TextPosionLevel	= m_Motion.transform.Find( "potion" ).Find( "button" ).Find( "level" ).GetComponent<UILabel>();
		m_TextNeedGold		= m_Motion.transform.Find( "need_gold" ).GetComponent<UILabel>();
	}

}

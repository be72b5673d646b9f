/*
 * Shows one soul stone row in the soul stone popup. Init binds the index to a DEF.SoulStone value
 * and finds the widgets. Refresh sets the icon, sets the count and button state from the owned
 * count, and fills the description. A click sends the index to the popup, to move focus or to open
 * the upgrade popup.
 */
using UnityEngine;
using System.Text;

public class icon_soulstone : MonoBehaviour 
{	
	private pop_soul_stone m_POPStone;

	private DEF.SoulStone 	m_Stone;
	
	private UISprite 	m_UIIcon;
	
	private UILabel  	m_UICount;
	
	private UILabel  	m_UIText;
	
	private UISprite 	m_UIButton;
	
	private int 		m_Index;
	
	private StringBuilder m_TempStr = new StringBuilder();


	public void Refresh( int nFocus ) 
	{
		
		


		// 스킨부분
		m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameRing((int)m_Stone);
	
		// A zero count hides the count label and switches the button to its off sprite.
		if( DEF.GetSoulStoneListCount(m_Stone) > 0 )
		{
			m_UICount.gameObject.SetActive(true);
			m_UICount.text = DEF.GetSoulStoneListCount(m_Stone).ToString();
			m_UIButton.spriteName = "button1_on";
		}
		else
		{
			m_UICount.gameObject.SetActive(false);
			m_UIButton.spriteName = "button1_off";
		}
		
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("[FFB300FF]");
		m_TempStr.Append(DEF_Balancing_SoulMode.NecklaceName(m_Index));
		m_TempStr.Append("\n[E6C794FF]");

		
		// The description's {P} placeholder is replaced by the formatted current value of this
		// stone.
		m_UIText.text = DEF_Balancing_SoulMode.NecklaceText(m_Index).Replace("{P}",DEF_Balancing_SoulMode.getStoneValueString((DEF.SoulStone)m_Index, DEF.getStoneValue( (DEF.SoulStone)m_Index) ) );
	}
	
	public void OnClick()
	{
		m_POPStone.RefeshFocus( m_Index );
	}
	
	public void OnClick_OpenUpgradePOP()
	{
		m_POPStone.OpenUpgradePOP(m_Index);
	}
	
	public void Init( int nIndex , pop_soul_stone nPOPStone)
	{
		m_Index = nIndex;
		m_Stone = (DEF.SoulStone)nIndex;

		m_POPStone		= nPOPStone;
		
		m_UIIcon		= this.transform.Find("icon").GetComponent<UISprite>();
		
		m_UICount		= this.transform.Find("count").GetComponent<UILabel>();
		
		m_UIText		= this.transform.Find("text").GetComponent<UILabel>();
		
		m_UIButton		= this.transform.Find("button").GetComponent<UISprite>();
	}
}

/*
 * Shows the soul weapon in one slot of the hero soul weapon popup. The slot is m_Sort, set by
 * Init, and a click asks that popup to open the list for the slot. Refresh builds the sprite, plus
 * text and level text through DEF_Balancing_SoulMode. Init must run first, because it also finds
 * the child widgets.
 */
using UnityEngine;

public class icon_set_soulweapon : MonoBehaviour 
{	
	private pop_hero_soulweapon m_POPSoulHero;

	private pop_soul_list m_POPSoulList;
	
	private DEF.SoulWeapon m_Sort;

	private UISprite 	m_UIIcon;
	
	private UILabel		m_UIPlus;
	
	private UILabel		m_UILevel;
	
	public void OnClick_Icon()
	{
		m_POPSoulHero.Open_pop_soul_list(m_Sort);
	}
	
	public void Refresh( struct_soulmode_weapon nWeapon ) 
	{
		// A null weapon hides the icon. The plus and level labels are children of the icon, so
		// they are hidden with it.
		if( nWeapon == null )
		{
			m_UIIcon.gameObject.SetActive(false);
			return;
		}
		
		m_UIIcon.gameObject.SetActive(true);
		
		int v_Weapon 	= nWeapon.Weapon;
		int v_Grade 	= nWeapon.Grade;
		int v_Plus 		= nWeapon.Plus;
		int v_Level 	= nWeapon.Level;
		
		m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon(v_Weapon , v_Grade);
		m_UIPlus.text 		= DEF_Balancing_SoulMode.PlusString(v_Plus);
		m_UILevel.text 		= DEF_Balancing_SoulMode.LevelString( nWeapon );
	}
	
	public void Init( DEF.SoulWeapon nSort , pop_hero_soulweapon nPOPHero )
	{
		m_Sort = nSort;
	
		m_POPSoulHero	= nPOPHero;
		
		m_UIIcon		= this.transform.Find("icon").GetComponent<UISprite>();
		m_UIPlus		= m_UIIcon.transform.Find("plus").GetComponent<UILabel>();
		m_UILevel		= m_UIIcon.transform.Find("level").GetComponent<UILabel>();
	}
}

/*
 * Shows a popup for one granted item and adds that item to the bag as soon as the popup opens,
 * moving the bag focus to the new slot. The bag list is refreshed only when OK hides the popup.
 * Init must run first to bind the bag and the widgets.
 */
using UnityEngine;

public class pop_father_item_get : MonoBehaviour {

	private motion_pop		m_Motion;
	private UISprite		m_UIIcon;
	private ug_arrow 		m_UIStar;
	private UILabel			m_UIText;

	private pop_father_emblem_bag	m_POPBag;
	private Vector3			m_TempVec = new Vector3();

	public void Open( int nStar, int nItem )
	{
		int nNewStar	= nStar;
		int nNewIndex	= nItem;
		
		gameObject.SetActive( true );
		m_Motion.Play();
		m_UIIcon.spriteName	= DEF_Balancing_Emble_Father.ItemSprite( nNewIndex );
		m_UIIcon.MakePixelPerfect();
		
		m_TempVec.Set( 0.75f, 0.75f, 0.75f );
		m_UIIcon.transform.localScale	= m_TempVec;
		
		m_UIStar.Show( nNewStar, true, 12 );
		// The item is added on every Open call, so calling Open twice adds two items.
		int nIndex	= DEF_Balancing_Emble_Father.AddNewItem( nNewIndex, nNewStar );
		m_POPBag.SetFocus( nIndex );
		m_UIText.text	= DEF_Balancing_Emble_Father.Text( nNewIndex, nNewStar );
	}
	
	public void OnClick_OK()
	{
		gameObject.SetActive( false );
		m_POPBag.Refresh();
	}
	
	public void Init( pop_father_emblem_bag nPOPBag )
	{
		m_Motion	= transform.Find( "pop" ).GetComponent< motion_pop >();
		m_POPBag	= nPOPBag;
		m_UIIcon	= m_Motion.transform.Find( "icon_focus" ).Find( "icon" ).GetComponent< UISprite >();
		m_UIStar	= m_Motion.transform.Find( "icon_focus" ).Find( "star" ).GetComponent< ug_arrow >();
		m_UIText	= m_Motion.transform.Find( "icon_focus" ).Find( "text" ).GetComponent< UILabel >();
	}
}

/*
 * Shows a confirmation popup that breaks one bag item into three new items one star lower, then a
 * result popup with their icons. Open stores the focused item's bag index and star count in fields
 * that OnClick_Disassemble reads, so Open must run before a disassemble. Init must be called
 * before either method, because it binds the bag popup and every child widget. After the swap, the
 * bag popup is given a new focus and refreshed.
 */
using UnityEngine;

public class pop_father_item_disassemble : MonoBehaviour {

	private pop				m_POPAlert;
	private pop_father_emblem_bag	m_POPBag;
	private motion_pop		m_POPFirst;
	private motion_pop		m_POPResult;
	
	private UISprite		m_UIIcon;
	private ug_arrow 		m_UIStar;
	/// <summary>
	/// Star count of the item captured in Open. Every result item gets this value minus one.
	/// </summary>
	private int				m_FocusStar;
	/// <summary>
	/// Bag index passed to Open. OnClick_Disassemble deletes the item at this index.
	/// </summary>
	private int				m_Focus;
	private UISprite[]		m_UIIconResult = new UISprite[ 3 ];
	private ug_arrow[]		m_UIStarResult = new ug_arrow[ 3 ];
	
	/// <summary>
	/// Scratch vector reused for every icon scale, so no new Vector3 is built per assignment.
	/// </summary>
	private Vector3			m_TempVec = new Vector3();
	
	public void Open(int nFocus)
	{
		m_Focus	= nFocus;
		int nIndex	= DEF_Balancing_Emble_Father.ItemInfoIndex( m_Focus );
		int nStar	= DEF_Balancing_Emble_Father.ItemInfoStar( m_Focus );
		// Results are one star lower, so a one-star item would give zero-star ones. At one star or
		// fewer, only the alert opens and this popup stays inactive.
		if(  nStar <= 1 )
		{
			m_POPAlert.OpenByString( GLOBAL.GetStringGlobal( GLOBAL.TAG.FATHER_DISSEMBLE_STAR_ALERT ) );
			return;
		}
		gameObject.SetActive( true );
		
		m_POPFirst.gameObject.SetActive( true );
		m_POPFirst.Play();
		m_POPResult.gameObject.SetActive( false );
		m_UIIcon.spriteName	= DEF_Balancing_Emble_Father.ItemSprite( nIndex );
		// The scale is set after MakePixelPerfect, so the 0.6 shrink applies to the sprite's
		// native size.
		m_UIIcon.MakePixelPerfect();
		m_TempVec.Set( 0.6f, 0.6f, 0.6f );
		m_UIIcon.transform.localScale	= m_TempVec;
		m_UIStar.Show( nStar, true, 12 );
		m_FocusStar		= nStar;
	}
	
	public void Close()
	{
		gameObject.SetActive( false );
	}
	
	public void OnClick_Close()
	{
		Close();
	}
	
	public void OnClick_Disassemble()
	{
		// Refuses when the bag already holds 99 or more items. This alert is found through the
		// scene path, not through m_POPAlert.
		if( DEF_Balancing_Emble_Father.ItemHaveCount() >= 99 )
		{
			GameObject.Find( "UI Root" ).transform.Find( "Camera" ).Find( "pop" ).GetComponent<pop>().OpenByString( GLOBAL.GetStringGlobal( GLOBAL.TAG.ALERT_BAG_FULL ) );	
			return;
		}
		m_POPResult.gameObject.SetActive( true );
		m_POPResult.Play();
		m_POPFirst.gameObject.SetActive( false );

		// GetNewItem is read once per result slot. Each value feeds both AddNewItem and that
		// slot's sprite.
		int nNewIndex1	= DEF_Balancing_Emble_Father.GetNewItem;
		int nNewIndex2	= DEF_Balancing_Emble_Father.GetNewItem;
		int nNewIndex3	= DEF_Balancing_Emble_Father.GetNewItem;

		// The source item is deleted before the three additions. Only the index returned by the
		// first addition is passed to SetFocus.
		DEF_Balancing_Emble_Father.DeleteItem( m_Focus );
		// For example, a 3-star item yields three 2-star items.
		int nNewStar	= m_FocusStar-1;
		int nIndex		= DEF_Balancing_Emble_Father.AddNewItem( nNewIndex1, nNewStar );
		m_POPBag.SetFocus( nIndex );
		DEF_Balancing_Emble_Father.AddNewItem( nNewIndex2, nNewStar );
		DEF_Balancing_Emble_Father.AddNewItem( nNewIndex3, nNewStar );
		// One save covers the deletion and all three additions, and it runs before the bag
		// redraws.
		DEF.SAVE();
		
		m_POPBag.Refresh();

		// The result slots are filled in the same order as the additions, each scaled to 0.7 after
		// MakePixelPerfect.
		m_UIIconResult[ 0 ].spriteName	= DEF_Balancing_Emble_Father.ItemSprite( nNewIndex1 );
		m_UIIconResult[ 0 ].MakePixelPerfect();
		m_TempVec.Set( 0.7f, 0.7f, 0.7f );
		m_UIIconResult[ 0 ].transform.localScale	= m_TempVec;
		m_UIStarResult[ 0 ].Show( m_FocusStar-1, true, 12 );

		m_UIIconResult[ 1 ].spriteName	= DEF_Balancing_Emble_Father.ItemSprite( nNewIndex2 );
		m_UIIconResult[ 1 ].MakePixelPerfect();
		m_TempVec.Set( 0.7f, 0.7f, 0.7f );
		m_UIIconResult[ 1 ].transform.localScale	= m_TempVec;
		m_UIStarResult[ 1 ].Show( m_FocusStar-1, true, 12 );

		m_UIIconResult[ 2 ].spriteName	= DEF_Balancing_Emble_Father.ItemSprite( nNewIndex3 );
		m_UIIconResult[ 2 ].MakePixelPerfect();
		m_TempVec.Set( 0.7f, 0.7f, 0.7f );
		m_UIIconResult[ 2 ].transform.localScale	= m_TempVec;
		m_UIStarResult[ 2 ].Show( m_FocusStar-1, true, 12 );
	}

	/// <summary>
	/// Every widget is looked up by a fixed child name. If a child is renamed, Find returns null
	/// and the chained GetComponent throws.
	/// </summary>
	public void Init( pop_father_emblem_bag nPOPBag )
	{
		m_POPBag	= nPOPBag;
		
		m_POPAlert	= GameObject.Find( "UI Root" ).transform.Find( "Camera" ).Find( "pop" ).GetComponent<pop>();
		m_POPFirst	= transform.Find( "pop_first" ).GetComponent<motion_pop>();
		m_POPResult	= transform.Find( "pop_result" ).GetComponent<motion_pop>();
		
		m_UIIcon	= m_POPFirst.transform.Find( "icon" ).Find( "image" ).GetComponent<UISprite>();
		m_UIStar	= m_POPFirst.transform.Find( "icon" ).Find( "star" ).GetComponent<ug_arrow>();
		
		m_UIIconResult[ 0 ]	= m_POPResult.transform.Find( "Grid" ).Find( "icon_1" ).Find( "image" ).GetComponent<UISprite>();
		m_UIStarResult[ 0 ]	= m_POPResult.transform.Find( "Grid" ).Find( "icon_1" ).Find( "star" ).GetComponent<ug_arrow>();
		
		m_UIIconResult[ 1 ]	= m_POPResult.transform.Find( "Grid" ).Find( "icon_2" ).Find( "image" ).GetComponent<UISprite>();
		m_UIStarResult[ 1 ]	= m_POPResult.transform.Find( "Grid" ).Find( "icon_2" ).Find( "star" ).GetComponent<ug_arrow>();
		
		m_UIIconResult[ 2 ]	= m_POPResult.transform.Find( "Grid" ).Find( "icon_3" ).Find( "image" ).GetComponent<UISprite>();
		m_UIStarResult[ 2 ]	= m_POPResult.transform.Find( "Grid" ).Find( "icon_3" ).Find( "star" ).GetComponent<ug_arrow>();
	}

}

/*
 * Shows the gift list held in DEF.gGiftList as rows of a scroll view, or an empty label when there
 * is nothing to show. Init must run first: it clones the template row 100 times and caches the
 * result popup. RefreshList then fills rows from the '@'-separated list each time the box opens
 * and each time pop_gift stores new data.
 */
using UnityEngine;

public class pop_gift_box : MonoBehaviour {
	
	private UIScrollView		m_UIScroll;
	private UIGrid				m_UIGrid;
	
	private scroll_item_gift[] 	m_UIItem;
	
	private UILabel				m_UIEmpty;
	
	private motion_pop			m_POPResult;
	
	public void Open() {

		gameObject.SetActive( true );

		RefreshList();
		
	}
	
	public void RefreshList() {
		
		m_UIEmpty.gameObject.SetActive( false );
		m_UIScroll.gameObject.SetActive( false );
		
		string[] tList = DEF.gGiftList.Split( '@' );
		
		// A string with no '@', including an empty string, splits into one segment and so counts
		// as empty.
		if ( tList.Length <= 1 ) {
			m_UIEmpty.gameObject.SetActive( true );
		} else {
		
			m_UIScroll.gameObject.SetActive( true );
			
			// Every row is hidden first so that rows left over from a longer earlier list do not
			// stay visible.
			for ( int i = 0; i < m_UIItem.Length; i++ ) {
				m_UIItem[ i ].gameObject.SetActive( false );
			}
		
			// Segment 0 is skipped, so row i-1 gets segment i, and every row also receives the
			// gift total. With more than 100 gifts, the extra ones are not drawn.
			for ( int i = 1; i < tList.Length && i - 1 < m_UIItem.Length; i++ ) {
				m_UIItem[ i - 1 ].Refresh( tList.Length - 1, tList[ i ] );
			}

			m_UIScroll.ResetPosition();
			m_UIGrid.Reposition();
		}
		
	}
	
	public void Init() {
		
		m_UIEmpty = transform.Find( "empty" ).GetComponent<UILabel>();
		
		m_UIScroll	= transform.Find( "Scroll View" ).GetComponent<UIScrollView>();
		m_UIGrid	= m_UIScroll.transform.Find( "Grid" ).GetComponent<UIGrid>();
		
		m_UIItem	= new scroll_item_gift[ 100 ];
		
		scroll_item_gift	tItem = m_UIGrid.transform.Find( "list" ).GetComponent<scroll_item_gift>();
		
		for ( int i = 0; i < m_UIItem.Length; i++ ) {
			// Setting transform.parent keeps the world scale, so local scale is reset to 1
			// afterwards to match the template.
			m_UIItem[ i ] = (scroll_item_gift)Instantiate( tItem, tItem.transform.position, Quaternion.identity );
			m_UIItem[ i ].transform.parent = tItem.transform.parent;
			m_UIItem[ i ].transform.localScale = new Vector3( 1f, 1f, 1f );
			m_UIItem[ i ].gameObject.SetActive( true );
			
			m_UIItem[ i ].Init( i );
		}
		
		// The template is hidden so that only the clones appear in the grid.
		tItem.gameObject.SetActive( false );
		
		m_POPResult = transform.Find( "result" ).Find( "pop" ).GetComponent<motion_pop>();
		
	}
	
	public bool BackKey() {
    		
		// Returning true tells pop_gift that the back key was taken while the result popup is up.
		if ( m_POPResult != null && m_POPResult.gameObject.activeSelf ) {
			return true;
		}
		
		return false;
		
	}
	
}

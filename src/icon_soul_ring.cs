/*
 * Shows a soul ring icon with its star count. The data comes from an info value through
 * DEF_SOUL_RING, and a negative value hides the whole object. Init must run before Refresh.
 */
using UnityEngine;
using System.Text;

public class icon_soul_ring : MonoBehaviour 
{
	private UISprite m_UIIcon;
	
	private UILabel  m_UIStar;
	
	private StringBuilder m_TempStr = new StringBuilder();

	public void Refresh( int nInfoData ) 
	{
		if( nInfoData >= 0 )
		{
			this.gameObject.SetActive(true);
			
			// Star and sort both come from the same info value. The sprite depends on both, and
			// the label shows only the star.
			int v = DEF_SOUL_RING.STAR( nInfoData );
			int v2 = (int)DEF_SOUL_RING.SORT( nInfoData );
			
			
			m_UIIcon.spriteName = DEF_SOUL_RING.spriteRing( v2 , v );
			
			m_UIStar.text = v.ToString();
		}
		else
		{
			this.gameObject.SetActive(false);
		}
	}
	
	public void Init()
	{
		m_UIIcon 		= this.transform.GetComponent<UISprite>();
		m_UIStar 		= this.transform.Find("star").GetComponent<UILabel>();
	}
}

using UnityEngine;
using System.Text;

/// <summary>
/// Soul box of the soul dungeon: opening it pays out the full gauge of the focused slot as one
/// soul stone of the slot's reward (sort and level) and empties the gauge, as the dungeon's
/// auto-continue does, then shows the stone. pop_select_dungeon rerolls the reward after Open.
/// </summary>
public class pop_soulbox_result : MonoBehaviour {

	private pop_select_dungeon	m_POPDungeon;

	private UISprite			m_UIIcon;
	private UISprite			m_UIIconBack;
	private UILabel				m_UIName;
	private UILabel				m_UIText;
	private UILabel				m_UICount;

	private StringBuilder		m_TempStr = new StringBuilder();

	public void Open( int nSort, int nLevel, int nGrade )
	{
		gameObject.SetActive( true );

		DEF.gDungeonSoulGage[ DEF.gDungeonSoulFocus ] = 0;
		DEF.GetSoulStoneList( (DEF.SoulStone)nSort ).Add( new struct_soulstone( nLevel ) );

		DEF.SAVE();
		DEF.SAVE_DEVICE();

		m_UIIcon.spriteName		= DEF_Balancing_SoulMode.SpriteNameStone( nSort );
		m_UIIconBack.spriteName	= DEF_Balancing_SoulMode.SpriteNameStoneBack( nGrade );
		m_UIName.text			= DEF_Balancing_SoulMode.PieceName( nSort, nGrade );
		m_UIText.text			= DEF_Balancing_SoulMode.PieceText( nSort, nLevel );

		// How many of this stone are now held, out of the box limit.
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( DEF.GetSoulStoneListCount( (DEF.SoulStone)nSort ).ToString() );
		m_TempStr.Append( " / " );
		m_TempStr.Append( pop_select_dungeon.SOUL_BOX_CONDITION.ToString() );
		m_UICount.text			= m_TempStr.ToString();
	}

	public void OnClick_Close()
	{
		gameObject.SetActive( false );
	}

	public void Init( pop_select_dungeon nPOPDungeon )
	{
		m_POPDungeon	= nPOPDungeon;

		m_UIIcon		= transform.Find( "pop" ).Find( "icon" ).GetComponent<UISprite>();
		m_UIIconBack	= m_UIIcon.transform.Find( "back" ).GetComponent<UISprite>();
		m_UIName		= transform.Find( "pop" ).Find( "name" ).GetComponent<UILabel>();
		m_UIText		= transform.Find( "pop" ).Find( "text" ).GetComponent<UILabel>();
		m_UICount		= transform.Find( "pop" ).Find( "count" ).GetComponent<UILabel>();

		gameObject.SetActive( false );
	}
}

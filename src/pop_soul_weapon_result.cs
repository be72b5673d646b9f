using UnityEngine;
using System.Text;

/// <summary>
/// Result popup of an upgrade of the piece at nListIndex. pop_soul_gradeup pays and spends the
/// material, then hands the grade-up itself to Open, which applies it (nValue grades) and shows the
/// piece as it is now: a new grade starts again at plus 0, level 0, with new options.
/// </summary>
public class pop_soul_weapon_result : MonoBehaviour {

	public enum RESULT
	{
		GRADE,
	}

	private bool				m_Init = false;

	private UISprite			m_UIIcon;
	private UILabel				m_UIPlus;
	private UILabel				m_UILevel;
	private UILabel				m_UIName;
	private UILabel				m_UIGrade;
	private info_soul_option	m_Option;

	private StringBuilder		m_TempStr = new StringBuilder();

	public void Open( DEF.SoulWeapon nWeapon, int nListIndex, RESULT nResult, int nValue )
	{
		Init();

		struct_soulmode_weapon tWeapon = DEF.SoulWeaponList(nWeapon)[nListIndex];
		int tGradeBefore = tWeapon.Grade;

		if ( nResult == RESULT.GRADE )
		{
			for ( int i=0; i<nValue; i++ )
			{
				tWeapon.GradeUP();
			}
		}

		gameObject.SetActive( true );

		m_UIIcon.spriteName	= DEF_Balancing_SoulMode.SpriteNameWeapon( tWeapon.Weapon, tWeapon.Grade );
		m_UIPlus.text		= DEF_Balancing_SoulMode.PlusString( tWeapon.Plus );
		m_UILevel.text		= DEF_Balancing_SoulMode.LevelString( tWeapon );
		m_UIName.text		= DEF_Balancing_SoulMode.WeaponName( tWeapon.Weapon, tWeapon.Grade );

		// "old grade > new grade", each in its grade colour.
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( DEF_Balancing_SoulMode.GradeName( tGradeBefore, true ) );
		m_TempStr.Append( "[-] > " );
		m_TempStr.Append( DEF_Balancing_SoulMode.GradeName( tWeapon.Grade, true ) );
		m_TempStr.Append( "[-]" );
		m_UIGrade.text		= m_TempStr.ToString();

		m_Option.Refresh( tWeapon );
	}

	public void OnClick_Close()
	{
		gameObject.SetActive( false );
	}

	private void Init()
	{
		if ( m_Init )
			return;

		m_Init = true;

		m_UIIcon	= transform.Find( "pop" ).Find( "icon" ).GetComponent<UISprite>();
		m_UIPlus	= m_UIIcon.transform.Find( "plus" ).GetComponent<UILabel>();
		m_UILevel	= m_UIIcon.transform.Find( "level" ).GetComponent<UILabel>();
		m_UIName	= transform.Find( "pop" ).Find( "name" ).GetComponent<UILabel>();
		m_UIGrade	= transform.Find( "pop" ).Find( "grade" ).GetComponent<UILabel>();
		m_Option	= transform.Find( "pop" ).Find( "option" ).GetComponent<info_soul_option>();
	}
}

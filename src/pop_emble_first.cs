/*
 * Entry popup for one emblem. Init must run first: it caches this popup's widgets, finds the
 * decomposition, level-up and super-up popups under the given pop_nacklace, and initializes each
 * of them with it. Open shows this popup, hides the three sub-popups, stores the kind, level and
 * count, and fills the icon, level, count and title. It then either forwards at once to
 * decomposition or super-up, or leaves the level-up button showing. Each OnClick handler opens one
 * sub-popup with the stored values and hides this popup.
 */
using UnityEngine;
using System.Text;

public class pop_emble_first : MonoBehaviour
{

	private pop_nacklace m_POPNacklace;
	private motion_pop m_Motion;
	private pop_emble_decomposition m_POPDecomposition;
	private pop_emble_levelup m_POPLevelUP;
	private pop_emble_superup m_POPSuperUP;

	private UISprite m_UIIcon;
	private UILabel m_UILevel;
	private UILabel m_UICount;
	private UILabel m_UITitle;
	private UISprite m_UIButtonSuper;
	private UISprite m_UIButtonLevelUP;

	private int m_Level;
	private int m_Count;
	private DEF_Balancing_Emble.HONOR_EMBLE m_Sort;

	private StringBuilder m_TempStr = new StringBuilder();

	public void Open( DEF_Balancing_Emble.HONOR_EMBLE nSort, int nLevel, int nCount ) 
	{
		this.gameObject.SetActive(true);
		m_Motion.Play();
		m_POPDecomposition.gameObject.SetActive(false);
		m_POPLevelUP.gameObject.SetActive(false);
		m_POPSuperUP.gameObject.SetActive(false);

		m_Sort = nSort;
		m_Level = nLevel;
		m_Count = nCount;

		m_UIIcon.spriteName = DEF_Balancing_Emble.getSpriteEmble( nSort, nLevel );

		// The shared builder is cleared first so text from an earlier Open is not kept; levels are
		// zero-based, so nLevel 4 is shown as "LV.5".
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append((nLevel+1).ToString());
		m_UILevel.text = m_TempStr.ToString();
		m_UICount.text = nCount.ToString();
		// The title array is indexed by the enum's integer value, so the enum order has to match
		// the array order.
		m_UITitle.text = GLOBAL.HONOR_EMBLE[(int)m_Sort];

		// At level index 59 (shown as LV.60) this popup does not stay open: if the first value
		// from EmbleNacklace(nSort) is at least 99 it goes to decomposition, otherwise to
		// super-up.
		if( m_Level == 59)
		{
			if( DEF_Balancing_Emble.EmbleNacklace(nSort)[0] >= 99 )
			{
				OnClick_Decomposition();
			}
			else
			{
				OnClick_SuperUP();
			}
		}
		else
		{
			// Below that level, a count of exactly 1 goes straight to decomposition; any other
			// count hides the super button and shows the level-up button.
			if( nCount == 1 )
			{
				OnClick_Decomposition();
			}
			else
			{
				m_UIButtonSuper.gameObject.SetActive( false );
				m_UIButtonLevelUP.gameObject.SetActive( true );
			}
		}
	}
	//버튼===============================================
	public void OnClick_LevelUP()
	{
		// Level-up gets no count, because it only needs the kind and level to price and perform
		// one step.
		m_POPLevelUP.Open( m_Sort, m_Level );
		this.gameObject.SetActive(false);
	}
	public void OnClick_SuperUP()
	{
		m_POPSuperUP.Open( m_Sort, m_Level, m_Count );
		this.gameObject.SetActive(false);
	}
	public void OnClick_Decomposition()
	{
		m_POPDecomposition.Open( m_Sort, m_Level, m_Count );
		this.gameObject.SetActive(false);
	}
	public void OnClick_Close()
	{
		this.gameObject.SetActive(false);
	}
	public void Init( pop_nacklace nPOPNacklace )
	{
		m_POPNacklace = nPOPNacklace;
		m_Motion = this.transform.GetComponent<motion_pop>();
		m_UIIcon = this.transform.Find("icon").GetComponent<UISprite>();
		m_UILevel = this.transform.Find("level").GetComponent<UILabel>();
		m_UICount = this.transform.Find("count").GetComponent<UILabel>();
		m_UITitle = this.transform.Find("title").GetComponent<UILabel>();
		m_UIButtonSuper = this.transform.Find("button_superup").GetComponent<UISprite>();
		m_UIButtonLevelUP = this.transform.Find("button_levelup").GetComponent<UISprite>();

		// The sub-popups are children of pop_nacklace rather than of this popup, so the lookups go
		// through its transform.
		m_POPDecomposition = nPOPNacklace.transform.Find("pop_emble_decomposition").GetComponent<pop_emble_decomposition>();
		m_POPDecomposition.Init( nPOPNacklace );
		m_POPLevelUP = nPOPNacklace.transform.Find("pop_emble_levelup").GetComponent<pop_emble_levelup>();
		m_POPLevelUP.Init( nPOPNacklace );
		m_POPSuperUP = nPOPNacklace.transform.Find("pop_emble_superup").GetComponent<pop_emble_superup>();
		m_POPSuperUP.Init( nPOPNacklace );
	}
}

/*
 * Confirmation popup that raises an emblem by one level for cash. Init links the widgets, the
 * shared alert popup found from "UI Root", and the owning pop_nacklace. Open shows the current and
 * next level and the cost from getHonorEmbleLevelUPCash. OnClick_LevelUP either shows a low-cash
 * alert or charges the cost, merges the emblems, saves, and hands control back to pop_nacklace.
 * While the popup is active, FixedUpdate closes it on the back key.
 */
using UnityEngine;
using System.Text;

public class pop_emble_levelup : MonoBehaviour {

	private int m_Level;       //레벨
	private int m_Cash;        //캐시

	private DEF_Balancing_Emble.HONOR_EMBLE m_Sort;  //종류

	private motion_pop m_POP;
	private pop_nacklace m_POPEmble;
	private pop m_POPAlert;
	
	private UILabel m_UITitle;          //타이틀
	private UISprite m_UIIconBefore;    //이전레벨 스프라이트
	private UILabel m_UIIconLevelBefore;//이전레벨 라벨
	private UISprite m_UIIconAfter;     //다음레벨 스프라이트
	private UILabel m_UIIconLevelAfter; //다음레벨 라벨

	private UILabel m_UINeedCash;       //필요한거

	public pop_emble_leveup_effect m_POPEffect;

	private StringBuilder m_TempStr = new StringBuilder();

	public void Open( DEF_Balancing_Emble.HONOR_EMBLE nSort, int nLevel ) 
	{
		m_POP.Play();
		m_Level = nLevel;
		m_Sort = nSort;
		m_UITitle.text = GLOBAL.HONOR_EMBLE[(int)m_Sort];

		// Before and after icons use nLevel and nLevel+1, and the labels add one more: nLevel 4
		// shows LV.5 then LV.6.
		m_UIIconBefore.spriteName = DEF_Balancing_Emble.getSpriteEmble( nSort, nLevel );
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( "LV." );
		m_TempStr.Append( (nLevel+1).ToString() );
		m_UIIconLevelBefore.text = m_TempStr.ToString();

		m_UIIconAfter.spriteName = DEF_Balancing_Emble.getSpriteEmble( nSort, nLevel+1 );
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( "LV." );
		m_TempStr.Append( (nLevel+2).ToString() );
		m_UIIconLevelAfter.text = m_TempStr.ToString();

		// The cost is kept in m_Cash so the click handler charges exactly the amount shown.
		m_Cash = DEF_Balancing_Emble.getHonorEmbleLevelUPCash( nLevel );
		m_UINeedCash.text = m_Cash.ToString();
	}
	public void OnClick_LevelUP()
	{
		if( DEF.Cash >= m_Cash )
		{
			// UseCash receives the negated cost.
			DEF.UseCash( -m_Cash );
			
			// Two emblems of the current level are removed and one of the next level is added, so
			// a level-up consumes two emblems.
			DEF_Balancing_Emble.EmbleNacklaceREMOVE( m_Sort, m_Level );
			DEF_Balancing_Emble.EmbleNacklaceREMOVE( m_Sort, m_Level );
			DEF_Balancing_Emble.EmbleNacklaceADD( m_Sort, m_Level+1 );
			// Progress is saved before the popup closes and the list refreshes.
			DEF.SAVE();
			DEF.SAVE_DEVICE();
			
			this.gameObject.SetActive(false);
			m_POPEmble.RefreshHaveItem( false );
			// The effect gets the new level index, m_Level+1.
			m_POPEmble.StartEffect( m_Level+1 );
		}
		else
		{
			m_POPAlert.Open("alert_less_cash");
		}
	}

	public void Init( pop_nacklace nPOPEmble )
	{
		m_POPEmble = nPOPEmble;
		
		m_POP = this.transform.GetComponent<motion_pop>();
		
		m_POPAlert = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		m_UITitle = this.transform.Find("title").GetComponent<UILabel>();
		m_UIIconBefore = this.transform.Find("icon_before").GetComponent<UISprite>();
		m_UIIconLevelBefore = m_UIIconBefore.transform.Find("level").GetComponent<UILabel>();
		m_UIIconAfter = this.transform.Find("icon_after").GetComponent<UISprite>();
		m_UIIconLevelAfter = m_UIIconAfter.transform.Find("level").GetComponent<UILabel>();
		m_UINeedCash = this.transform.Find("button").Find("cash").GetComponent<UILabel>();
	}

	private void FixedUpdate()
	{
		// The global back-key flag is reset here so the same press is not handled again elsewhere.
		if (DEF.gBACKKEY == true)
		{
			DEF.gBACKKEY = false;
			m_POP.OnClick_Close();
		}
	}
}

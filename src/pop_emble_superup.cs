/*
 * Popup that turns ten emblems of one kind and level into one emblem at level 99, for 50000 cash
 * and one emble ticket. Init links the widgets, the shared alert popup and the owning
 * pop_nacklace. Open shows the title, a tip, the current icon and the level-100 icon, and colours
 * the count label red when fewer than ten are held. OnClick_SUPER checks cash, then ticket, then
 * count, and shows the alert for the first check that fails. If all pass, it spends the cash and
 * ticket, swaps the emblems, saves, hides itself and refreshes pop_nacklace.
 */
using UnityEngine;
using System.Text;

public class pop_emble_superup : MonoBehaviour {

	private pop m_POPAlert;

	private pop_nacklace m_POPNacklace;
	private motion_pop m_Motion;
	private UILabel m_UITitle;
	private UILabel m_UITip;
	private UISprite m_UIIconBefore;     //이전레벨 스프라이트
	private UILabel m_UIIconBeforeCount; //이전레벨 라벨
	private UISprite m_UIIconAfter;      //다음레벨 스프라이트

	private int m_Level;
	private int m_Count;
	private DEF_Balancing_Emble.HONOR_EMBLE m_Sort;
	private StringBuilder m_TempStr = new StringBuilder();

	public void Open( DEF_Balancing_Emble.HONOR_EMBLE nSort, int nLevel, int nCount ) 
	{
		this.gameObject.SetActive(true);
		m_Motion.Play();
		m_Level = nLevel;
		m_Sort = nSort;
		m_Count = nCount;
		m_UITitle.text = GLOBAL.HONOR_EMBLE[(int)m_Sort];
		// These three kinds put 100 into the tip's [P] placeholder; every other kind puts 500.
		if( nSort == DEF_Balancing_Emble.HONOR_EMBLE.EMBLE ||
		    nSort == DEF_Balancing_Emble.HONOR_EMBLE.KNIGHTSOUL_COUNT ||
		    nSort == DEF_Balancing_Emble.HONOR_EMBLE.KNIGHTSOUL_SPEED 
		    )
		{
			m_UITip.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.WORD_SUPERUP_EMBLE_TIP ).Replace("[P]","100");
		}
		else
		{
			m_UITip.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.WORD_SUPERUP_EMBLE_TIP ).Replace("[P]","500");
		}

		m_UIIconBefore.spriteName = DEF_Balancing_Emble.getSpriteEmble( nSort, nLevel );
		m_UIIconAfter.spriteName = DEF_Balancing_Emble.getSpriteEmble( nSort, 100 );

		// The red colour warns of the same fewer-than-ten rule that OnClick_SUPER enforces.
		if( nCount < 10 )
		{
			m_UIIconBeforeCount.color = UG.COLOR(255,0,0);
		}
		else
		{
			m_UIIconBeforeCount.color = UG.COLOR(255,255,255);
		}
	}
	public void OnClick_Close()
	{
		this.gameObject.SetActive(false);
	}
	public void OnClick_SUPER()
	{
		if( DEF.Cash < 50000 )
		{
			m_POPAlert.Open("alert_less_cash");
		}
		else
		{
			if( DEF.EMBLE_TICKET < 1 )
			{
				// The [I] placeholder is filled with entry 8 of GLOBAL.RANKING_ITEM_NAME_VIP.
				m_POPAlert.OpenByString( GLOBAL.GetStringGlobal( GLOBAL.TAG.ALERT_NEED_EMBLETICKET ).Replace( "[I]", GLOBAL.RANKING_ITEM_NAME_VIP[8] ) );
			}
			else
			{
				// m_Count is the count passed to Open and is not re-read here.
				if( m_Count < 10 )
				{
					m_POPAlert.OpenByString( GLOBAL.GetStringGlobal( GLOBAL.TAG.ALERT_NEED_EMBLEHONOR_10 )  );
				}
				else
				{
					DEF.EMBLE_TICKET--;
					DEF.UseCash( -50000 ) ;

					// Ten emblems are removed at the current level and a single one is added at
					// level 99.
					for( int i = 0 ; i < 10 ; i++ )
					{
						DEF_Balancing_Emble.EmbleNacklaceREMOVE( m_Sort, m_Level );
					}
					DEF_Balancing_Emble.EmbleNacklaceADD( m_Sort, 99 );

					DEF.SAVE();
					DEF.SAVE_DEVICE();

					this.gameObject.SetActive(false);
					m_POPNacklace.RefreshHaveItem( false );

				}
			}
		}
	}

	public void Init( pop_nacklace nPOPNacklace )
	{
		m_POPNacklace = nPOPNacklace;
		m_Motion = this.transform.GetComponent<motion_pop>();

		m_POPAlert = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_UITitle = this.transform.Find("title").GetComponent<UILabel>();
		m_UITip = this.transform.Find("tip").GetComponent<UILabel>();
		m_UIIconBefore = this.transform.Find("icon_before").GetComponent<UISprite>();
		m_UIIconAfter = this.transform.Find("icon_after").GetComponent<UISprite>();
		m_UIIconBeforeCount = m_UIIconBefore.transform.Find("count").GetComponent<UILabel>();
	}
}

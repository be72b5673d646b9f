/*
 * Runs the upgrade tab page. Init clones the template scroll item once for each DEF.gHeroUpgrade
 * entry and makes 14 gauge segments, then hides both templates. Init must run before the other
 * methods. RefreshScroll updates the first four items and RefreshScrollTutorial the rest.
 * RefreshAccesory lights gauge segments and the tutorial arrow. The level-step buttons scale the
 * shared DEF.gEmbleUPStep by ten and relabel it.
 */
using UnityEngine;
using System.Text;
 
public class in_page_upgrade : MonoBehaviour 
{
	public const int SETTING_OPEN_LEVEL = 100000;
	
	// 스크롤부분
	private UIScrollView 				m_UIScroll;
	// 아이템 정렬부분
	private UIGrid 						m_UIGrid;
	// 아이템
	private scroll_item_upgrade[] 		m_UIItem;
	
	
	
	// 파츠
	Vector3 						m_TempVec;
	
	private UISprite[]				m_UIGage;
	private UISprite				m_AccesoryArrow;
	
	private UILabel					m_UISettingLevelStep;
	
	
	private StringBuilder m_TempStr = new StringBuilder();
	////////////////////////
	// 함수
	////////////////////////
	
	// 파츠갱신
	public void RefreshAccesory( int nCount )
	{
		for( int i = 0 ; i < m_UIGage.Length;i++ )
		{
			m_UIGage[i].gameObject.SetActive( false );
		}
		// nCount must be between 0 and 14, the size of the segment array.
		for( int i = 0 ; i < nCount;i++ )
		{
			m_UIGage[i].gameObject.SetActive( true );
		}
		
		m_AccesoryArrow.gameObject.SetActive(false);
		// The arrow is shown only at tutorial talk box step 2 with event at least 8.
		if( DEF.gTutorialTalkBox == 2 && DEF.Event >= 8  )
		m_AccesoryArrow.gameObject.SetActive(true);
	}
	
	// 필드갱신
	public void RefreshScroll()
	{
		for( int i = 0 ; i < m_UIItem.Length ; i++ )
		{
			// Only items 0 to 3 are refreshed here; RefreshScrollTutorial covers index 4 onward.
			if( i < 4 )
				m_UIItem[i].Refresh();		
		}
	}
	public void RefreshScrollTutorial()
	{
		for( int i = 0 ; i < m_UIItem.Length ; i++ )
		{
			if( i >= 4 )
				m_UIItem[i].Refresh();		
		}
	}
	
	// 불러오기
	public void Load()
	{
		for( int i = 0 ; i < m_UIItem.Length ; i++ )
		{
			// 인아이템 로드
			m_UIItem[i].Init(i , this);
		}
	}
	
	// 튜토리얼 상자고정
	public void Tutorial_SetScroll( int nPosy )
	{
		
		// Resetting first makes the final position depend only on nPosy, not on earlier scrolling.
		m_TempVec.Set(0,nPosy,0);

		m_UIScroll.ResetPosition();
		m_UIScroll.MoveRelative(m_TempVec);
		
	}
	
	
	public void OnClick_OnClick_LevelStepUP()
	{
		// Multiplying by ten stops once the step reaches 100,000,000,000, so starting from 1 the
		// step rises no higher than that.
		if( DEF.gEmbleUPStep < 100000000000 )
		{
			DEF.gEmbleUPStep *= 10;
			RefreshLevelStep();
		}
	}
	public void OnClick_OnClick_LevelStepDown()
	{
		// Dividing stops below 10: 10 becomes 1, and 1 stays 1.
		if( DEF.gEmbleUPStep >= 10 )
		{
			DEF.gEmbleUPStep /= 10;
			RefreshLevelStep();
		}
	}
	public void RefreshLevelStep()
	{
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("+ LV.");
		m_TempStr.Append(DEF.gEmbleUPStep.ToString());
		m_UISettingLevelStep.text = m_TempStr.ToString();
	}
	
	// 초기화 아이템 로딩
	public void Init() 
	{
		this.gameObject.SetActive(true);
		
		// 스크롤부분!! 불러오기
		m_UIScroll 		= this.transform.Find("Scroll View").GetComponent<UIScrollView>();
		m_UIGrid   		= m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();
		
		// 인아이템 복제 
		m_UIItem 		= new scroll_item_upgrade[ DEF.gHeroUpgrade.Length ];
		
		scroll_item_upgrade temp_Item = m_UIGrid.transform.Find("item").GetComponent<scroll_item_upgrade>();
		
		for( int i = 0 ; i < m_UIItem.Length ; i++ )
		{
			// Each clone starts at the template position under the same parent. Setting parent
			// keeps the world transform, so the local scale is reset to 1.
			m_UIItem[i] = (scroll_item_upgrade)GameObject.Instantiate(temp_Item,temp_Item.transform.position,Quaternion.identity);
			m_UIItem[i].transform.parent = temp_Item.transform.parent;
			m_UIItem[i].transform.localScale = new Vector3(1,1,1);
			
			m_UIItem[i].gameObject.SetActive(true);
			
			m_UIItem[i].Init( i , this);// 초기화 연결
		}
		
		// The template is hidden after cloning so that only the clones show in the grid.
		temp_Item.gameObject.SetActive(false);
		
		
		
		m_AccesoryArrow = m_UIScroll.transform.Find("accesory").Find("arrow").GetComponent<UISprite>();
		
		m_UIGage = new UISprite[ 14 ];
		UISprite temp_Gage = m_UIScroll.transform.Find("accesory").Find("gage").Find("gage").GetComponent<UISprite>();
		for( int i = 0 ; i < m_UIGage.Length ; i++ )
		{
			m_UIGage[i] = (UISprite)GameObject.Instantiate(temp_Gage,temp_Gage.transform.position,Quaternion.identity);
			m_UIGage[i].transform.parent = temp_Gage.transform.parent;
			m_UIGage[i].transform.localScale = new Vector3(1,1,1);
			
			m_UIGage[i].gameObject.SetActive(true);
			
			// Segments are spaced 8.1 apart from x = -52, so segment 13 sits at x = 53.3.
			m_TempVec.Set( - 52 + i * 8.1f , 0 ,0);
			m_UIGage[i].transform.localPosition = m_TempVec;
			
		}
		
		temp_Gage.gameObject.SetActive(false);
		
		m_UISettingLevelStep = m_UIScroll.transform.Find("setting").Find("title").GetComponent<UILabel>();
	}
}

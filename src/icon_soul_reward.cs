/*
 * Shows a reward icon and returns the text to show beside it. Init must find the child sprites
 * first. Refresh hides every item sprite and then shows the one for the given SORT. It returns
 * nSortInfo as text for the kinds it handles and "error" for the rest.
 */
using UnityEngine;
using System.Text;

public class icon_soul_reward : MonoBehaviour 
{	
	public enum SORT {
		CASH             = 0,
		SOUL             = 1, // 소울은 갯수만 쓰면된다.
		RUBY             = 2, // 소울이 쓰면된다.
		BASE			 = 3,	
		PLUS			 = 4,
		PLUS_BLESS		 = 5,
		RING			 = 6, // 반지는 반지정보값이 들어가야 한다.
		WEAPON			 = 7,
	}
	
	// 상자
	private UISprite m_UICash;
	private UISprite m_UISoul;
	private UISprite m_UIRuby;
	private UISprite m_UIBase;
	private UISprite m_UIPlus;
	private UISprite m_UIRing;
	private UISprite m_UIRingBack;
	private UISprite m_UIArmor;

	private StringBuilder m_TempStr = new StringBuilder();


	// 갱신
	public string Refresh( SORT nSort , int nSortInfo ) 
	{
		// m_UIRingBack is a child of m_UIRing, so it is hidden along with it.
		m_UICash.gameObject.SetActive(false);
		m_UISoul.gameObject.SetActive(false);
		m_UIRuby.gameObject.SetActive(false);
		m_UIBase.gameObject.SetActive(false);
		m_UIPlus.gameObject.SetActive(false);
		m_UIRing.gameObject.SetActive(false);
		m_UIArmor.gameObject.SetActive(false);
		
		// CASH through PLUS_BLESS show their sprite and return the count, for example SOUL with 30
		// returns "30". PLUS and PLUS_BLESS share one sprite and differ only in sprite name.
		if( nSort == SORT.CASH )
		{
			m_UICash.gameObject.SetActive(true);
			return nSortInfo.ToString();
		}
		else if( nSort == SORT.SOUL )
		{
			m_UISoul.gameObject.SetActive(true);
			return nSortInfo.ToString();
		}
		else if( nSort == SORT.RUBY )
		{
			m_UIRuby.gameObject.SetActive(true);
			return nSortInfo.ToString();
		}
		else if( nSort == SORT.BASE )
		{
			m_UIBase.gameObject.SetActive(true);
			return nSortInfo.ToString();
		}
		else if( nSort == SORT.PLUS )
		{
			m_UIPlus.gameObject.SetActive(true);
			m_UIPlus.spriteName = "soul_item_weapon";
			return nSortInfo.ToString();
		}
		else if( nSort == SORT.PLUS_BLESS )
		{
			m_UIPlus.gameObject.SetActive(true);
			m_UIPlus.spriteName = "soul_item_weapon2";
			return nSortInfo.ToString();
		}
		
		
		
		// nSortInfo 는 여기까지 성공 그외는 실패
		
		return "error";
	}

	public void Init()
	{
		m_UICash = this.transform.Find("item_cash").GetComponent<UISprite>();
		m_UISoul = this.transform.Find("item_soul").GetComponent<UISprite>();
		m_UIRuby = this.transform.Find("item_ruby").GetComponent<UISprite>();
		m_UIBase = this.transform.Find("item_base").GetComponent<UISprite>();
		m_UIPlus = this.transform.Find("item_plus").GetComponent<UISprite>();
		m_UIRing = this.transform.Find("item_ring").GetComponent<UISprite>();
		m_UIRingBack = m_UIRing.transform.Find("back").GetComponent<UISprite>();
		m_UIArmor = this.transform.Find("item_weapon").GetComponent<UISprite>();
		
		
	}
}

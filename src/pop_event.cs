/*
 * Container popup that hosts many event sub-popups found as its children. Init must run before any
 * other call: it finds the field and shop pages under "UI Root"/screen_game, finds each child
 * popup, initializes most of them, and caches the network overlay. Each Open method activates this
 * container and opens one child. OnClick_Close hides the container together with every sub-popup,
 * so the next Open shows only the child it opens. Refresh and RefreshMonthTime pass updates on to
 * the children that need them.
 */
using UnityEngine;

public class pop_event : MonoBehaviour {

	public static string EVENT_NAME = "20190130_NEWYEAR";

	private page_field m_PageField;
	private page_shop m_PageShop;

	private pop_newuser_ring m_POPEventRing;
	private pop_newuser_ring_lv2 m_POPEventRingLv2;
	private pop_event_month m_POPEventMonth;
	private pop_event_three m_POPEventThree;
	private pop_event_shop m_POPEventShop;
	private pop_event_skill_free m_POPEventSkillVIP;
	private pop_newuser_pet m_POPEventPet;
	private pop_newuser_pet_superstone m_POPEventPetStone;
	private pop_event_costume m_POPEventCostume;
	private pop_event_alphabet m_POPEventAlphabet;
	private pop_event_sweet m_POPEventSweet;

	private pop_event_alphabet_big m_POPAlphabetEventBig;
	private pop_event_alphabet_small m_POPAlphabetEventSmall;

	private GameObject m_UINetwork;

	public void OpenEventMonth() 
	{
		this.gameObject.SetActive(true);		
		m_POPEventMonth.Open();	
	}

	public void Open_NewYearEvent() 
	{
		this.gameObject.SetActive(true);		
		m_POPEventThree.Open();	
	}

	public void Open_EventShop() 
	{
		this.gameObject.SetActive (true);
		m_POPEventShop.Open ();
	}

	public void Open_Skill_VIP() 
	{
		this.gameObject.SetActive (true);
		m_POPEventSkillVIP.Open ();
	}

	/// <summary>
	/// This closes all event popups first, then goes to the shop in order: the field page's shop
	/// button, shop tab 3, then the video VIP entry.
	/// </summary>
	public void OnClick_Event_to_Video_VIP() 
	{
		OnClick_Close ();
		m_PageField.OnClick_GoShop ();
		m_PageShop.OnClick_Tap_3 ();
		m_PageShop.OnClick_Video_VIP ();
	}

	/// <summary>
	/// The costume buttons open the costume popup with fixed indices 31 to 34 and a true flag, and
	/// hide pop_event_three behind it.
	/// </summary>
	public void OnClick_Open_Event_Santa_Costume()
	{
		this.gameObject.SetActive(true);		
		m_POPEventCostume.Open(31, true);	
		m_POPEventThree.gameObject.SetActive(false);		
	}

	public void OnClick_Open_Event_NewYear_Costume()
	{
		this.gameObject.SetActive(true);		
		m_POPEventCostume.Open(32, true);	
		m_POPEventThree.gameObject.SetActive(false);		
	}

	public void OnClick_Open_Event_Robot_Costume()
	{
		this.gameObject.SetActive(true);		
		m_POPEventCostume.Open(33, true);	
		m_POPEventThree.gameObject.SetActive(false);		
	}

	public void OnClick_Open_Event_Iron_Costume()
	{
		this.gameObject.SetActive(true);		
		m_POPEventCostume.Open(34, true);	
		m_POPEventThree.gameObject.SetActive(false);		
	}

	/// <summary>
	/// Returns false and does nothing if the costume popup is already active, so the caller can
	/// tell whether it opened. It passes false where the button handlers pass true.
	/// </summary>
	public bool Open_Event_Costume( int nIndex ) 
	{
		if( m_POPEventCostume.gameObject.activeSelf == false )
		{
			this.gameObject.SetActive(true);		
			m_POPEventCostume.Open(nIndex, false);
			return true;
		}
		return false;
	}

	public void Open_Event_Alphabet()
	{
		this.gameObject.SetActive(true);
		m_POPEventAlphabet.Open();
	}

	public void Open_Event_Sweet()
	{
		this.gameObject.SetActive(true);
		m_POPEventSweet.Open();
	}


	public void OpenEventRing()
	{
		this.gameObject.SetActive(true);		
		m_POPEventRing.Open();	
	}

	public void OpenEventRingLv2()
	{
		this.gameObject.SetActive(true);		
		m_POPEventRingLv2.Open();	
	}

	public void OpenEventPet()
	{
		this.gameObject.SetActive(true);		
		m_POPEventPet.Open();	
	}

	public void OpenEventPetSuperStone()
	{
		this.gameObject.SetActive(true);		
		m_POPEventPetStone.Open();	
	}

	/// <summary>
	/// The container and every sub-popup field are deactivated here.
	/// </summary>
	public void OnClick_Close()
	{
		this.gameObject.SetActive(false);
		m_POPEventThree.gameObject.SetActive(false);		
		m_POPEventMonth.gameObject.SetActive(false);		
		m_POPEventRing.gameObject.SetActive(false);		
		m_POPEventRingLv2.gameObject.SetActive(false);		
		m_POPEventShop.gameObject.SetActive(false);		
		m_POPEventSkillVIP.gameObject.SetActive(false);		
		m_POPEventPet.gameObject.SetActive(false);		
		m_POPEventPetStone.gameObject.SetActive(false);		
		m_POPEventCostume.gameObject.SetActive(false);		
		m_POPEventAlphabet.gameObject.SetActive(false);		
		m_POPEventSweet.gameObject.SetActive(false);		
		m_POPAlphabetEventBig.gameObject.SetActive(false);
		m_POPAlphabetEventSmall.gameObject.SetActive(false);
	}

	/// <summary>
	/// The network overlay is shown and hidden separately from the container and its children.
	/// </summary>
	public void StartNetwork()
	{
		m_UINetwork.gameObject.SetActive(true);
	}

	public void OnClick_Close_Network()
	{
		m_UINetwork.gameObject.SetActive(false);
	}

	/// <summary>
	/// Unlike the Open methods above, the two package methods only forward to their popups and do
	/// not activate the container.
	/// </summary>
	public void OpenPurchaseBigPackage( pop_event_alphabet_big.EVENT nEvent,
	                                   bool nLevelUP, bool nCash, bool nSoul, bool nRuby )
	{
		m_POPAlphabetEventBig.Open( nEvent, nLevelUP, nCash, nSoul, nRuby );
	}

	public void OpenPurchaseSmallPackage( pop_event_alphabet_small.SORT nSort,
	                                     pop_event_alphabet_small.EVENT nEvent, 
	                                     int nDouble)
	{
		m_POPAlphabetEventSmall.Open( nSort, nEvent, nDouble );
	}

	/// <summary>
	/// Only one child is refreshed: if the alphabet popup is active it wins, and the sweet popup is
	/// refreshed only when alphabet is inactive.
	/// </summary>
	public void Refresh()
	{
		if( m_POPEventAlphabet.gameObject.activeSelf == true )
		{
			m_POPEventAlphabet.Refresh();
		}
		else if( m_POPEventSweet.gameObject.activeSelf == true)
		{
			m_POPEventSweet.Refresh();
		}
	}

	/// <summary>
	/// The two ring popups are only looked up. The others get Init, and most of them receive this
	/// container as a back-reference.
	/// </summary>
	public void Init()
	{
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_PageShop = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>();

		m_POPEventRing = this.transform.Find("pop_newuser_ring").GetComponent<pop_newuser_ring>();
		m_POPEventRingLv2 = this.transform.Find("pop_newuser_ring_lv2").GetComponent<pop_newuser_ring_lv2>();

		m_POPEventMonth = this.transform.Find("pop_event_month").GetComponent<pop_event_month>();
		m_POPEventMonth.Init();

		m_POPEventThree = this.transform.Find("pop_event_three").GetComponent<pop_event_three>();
		m_POPEventThree.Init();

		m_POPEventShop = this.transform.Find("pop_event_shop").GetComponent<pop_event_shop>();
		m_POPEventShop.Init (this);

		m_POPEventSkillVIP = this.transform.Find("pop_event_skill_free").GetComponent<pop_event_skill_free>();
		m_POPEventSkillVIP.Init (this);

		m_POPEventPet = this.transform.Find("pop_newuser_pet").GetComponent<pop_newuser_pet>();
		m_POPEventPet.Init( this );

		m_POPEventPetStone = this.transform.Find("pop_newuser_pet_superstone").GetComponent<pop_newuser_pet_superstone>();
		m_POPEventPetStone.Init( this );

		m_POPEventCostume = this.transform.Find("pop_event_costume").GetComponent<pop_event_costume>();
		m_POPEventCostume.Init(this);

		m_POPEventAlphabet = this.transform.Find("pop_event_alphabet").GetComponent<pop_event_alphabet>();
		m_POPEventAlphabet.Init(this);

		m_POPEventSweet = this.transform.Find("pop_event_sweet").GetComponent<pop_event_sweet>();
		m_POPEventSweet.Init(this);

		m_POPAlphabetEventBig = this.transform.Find("pop_event_alphabet_big").GetComponent<pop_event_alphabet_big>();
		m_POPAlphabetEventBig.Init( this );
		m_POPAlphabetEventSmall = this.transform.Find("pop_event_alphabet_small").GetComponent<pop_event_alphabet_small>();
		m_POPAlphabetEventSmall.Init( this );


		m_UINetwork= this.transform.Find("network").gameObject;

		// Only these three children are hidden at startup; the other children keep the active
		// state they have in the scene.
		m_POPEventMonth.gameObject.SetActive(false);
		m_POPEventShop.gameObject.SetActive(false);
		m_POPEventSkillVIP.gameObject.SetActive(false);
	}

	/// <summary>
	/// These three calls run whether or not their popups are currently active.
	/// </summary>
	public void RefreshMonthTime()
	{
		m_POPEventMonth.SetTimeState( false );
		m_POPEventShop.UpdateRewardCount();
		m_POPEventSweet.UpdateOutSide();
	}
	
}

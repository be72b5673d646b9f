/*
 * Shows a one-off purchase popup for a single cash, soul or ruby package and grants its reward
 * after the purchase succeeds. Init, called with the parent event popup, looks up the child
 * widgets, and must run before Open, which reads them. Open picks the multiplier text and prices,
 * shows only the chosen package and stores its reward. OnClick_Buy starts the store purchase.
 * FixedUpdate then polls the static gSuccess flag, grants and records the reward, saves, and
 * clears the flag. OnClick_Result hides the result popup and tells the parent to refresh.
 */
using UnityEngine;

public class pop_event_alphabet_small : MonoBehaviour
{
	public enum SORT
	{
		CASH,
		SOUL,
		RUBY
	}

	public enum EVENT
	{
		SWEET,
		SWEET_NEW_GEM_4,
		SWEET_NEW_SOUL_5,
		SWEET_NEW_RUBY_6,
		SWEET_NEW_GEM_10,
		SWEET_NEW_SOUL_11,
		SWEET_NEW_RUBY_12,
	}

	private SORT			  m_Sort = SORT.CASH;
	private EVENT			  m_Event = EVENT.SWEET;

	/// <summary>
	/// Multiplier passed to Open. It picks both the price labels and the purchase product in
	/// OnClick_Buy.
	/// </summary>
	private int				  m_Double;

	private pop_event m_POPEvent;
	private motion_pop        m_POPResult;

	private UISprite		  m_UIPackageCash;
	private UISprite		  m_UIPackageSoul;
	private UISprite		  m_UIPackageRuby;

	private UILabel           m_UILevel;
	private UILabel           m_UIShowCash;
	private UILabel           m_UIShowSoul;
	private UILabel           m_UIShowRuby;

	private UILabel           m_UIResultCash;
	private UILabel           m_UIResultSoul;
	private UILabel           m_UIResultRuby;

	private UILabel           m_UITextPriceBefore;
	private UILabel           m_UITextPrice;

	/// <summary>
	/// Reset in Open so that only the reward of the chosen sort is non-zero.
	/// </summary>
	private int				  m_RewardCash = 0;
	private int				  m_RewardSoul = 0;
	private int				  m_RewardRuby = 0;

	/// <summary>
	/// Set by Open to 0, 1 or 2 for cash, soul or ruby.
	/// </summary>
	public static int gPackage;
	/// <summary>
	/// Static, so it is shared by every instance. FixedUpdate clears it after granting, so each
	/// success pays out once.
	/// </summary>
	public static bool gSuccess = false;
	public static string gLog = string.Empty;

	public void Open(SORT nSort, EVENT nEvent, int nDouble)
	{
		m_Sort = nSort;
		m_Event = nEvent;

		gameObject.SetActive(true);
		m_UIPackageCash.gameObject.SetActive(false);
		m_UIPackageSoul.gameObject.SetActive(false);
		m_UIPackageRuby.gameObject.SetActive(false);

		m_UIResultCash.gameObject.SetActive(false);
		m_UIResultSoul.gameObject.SetActive(false);
		m_UIResultRuby.gameObject.SetActive(false);

		m_RewardCash = 0;
		m_RewardSoul = 0;
		m_RewardRuby = 0;

		m_Double = nDouble;

		// Only 3 gets the x3 texts. Any other value shows x5, while the reward below still
		// multiplies by the raw nDouble.
		if (nDouble == 3)
		{
			gLog = "x3";
			m_UILevel.text = "x3";
			m_UITextPriceBefore.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_PRICE_99000);
			m_UITextPrice.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_PRICE_33000);
		}
		else
		{
			gLog = "x5";
			m_UILevel.text = "x5";
			m_UITextPriceBefore.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_PRICE_150000);
			m_UITextPrice.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.WORD_PRICE_49900); 
		}

		// Turns on only the package sprite and result label for this sort. FixedUpdate later uses
		// that result label to decide what to grant. For example, CASH with nDouble 3 gives 40000
		// * 3 = 120000.
		if (nSort == SORT.CASH)
		{
			gPackage = 0;
			m_UIPackageCash.gameObject.SetActive(true);
			m_UIResultCash.gameObject.SetActive(true);
			m_RewardCash = 40000 * nDouble;
			m_UIResultCash.text = m_RewardCash.ToString();
			m_UIShowCash.text = m_RewardCash.ToString();
		}
		else if(nSort == SORT.SOUL)
		{
			gPackage = 1;
			m_UIPackageSoul.gameObject.SetActive(true);
			m_UIResultSoul.gameObject.SetActive(true);
			m_RewardSoul = 20000 * nDouble;
			m_UIResultSoul.text = m_RewardSoul.ToString();
			m_UIShowSoul.text = m_RewardSoul.ToString();
		}
		else if (nSort == SORT.RUBY)
		{
			gPackage = 2;
			m_UIPackageRuby.gameObject.SetActive(true);
			m_UIResultRuby.gameObject.SetActive(true);
			m_RewardRuby = 4000 * nDouble;
			m_UIResultRuby.text = m_RewardRuby.ToString();
			m_UIShowRuby.text = m_RewardRuby.ToString();
		}
	}

	public void OnClick_Buy()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
		}


		// The product is chosen the same way as the price texts in Open: 3 or anything else.
		if (m_Double == 3)
		{
			MyIAP.GetInstance().BuyItem("event_small_x3", "event_33000");
		}
		else
		{
			MyIAP.GetInstance().BuyItem("event_costume_newyear", "eventt_49900");
		}
		
		m_POPEvent.StartNetwork();
	}

	/// <summary>
	/// Order matters: the result popup is hidden before this popup closes, and the parent refreshes
	/// after that, so it shows the saved state.
	/// </summary>
	public void OnClick_Result()
	{
		m_POPResult.gameObject.SetActive(false);
		OnClick_Close();
		m_POPEvent.Refresh();
	}

	public void OnClick_Close()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// All lookups are by child path, so renaming a child in the prefab breaks them.
	/// </summary>
	public void Init(pop_event nPOPEvent)
	{
		m_POPEvent = nPOPEvent;

		
		m_UILevel = transform.Find("level").GetComponent<UILabel>();

		m_UIPackageCash = transform.Find("item_month_cash_small").GetComponent<UISprite>();
		m_UIPackageSoul = transform.Find("item_month_soul_small").GetComponent<UISprite>();
		m_UIPackageRuby = transform.Find("item_month_ruby_small").GetComponent<UISprite>();

		m_POPResult				= transform.Find("result").GetComponent<motion_pop>();

		m_UIResultCash = m_POPResult.transform.Find("event_cash").GetComponent<UILabel>();
		m_UIResultSoul = m_POPResult.transform.Find("event_soul").GetComponent<UILabel>();
		m_UIResultRuby = m_POPResult.transform.Find("event_ruby").GetComponent<UILabel>();

		m_UIShowCash			= m_UIPackageCash.transform.Find("bt_up").Find("cash").GetComponent<UILabel>();
		m_UIShowSoul			= m_UIPackageSoul.transform.Find("bt_up").Find("cash").GetComponent<UILabel>();
		m_UIShowRuby			= m_UIPackageRuby.transform.Find("bt_up").Find("cash").GetComponent<UILabel>();

		m_UITextPriceBefore		= transform.Find("button_event").Find("before_price").GetComponent<UILabel>();
		m_UITextPrice			= transform.Find("button_event").Find("price").GetComponent<UILabel>();
	}

	/// <summary>
	/// The branch taken depends on which result label Open left active. Event flags are set only
	/// for the event kinds that match that sort.
	/// </summary>
	void FixedUpdate()
	{
		if (gSuccess == true)
		{
			m_POPResult.gameObject.SetActive(true);
			m_POPResult.Play();

			if (m_UIResultCash.gameObject.activeSelf == true)
			{
				DEF.UseCashIAP(m_RewardCash);

				if (m_Event == EVENT.SWEET)
				{
					DEF.gSWeetEvent[3] = 1;
				}
				else if (m_Event == EVENT.SWEET_NEW_GEM_4 || m_Event == EVENT.SWEET_NEW_GEM_10)
				{
					DEF.gEVENT_PACKAGE[0] = 1;
				}
			}
			else if (m_UIResultSoul.gameObject.activeSelf == true)
			{
				DEF.UseSoulIAP(m_RewardSoul);

				if (m_Event == EVENT.SWEET)
				{
					DEF.gSWeetEvent[4] = 1;
				}
				else if (m_Event == EVENT.SWEET_NEW_SOUL_5 || m_Event == EVENT.SWEET_NEW_SOUL_11)
				{
					DEF.gEVENT_PACKAGE[1] = 1;
				}
			}
			else if (m_UIResultRuby.gameObject.activeSelf == true)
			{
				DEF.UseRubyIAP(m_RewardRuby);

				if (m_Event == EVENT.SWEET)
				{
					DEF.gSWeetEvent[5] = 1;
				}
				else if (m_Event == EVENT.SWEET_NEW_RUBY_6 || m_Event == EVENT.SWEET_NEW_RUBY_12)
				{
					DEF.gEVENT_PACKAGE[2] = 1;
				}
			}
			
			// Saves before clearing the flag, so the granted reward is persisted in the same step.
			DEF.SAVE();
			gSuccess = false;
		}
	}
}

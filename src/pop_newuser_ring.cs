/*
 * Shows a one-time ring package offer and grants its contents once the store reports success. Open
 * shows the popup only while DEF.gPackageRing is 0, and Update hides it when the flag becomes 1 or
 * the back key is pressed. OnClick_Buy checks for inventory room before starting the purchase. The
 * static BuySuccess records the purchase, adds the items, saves and shows the reward popup.
 */
using UnityEngine;

public class pop_newuser_ring : MonoBehaviour 
{
	pop m_POP = null;

	/// <summary>
	/// Blocks repeated purchase taps until the next Open.
	/// </summary>
	bool m_TouchBuy = false;

	void Awake()
	{
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
	}

	// Update is called once per frame
	void Update () 
	{
		if( DEF.gPackageRing == 1 )
		{
			this.gameObject.SetActive(false);
		}
		else if( DEF.gBACKKEY )
		{
			DEF.gBACKKEY = false;
			this.gameObject.SetActive(false);
		}
	}

	public void Open()
	{
		if( DEF.gPackageRing == 0 )
		{
			m_TouchBuy = false;
			this.gameObject.SetActive( true );
			this.GetComponent<motion_pop>().Play();
		}
	}

	public void OnClick_Buy()
	{
		if( !m_TouchBuy )
		{
			int nCount = 0;
			// Counts occupied accessory slots (values above -1). A purchase needs more than ten
			// free slots for the eight items: with 100 slots, 89 occupied passes and 90 shows the
			// full-inventory alert.
			for( int ii = 0; ii < DEF.gAccesory.Length; ii++ )
			{
				if( DEF.gAccesory[ii] > -1 )
				{
					nCount++;
				}
			}
			if( nCount < DEF.gAccesory.Length - 10 )
			{
				m_TouchBuy = true;

				GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>().StartNetwork();
				MyIAP.GetInstance().BuyItem("event_ring", "IOS_EVENT_RING");
			}
			else
			{
				m_POP.Open("alert_accesory_max");
			}
		}
	}

	public static void BuySuccess()
	{
		// Setting the flag to 1 hides this offer in Update and lets the level-two ring offer open,
		// since that one requires a value above 0.
		DEF.gPackageRing = 1;

		DEF.AccesoryADD(20);
		DEF.AccesoryADD(21);
		DEF.AccesoryADD(22);
		DEF.AccesoryADD(23);
		DEF.AccesoryADD(24);

		DEF.AccesoryADD(505);
		DEF.AccesoryADD(506);
		DEF.AccesoryADD(507);

		long nCash = 100000;
		long nSoul = 50000;

		DEF.UseCashIAP(nCash);
		DEF.UseSoulIAP(nSoul);

		DEF.SAVE();
		DEF.SAVE_DEVICE();

		GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").Find("pop_reward_eventring").GetComponent<motion_pop>().Play();
		GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>().OnClick_Close_Network();
	}

}

/*
 * Offers a second ring purchase in which the player browses eight rings and buys the one shown. It
 * opens only when DEF.gPackageRing is above 0. The arrow handlers move m_Index, and RefreshIcon
 * stores the ring id in the static gBuyRing and writes its name and icon both here and into the
 * reward popup. OnClick_Buy checks for inventory room, then completes directly in the Windows
 * editor or goes through the store elsewhere.
 */
using UnityEngine;

public class pop_newuser_ring_lv2 : MonoBehaviour 
{
	pop m_POP = null;

	bool m_TouchBuy = false;

	void Awake()
	{
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		m_UIName = this.transform.Find("ring").Find("name").GetComponent<UILabel>();
		m_UIIcon = this.transform.Find("ring").Find("icon").GetComponent<UISprite>();
	}

	// Update is called once per frame
	void Update () 
	{
		if( DEF.gBACKKEY )
		{
			DEF.gBACKKEY = false;
			this.gameObject.SetActive(false);
		}
	}

	UILabel m_UIName;
	UISprite m_UIIcon;
	#region TEMP_STRING
	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	#endregion
	/// <summary>
	/// Position among the eight rings, from 0 to 7, wrapping at both ends. It starts at 4, which is
	/// ring 34.
	/// </summary>
	int m_Index = 4;

	/// <summary>
	/// Ring id to grant, 30 plus m_Index (30 to 37). BuySuccess reads it, so RefreshIcon must have
	/// set it before a purchase completes.
	/// </summary>
	public static int gBuyRing = 0;
	public void Open()
	{
		if( DEF.gPackageRing > 0 )
		{
			m_TouchBuy = false;
			this.gameObject.SetActive( true );
			this.GetComponent<motion_pop>().Play();

			RefreshIcon();
		}
	}

	void RefreshIcon()
	{
		gBuyRing = 30 + m_Index;
		m_TempStr.Remove(0, m_TempStr.Length);
		// The name is the grade prefix, indexed by grade minus one, followed by a name chosen by
		// the ring's skill id. Skill ids 14, 16, 21, 23, 31, 32, 35 and 36 map to names 0 to 7 in
		// that order, and any other id adds no name.
		m_TempStr.Append( GLOBAL.ACCESSORY_GRADE[DEF.getAccesoryGrade(gBuyRing) - 1] );
		if( DEF_Accesory.AccessorySkill(gBuyRing) == 14 )
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[0]);
		}
		else if( DEF_Accesory.AccessorySkill(gBuyRing) == 16 )
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[1]);
		}
		else if( DEF_Accesory.AccessorySkill(gBuyRing) == 21 )
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[2]);
		}
		else if( DEF_Accesory.AccessorySkill(gBuyRing) == 23 )
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[3]);
		}
		else if( DEF_Accesory.AccessorySkill(gBuyRing) == 31 )
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[4]);
		}
		else if( DEF_Accesory.AccessorySkill(gBuyRing) == 32 )
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[5]);
		}
		else if( DEF_Accesory.AccessorySkill(gBuyRing) == 35 )
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[6]);
		}
		else if( DEF_Accesory.AccessorySkill(gBuyRing) == 36 )
		{
			m_TempStr.Append(GLOBAL.ACCESSORY_NAME[7]);
		}

		
		m_UIName.text = m_TempStr.ToString();
		// The reward popup gets the same text now, because BuySuccess only plays that popup and
		// does not fill it in.
		GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").Find("pop_reward_eventring_lv2").Find("name").GetComponent<UILabel>().text = m_TempStr.ToString();
		int nIndex = gBuyRing;
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("accesory");
		m_TempStr.Append(nIndex.ToString());
		// The icon sprite is "accesory" followed by the ring id, for example "accesory34".
		m_UIIcon.spriteName = m_TempStr.ToString();
		GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").Find("pop_reward_eventring_lv2").Find("icon").GetComponent<UISprite>().spriteName = m_TempStr.ToString();
	}

	public void OnClick_Left()
	{
		m_Index--;
		if( m_Index < 0 )
		{
			m_Index = 7;

		}
		RefreshIcon();
	}

	public void OnClick_Right()
	{
		m_Index++;

		if( m_Index > 7)
		{
			m_Index = 0;
		}

		RefreshIcon();
	}

	public void OnClick_Buy()
	{
		if( !m_TouchBuy )
		{
			int nCount = 0;
			// A purchase needs more than five free accessory slots: with 100 slots, up to 94
			// occupied passes.
			for( int ii = 0; ii < DEF.gAccesory.Length; ii++ )
			{
				if( DEF.gAccesory[ii] > -1 )
				{
					nCount++;
				}
			}
			if( nCount < DEF.gAccesory.Length - 5 )
			{
				m_TouchBuy = true;

				// In the Windows editor the store is skipped and the grant runs at once.
				if( Application.platform == RuntimePlatform.WindowsEditor )
				{
					BuySuccess();
				}
				else
				{
					GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>().StartNetwork();
					MyIAP.GetInstance().BuyItem("event_ring_6star", "IOS_EVENT_RING_6STAR");
				}
			}
			else
			{
				m_POP.Open("alert_accesory_max");
			}
		}
	}

	public static void BuySuccess()
	{

		// Incrementing keeps the flag above 0, so this offer can open again, while the first ring
		// offer, which opens only at 0, does not.
		DEF.gPackageRing++;
		
		DEF.AccesoryADD(gBuyRing);
		
		long nCash = 100000;
		long nSoul = 50000;
		long nRuby = 5000;
		long nSKSoul = 5000;
		
		DEF.UseCashIAP(nCash);
		DEF.UseSoulIAP(nSoul);
		DEF.UseRubyIAP(nRuby);
		// Knight soul is added directly to the DEF field, while the other amounts go through the
		// IAP methods.
		DEF.KnightSoul += nSKSoul;
		
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		
		GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").Find("pop_reward_eventring_lv2").GetComponent<motion_pop>().Play();
		GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>().OnClick_Close_Network();
	}

}

/*
 * Draws one row of the ranking shop scroll list, either a regular item or a VIP item, and hands
 * purchases to the enclosing pop_ranking_shop. Init must run first. It stores the row index and
 * VIP flag, finds the shop popup four ancestors up and the generic pop under "UI Root/Camera/pop",
 * caches the child widgets, and then calls Refresh. Refresh takes the icon, name, text and price
 * from GLOBAL tables and pop_ranking_shop static helpers indexed by m_Index. It dims the button
 * when the price is negative or above the current points. OnClick_Buy either shows an alert or
 * calls BuyItem with the same index and flag.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class scroll_item_rankingshop : MonoBehaviour
{
	/// <summary>
	/// Generic popup, used here only to show the shield alert in OnClick_Buy.
	/// </summary>
	private pop m_POP;

	private UISprite	m_UIIcon			= null;
	/// <summary>
	/// Per-index VIP icon variants, assigned in Init only when the row is VIP, so they stay null on
	/// regular rows, whose Refresh branch does not touch them.
	/// </summary>
	private UISprite	m_UIIcon_vip_4	= null;
	private UISprite	m_UIIcon_vip_5	= null;
	private UISprite	m_UIIcon_vip_6	= null;
	private UISprite	m_UIIcon_vip_7	= null;
	private UISprite	m_UIIcon_vip_8	= null;
	private UISprite	m_UIIcon_vip_9	= null;
	private UISprite	m_UIIcon_vip_10	= null;
	private UISprite	m_UIIcon_vip_11	= null;
	/// <summary>
	/// Inner "icon" child of each VIP variant, looked up in Init on VIP rows.
	/// </summary>
	private UISprite	m_UIIcon_vip_4_Icon	= null;
	private UISprite	m_UIIcon_vip_5_Icon	= null;
	private UISprite	m_UIIcon_vip_6_Icon	= null;
	private UISprite	m_UIIcon_vip_7_Icon	= null;
	private UISprite	m_UIIcon_vip_8_Icon	= null;
	private UISprite	m_UIIcon_vip_9_Icon	= null;
	private UISprite	m_UIIcon_vip_10_Icon	= null;
	private UISprite	m_UIIcon_vip_11_Icon	= null;

	private UILabel		m_UIName			= null;
	private UILabel		m_UILevel			= null;
	private UILabel		m_UIText			= null;
	private UISprite	m_UIButton			= null;
	private UILabel		m_UIButtonPoint		= null;

	/// <summary>
	/// Zero-based row position; it indexes the GLOBAL name and text tables and the price lookups,
	/// and it is the value BuyItem receives.
	/// </summary>
	private int m_Index = 0;
	/// <summary>
	/// Chooses which tables, price getter and point total Refresh uses, and is passed on to
	/// BuyItem.
	/// </summary>
	private bool m_VIP = false;
	
	private pop_ranking_shop	m_POPShop = null;

	/// <summary>
	/// Shared builder for sprite and price strings, emptied with Remove before each use so earlier
	/// text never leaks in.
	/// </summary>
	private StringBuilder		m_TempStr = new StringBuilder();

	/// <summary>
	/// Rebuilds the whole row from m_Index and m_VIP, so it depends on Init having cached every
	/// widget it touches.
	/// </summary>
	public void Refresh()
	{
		if(m_VIP == false)
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			// Sprite names are one-based: index 0 gives "ranking_1" and index 2 gives "ranking_3".
			m_TempStr.Append("ranking_");
			m_TempStr.Append((m_Index+1).ToString());
			m_UIIcon.spriteName = m_TempStr.ToString();
			
			m_UIName.text = pop_ranking_shop.setDataName(GLOBAL.RANKING_ITEM_NAME[m_Index], m_Index);
			m_UIText.text = pop_ranking_shop.setDataText(GLOBAL.RANKING_ITEM_TEXT[m_Index], m_Index);
			
			int nPrice_Dia = pop_ranking_shop.getPrice(m_Index);	// -1 is MAX
		
			// A negative price is treated as the item being at its limit: the button is dimmed to
			// 0.2 and labeled MAX.
			if(nPrice_Dia < 0)
			{
				m_UIButton.alpha = 0.2f;
				m_UIButtonPoint.text = "MAX";
				m_UILevel.text = string.Empty;
			}
			else
			{
				// A price of 150 becomes the label "150 P".
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append(nPrice_Dia.ToString());
				m_TempStr.Append(" P");
				m_UIButtonPoint.text = m_TempStr.ToString();
				m_UILevel.text = string.Empty;
			
				// Alpha only signals affordability. With 100 points and a price of 150 it is 0.2,
				// and with 150 points it is 1.0. OnClick_Buy does not check this.
				if(m_POPShop.getPoint < nPrice_Dia)
				{
					m_UIButton.alpha = 0.2f;
				}
				else
				{
					m_UIButton.alpha = 1.0f;
				}
			}
		}
		else
		{
			// Every icon is hidden first so that exactly one stays visible after the branch below,
			// even when Refresh runs again on the same row.
			m_UIIcon.gameObject.SetActive(false);
			m_UIIcon_vip_4.gameObject.SetActive(false);
			m_UIIcon_vip_5.gameObject.SetActive(false);
			m_UIIcon_vip_6.gameObject.SetActive(false);
			m_UIIcon_vip_7.gameObject.SetActive(false);
			m_UIIcon_vip_8.gameObject.SetActive(false);
			m_UIIcon_vip_9.gameObject.SetActive(false);
			m_UIIcon_vip_10.gameObject.SetActive(false);
			m_UIIcon_vip_11.gameObject.SetActive(false);
			
			// Indices 4 through 11 have their own icon object; any other VIP index falls back to
			// the plain icon.
			if(m_Index == 4)
			{
				m_UIIcon_vip_4.gameObject.SetActive(true);
			}
			else if(m_Index == 5)
			{
				m_UIIcon_vip_5.gameObject.SetActive(true);
			}
			else if(m_Index == 6)
			{
				m_UIIcon_vip_6.gameObject.SetActive(true);
			}
			else if(m_Index == 7)
			{
				m_UIIcon_vip_7.gameObject.SetActive(true);
			}
			else if(m_Index == 8)
			{
				m_UIIcon_vip_8.gameObject.SetActive(true);
			}
			else if(m_Index == 9)
			{
				m_UIIcon_vip_9.gameObject.SetActive(true);
			}
			else if(m_Index == 10)
			{
				m_UIIcon_vip_10.gameObject.SetActive(true);
			}
			else if(m_Index == 11)
			{
				m_UIIcon_vip_11.gameObject.SetActive(true);
			}
			else
			{
				m_UIIcon.gameObject.SetActive(true);
			}
			
			m_UIName.text = pop_ranking_shop.setDataName_vip(GLOBAL.RANKING_ITEM_NAME_VIP[m_Index], m_Index);
			// The name uses the VIP-specific setDataName_vip, while the text goes through the same
			// setDataText as regular rows, only with the VIP table.
			m_UIText.text = pop_ranking_shop.setDataText(GLOBAL.RANKING_ITEM_TEXT_VIP[m_Index], m_Index);
			
			int nPrice_Dia = pop_ranking_shop.getPrice_vip(m_Index);	// -1 is MAX
		
			if(nPrice_Dia < 0)
			{
				m_UIButton.alpha = 0.2f;
				// For VIP indices 8 and 9 a negative price is labeled COMING SOON; the other VIP
				// indices show MAX.
				if(m_Index == 8 || m_Index == 9)
				{
					m_UIButtonPoint.text = "COMING SOON";
				}
				else
				{
					m_UIButtonPoint.text = "MAX";
				}
				m_UILevel.text = string.Empty;
			}
			else
			{
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append(nPrice_Dia.ToString());
				m_TempStr.Append(" P");
				m_UIButtonPoint.text = m_TempStr.ToString();
				m_UILevel.text = string.Empty;
			
				// VIP rows compare against the separate VIP point total, getPoint_vip.
				if(m_POPShop.getPoint_vip < nPrice_Dia)
				{
					m_UIButton.alpha = 0.2f;
				}
				else
				{
					m_UIButton.alpha = 1.0f;
				}
			}
		}
	}

	/// <summary>
	/// VIP row 7 is blocked with an alert while DEF.gShieldNumber is below 21; every other click
	/// goes straight to BuyItem with this row's index and flag.
	/// </summary>
	public void OnClick_Buy()
	{
		if(m_VIP == true && m_Index == 7 && DEF.gShieldNumber < 21)
		{
			m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NEEX_MAX_SHEILD));
			return;
		}

		m_POPShop.BuyItem(m_Index, m_VIP);
	}

	/// <summary>
	/// Caches are filled before the final Refresh, which reads all of them.
	/// </summary>
	public void Init(int nIndex, bool nVip)
	{
		m_Index = nIndex;
		m_VIP = nVip;

		// This lookup depends on the exact object names and path in the scene hierarchy.
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		// The shop popup must sit exactly four parents above this row; moving the row in the
		// hierarchy breaks this lookup.
		m_POPShop = transform.parent.parent.parent.parent.GetComponent<pop_ranking_shop>();

		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		// The icon_4 to icon_11 children are only searched for on VIP rows.
		if(nVip)
		{
			m_UIIcon_vip_4 = transform.Find("icon_4").GetComponent<UISprite>();
			m_UIIcon_vip_5 = transform.Find("icon_5").GetComponent<UISprite>();
			m_UIIcon_vip_6 = transform.Find("icon_6").GetComponent<UISprite>();
			m_UIIcon_vip_7 = transform.Find("icon_7").GetComponent<UISprite>();
			m_UIIcon_vip_8 = transform.Find("icon_8").GetComponent<UISprite>();
			m_UIIcon_vip_9 = transform.Find("icon_9").GetComponent<UISprite>();
			m_UIIcon_vip_10 = transform.Find("icon_10").GetComponent<UISprite>();
			m_UIIcon_vip_11 = transform.Find("icon_11").GetComponent<UISprite>();
			m_UIIcon_vip_4_Icon = m_UIIcon_vip_4.transform.Find("icon").GetComponent<UISprite>();
			m_UIIcon_vip_5_Icon = m_UIIcon_vip_5.transform.Find("icon").GetComponent<UISprite>();
			m_UIIcon_vip_6_Icon = m_UIIcon_vip_6.transform.Find("icon").GetComponent<UISprite>();
			m_UIIcon_vip_7_Icon = m_UIIcon_vip_7.transform.Find("icon").GetComponent<UISprite>();
			m_UIIcon_vip_8_Icon = m_UIIcon_vip_8.transform.Find("icon").GetComponent<UISprite>();
			m_UIIcon_vip_9_Icon = m_UIIcon_vip_9.transform.Find("icon").GetComponent<UISprite>();
			m_UIIcon_vip_10_Icon = m_UIIcon_vip_10.transform.Find("icon").GetComponent<UISprite>();
			m_UIIcon_vip_11_Icon = m_UIIcon_vip_11.transform.Find("icon").GetComponent<UISprite>();
		}
		m_UIName = transform.Find("name").GetComponent<UILabel>();
		m_UILevel = transform.Find("level").GetComponent<UILabel>();
		m_UIText = transform.Find("text").GetComponent<UILabel>();
		m_UIButton = transform.Find("button").GetComponent<UISprite>();
		m_UIButtonPoint = m_UIButton.transform.Find("text").GetComponent<UILabel>();

		Refresh();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}

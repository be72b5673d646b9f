/*
 * Runs the ranking-point shop popup, with a normal tab of 8 items and a royal tab of 12 items,
 * each tab paid from its own point balance held on a server. Open and OnClick_BuyItem post the
 * same form to the server, and connectPointInfo parses the reply into the two point totals and the
 * per-item levels in DEF.gRankingItem and DEF.gRankingItem_vip, then refreshes every row. The
 * static price and text helpers read those level arrays, so they follow the last reply. BuyItem
 * must run before OnClick_BuyItem, because it records the index and tab that the confirm button
 * and the reply handler use later.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Text;

public class pop_ranking_shop : MonoBehaviour
{
	public pop_shield_upgrade m_POPShieldUpgrade;
	/// <summary>
	/// Reused for every label string built here; each use clears it first.
	/// </summary>
	private StringBuilder m_TempStr = new StringBuilder();
	/// <summary>
	/// Scratch copy of the last parsed level list; within one reply the normal list is replaced by
	/// the royal list.
	/// </summary>
	private int[] m_List;
	private int m_RankingPoint;
	private int m_RankingPoint_vip;
	/// <summary>
	/// Item index picked in BuyItem, read again by OnClick_BuyItem for the price and by
	/// connectPointInfo to choose a royal reward.
	/// </summary>
	private int m_BuyIndex;
	/// <summary>
	/// Tab of the pending purchase; while true, every successful reply applies the local reward for
	/// m_BuyIndex.
	/// </summary>
	private bool m_BuyVIP = false;
	private GameObject m_UILoading;
	private UILabel m_UILoadingText;
	private UILabel m_UIRankingPoint;
	private UIScrollView m_UIScroll;
	private UIGrid m_UIGrid;
	private scroll_item_rankingshop[] m_UIItem;
	private UILabel m_UIRankingPointRoyal;
	private UIScrollView m_UIScrollRoyal;
	private UIGrid m_UIGridRoyal;
	private scroll_item_rankingshop[] m_UIItemRoyal;
	private GameObject m_POPConfirm;
	private UILabel m_POPConfirmPoint;
	private GameObject m_POPConfirmLess;
	
	// Use this for initialization
	void Awake () 
	{
		m_UILoading = transform.Find ("loading").gameObject;
		m_UILoadingText = m_UILoading.transform.Find ("text").GetComponent<UILabel>();
		
		m_POPConfirm = transform.Find ("pop_confirm").gameObject;
		m_POPConfirmPoint = m_POPConfirm.transform.Find ("point").GetComponent<UILabel>();
		m_POPConfirmLess = m_POPConfirm.transform.Find ("pop_less").gameObject;

		m_UIRankingPoint = this.transform.Find("pop").Find ("count").GetComponent<UILabel>();
		m_UIScroll = this.transform.Find("pop").Find ("Scroll View").GetComponent<UIScrollView>();
		m_UIGrid = m_UIScroll.transform.Find ("Grid").GetComponent<UIGrid>();
		// The row template is cloned once per slot and hidden; clones get a "(Clone)" name suffix,
		// so Find("item") keeps returning the template on every pass, and Init gives each clone
		// its row index and tab.
		m_UIItem = new scroll_item_rankingshop[8];
		for(int i=0; i<m_UIItem.Length; ++i)
		{
			scroll_item_rankingshop tModel = m_UIGrid.transform.Find ("item").GetComponent<scroll_item_rankingshop>();
			m_UIItem[i] = GameObject.Instantiate(tModel, tModel.transform.position, Quaternion.identity) as scroll_item_rankingshop;
			m_UIItem[i].transform.parent = tModel.transform.parent;
			m_UIItem[i].transform.localScale = new Vector3(1f ,1f ,1f);
			m_UIItem[i].gameObject.SetActive(true);
			m_UIItem[i].Init(i, false);
			tModel.gameObject.SetActive(false);
		}

		
		m_UIRankingPointRoyal = this.transform.Find ("pop").Find ("count_new").GetComponent<UILabel>();
		m_UIScrollRoyal = this.transform.Find ("pop").Find ("Scroll View_new").GetComponent<UIScrollView>();
		m_UIGridRoyal = m_UIScrollRoyal.transform.Find ("Grid").GetComponent<UIGrid>();
		// Twelve royal rows, one for each index that getPrice_vip prices, initialised with the
		// royal flag set.
		m_UIItemRoyal = new scroll_item_rankingshop[12];
		for(int i=0; i<m_UIItemRoyal.Length; ++i)
		{
			scroll_item_rankingshop tModel = m_UIGridRoyal.transform.Find ("item").GetComponent<scroll_item_rankingshop>();
			m_UIItemRoyal[i] = GameObject.Instantiate(tModel, tModel.transform.position, Quaternion.identity) as scroll_item_rankingshop;
			m_UIItemRoyal[i].transform.parent = tModel.transform.parent;
			m_UIItemRoyal[i].transform.localScale = new Vector3(1f ,1f ,1f);
			m_UIItemRoyal[i].gameObject.SetActive(true);
			m_UIItemRoyal[i].Init(i, true);
			tModel.gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The back key closes the innermost open layer first: the not-enough-points popup, then
		// the confirm popup, then the whole shop.
		if (DEF.gBACKKEY == true)
		{
			if(m_POPConfirmLess.gameObject.activeSelf == true)
			{
				this.OnClick_CloseLessPOP();
			}
			else if(m_POPConfirm.gameObject.activeSelf == true)
			{
				this.OnClick_CloseItem();
			}
			else
			{
				this.OnClick_Close();
			}
			// Clearing the flag makes one press close only one layer.
			DEF.gBACKKEY = false;
		}
	}

	/// <summary>
	/// Puts the item's current royal level into the "[1]" placeholder, for any index.
	/// </summary>
	public static string setDataName_vip(string nText, int nIndex)
	{
		int temp = DEF.gRankingItem_vip[nIndex];

		return nText.Replace("[1]", temp.ToString());
	}

	/// <summary>
	/// Only items 0 to 4 show their current level in the name; other names come back unchanged.
	/// </summary>
	public static string setDataName(string nText, int nIndex)
	{
		int temp = DEF.gRankingItem[nIndex];

		if(nIndex == 0 || nIndex == 1 || nIndex == 2 || nIndex == 3 || nIndex == 4)
		{
			return nText.Replace("[1]", temp.ToString());
		}

		return nText;
	}
	
	/// <summary>
	/// Fills the description placeholders from the item's current level, with higher levels using
	/// the last value. Item 0 shows 11 to 15 (level 2 gives "13"), item 2 shows 10 to 50 in steps
	/// of 10, and item 4 fills "[1]" with 100, 200 or 300 and "[2]" with 30, 35 or 40; any other
	/// index returns the text untouched.
	/// </summary>
	public static string setDataText(string nText, int nIndex)
	{
		int temp = DEF.gRankingItem[nIndex];

		if(nIndex == 0)
		{
			if(temp == 0)
			{
				return nText.Replace("[1]", "11");
			}
			else if(temp == 1)
			{
				return nText.Replace("[1]", "12");
			}
			else if(temp == 2)
			{
				return nText.Replace("[1]", "13");
			}
			else if(temp == 3)
			{
				return nText.Replace("[1]", "14");
			}
			else
			{
				return nText.Replace("[1]", "15");
			}
		}
		else if(nIndex == 2)
		{
			if(temp == 0)
			{
				return nText.Replace("[1]", "10");
			}
			else if(temp == 1)
			{
				return nText.Replace("[1]", "20");
			}
			else if(temp == 2)
			{
				return nText.Replace("[1]", "30");
			}
			else if(temp == 3)
			{
				return nText.Replace("[1]", "40");
			}
			else
			{
				return nText.Replace("[1]", "50");
			}
		}
		else if(nIndex == 4)
		{
			if(temp == 0)
			{
				string tempText = nText.Replace("[1]", "100");
				return tempText.Replace("[2]", "30");
			}
			else if(temp == 1)
			{
				string tempText = nText.Replace("[1]", "200");
				return tempText.Replace("[2]", "35");
			}
			else
			{
				string tempText = nText.Replace("[1]", "300");
				return tempText.Replace("[2]", "40");
			}
		}
		
		return nText;
	}

	public int getPoint
	{
		get
		{
			return m_RankingPoint;
		}
	}
	
	/// <summary>
	/// Normal-point price of the next purchase of an item, chosen by its level in DEF.gRankingItem.
	/// Items 0 to 3 have five levels, item 4 has three, and items 5 to 7 one; for example item 1 at
	/// level 2 costs 3000. A level past the table or an unknown index returns -1, for which BuyItem
	/// opens no confirm popup.
	/// </summary>
	public static int getPrice(int nIndex)
	{
		int temp = DEF.gRankingItem[nIndex];

		if(nIndex == 0)
		{
			if(temp == 0)
			{
				return 100;
			}
			else if(temp == 1)
			{
				return 300;
			}
			else if(temp == 2)
			{
				return 500;
			}
			else if(temp == 3)
			{
				return 1000;
			}
			else if(temp == 4)
			{
				return 1500;
			}
		}
		else if(nIndex == 1)
		{
			if(temp == 0)
			{
				return 300;
			}
			else if(temp == 1)
			{
				return 1000;
			}
			else if(temp == 2)
			{
				return 3000;
			}
			else if(temp == 3)
			{
				return 5000;
			}
			else if(temp == 4)
			{
				return 10000;
			}
		}
		else if(nIndex == 2)
		{
			if(temp == 0)
			{
				return 500;
			}
			else if(temp == 1)
			{
				return 1000;
			}
			else if(temp == 2)
			{
				return 3000;
			}
			else if(temp == 3)
			{
				return 5000;
			}
			else if(temp == 4)
			{
				return 10000;
			}
		}
		else if(nIndex == 3)
		{
			if(temp == 0)
			{
				return 500;
			}
			else if(temp == 1)
			{
				return 1000;
			}
			else if(temp == 2)
			{
				return 3000;
			}
			else if(temp == 3)
			{
				return 5000;
			}
			else if(temp == 4)
			{
				return 10000;
			}
		}
		else if(nIndex == 4)
		{
			if(temp == 0)
			{
				return 1000;
			}
			else if(temp == 1)
			{
				return 5000;
			}
			else if(temp == 2)
			{
				return 10000;
			}
		}
		else if(nIndex == 5)
		{
			if(temp == 0)
			{
				return 1000;
			}
		}
		else if(nIndex == 6)
		{
			if(temp == 0)
			{
				return 3000;
			}
		}
		else if(nIndex == 7)
		{
			if(temp == 0)
			{
				return 5000;
			}
		}

		return -1;
	}

	public int getPoint_vip
	{
		get
		{
			return m_RankingPoint_vip;
		}
	}

	/// <summary>
	/// Royal-point price by the item's level in DEF.gRankingItem_vip. Some prices are fixed, such
	/// as 50 for item 0 or 10 for item 9; item 3 grows as 500 * (level + 1), so level 2 costs 1500,
	/// until level 10 returns -1, and items 4 to 6 cost 2000 * (level + 1) with no limit.
	/// </summary>
	public static int getPrice_vip(int nIndex)
	{
		int temp = DEF.gRankingItem_vip[nIndex];
		
		if(nIndex == 0)
		{
			return 50;
		}
		else if(nIndex == 1)
		{
			if(temp == 0)
			{
				return 5000;
			}
		}
		else if(nIndex == 2)
		{
			if(temp == 0)
			{
				return 100;
			}
			else if(temp == 1)
			{
				return 500;
			}
			else if(temp == 2)
			{
				return 1000;
			}
			else if(temp == 3)
			{
				return 2000;
			}
			else if(temp == 4)
			{
				return 3000;
			}
		}
		else if(nIndex == 3)
		{
			if(temp < 10)
			{
				return 500 * (temp + 1);
			}
		}
		else if(nIndex == 4)
		{
			return 2000 * (temp + 1);
		}
		else if(nIndex == 5)
		{
			return 2000 * (temp + 1);
		}
		else if(nIndex == 6)
		{
			return 2000 * (temp + 1);
		}
		else if(nIndex == 7) // 쉴드 구매 (별 갯수)
		{
			// Buyable only while base stars plus stars already bought stay under 5; with 4 base
			// stars and 1 bought it falls through to -1.
			if(DEF.gShieldStarOrigin + temp < 5)
			{
				return 500;
			}
		}
		else if(nIndex == 8)
		{
			return 500;
		}
		else if(nIndex == 9)
		{
			return 10;
		}
		else if(nIndex == 10)
		{
			return 50;
		}
		else if(nIndex == 11)
		{
			return 100;
		}
		return -1;
	}
	
	/// <summary>
	/// Shows the shop and fetches balances and levels with every purchase field zero, the same form
	/// OnClick_BuyItem posts with a price and index filled in.
	/// </summary>
	public void Open()
	{
		this.gameObject.SetActive(true);

		// 리셋 포지션
		m_UIScroll.ResetPosition();
		m_UIGrid.Reposition();
		
		// 확인
		WWWForm form = new WWWForm();
		form.AddField("page", "sc_rankpointshop_ver3");
		
		form.AddField("id", DEF.gRankingID);
		form.AddField("use_point", 0);
		form.AddField("buy_list", 0);
		
		// RoyalData
		form.AddField("use_point_vip", 0);
		form.AddField("buy_list_vip", 0);
		
		// Send
		WWW www = new WWW(RootInit.SERVER_URL, form);
		// Without this reset, the reply to a plain refresh would apply the reward of an earlier
		// royal purchase a second time.
		m_BuyVIP = false;
		StartCoroutine(connectPointInfo(www));
		
		// loading 띄운다
		m_UILoading.gameObject.SetActive(true);
		m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ING;

		// NormalData 옵션 누른다
		this.OnClick_Normal_Item();
	}
	
	/// <summary>
	/// Records the chosen item and tab and shows the confirm popup with the price, such as "1500P",
	/// prefixed by an NGUI colour tag that differs per tab. A price of -1 opens nothing; the
	/// balance is checked only on confirm.
	/// </summary>
	public void BuyItem(int nIndex, bool nVIP)
	{
		m_BuyVIP = nVIP;
		m_BuyIndex = nIndex;

		int nPrice = pop_ranking_shop.getPrice(nIndex);
		
		if(m_BuyVIP)
		{
			nPrice = pop_ranking_shop.getPrice_vip(nIndex);
		}

		if(nPrice > 0)
		{
			m_POPConfirm.gameObject.SetActive(true);

			m_TempStr.Remove(0, m_TempStr.Length);
			
			if(m_BuyVIP == false)
			{
				m_TempStr.Append("[72FF00FF]");
			}
			else
			{
				m_TempStr.Append("[FFED00FF]");
			}
			
			m_TempStr.Append(nPrice.ToString());
			m_TempStr.Append("P");
			m_POPConfirmPoint.text = m_TempStr.ToString();
		}
	}
	
	/// <summary>
	/// Confirm button. If the chosen tab's balance is below the price, only the not-enough-points
	/// popup opens on top; otherwise the price is posted as points to spend and the index as the
	/// item bought, while the other tab's fields stay zero.
	/// </summary>
	public void OnClick_BuyItem()
	{
		if(m_BuyVIP == true)
		{
			if(m_RankingPoint_vip < pop_ranking_shop.getPrice_vip(m_BuyIndex))
			{
				m_POPConfirmLess.gameObject.SetActive(true);
			}
			else
			{
				m_POPConfirm.gameObject.SetActive(false);
				
				// 확인
				WWWForm form = new WWWForm();
				form.AddField("page", "sc_rankpointshop_ver3");
				
				form.AddField("id", DEF.gRankingID);
				form.AddField("use_point", 0);
				form.AddField("buy_list", 0);
				
				// RoyalData
				form.AddField("use_point_vip", pop_ranking_shop.getPrice_vip(m_BuyIndex));
				form.AddField("buy_list_vip", m_BuyIndex);
				
				// Send
				WWW www = new WWW(RootInit.SERVER_URL, form);
				StartCoroutine(connectPointInfo(www));
				
				// loading 띄운다
				m_UILoading.gameObject.SetActive(true);
				m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ING;
			}
		}
		else
		{
			if(m_RankingPoint < pop_ranking_shop.getPrice(m_BuyIndex))
			{
				m_POPConfirmLess.gameObject.SetActive(true);
			}
			else
			{
				m_POPConfirm.gameObject.SetActive(false);
				
				// 확인
				WWWForm form = new WWWForm();
				form.AddField("page", "sc_rankpointshop_ver3");
				
				form.AddField("id", DEF.gRankingID);
				form.AddField("use_point", pop_ranking_shop.getPrice(m_BuyIndex));
				form.AddField("buy_list", m_BuyIndex);
				
				// RoyalData
				form.AddField("use_point_vip", 0);
				form.AddField("buy_list_vip", 0);
				
				// Send
				WWW www = new WWW(RootInit.SERVER_URL, form);
				StartCoroutine(connectPointInfo(www));
				
				// loading 띄운다
				m_UILoading.gameObject.SetActive(true);
				m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ING;
			}
		}
	}
	
	public void OnClick_CloseItem()
	{
		m_POPConfirm.gameObject.SetActive(false);
	}
	
	public void OnClick_CloseLessPOP()
	{
		m_POPConfirmLess.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Waits for the reply, whose body is four '/'-separated fields: normal points, normal level
	/// list, royal points, royal level list. Each list loses its last character and is split on
	/// '#', so "2#0#1#" gives levels 2, 0 and 1, written by index into the DEF level arrays. Fewer
	/// than four fields leaves the loading overlay up with the error text.
	/// </summary>
	IEnumerator connectPointInfo(WWW www) 
	{
		yield return www;
		// check for errors
		if (string.IsNullOrEmpty(www.error) == true && string.IsNullOrEmpty(www.text) == false) 
		{
			DEF.DEBUG (www.text);
			string[] tString = www.text.Split(new char[] {'/'});
			
			// hasError
			if(tString.Length < 4)
			{
				m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ERROR;
			}
			else
			{
				// NormalData
				//RankingPoint / NormalList / RoyalPoint / RoyalList
				m_RankingPoint = int.Parse(tString[0]);
				DEF.gRankingPoint = m_RankingPoint;
				
				string[] tempList = tString[1].Remove(tString[1].Length-1).Split(new char[] {'#'});
				m_List = new int[tempList.Length];
				for( int i=0; i<m_List.Length; ++i)
				{
					if(tempList.Length > 0)
					{
						m_List[i] = int.Parse(tempList[i]);
						DEF.gRankingItem[i] = m_List[i];
					}
				}
				
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append(m_RankingPoint.ToString());
				m_TempStr.Append(" P");
				m_UIRankingPoint.text = m_TempStr.ToString();
				
				m_UILoading.gameObject.SetActive(false);
				
				// 아이템 갱신
				for(int i=0; i<m_UIItem.Length; ++i)
				{
					// Rows refresh only after the level array is written, so anything they read
					// from it is current.
					m_UIItem[i].Refresh();
				}
				
				// RoyalData
				m_RankingPoint_vip = int.Parse(tString[2]);				
				DEF.gRankingPoint_vip = m_RankingPoint_vip;
				
				tempList = tString[3].Remove(tString[3].Length-1).Split(new char[] {'#'});
				m_List = new int[tempList.Length];
				for( int i=0; i<m_List.Length; ++i)
				{
					if(tempList.Length > 0)
					{
						m_List[i] = int.Parse(tempList[i]);
						DEF.gRankingItem_vip[i] = m_List[i];
					}
				}

				m_TempStr.Remove (0, m_TempStr.Length);
				m_TempStr.Append (m_RankingPoint_vip.ToString ());
				m_TempStr.Append (" P");
				m_UIRankingPointRoyal.text = m_TempStr.ToString ();
				
				m_UILoading.gameObject.SetActive(false);
				
				// 아이템 갱신
				for (int i=0; i<m_UIItemRoyal.Length; ++i) {

					m_UIItemRoyal [i].Refresh ();
				}

				// Royal rewards for items 4 to 6 and 8 to 11 are applied on the device only after
				// the server accepts; normal purchases and royal items 0 to 3 and 7 change only
				// the levels written above.
				if(m_BuyVIP == true)
				{
					if(m_BuyIndex == 4)
					{
						DEF.UseRuby(1000);
						Debug.Log("BUY : BUYRUBY");
					}
					else if(m_BuyIndex == 5)
					{
						DEF.UseSoul(5000);
						Debug.Log("BUY : BUYSOUL");
					}
					else if(m_BuyIndex == 6)
					{
						DEF.UseCash(10000);
						Debug.Log("BUY : BUYCASH");
					}
					else if(m_BuyIndex == 8)
					{
						DEF.EMBLE_TICKET ++;
						Debug.Log("BUY : DEF.EMBLE_TICKET");
					}
					else if(m_BuyIndex == 9)
					{
						DEF.MANAGER_TICKET ++;
						Debug.Log("BUY : DEF.MANAGER_TICKET");
					}
					else if(m_BuyIndex == 10)
					{
						DEF.gRankingItemResetOption ++;
						Debug.Log("BUY : DEF.gRankingItemResetOption");
					}
					else if(m_BuyIndex == 11)
					{
						DEF.gRankingItemChangeSet ++;
						Debug.Log("BUY : DEF.gRankingItemChangeSet");
					}
				}

				// Both saves run after every successful reply, including the plain refresh from
				// Open.
				DEF.SAVE();
				DEF.SAVE_DEVICE();
			}
		}
		else
		{
			// On a network error or an empty body, the error text stays on the overlay, which is
			// what lets OnClick_Close_Loading dismiss it.
			m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ERROR;
		}
		
		yield return null;
	}
	
	/// <summary>
	/// The shield upgrade popup, if open behind the shop, is refreshed so it shows changes made by
	/// purchases here.
	/// </summary>
	public void OnClick_Close()
	{
		this.gameObject.SetActive(false);
		
		if(m_POPShieldUpgrade.gameObject.activeSelf == true)
		{
			m_POPShieldUpgrade.Refresh();
		}
	}
	
	/// <summary>
	/// The overlay can be dismissed only while it shows the error text, so a tap cannot hide a
	/// request still in progress.
	/// </summary>
	public void OnClick_Close_Loading()
	{
		if(m_UILoadingText.text.Equals(GLOBAL.RANKING_NETWORK_ERROR))
		{
			m_UILoading.gameObject.SetActive(false);
		}
	}

	
	/// <summary>
	/// Normal tab goes fully visible with a white "on" sprite, the royal tab half transparent with
	/// a dark "off" sprite, and only the normal scroll view stays active; OnClick_Royal_Item is the
	/// mirror image.
	/// </summary>
	public void OnClick_Normal_Item()
	{
		// Tap general
		m_UIRankingPoint.alpha = 1f;
		m_UIRankingPoint.transform.Find ("tap").GetComponent<UISprite>().color = UG.COLOR(255f, 255f, 255f);
		m_UIRankingPoint.transform.Find ("tap").GetComponent<UISprite>().spriteName = "tap3_on";
		m_UIScroll.gameObject.SetActive(true);

		// Tap royal
		m_UIRankingPointRoyal.alpha = 0.5f;
		m_UIRankingPointRoyal.transform.Find ("tap").GetComponent<UISprite>().color = UG.COLOR(49f, 49f, 49f);
		m_UIRankingPointRoyal.transform.Find ("tap").GetComponent<UISprite>().spriteName = "tap3_off";
		m_UIScrollRoyal.gameObject.SetActive(false);

		m_UIScroll.ResetPosition();
		m_UIGrid.Reposition();
	}

	public void OnClick_Royal_Item()
	{
		// Tap general
		m_UIRankingPoint.alpha = 0.5f;
		m_UIRankingPoint.transform.Find ("tap").GetComponent<UISprite>().color = UG.COLOR(49f, 49f, 49f);
		m_UIRankingPoint.transform.Find ("tap").GetComponent<UISprite>().spriteName = "tap3_off";
		m_UIScroll.gameObject.SetActive(false);
		
		// Tap royal
		m_UIRankingPointRoyal.alpha = 1f;
		m_UIRankingPointRoyal.transform.Find ("tap").GetComponent<UISprite>().color = UG.COLOR(255f, 255f, 255f);
		m_UIRankingPointRoyal.transform.Find ("tap").GetComponent<UISprite>().spriteName = "tap3_on";
		m_UIScrollRoyal.gameObject.SetActive(true);

		m_UIScrollRoyal.ResetPosition();
		m_UIGridRoyal.Reposition();
	}

}

/*
 * Drives the popup for one treasure slot. Open stores the slot value in m_Sort, or -1 for a
 * negative index, and picks a view: buy a locked slot with cash, open by video, show a key prompt
 * when nRemove is set, or set a key cost and open at once. OnClick_Open spends keys, empties the
 * slot, saves and calls ShowResult. ShowResult draws a random reward by slot value and shows only
 * that reward's label. OnClick_getReward later grants whichever reward label is active. Update
 * plays a short scale-in animation, polls gVideo and handles the back key.
 */
using UnityEngine;
using System.Text;
using ScottGarland;

public class pop_treasure_result : MonoBehaviour {
	
	/// <summary>
	/// Static flag; when UpdateVideoResult finds it true, it clears it and opens the treasure with
	/// no key cost.
	/// </summary>
	public static bool gVideo = false;

	private int m_Sort;
	private int m_Index;
	/// <summary>
	/// Cost of the current action: cash for unlocking a slot, keys for opening a treasure.
	/// </summary>
	private int m_Need;
	/// <summary>
	/// Amount of the shown reward; for the accessory reward it is the accessory index instead.
	/// </summary>
	private int m_GetReward;
	private int m_GetRewardJewelSort;
	
	private BigInteger m_GetRewardCoin;

	private Vector3 m_TempVec;
	private StringBuilder m_TempStr = new StringBuilder();
	
	private UISprite m_UIPOP;
	
	private UILabel m_UIPOPOpenKey;
	private UILabel m_UIKeyCount;
	
	private UILabel m_UIPOPOpenVideo;

	private UILabel m_UIPOPOpenSlot;
	private UILabel m_UIOpenCash;

	private UILabel m_UIPOPGetTreasure;
	
	private UILabel m_UIGetCash;
	private UILabel m_UIGetCoin;
	private UILabel m_UIGetEmble;
	private UILabel m_UIGetSoul;
	private UILabel m_UIGetJewel;
	private UISprite m_UIGetJewelIcon;
	private UILabel m_UIGetKey;
	private icon_accesory m_UIGetAccessory;
	private UILabel m_UIGetAccessoryName;
	private pop_treasure m_UIPOPTreasure;

	private pop m_POP;
	/// <summary>
	/// 0 means idle; setting it to 1 restarts the scale animation in UpdateOpen.
	/// </summary>
	private int m_OpenTimer;

	public void Open(int nIndex , bool nRemove)
	{
		gameObject.SetActive(true);
		m_OpenTimer = 1;
		
		
		// A negative index means buying a locked slot rather than opening a stored treasure.
		if(nIndex < 0)
		{
			m_Sort = -1;
		}
		else
		{
			m_Sort = DEF.gTreasure[nIndex];
		}
		m_Index = nIndex;

		// Value 4 treasures stay closed until DEF.gEventIndex reaches 6. OnClick_Open repeats this
		// check because it can also be reached directly.
		if(m_Sort == 4 && DEF.gEventIndex < 6)
		{
			m_POP.Open("alert_treasure_yet");
			gameObject.SetActive(false);
			return;
		}


		m_UIPOPOpenKey.gameObject.SetActive(false);
		m_UIPOPOpenVideo.gameObject.SetActive(false);
		m_UIPOPGetTreasure.gameObject.SetActive(false);
		m_UIPOPOpenSlot.gameObject.SetActive(false);

		if(m_Sort == -1)
		{
			m_UIPOPOpenSlot.gameObject.SetActive(true);

			int nCount = 0;
			for(int i=0;i<DEF.gTreasure.Length;i++)
			{
				if(DEF.gTreasure[i] >= 0)
				{
					nCount++;
				}
			}

			// Price is 50 plus 50 for each non-negative slot, capped at 300. With 3 such slots it
			// is 50 + 150 = 200; with 6 or more it is 300.
			m_Need = 50 + nCount * 50;
			m_Need = (m_Need > 300)? 300 : m_Need;
			
			m_UIOpenCash.text = m_Need.ToString();
		}
		else if( m_Sort == 1 )
		{
			m_UIPOPOpenVideo.gameObject.SetActive(true);
		}
		else if( nRemove )
		{
			// With nRemove the key view is shown and nothing is opened until the player confirms.
			m_UIPOPOpenKey.gameObject.SetActive(true);
		}
		else
		{
			
			// Key cost is 2 for value 2, 5 for value 3 and 7 for any other value.
			if(m_Sort == 2)
			{
				m_Need = 2;
			}
			else if(m_Sort == 3)
			{
				m_Need = 5;
			}
			else
			{
				m_Need = 7;
			}
			
			m_UIKeyCount.text = m_Need.ToString();

			// Opens immediately; with too few keys this shows an alert and hides the popup.
			OnClick_Open();
		}
	}

	public void OnClick_Delete()
	{
		// Writing 0 marks the slot as empty, which discards its treasure; m_Index must be a real,
		// non-negative slot here.
		DEF.gTreasure[m_Index] = 0;
		
		DEF.SAVE();
		
		m_UIPOPTreasure.Refresh();
		
		gameObject.SetActive(false);
	}
	public void OnClick_Close()
	{
		gameObject.SetActive(false);
	}
	public void OnClick_OpenSlot()
	{
		if(DEF.Cash >= m_Need)
		{
			// UseCash takes a negative amount to spend; OnClick_getReward passes a positive amount
			// to add.
			DEF.UseCash(-m_Need);
			
			// Only the first negative slot is unlocked per purchase.
			for(int i=0;i<DEF.gTreasure.Length;i++)
			{
				if( DEF.gTreasure[i] < 0)
				{
					DEF.gTreasure[i] = 0;
					break;
				}
			}
			
			DEF.SAVE();
			DEF.SAVE_DEVICE();
			
			m_UIPOPTreasure.Refresh();
		}
		else
		{
			m_POP.Open("alert_less_cash");
		}
		
		OnClick_Close();
	}
	public void OnClick_ShowVideo()
	{
		// Cleared before the ad so a leftover true cannot trigger a free open.
		gVideo = false;
		if(!MyUnityAds.ShowUnityAds(MyUnityAds.FROM.OPEN_TREASURE))
		{
			m_POP.Open("alert_not_ready_video");
		}
	}

	public void OnClick_Open()
	{
		if(m_Sort == 4 && DEF.gEventIndex < 6)
		{
			m_POP.Open("alert_treasure_yet");
			gameObject.SetActive(false);
			return;
		}

		if(DEF.gKey >= m_Need)
		{
			// The value is read before the slot is cleared, because ShowResult needs it to choose
			// the reward table.
			int nLevel = DEF.gTreasure[m_Index];

			// Keys are spent and the slot emptied now; the reward itself is only granted later by
			// OnClick_getReward.
			DEF.gTreasure[m_Index] = 0;
			DEF.gKey -= m_Need;
			
			DEF.SAVE();
			DEF.SAVE_DEVICE();
			
			ShowResult(nLevel);
			m_UIPOPTreasure.Refresh();
		}
		else
		{
			m_POP.Open("alert_less_key");
			gameObject.SetActive(false);
		}
	}
	
	void UpdateVideoResult()
	{
		if(gVideo)
		{
			gVideo = false;
			// A cost of zero makes the key check pass and spend nothing.
			m_Need = 0;
			OnClick_Open();
		}
	}
	
	void UpdateOpen()
	{
		if(m_OpenTimer > 0)
		{
			m_OpenTimer++;
			
			// The timer starts at 1, so the first frame gives nCount 0 and scale 0.98. Scale then
			// rises 0.01 per frame to 1.03 at nCount 5, falls to 1.02, 1.01 and 1.00 for nCount 6
			// to 8, and at nCount 9 settles at 1 and stops the timer.
			int nCount = m_OpenTimer-2;
			
			float nScale = 1;
			if(nCount < 6){
				
				nScale = 0.98f + (nCount * 0.01f);
			}else if(nCount < 9){
				
				nScale = 1.02f - ((nCount-6)  * 0.01f);
			}else{
				
				m_OpenTimer = 0;
			}
			
			m_TempVec.Set(nScale, nScale, nScale);
			
			m_UIPOP.transform.localScale = m_TempVec;
		}
	}
	public void OnClick_getReward()
	{
		// ShowResult hides every reward label before activating one, so at most one branch here
		// applies. The DEF.gAverageBox counter rises on each claim.
		DEF.gAverageBox++;
		
		if( m_UIGetCash.gameObject.activeSelf)
		{
			DEF.UseCash(m_GetReward);
		}
		else if( m_UIGetCoin.gameObject.activeSelf)
		{
			DEF.PlusCoin(m_GetRewardCoin);
		}
		else if( m_UIGetEmble.gameObject.activeSelf)
		{
			DEF.UseEmble(m_GetReward);
		}
		else if( m_UIGetSoul.gameObject.activeSelf)
		{
			DEF.UseSoul(m_GetReward);
		}
		else if( m_UIGetJewel.gameObject.activeSelf)
		{
			DEF.UseJewel(m_GetRewardJewelSort,m_GetReward);
		}
		else if( m_UIGetKey.gameObject.activeSelf)
		{
			DEF.gKey += m_GetReward;
			m_UIPOPTreasure.Refresh();
		}
		else if( m_UIGetAccessory.gameObject.activeSelf)
		{
			DEF.AccesoryADD(m_GetReward);
		}
		
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		
		OnClick_Close();
	}

	void ShowResult( int nLevel)
	{
		// Restarting the timer replays the scale animation for the result view.
		m_OpenTimer = 1;
		
		m_UIPOPOpenKey.gameObject.SetActive(false);
		m_UIPOPOpenVideo.gameObject.SetActive(false);
		m_UIPOPGetTreasure.gameObject.SetActive(true);
		
		
		m_UIGetCash.gameObject.SetActive(false);
		m_UIGetCoin.gameObject.SetActive(false);
		m_UIGetEmble.gameObject.SetActive(false);
		m_UIGetSoul.gameObject.SetActive(false);
		m_UIGetJewel.gameObject.SetActive(false);
		m_UIGetKey.gameObject.SetActive(false);
		m_UIGetAccessory.gameObject.SetActive(false);
		
		
		
		
		// Levels 1 and 3 share the medium table; any other value leaves every reward label hidden,
		// so claiming grants nothing.
		if(nLevel == 1) //보통
		{
			SetResultMidium();
		}
		else if(nLevel == 2) //안좋음
		{
			SetResultLow();
		}
		else if(nLevel == 3)//보통
		{
			SetResultMidium();
		}
		else if(nLevel == 4)	//좋음
		{
			SetResultHigh();
		}
	}
	void SetResultLow()
	{
		// Random.Range with ints excludes the upper bound, so this yields 0 to 9999, and the
		// modulo gives 0 to 99.
		int nRandom = Random.Range(0,10000) % 100;
		
		if(nRandom < 60)	//60 캐쉬
		{
			m_GetReward = 3;
			m_UIGetCash.gameObject.SetActive(true);
			m_UIGetCash.text = m_GetReward.ToString();
		}
		else if(nRandom < 65)	//5 소울
		{
			m_GetReward = 3;
			m_UIGetSoul.gameObject.SetActive(true);
			m_UIGetSoul.text = m_GetReward.ToString();
		}
		else	//35 코인
		{
			// The coin reward equals DEF_Balancing.getBuyCoinVideo.
			m_GetRewardCoin = DEF_Balancing.getBuyCoinVideo;
			
			m_UIGetCoin.gameObject.SetActive(true);
			m_UIGetCoin.text = DEF_String.ShowShort(m_GetRewardCoin.ToString());
		}
	}
	void SetResultMidium()
	{
		int nRandom = Random.Range(0,10000) % 100;

		if(nRandom < 40)	//40 캐쉬
		{
			m_GetReward = 15;
			m_UIGetCash.gameObject.SetActive(true);
			m_UIGetCash.text = m_GetReward.ToString();
		}
		else if(nRandom < 60)	//20 코인
		{
			m_GetRewardCoin = DEF_Balancing.getBuyCoinVideo;
			
			// Multiplying before dividing keeps integer precision; 1000 coins become 1500.
			m_GetRewardCoin *= 150;
			m_GetRewardCoin /= 100;
			m_UIGetCoin.gameObject.SetActive(true);
			m_UIGetCoin.text = DEF_String.ShowShort(m_GetRewardCoin.ToString());
		}
		else	//40 엠블 
		{
			// The last digit of nRandom adds 0 to 90. For example, nRandom 67 with gResetCount 2
			// gives (200 + 70) * 5 = 1350.
			m_GetReward = 200 + ((nRandom%10) * 10);
			m_GetReward *= DEF.gResetCount * 2 + 1;

			m_UIGetEmble.gameObject.SetActive(true);
			m_UIGetEmble.text = DEF_String.ShowShort(m_GetReward.ToString());
		}
	}
	void SetResultHigh()
	{
		// Yields 0 to 89: 0 to 9 gives cash, 10 to 79 an accessory and 80 to 89 souls.
		int nRandom = Random.Range(0,10000) % 90;

		bool AccessoryCheck = true;
		
		for(int i=0;i<DEF.gAccesory.Length;i++)
		{
			if(DEF.AccesoryList(i) >= 0)
			{
				AccessoryCheck = false;
				break;
			}
		}

		// If no index has AccesoryList(i) >= 0, the roll is forced to 33, which always lands in
		// the accessory branch with index 5.
		if(AccessoryCheck)
		{
			nRandom = 33;
		}

		if(nRandom < 10)
		{
			m_GetReward = 30;
			m_UIGetCash.gameObject.SetActive(true);
			m_UIGetCash.text = m_GetReward.ToString();
		}
		else if(nRandom < 80)
		{
			
			if(AccessoryCheck)
			{
				m_GetReward = 5;
			}
			else
			{
				m_GetReward = nRandom % 6;
			}
			m_UIGetAccessory.gameObject.SetActive(true);
			m_UIGetAccessory.Refresh(m_GetReward);
			
			
			m_TempStr.Remove(0,m_TempStr.Length);
			// The name is the grade text (grade is 1-based, hence -1) followed by a name picked by
			// skill id. A skill id not listed adds no name.
			m_TempStr.Append(GLOBAL.ACCESSORY_GRADE[DEF.getAccesoryGrade(m_GetReward)-1]);
			
			if(DEF_Accesory.AccessorySkill(m_GetReward) == 14)
			{
				m_TempStr.Append(GLOBAL.ACCESSORY_NAME[0]);
			}
			else if(DEF_Accesory.AccessorySkill(m_GetReward) == 16)
			{
				m_TempStr.Append(GLOBAL.ACCESSORY_NAME[1]);
			}
			else if(DEF_Accesory.AccessorySkill(m_GetReward) == 21)
			{
				m_TempStr.Append(GLOBAL.ACCESSORY_NAME[2]);
			}
			else if(DEF_Accesory.AccessorySkill(m_GetReward) == 23)
			{
				m_TempStr.Append(GLOBAL.ACCESSORY_NAME[3]);
			}
			else if(DEF_Accesory.AccessorySkill(m_GetReward) == 31)
			{
				m_TempStr.Append(GLOBAL.ACCESSORY_NAME[4]);
			}
			else if(DEF_Accesory.AccessorySkill(m_GetReward) == 32)
			{
				m_TempStr.Append(GLOBAL.ACCESSORY_NAME[5]);
			}
			else if(DEF_Accesory.AccessorySkill(m_GetReward) == 35)
			{
				m_TempStr.Append(GLOBAL.ACCESSORY_NAME[6]);
			}
			else if(DEF_Accesory.AccessorySkill(m_GetReward) == 36)
			{
				m_TempStr.Append(GLOBAL.ACCESSORY_NAME[7]);
			}

			m_UIGetAccessoryName.text = m_TempStr.ToString();
		}
		else
		{
			// Souls grow by 1 per 5 dungeon levels and cap at 50. Level 100 gives 35; level 175 or
			// above gives 50.
			m_GetReward = 15 + DEF.gDungeon1LV / 5;
			m_GetReward = m_GetReward > 50 ? 50 : m_GetReward;
			m_UIGetSoul.gameObject.SetActive(true);
			m_UIGetSoul.text = m_GetReward.ToString();
		}
	}
	
	
	// Use this for initialization
	void Awake () 
	{
		// Needs the shared alert popup under UI Root/Camera/pop and a pop_treasure component on
		// the parent.
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

		
		m_UIPOPTreasure = transform.parent.GetComponent<pop_treasure>();
		
		m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
		
		m_UIPOPOpenKey = m_UIPOP.transform.Find("title_1").GetComponent<UILabel>();
		m_UIPOPOpenVideo = m_UIPOP.transform.Find("title_1_video").GetComponent<UILabel>();
		
		m_UIPOPGetTreasure = m_UIPOP.transform.Find("title_2").GetComponent<UILabel>();
		m_UIPOPOpenSlot = m_UIPOP.transform.Find("title_open").GetComponent<UILabel>();
		
		m_UIKeyCount = m_UIPOPOpenKey.transform.Find("key").GetComponent<UILabel>();
		m_UIOpenCash = m_UIPOPOpenSlot.transform.Find("cash").GetComponent<UILabel>();
		
		m_UIGetCash = m_UIPOPGetTreasure.transform.Find("cash").GetComponent<UILabel>();
		m_UIGetCoin = m_UIPOPGetTreasure.transform.Find("coin").GetComponent<UILabel>();
		m_UIGetEmble = m_UIPOPGetTreasure.transform.Find("emble").GetComponent<UILabel>();
		m_UIGetSoul = m_UIPOPGetTreasure.transform.Find("soul").GetComponent<UILabel>();
		
		
		m_UIGetJewel = m_UIPOPGetTreasure.transform.Find("jewel").GetComponent<UILabel>();
		m_UIGetJewelIcon = m_UIGetJewel.transform.Find("icon").GetComponent<UISprite>();
		m_UIGetKey = m_UIPOPGetTreasure.transform.Find("key").GetComponent<UILabel>();
		m_UIGetAccessory = m_UIPOPGetTreasure.transform.Find("accesory").GetComponent<icon_accesory>();		

		m_UIGetAccessory.Init(0);
		m_UIGetAccessoryName = m_UIGetAccessory.transform.Find("name").GetComponent<UILabel>();
	}
	
	void Update () 
	{
		UpdateOpen();
		UpdateVideoResult();
		
		// The back key is consumed here. In the result view it claims the reward, since the keys
		// are already spent; otherwise it closes.
		if(DEF.gBACKKEY)
		{
			DEF.gBACKKEY = false;
			
			if(m_UIPOPGetTreasure.gameObject.activeSelf)
			{
				OnClick_getReward();
			}
			else
			{
				OnClick_Close();
			}
		}
	}
}

/*
 * Runs a relic shop popup with two tabs: a list of five regular relics and a list of three boss
 * relics, each row showing a lock, a level, a buy button with its price, or a max marker. Awake
 * caches every row widget by child path once. Open and OpenBoss show one tab and refresh it from
 * DEF.gRelic and DEF.gNewBestStage. A row's click handler stores the relic index and price in
 * m_Relic and m_Soul and opens the confirm popup, and OnClick_Buy later reads those two fields to
 * charge, level up, save and refresh whichever tab is visible. FixedUpdate maps the back key to
 * closing the confirm popup first, then the whole popup.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class pop_relics : MonoBehaviour
{
	/// <summary>
	/// Scratch builder reused by Awake and both refresh methods; each use clears it with Remove(0,
	/// Length) first, so it carries no meaning between calls.
	/// </summary>
	private StringBuilder	m_TempStr	= new StringBuilder();

    /// <summary>
    /// m_Relic and m_Soul pass the choice from a click handler to OnClick_Buy, so the price charged
    /// is the one shown when the confirm popup opened, not one recomputed at purchase time.
    /// </summary>
    private int m_Relic;       //현재 구매중인 유물 인덱스
    private int m_Soul;        //현재 구매중인 유물 가격

    private motion_pop m_POP;           //팝업 모션 스크립트
    private GameObject m_POPConfirm;    //컨펌 구매 팝업
    private GameObject m_POPEmble;      //에임블럼 팝업
    private GameObject m_POPBoss;       //보스 팝업

	/// <summary>
	/// Must equal the number of item_relic_N children under the emblem grid, since Awake looks up
	/// item_relic_1 through item_relic_LIST_COUNT and a missing child makes the chained Find calls
	/// throw.
	/// </summary>
	private const int	LIST_COUNT	= 5;
    private UIScrollView    m_UIScroll;     //스크롤 뷰
    private UIGrid          m_UIGrid;       //그리드 (스크롤 뷰 자식 오브젝트)

    private UILabel[]       m_UIText    = new UILabel[LIST_COUNT];      //설명 텍스트
    private UISprite[]      m_UILock    = new UISprite[LIST_COUNT];     //잠김 표시
    private UILabel[]       m_UILevel   = new UILabel[LIST_COUNT];      //레벨 표시
    private UISprite[]      m_UIBuy     = new UISprite[LIST_COUNT];     //구매 버튼
    private UILabel[]       m_UIBuySoul = new UILabel[LIST_COUNT];      //구매 버튼의 소울 표시
    private UISprite[]      m_UIMax     = new UISprite[LIST_COUNT];     //최대 레벨 표시

	/// <summary>
	/// Must equal the number of boss rows in the scene and the literal 3 used as the loop bound in
	/// RefreshBoss.
	/// </summary>
	private const int	LIST_BOSS_COUNT	= 3;
    private UIScrollView    m_UIScrollBoss;     //스크롤 뷰
    private UIGrid          m_UIGridBoss;       //그리드 (스크롤 뷰 자식 오브젝트)

    private UILabel[]       m_UITextBoss    = new UILabel[LIST_BOSS_COUNT];      //설명 텍스트
    private UISprite[]      m_UILockBoss    = new UISprite[LIST_BOSS_COUNT];     //잠김 표시
    private UILabel[]       m_UILevelBoss   = new UILabel[LIST_BOSS_COUNT];      //레벨 표시
    private UISprite[]      m_UIBuyBoss     = new UISprite[LIST_BOSS_COUNT];     //구매 버튼
    private UILabel[]       m_UIBuySoulBoss = new UILabel[LIST_BOSS_COUNT];      //구매 버튼의 소울 표시
    private UISprite[]      m_UIMaxBoss     = new UISprite[LIST_BOSS_COUNT];     //최대 레벨 표시

    private pop     m_POPAlert;
    private UISprite    m_UIMedal;

    void Awake()
    {
        // GameObject.Find only finds active objects, so the "UI Root" object must be active when
        // this Awake runs.
        m_POPAlert = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_POP = transform.GetComponent<motion_pop>();
        m_POPConfirm = transform.Find("pop_confirm").gameObject;
        m_POPEmble = transform.Find("pop").gameObject;
        m_POPBoss = transform.Find("pop_boss").gameObject;

        //에임 블럼
        m_UIScroll = m_POPEmble.transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();
		// Row i is bound to child "item_relic_(i+1)", so i = 0 reads item_relic_1.
		for(int i = 0;i < LIST_COUNT;i++)
		{
			this.m_TempStr.Remove(0, this.m_TempStr.Length);
			this.m_TempStr.Append("item_relic_");
			this.m_TempStr.Append((i + 1).ToString());
			this.m_UIText[i] = this.m_UIGrid.transform.Find(this.m_TempStr.ToString()).Find("text").GetComponent<UILabel>();
			this.m_UILevel[i] = this.m_UIGrid.transform.Find(this.m_TempStr.ToString()).Find("level").GetComponent<UILabel>();
			this.m_UILock[i] = this.m_UIGrid.transform.Find(this.m_TempStr.ToString()).Find("lock").GetComponent<UISprite>();
			this.m_UIBuy[i] = this.m_UIGrid.transform.Find(this.m_TempStr.ToString()).Find("button").GetComponent<UISprite>();
            m_UIBuySoul[i] = m_UIBuy[i].transform.Find("text").GetComponent<UILabel>();
			this.m_UIMax[i] = this.m_UIGrid.transform.Find(this.m_TempStr.ToString()).Find("button_max").GetComponent<UISprite>();
        }

        //보스
		this.m_UIScrollBoss = this.m_POPBoss.transform.Find("Scroll View").GetComponent<UIScrollView>();
        this.m_UIGridBoss = this.m_UIScrollBoss.transform.Find("Grid").GetComponent<UIGrid>();
		// The boss grid reuses the same child names as the emblem grid but under a different grid,
		// so the two sets of arrays never collide.
		for(int i = 0;i < LIST_BOSS_COUNT ;i++)
		{
			this.m_TempStr.Remove(0, this.m_TempStr.Length);
			this.m_TempStr.Append("item_relic_");
			this.m_TempStr.Append((i + 1).ToString());
            this.m_UITextBoss[i] = this.m_UIGridBoss.transform.Find(this.m_TempStr.ToString()).Find("text").GetComponent<UILabel>();
            this.m_UILevelBoss[i] = this.m_UIGridBoss.transform.Find(this.m_TempStr.ToString()).Find("level").GetComponent<UILabel>();
            this.m_UILockBoss[i] = this.m_UIGridBoss.transform.Find(this.m_TempStr.ToString()).Find("lock").GetComponent<UISprite>();
            this.m_UIBuyBoss[i] = this.m_UIGridBoss.transform.Find(this.m_TempStr.ToString()).Find("button").GetComponent<UISprite>();
            this.m_UIBuySoulBoss[i] = this.m_UIBuyBoss[i].transform.Find("text").GetComponent<UILabel>();
            this.m_UIMaxBoss[i] = this.m_UIGridBoss.transform.Find(this.m_TempStr.ToString()).Find("button_max").GetComponent<UISprite>();
        }

        m_UIMedal = transform.Find("icon_medal").GetComponent<UISprite>();
    }

    /// <summary>
    /// Price depends on the row and only on whether the relic is still at level 0: row 3 costs 6000
    /// then 5000, row 4 costs 7000 then 6000, and any other row costs 5000 then 4000. Later levels
    /// all cost the same as level 1.
    /// </summary>
    int getSoulCount(int nLevel, int nIndex)
    {
        //레벨에 따라 변하는 유물 가격
        if (nIndex == 3)
        {
            if (nLevel == 0)
            {
                return 6000;
            }
            return 5000;
        }
        else if (nIndex == 4)
        {
            if (nLevel == 0)
            {
                return 7000;
            }
            return 6000;
        }
        else
        {
            if (nLevel == 0)
            {
                return 5000;
            }
            return 4000;
        }
    }

    /// <summary>
    /// nLevel is not used, so the price is fixed per position: nIndex 2 gives 5000 + 2000 = 7000.
    /// Callers pass the list position, not the DEF.gRelic index.
    /// </summary>
    int getSoulCount_Boss(int nLevel, int nIndex)
    {
        //인덱스에 따라 변하는 유물 가격
        return 5000 + (1000 * nIndex);
    }

    /// <summary>
    /// The scroll view is reset and the grid repositioned before refreshing, so the emblem list
    /// always opens at its top with rows laid out.
    /// </summary>
    public void Open()
    {
        gameObject.SetActive(true);
        m_POP.Play();
        m_POPEmble.gameObject.SetActive(true);
        m_POPBoss.gameObject.SetActive(false);

        m_UIScroll.ResetPosition();
        m_UIGrid.Reposition();
        RefreshEmble();
    }

    public void OpenBoss()
    {
        gameObject.SetActive(true);
        m_POP.Play();
        m_POPEmble.gameObject.SetActive(false);
        m_POPBoss.gameObject.SetActive(true);

        m_UIScrollBoss.ResetPosition();
        m_UIGridBoss.Reposition();
        RefreshBoss();
    }

    public void OnClick_Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Each regular handler opens the confirm popup, stores its DEF.gRelic index (0 to 4 in order)
    /// and prices it from the relic's current level.
    /// </summary>
    public void OnClick_Relics2000()
    {
        //2000층 
        m_POPConfirm.gameObject.SetActive(true);
        m_POPConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
        m_Relic = 0;
        m_Soul = getSoulCount(DEF.gRelic[m_Relic], m_Relic);
        m_POPConfirm.transform.Find("pop").Find("cash").GetComponent<UILabel>().text = m_Soul.ToString();
    }

    public void OnClick_Relics3000()
    {
        //3000층 
        m_POPConfirm.gameObject.SetActive(true);
        m_POPConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
        m_Relic = 1;
        m_Soul = getSoulCount(DEF.gRelic[m_Relic], m_Relic);
        m_POPConfirm.transform.Find("pop").Find("cash").GetComponent<UILabel>().text = m_Soul.ToString();
    }

    public void OnClick_Relics4000()
    {
        //4000층 
        m_POPConfirm.gameObject.SetActive(true);
        m_POPConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
        m_Relic = 2;
        m_Soul = getSoulCount(DEF.gRelic[m_Relic], m_Relic);
        m_POPConfirm.transform.Find("pop").Find("cash").GetComponent<UILabel>().text = m_Soul.ToString();
    }

    public void OnClick_Relics5000()
    {
        //5000층 
        m_POPConfirm.gameObject.SetActive(true);
        m_POPConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
        m_Relic = 3;
        m_Soul = getSoulCount(DEF.gRelic[m_Relic], m_Relic);
        m_POPConfirm.transform.Find("pop").Find("cash").GetComponent<UILabel>().text = m_Soul.ToString();
    }

    public void OnClick_Relics6000()
    {
        //6000층 
        m_POPConfirm.gameObject.SetActive(true);
        m_POPConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
        m_Relic = 4;
        m_Soul = getSoulCount(DEF.gRelic[m_Relic], m_Relic);
        m_POPConfirm.transform.Find("pop").Find("cash").GetComponent<UILabel>().text = m_Soul.ToString();
    }

    /// <summary>
    /// Boss handlers store DEF.gRelic indexes from 10 upward but price by list position, so
    /// OnClick_Relics3000_Boss charges 5000 + 1000 * 0 = 5000.
    /// </summary>
    public void OnClick_Relics3000_Boss()
    {
        //보스 3000층 
        m_POPConfirm.gameObject.SetActive(true);
        m_POPConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
        m_Relic = 10;
        m_Soul = getSoulCount_Boss(DEF.gRelic[m_Relic], 0);
        m_POPConfirm.transform.Find("pop").Find("cash").GetComponent<UILabel>().text = m_Soul.ToString();
    }

    public void OnClick_Relics4000_Boss()
    {
        //보스 4000층
        m_POPConfirm.gameObject.SetActive(true);
        m_POPConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
        m_Relic = 11;
        m_Soul = getSoulCount_Boss(DEF.gRelic[m_Relic], 1);
        m_POPConfirm.transform.Find("pop").Find("cash").GetComponent<UILabel>().text = m_Soul.ToString();
    }

    public void OnClick_Relics5000_Boss()
    {
        //보스 5000층
        m_POPConfirm.gameObject.SetActive(true);
        m_POPConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
        m_Relic = 12;
        m_Soul = getSoulCount_Boss(DEF.gRelic[m_Relic], 2);
        m_POPConfirm.transform.Find("pop").Find("cash").GetComponent<UILabel>().text = m_Soul.ToString();
    }

    public void OnClick_Relics6000_Boss()
    {
        //보스 6000층
        m_POPConfirm.gameObject.SetActive(true);
        m_POPConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();
        m_Relic = 13;
        m_Soul = getSoulCount_Boss(DEF.gRelic[m_Relic], 3);
        m_POPConfirm.transform.Find("pop").Find("cash").GetComponent<UILabel>().text = m_Soul.ToString();
    }

    /// <summary>
    /// With too little soul the alert opens and the confirm popup closes with no change; otherwise
    /// the negated price goes to DEF.UseSoul, the stored relic's level rises by one and both saves
    /// run before the tab is redrawn. This method itself has no level cap; the refresh methods hide
    /// the buy button at level 10 or more.
    /// </summary>
    public void OnClick_Buy()
    {
        if (DEF.Soul < m_Soul)
        {
            m_POPAlert.Open("alert_less_soul");
            m_POPConfirm.gameObject.SetActive(false);
            return;
        }
        DEF.UseSoul(-m_Soul);
        DEF.gRelic[m_Relic]++;

        DEF.SAVE();
        DEF.SAVE_DEVICE();

        OnClick_No();

        // The visible tab decides which list is redrawn, relying on exactly one of the two panels
        // being active, as Open, OpenBoss and OnClick_Left_Right arrange.
        if (m_POPEmble.gameObject.activeSelf)
        {
            RefreshEmble();
        }
        else
        {
            RefreshBoss();
        }
    }

    public void OnClick_No()
    {
        m_POPConfirm.gameObject.SetActive(false);
    }

    /// <summary>
    /// Switches tabs and redraws the one now shown; unlike Open and OpenBoss it leaves the scroll
    /// positions as they were.
    /// </summary>
    public void OnClick_Left_Right()
    {
        if (m_POPEmble.gameObject.activeSelf)
        {
            m_POPEmble.gameObject.SetActive(false);
            m_POPBoss.gameObject.SetActive(true);

            RefreshBoss();
        }
        else
        {
            m_POPEmble.gameObject.SetActive(true);
            m_POPBoss.gameObject.SetActive(false);

            RefreshEmble();
        }
    }

    /// <summary>
    /// Also sets the medal sprite and the confirm popup's text for the emblem tab, since the
    /// confirm popup is shared by both tabs. Each row's description fills [P1] with the level,
    /// raised to at least 1, times 10, and [P2] with 100 * (row + 1); row 2 at level 0 shows 10 and
    /// 300.
    /// </summary>
    void RefreshEmble()
    {
        m_UIMedal.spriteName = "relic_1";
        m_POPConfirm.transform.Find("pop").Find("text").GetComponent<UILabel>().text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_RELIC);

        //텍스트
        for (int i = 0; i < LIST_COUNT; i++)
        {
            int nLevel = DEF.gRelic[i];
            nLevel = (nLevel < 1) ? 1 : nLevel;
            string text = GLOBAL.RELIC_TEXT_INFO.Replace("[P1]", (nLevel * 10).ToString());
            m_UIText[i].text = text.Replace("[P2]", (100 * (i + 1)).ToString());

            // Every row widget is hidden first so that no state from an earlier refresh survives;
            // only the branch below re-enables what applies.
            m_UILevel[i].gameObject.SetActive(false);
            m_UILock[i].gameObject.SetActive(false);
			this.m_UIMax[i].gameObject.SetActive(false);
			this.m_UIBuy[i].gameObject.SetActive(false);
            // Rows unlock at a best stage of 2000 + i * 1000, so row 0 needs 2000 and row 4 needs
            // 6000; a locked row shows only the lock even if it has levels.
            if (DEF.gNewBestStage < 2000 + i * 1000)
            {
                m_UILock[i].gameObject.SetActive(true);
            }
            else if (DEF.gRelic[i] >= 10)
            {
				this.m_UIMax[i].gameObject.SetActive(true);
                m_UILevel[i].gameObject.SetActive(true);
                m_UILevel[i].text = "LV.MAX";
            }
			else
			{
				this.m_UIBuy[i].gameObject.SetActive(true);

				// A level above 0 shows "LV.n", while level 0 shows the ready text instead of
				// "LV.0".
				if( 0 < DEF.gRelic[i] )
				{
					m_UILevel[i].gameObject.SetActive(true);
					this.m_TempStr.Remove(0, this.m_TempStr.Length);
					this.m_TempStr.Append("LV.");
					this.m_TempStr.Append(DEF.gRelic[i].ToString());
					m_UILevel[i].text = this.m_TempStr.ToString();
				}
				else
				{
					m_UILevel[i].gameObject.SetActive(true);
					m_UILevel[i].text = GLOBAL.RELICE_READY;
				}

				this.m_UIBuySoul[i].text = this.getSoulCount(DEF.gRelic[i], i).ToString();
			}
        }
    }

    /// <summary>
    /// Boss row j reads DEF.gRelic[j + 10] and unlocks at a best stage of 3000 + j * 1000; its
    /// description puts that same stage number in place of [S]. The lock, max and buy branches
    /// follow the same order as RefreshEmble.
    /// </summary>
    void RefreshBoss()
    {
        m_UIMedal.spriteName = "relic_boss_1";
        m_POPConfirm.transform.Find("pop").Find("text").GetComponent<UILabel>().text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_RELIC_BOSS);

        //텍스트
        for (int j = 0; j < 3; j++)
        {
            int i = j + 10;
            int nLevel = DEF.gRelic[i];
            nLevel = (nLevel < 1) ? 1 : nLevel;
            m_UITextBoss[j].text = GLOBAL.RELIC_BOSS_TEXT_INFO.Replace("[S]", (3000 + j * 1000).ToString());

            m_UILevelBoss[j].gameObject.SetActive(false);
            m_UILockBoss[j].gameObject.SetActive(false);
			this.m_UIMaxBoss[j].gameObject.SetActive(false);
			this.m_UIBuyBoss[j].gameObject.SetActive(false);
            if (DEF.gNewBestStage < 3000 + j * 1000)
            {
				this.m_UILockBoss[j].gameObject.SetActive(true);
            }
            else if (DEF.gRelic[i] >= 10)
            {
				this.m_UIMaxBoss[j].gameObject.SetActive(true);
                m_UILevelBoss[j].gameObject.SetActive(true);
                m_UILevelBoss[j].text = "LV.MAX";
            }
			else
			{
				this.m_UIBuyBoss[j].gameObject.SetActive(true);

				if( 0 < DEF.gRelic[i] )
				{
					m_UILevelBoss[j].gameObject.SetActive(true);
					this.m_TempStr.Remove(0, this.m_TempStr.Length);
					this.m_TempStr.Append("LV.");
					this.m_TempStr.Append(DEF.gRelic[i].ToString());
					m_UILevelBoss[j].text = m_TempStr.ToString();
				}
				else
				{
					m_UILevelBoss[j].gameObject.SetActive(true);
					m_UILevelBoss[j].text = GLOBAL.RELICE_READY;
				}

				this.m_UIBuySoulBoss[j].text = this.getSoulCount_Boss(DEF.gRelic[i], j).ToString();
			}
        }
    }

	/// <summary>
	/// Unity calls FixedUpdate only while this object is active, so the back key is taken here only
	/// while the popup is open. The flag is cleared first, so one press closes a single layer: the
	/// confirm popup if it is showing, otherwise the whole popup.
	/// </summary>
	void FixedUpdate()
	{
		if( DEF.gBACKKEY )
		{
			DEF.gBACKKEY = false;
			if( this.m_POPConfirm.gameObject.activeSelf )
			{
				this.OnClick_No();
			}
			else
			{
				this.OnClick_Close();
			}
		}
	}
}

/// <summary>
/// Declares no members, so adding this component to an object adds no behavior.
/// </summary>
public class pop_relics_box : MonoBehaviour
{

}

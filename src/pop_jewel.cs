/*
 * Runs the jewel page. Init clones nine jewel rows from a template, keeps the page active off
 * screen for two frames, then hides it; Open later shows it with a short scale bounce and
 * refreshes the rows. Every frame, Update mirrors cash and soul into labels, tracks the auto
 * target jewel, redraws the bag gauge and level, and handles the back key. Three tabs switch the
 * rows between two modes or show a buy panel. UpdateAllChangeAuto steps an all-change run across
 * the rows, one attempt per tenth of a second, starting from an index set by the change buttons.
 */
using UnityEngine;
using System.Text;
using ScottGarland;

public class pop_jewel : MonoBehaviour
{
    /// <summary>
    /// True while an all-change run is active; UpdateAllChangeAuto clears it once a step finds no
    /// row that accepts a change.
    /// </summary>
    bool m_StartAllChangeLast = false;
    /// <summary>
    /// Next row the all-change run tries; during a run it only moves forward.
    /// </summary>
    int m_StartIndex = 0;
    /// <summary>
    /// Set by OnClick_ChangeFromStart so the run may proceed even when the bag is full.
    /// </summary>
    bool m_ClickChange = false;

	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	/// <summary>
	/// Last values written to the labels; -1 forces the first Update to write them.
	/// </summary>
	private long m_ShowSoul = -1;
	private long m_ShowCash = -1;
	private long m_ShowAuto = -1;
	/// <summary>
	/// Last auto target drawn; -1 forces the first redraw in RefreshAutoInfo.
	/// </summary>
	private int m_ShowJewelTarget = -1;
	
	/// <summary>
	/// Index of the focused row; Open and the tabs reset it to 0, and it becomes target minus one
	/// when an all-change run ends.
	/// </summary>
	public static int gFocus;
	private Vector3 m_TempVec;
	
	private scroll_item_jewel[] m_UIIcon;
	private pop_jewel_bag m_POPBag;
	private pop_jewel_auto m_POPAuto;
	private scroll_item_jewel_pop m_TapBuy;
	private UISprite m_UIFocus;
	private UILabel m_UIBagLevel;
	private UISprite m_UIAutoIcon;
	private pop m_POP;
	private UIScrollView m_UIScroll;
	private UIGrid m_UIGrid;
	private UISprite m_UIGage;
	private motion_button m_UIBagUP;
	private UILabel m_UISellCoin;
	private BigInteger m_SellPrice;
	private page_field m_PageField;
	
    /// <summary>
    /// Copy of the first nine names from GLOBAL.NAME_JEWEL, filled by UpdateInit and null before
    /// then.
    /// </summary>
    public static string[] gJewelName;

	private int m_BagLevel;
	private UILabel m_UICash;
	private UILabel m_UICoin;
	private UILabel m_UIAutoTitle;
	private float m_Frame;
	private float m_Rotation;
	
	/// <summary>
	/// Rows refresh their info, focus resets to row 0 and tab 1 is selected. m_BagLevel becomes -1
	/// so the next UpdateBagIcon redraws the level label, and m_OpenTimer = 1 starts the scale
	/// bounce in UpdateOpen.
	/// </summary>
	public void Open()
    {
		m_PageField.OnClick_JewelPOP();
		m_OpenTimer = 1;
		gameObject.SetActive(true);
		
		for (int i = 0; i < m_UIIcon.Length; i++)
        {
			m_UIIcon[i].RefreshInfo();
		}
		
		m_UIBagUP.Init();
		
		gFocus = 0;
		RefreshFocus();
		OnClick_Tap1();
		
		m_BagLevel = -1;
		
        // The auto title shows when the sword's plus is below DEF.gBestSword or the bag level is
        // above 11.
        if (DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) < DEF.gBestSword)
        {
            m_UIAutoTitle.gameObject.SetActive(true);
        }
        else if (DEF.getJewelBagLevel > 11)
        {
            m_UIAutoTitle.gameObject.SetActive(true);
        }
        else
        {
            m_UIAutoTitle.gameObject.SetActive(false);
        }

        // gBestJewel becomes the largest first entry of the upgrade-need tables for sword, defence
        // and neckless; for example, entries 3, 5 and 4 give 5. pop_jewel_auto compares the auto
        // target against it.
        gBestJewel = 0;
        int iCount = int.Parse(DEF_Balancing_Weapon.getNeedWeaponUPCount(DEF.WEAPON.SWORD)[0, 0].ToString());
        gBestJewel = iCount > gBestJewel ? iCount : gBestJewel;

        iCount = int.Parse(DEF_Balancing_Weapon.getNeedWeaponUPCount(DEF.WEAPON.DEFENCE)[0, 0].ToString());
        gBestJewel = iCount > gBestJewel ? iCount : gBestJewel;

        iCount = int.Parse(DEF_Balancing_Weapon.getNeedWeaponUPCount(DEF.WEAPON.NECKLESS)[0, 0].ToString());
        gBestJewel = iCount > gBestJewel ? iCount : gBestJewel;
    }
	
	/// <summary>
	/// Acts only when DEF.gJewelTarget changes. The auto icon sprite becomes jewel_ plus the
	/// one-based target, so target 2 gives jewel_3, and then every row refreshes.
	/// </summary>
	private void RefreshAutoInfo()
    {
		if (m_ShowJewelTarget != DEF.gJewelTarget)
        {
			m_ShowJewelTarget = DEF.gJewelTarget;
			
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("jewel_");
			m_TempStr.Append((m_ShowJewelTarget+1).ToString());
			m_UIAutoIcon.spriteName = m_TempStr.ToString();

			for (int i = 0; i < m_UIIcon.Length; i++)
            {
				m_UIIcon[i].RefreshInfo();
			}
		}
	}
	
	/// <summary>
	/// Hides the page and sends page_field back to its previous page.
	/// </summary>
	public void OnClick_Close()
    {
		gameObject.SetActive(false);
		m_PageField.GoBeforePage();
    }
	
	public void RefreshFocus()
    {
		for (int i = 0; i < m_UIIcon.Length; i++)
        {
			m_UIIcon[i].RefreshFocus();
		}
	}

	public void OnClick_Buy_Bag()
    {
		m_POPBag.Open();
    }

    /// <summary>
    /// Tab 1 puts the rows in mode 0 and the focus marker at x -100, then resets the scroll view
    /// and repositions the grid.
    /// </summary>
    public void OnClick_Tap1()
    {
		gFocus = 0;
		m_UIScroll.gameObject.SetActive(true);
        m_TapBuy.gameObject.SetActive(false);

        for (int i = 0; i < m_UIIcon.Length; i++)
        {
            m_UIIcon[i].ChangeMode(0);
        }

        m_TempVec.Set(-100.0f, 204.0f, 0.0f);
        m_UIFocus.transform.localPosition = m_TempVec;

        m_UIScroll.ResetPosition();
        m_UIGrid.Reposition();
    }

    /// <summary>
    /// Tab 2 puts the rows in mode 1 with the marker at x 0; unlike tab 1, it keeps the scroll
    /// position.
    /// </summary>
    public void OnClick_Tap2()
    {
        gFocus = 0;
        m_UIScroll.gameObject.SetActive(true);
        m_TapBuy.gameObject.SetActive(false);

        for (int i = 0; i < m_UIIcon.Length; i++)
        {
            m_UIIcon[i].ChangeMode(1);
        }

        m_TempVec.Set(0.0f, 204.0f, 0.0f);
        m_UIFocus.transform.localPosition = m_TempVec;
    }

    /// <summary>
    /// Tab 3 hides the row list and shows the buy panel, refreshing it on each visit; the marker
    /// goes to x 100.
    /// </summary>
    public void OnClick_Tap3()
    {
        gFocus = 0;
        m_UIScroll.gameObject.SetActive(false);
        m_TapBuy.gameObject.SetActive(true);
        m_TapBuy.Refresh();

        m_TempVec.Set(100.0f, 204.0f, 0.0f);
        m_UIFocus.transform.localPosition = m_TempVec;
    }

	public void OnClick_Auto()
    {
		m_POPAuto.Open();
	}
	
	/// <summary>
	/// Starts an all-change run from row 0 only when none is running, and zeroes DEF.gAutoStart
	/// with it.
	/// </summary>
	public void OnClick_ChangeStart()
    {
		if (!m_StartAllChangeLast)
        {
            m_StartAllChangeLast = true;
			m_StartIndex = 0;
			DEF.gAutoStart = 0;
        }
    }

    /// <summary>
    /// Starts from the given row, even during a run if the bag is full. An m_ChangeFrame of 1.0
    /// already exceeds the 0.1 step interval, so the first attempt happens on the next
    /// UpdateAllChangeAuto call.
    /// </summary>
    public void OnClick_ChangeFromStart(int nIndex)
    {
        if (!m_StartAllChangeLast || DEF.GetJewelBackFull)
        {
            m_StartAllChangeLast = true;
            m_StartIndex = nIndex;
            DEF.gAutoStart = 0;
            m_ChangeFrame = 1.0f;
            m_ClickChange = true;
        }
    }
	
	/// <summary>
	/// Must run before Open or Update. It finds the shared objects, builds the rows and inits the
	/// sub-popups, then parks the page active at (10000, 10000) with m_Init = 1 so UpdateInit can
	/// finish two frames later.
	/// </summary>
	public void Init()
	{
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_UIScroll = transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();
        // The nine rows are cloned from the template item under the same grid parent, each scaled
        // to 1 and given its index; the template itself is then hidden.
        m_UIIcon = new scroll_item_jewel[9];
        scroll_item_jewel obj = transform.Find("Scroll View").Find("Grid").Find("item").GetComponent<scroll_item_jewel>();

        for (int i = 0; i < m_UIIcon.Length; i++)
        {
            m_UIIcon[i] = Instantiate(obj, obj.transform.position, Quaternion.identity) as scroll_item_jewel;
            m_UIIcon[i].transform.parent = obj.transform.parent;
            m_UIIcon[i].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            m_UIIcon[i].Init(i);
        }

        obj.gameObject.SetActive(false);
		
		m_POPBag = transform.Find("pop_jewel_bag").GetComponent<pop_jewel_bag>();
		m_POPBag.Init();
		
		m_POPAuto = transform.Find("pop_jewel_auto").GetComponent<pop_jewel_auto>();
		m_POPAuto.Init();
		
		m_UIBagUP = transform.Find("buy_bag").GetComponent<motion_button>();
		
		m_UIGage = transform.Find("buy_bag").Find("gage").GetComponent<UISprite>();
		m_UIBagLevel = transform.Find("buy_bag").Find("level").GetComponent<UILabel>();
        m_UIAutoIcon = transform.Find("buy_auto").GetComponent<UISprite>();

        m_TapBuy = transform.Find("item_jewel_pop").GetComponent<scroll_item_jewel_pop>();
        m_TapBuy.InitJewel();

        m_UIFocus = transform.Find("focus").GetComponent<UISprite>();

        m_UICash = transform.Find("cash").GetComponent<UILabel>();
        m_UICoin = transform.Find("gold").GetComponent<UILabel>();

        m_UIAutoTitle = transform.Find("auto_mode").GetComponent<UILabel>();

        m_UIPOPAllChange = transform.Find("pop_jewel_all").GetComponent<motion_pop>();
        m_UIPOPAllChangeAlert = m_UIPOPAllChange.transform.Find("pop").Find("alert").GetComponent<UILabel>();
		
		gameObject.SetActive(true);
		m_TempVec.Set(10000.0f, 10000.0f, 0.0f);
		gameObject.transform.localPosition = m_TempVec;
		
		m_Init = 1;

        OnClick_Tap1();
        RefreshFocus();
    }
	
	/// <summary>
	/// Cash and soul labels are rewritten only when their values change.
	/// </summary>
	private void Update()
	{
		if (m_ShowCash != DEF.Cash)
        {
			m_ShowCash = DEF.Cash;
			m_UICash.text = m_ShowCash.ToString();
		}
		
		if (m_ShowSoul != DEF.Soul)
        {
			m_ShowSoul = DEF.Soul;
			m_UICoin.text = m_ShowSoul.ToString();
		}
		
		RefreshAutoInfo();
		
		UpdateInit();
		UpdateOpen();
		UpdateBagIcon();
		
		// The back key is taken only when the bag, auto and shared popups are all closed, so those
		// popups handle it themselves. Here it closes the all-change popup first, and the page
		// only when that popup is already closed.
		if (DEF.gBACKKEY && !m_POPBag.gameObject.activeSelf && !m_POPAuto.gameObject.activeSelf && !m_POP.gameObject.activeSelf)
        {
			DEF.gBACKKEY = false;
			if (m_UIPOPAllChange.gameObject.activeSelf)
            {
				m_UIPOPAllChange.gameObject.SetActive(false);
			}
			else
			{
				OnClick_Close();
			}
		}
	}
	
	private int m_OpenTimer = 0;
	/// <summary>
	/// Counts frames from 1, with time = timer - 2. Scale starts at 0.99 and rises 0.005 per frame
	/// to 1.015 at time 5, then goes 1.01, 1.005 and 1.0 for times 6 to 8. At time 9 the timer
	/// stops at 0 with scale 1.0.
	/// </summary>
	private void UpdateOpen()
    {
		if (m_OpenTimer > 0)
        {
			m_OpenTimer++;
			int time = m_OpenTimer - 2;
			float scale = 1.0f;
			if (time < 6)
            {
				scale = 0.99f + time*0.005f;
			}
			else if (time < 9)
			{
				scale = 1.01f - (time-6)*0.005f;
			}
			else
			{
				m_OpenTimer = 0;
			}
			m_TempVec.Set(scale, scale, scale);
			transform.localScale = m_TempVec;
		}
	}
	
	private int m_Init = 0;
	/// <summary>
	/// m_Init counts 1, 2, 3. At 3 it becomes -1 so this block never runs again, then it copies the
	/// nine jewel names, hides the page and moves it to (2000, 155).
	/// </summary>
	private void UpdateInit()
    {
		if (m_Init >= 0)
        {
			if (m_Init > 0)
            {
				m_Init++;
				if (m_Init == 3)
                {
					m_Init = -1;
					
					gJewelName = new string[9];
					for (int i = 0; i < gJewelName.Length; i++)
                    {
						gJewelName[i] = GLOBAL.NAME_JEWEL[i];
					}
					
					gameObject.SetActive(false);
					m_TempVec.Set(2000.0f, 155.0f, 0.0f);
					gameObject.transform.localPosition = m_TempVec;
				}
			}
		}
	}
	
	private BigInteger m_ShowJewelTotal = new BigInteger("0");
	private BigInteger m_TempJewelGage = new BigInteger("1");
	private float m_JewelGage = 0.0f;
	private int m_LoopTimer = 0;
	/// <summary>
	/// Fill is the jewel total over the bag max in thousandths: a total of 750 with a max of 1000
	/// gives 750000/1000 = 750, which is read as 0.75. Only the first four digits at most are
	/// parsed, which keeps int.Parse in range for large totals.
	/// </summary>
	private void UpdateBagIcon()
    {
		if (m_ShowJewelTotal != DEF.getJewelTotal)
        {
			m_ShowJewelTotal = DEF.getJewelTotal;
			m_TempJewelGage = m_ShowJewelTotal * 1000;
			m_TempJewelGage = m_TempJewelGage/DEF_Balancing_Jewel.getJewelBagMax(DEF.getJewelBagLevel);
            
			int iLength = m_TempJewelGage.ToString().Length;
			iLength = (iLength > 4) ? 4 : iLength;
			
			m_JewelGage = int.Parse(m_TempJewelGage.ToString().Substring(0, iLength)) / 1000.0f;
            m_UIGage.fillAmount = m_JewelGage;
		}
		
		if (!m_UIBagUP.gameObject.activeSelf)
        {
			m_UIBagUP.gameObject.SetActive(true);
		}
		
		// At a full gauge the bag-up button loops its animation, advancing once every two frames;
		// below full the button is reset each frame.
		if (m_JewelGage >= 1.0f)
        {
			m_LoopTimer++;
			m_UIBagUP.Loop(m_LoopTimer/2);
		}
		else
		{
			m_UIBagUP.Init();
		}
		
		// Redrawn when the bag level changes, or after Open sets m_BagLevel to -1. The label is
		// one-based, so level 0 reads LV.1. Above level 11 the auto title turns on, and this
		// method never turns it off.
		if (m_BagLevel != DEF.getJewelBagLevel)
        {
			m_BagLevel = DEF.getJewelBagLevel;
			
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("LV.");
			m_TempStr.Append((DEF.gJewelBagLevel+1).ToString());
			
			m_UIBagLevel.text = m_TempStr.ToString();
			
			if (DEF.getJewelBagLevel > 11)
            {
                m_UIAutoTitle.gameObject.SetActive(true);
			}
		}
	}
	
	//------------------------
	//------------------------전체 교체
    float m_ChangeFrame = 0.0f;

	private motion_pop m_UIPOPAllChange;
	private UILabel m_UIPOPAllChangeAlert;
	
	public static int gBestJewel;
	
    /// <summary>
    /// Runs only while a run is active, the auto popup is closed and the target is above 0. A full
    /// bag pauses it unless OnClick_ChangeFromStart started it. One step happens once more than 0.1
    /// s of deltaTime has accumulated.
    /// </summary>
    public void UpdateAllChangeAuto()
    {
        if (m_StartAllChangeLast && !m_POPAuto.gameObject.activeSelf && DEF.gJewelTarget > 0)
        {
            if (DEF.GetJewelBackFull && !m_ClickChange)
            {
                return;
            }

            m_ChangeFrame += Time.deltaTime;
            if (m_ChangeFrame > 0.1f)
            {
                m_ChangeFrame = 0;
                bool IsBestJewel = true;
                // Tries rows from m_StartIndex up to the second-to-last, and only those below the
                // target. The call uses m_StartIndex, which equals i because both advance together
                // on each refusal. A row that accepts ends this step. For example, target 3 from
                // row 0 with rows 0, 1 and 2 all refusing leaves m_StartIndex at 3, ends the run
                // and focuses row 2.
                for (int i = m_StartIndex; i < m_UIIcon.Length - 1; i++)
                {
                    if (i < DEF.gJewelTarget)
                    {
                        if (m_UIIcon[m_StartIndex].OnClick_AutoChanage(true))
                        {

                            IsBestJewel = false;
                            break;
                        }
                        else
                        {
                            m_StartIndex++;
                        }
                    }
                }
                if (IsBestJewel)
                {
                    m_ClickChange = false;
                    m_StartAllChangeLast = false;
                    gFocus = DEF.gJewelTarget - 1;
                    RefreshFocus();
                }
            }
        }
    }
}

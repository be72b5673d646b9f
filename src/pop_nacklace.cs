/*
 * Drives a panel that manages the honor emblem necklace for one selected emblem type at a time.
 * Init must run first: it finds every child widget by path, clones 10 selector items and 60
 * owned-item rows from hidden templates, and links the child popups back to this panel. Open then
 * resets the layout and calls SetFocus, which stores the selected index in m_Focus and calls
 * RefreshHaveItem. Each popup opener and the super level-up handler read m_Focus, so they act on
 * whichever emblem type was focused last.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;

public class pop_nacklace : MonoBehaviour
{
	/// <summary>
	/// Index of the selected emblem type; it indexes GLOBAL.HONOR_EMBLE and DEF.gEmbleBag and is
	/// cast to HONOR_EMBLE for every balancing call.
	/// </summary>
	private int m_Focus;
	/// <summary>
	/// Piece cost of the next super level-up. It is written only when RefreshHaveItem takes the
	/// super branch, and OnClick_SuperLevelUP reads it.
	/// </summary>
	private int m_NeedSuperLevelUPPiece;
    private pop_emble_first m_POPFirst;
    private pop_emble_decomposition m_POPDecomposition;
    private pop_emble_levelup m_POPLevelUP;
    private pop_emble_bag m_POPBag;
    private UIScrollView m_UIScroll;
    private UIGrid m_UIGrid;
    private UILabel m_UISelectTitle;
    private UISprite m_UISelect;
    private UIScrollView m_UISelectScroll;
    private UIGrid m_UISelectGrid;
    /// <summary>
    /// Fixed counts: 10 selector entries and 60 owned-item rows, filled by Init with clones of the
    /// scene templates.
    /// </summary>
    private scroll_item_focus_honor_emblem[] m_UIFocusItem = new scroll_item_focus_honor_emblem[10];
    private scroll_item_have_honor_emblem[] m_UIHaveItem = new scroll_item_have_honor_emblem[60];
    private GameObject m_UISuperEmble;
    private UISprite m_UISuperEmbleIcon;
    private UILabel m_UISuperEmbleText;
    private UILabel m_UISuperEmbleNeedPiece;
    private GameObject m_UIBag;
    private UILabel m_UIBagText;
    private UISprite m_UIBagBuyLock;
    private UISprite m_UIBagBuyButton;
    private UISprite m_UIAfterBuy;
    private UILabel m_UIAfterBuyLevel;
    private UILabel m_UIPieceCount;
    private UILabel m_UITicketCount;
    /// <summary>
    /// One shared builder is used for every composed label and is cleared with Remove(0, Length)
    /// before each use, so text from an earlier label never carries over.
    /// </summary>
    private StringBuilder m_TempStr = new StringBuilder();
    private pop m_POPAlert;

    public void Open ()
    {
        this.gameObject.SetActive(true);

        // Both scroll views and grids are reset so the panel opens at the top with its items laid
        // out again.
        this.m_UIScroll.ResetPosition();
        this.m_UIGrid.Reposition();
        this.m_UISelectScroll.ResetPosition();
        this.m_UISelectGrid.Reposition();

        for(int i = 0; i < this.m_UIFocusItem.Length; i++)
        {
            this.m_UIFocusItem[i].Refresh();
        }

        // The panel always reopens on the first emblem type; the focus from an earlier opening is
        // not kept.
        this.SetFocus(0);
    }

    public void SetFocus(int nFocus)
    {
        this.m_Focus = nFocus;

        // Selector items get the new index before the rows refresh. RefreshHaveItem(true) then
        // rebuilds the panel state and snaps the scroll back to the top.
        for(int i = 0; i < this.m_UIFocusItem.Length; i++)
        {
            this.m_UIFocusItem[i].SetFocus(nFocus);
        }

        this.RefreshHaveItem(true);

        this.m_UISelectTitle.text = GLOBAL.HONOR_EMBLE[this.m_Focus];

        // Builds the bag label from a tagged heading line and a body line. In both, the [%]
        // placeholder is replaced by the focused emblem's name from GLOBAL.HONOR_EMBLE.
        this.m_TempStr.Remove(0, this.m_TempStr.Length);
        this.m_TempStr.Append("[EBAC2BFF]");
        this.m_TempStr.Append(GLOBAL.HONOR_EMBLE_BAG.Replace("[%]", GLOBAL.HONOR_EMBLE[this.m_Focus]));
        this.m_TempStr.Append("[-]\n");
        this.m_TempStr.Append(GLOBAL.HONOR_EMBLE_BAG_TEXT.Replace("[%]", GLOBAL.HONOR_EMBLE[this.m_Focus]));
        this.m_UIBagText.text = this.m_TempStr.ToString();
    }
    
    /// <summary>
    /// Picks one of four panel states from saved progress, then refreshes all 60 rows for the
    /// focused type. With nScrollRefresh true the scroll view also snaps to the top; with false the
    /// current position is kept, which OnClick_SuperLevelUP relies on.
    /// </summary>
    public void RefreshHaveItem(bool nScrollRefresh)
    {
        // State 1: while DEF.gNewBestStage is below 500, the bag is shown locked and has no buy
        // button.
        if(DEF.gNewBestStage < 500)
        {
            this.m_UIBag.gameObject.SetActive(true);
            this.m_UISuperEmble.gameObject.SetActive(false);

            this.m_UIBagBuyLock.gameObject.SetActive(true);
            this.m_UIBagBuyButton.gameObject.SetActive(false);
            this.m_UIAfterBuy.gameObject.SetActive(false);
        }
        else if(DEF.gEmbleBag[this.m_Focus] == 0)
        {
            // State 2: the bag is unlocked but not yet bought for this type (its gEmbleBag entry
            // is 0). The buy button shows, and the after-buy level is preset to LV.1.
            this.m_UIBag.gameObject.SetActive(true);
            this.m_UISuperEmble.gameObject.SetActive(false);

            this.m_UIBagBuyLock.gameObject.SetActive(false);
            this.m_UIBagBuyButton.gameObject.SetActive(true);
            this.m_UIAfterBuy.gameObject.SetActive(false);
            this.m_UIAfterBuyLevel.text = "LV.1";
        }
        else
        {
            // Once the bag is bought, the level is the stored necklace value plus one; for
            // example, a stored 40 gives level 41.
            int level = DEF_Balancing_Emble.EmbleNacklace((DEF_Balancing_Emble.HONOR_EMBLE)this.m_Focus)[0] + 1;

            // State 3: a level below 99 keeps the bag view and shows the level.
            if (level < 99)
            {
                this.m_UIBag.gameObject.SetActive(true);
                this.m_UISuperEmble.gameObject.SetActive(false);

                this.m_UIBagBuyLock.gameObject.SetActive(false);
                this.m_UIBagBuyButton.gameObject.SetActive(false);
                this.m_UIAfterBuy.gameObject.SetActive(true);

                this.m_TempStr.Remove(0, this.m_TempStr.Length);
                this.m_TempStr.Append("LV.");
                // The shown level is capped at LV.60: a stored 70 gives level 71, which is shown
                // as LV.60.
                level = level > 60 ? 60 : level;
                this.m_TempStr.Append(level.ToString());
                this.m_UIAfterBuyLevel.text = this.m_TempStr.ToString();
            }
            else
            {
                // State 4: at level 99 or above, the bag is swapped for the super emblem view. The
                // super level shown is level minus 99, so a stored 98 shows SUPER LV.0 and a
                // stored 101 shows SUPER LV.3.
                this.m_UIBag.gameObject.SetActive(false);
                this.m_UISuperEmble.gameObject.SetActive(true);
                
                this.m_UISuperEmbleIcon.spriteName = DEF_Balancing_Emble.getSpriteEmble((DEF_Balancing_Emble.HONOR_EMBLE)this.m_Focus, 100);

                this.m_TempStr.Remove(0, this.m_TempStr.Length);
                this.m_TempStr.Append("[FB00FFFF]SUPER LV.");
                this.m_TempStr.Append((level - 99).ToString());
                this.m_TempStr.Append("\n");

                if(this.m_Focus == 8) //아이템 드랍률 향상인 경우 %를 붙이지 않는다.
                {
                    // The value lookup uses level minus one, which equals the stored necklace
                    // value. Here {P} gets the bare number; the other branch appends a percent
                    // sign.
                    this.m_TempStr.Append(GLOBAL.HONOR_EMBLE_TEXT[this.m_Focus].Replace("{P}", DEF_Balancing_Emble.getHonorEmbleValue((DEF_Balancing_Emble.HONOR_EMBLE)this.m_Focus, level - 1).ToString()));
                }
                else
                {
                    this.m_TempStr.Append(GLOBAL.HONOR_EMBLE_TEXT[this.m_Focus].Replace("{P}", DEF_Balancing_Emble.getHonorEmbleValue((DEF_Balancing_Emble.HONOR_EMBLE)this.m_Focus, level - 1) + "%"));
                }
                
                this.m_UISuperEmbleText.text = this.m_TempStr.ToString();

                // The cost is looked up by super level (for example, SUPER LV.3 uses
                // NEED_PIECE_SUPER_LEVELUP(3)). It is kept for the next super level-up click.
                this.m_NeedSuperLevelUPPiece = DEF_Balancing_Emble.NEED_PIECE_SUPER_LEVELUP(level - 99);
                this.m_UISuperEmbleNeedPiece.text = this.m_NeedSuperLevelUPPiece.ToString();
            }
        }

        // Rows are refreshed after the state switch, and each row is given the focused type.
        for(int i = 0; i < this.m_UIHaveItem.Length; i++)
        {
            this.m_UIHaveItem[i].Refresh((DEF_Balancing_Emble.HONOR_EMBLE)this.m_Focus);
        }

        if(nScrollRefresh == true)
        {
            this.m_UIScroll.ResetPosition();
        }

        // The grid is repositioned on every refresh, whatever the flag is.
        this.m_UIGrid.Reposition();
    }

    public void OpenFirstPOP(int nLevel, int nCount)
    {
        this.m_POPFirst.Open((DEF_Balancing_Emble.HONOR_EMBLE)this.m_Focus, nLevel, nCount);
    }
    /// <summary>
    /// Below stored level 99 only an alert is shown; otherwise this opens the decomposition popup.
    /// </summary>
    public void OpenDecompositionPOP(int nLevel, int nCount)
    {
		if(DEF_Balancing_Emble.EmbleNacklace((DEF_Balancing_Emble.HONOR_EMBLE)this.m_Focus)[0] < 99)
		{
			this.m_POPAlert.OpenByString(GLOBAL.GetStringGlobal (GLOBAL.TAG.ALERT_AFTER_EMBLE_SUPER));
		}
		else
		{
	    	this.m_POPDecomposition.Open((DEF_Balancing_Emble.HONOR_EMBLE)this.m_Focus, nLevel, nCount);
		}
    }
    public void OpenBagBuy()
    {
        this.m_POPBag.Open((DEF_Balancing_Emble.HONOR_EMBLE)this.m_Focus);
    }

    public void StartEffect(int nLevel)
    {
        // nLevel indexes the 60-row array directly, so it must lie in 0..59.
        this.m_UIHaveItem[nLevel].StartEffect();
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    public void OnClick_SuperLevelUP ()
    {
        // The cost comes from the latest RefreshHaveItem that took the super branch. With too few
        // pieces, the click does nothing.
        if(DEF.EMBLE_PIECE < this.m_NeedSuperLevelUPPiece)
        {
            return;
        }

        // Pieces are spent before the level rises. The refresh then rebuilds the label and the
        // next cost without moving the scroll, and both saves run last so the stored state
        // includes the change.
        DEF.EMBLE_PIECE -= this.m_NeedSuperLevelUPPiece;
        DEF_Balancing_Emble.EmbleNacklaceSuperLevelUP((DEF_Balancing_Emble.HONOR_EMBLE)this.m_Focus);

        this.RefreshHaveItem(false);

        DEF.SAVE();
        DEF.SAVE_DEVICE();
    }
    
    /// <summary>
    /// Must run once before Open or any other call. It resolves every widget by child path under
    /// this object and ends by hiding the panel.
    /// </summary>
    public void Init ()
    {
        // The shared alert popup is found from the scene root, outside this panel.
        this.m_POPAlert = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

        // 장신구의 각 요소들을 가져옴
        this.m_UISelectTitle = this.transform.Find("text").Find("text").GetComponent<UILabel>();
        this.m_UISelect = this.transform.Find("select").GetComponent<UISprite>();

        this.m_UIScroll = this.transform.Find("Scroll View").GetComponent<UIScrollView>();
        this.m_UIGrid = this.m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();

        this.m_UISelectScroll = this.m_UISelect.transform.Find("Scroll View").GetComponent<UIScrollView>();
        this.m_UISelectGrid = this.m_UISelectScroll.transform.Find("Grid").GetComponent<UIGrid>();
        // This template is cloned 10 times under its own parent at unit scale, and each clone is
        // given its index and this panel. The template is then hidden, so only the clones remain
        // visible.
        scroll_item_focus_honor_emblem temp_FocusItem = this.m_UISelectGrid.transform.Find("scroll_item_focus_honor_emblem").GetComponent<scroll_item_focus_honor_emblem>();
        for(int i = 0; i < this.m_UIFocusItem.Length; i++)
        {
            this.m_UIFocusItem[i] = (scroll_item_focus_honor_emblem)GameObject.Instantiate(temp_FocusItem, temp_FocusItem.transform.position, Quaternion.identity);
            this.m_UIFocusItem[i].transform.parent = temp_FocusItem.transform.parent;
            this.m_UIFocusItem[i].transform.localScale = new Vector3(1, 1, 1);
            this.m_UIFocusItem[i].gameObject.SetActive (true);
            this.m_UIFocusItem[i].Init(i, this);
        }
        temp_FocusItem.gameObject.SetActive(false);

        // The super view and the bag view both sit inside the main scroll view, and
        // RefreshHaveItem shows one of them at a time.
        this.m_UISuperEmble = this.m_UIScroll.transform.Find("super_emble").gameObject;
        this.m_UISuperEmbleIcon = this.m_UISuperEmble.transform.Find("icon").GetComponent<UISprite>();
        this.m_UISuperEmbleText = this.m_UISuperEmble.transform.Find("text").GetComponent<UILabel>();
        this.m_UISuperEmbleNeedPiece = this.m_UISuperEmble.transform.Find ("button_levelup").Find ("piece").GetComponent<UILabel>();

        // 가방
        this.m_UIBag = this.m_UIScroll.transform.Find("bag").gameObject;
        this.m_UIBagText = this.m_UIScroll.transform.Find("bag").Find("text").GetComponent<UILabel>();
        this.m_UIBagBuyLock = this.m_UIScroll.transform.Find("bag").Find("lock").GetComponent<UISprite>();
        this.m_UIBagBuyButton = this.m_UIScroll.transform.Find("bag").Find("button_buy").GetComponent<UISprite>();
        this.m_UIAfterBuy = this.m_UIScroll.transform.Find("bag").Find("after_buy").GetComponent<UISprite>();
        this.m_UIAfterBuyLevel = this.m_UIAfterBuy.transform.Find("level").GetComponent<UILabel>();

        // The owned-item rows use the same clone-and-hide scheme, 60 times.
        scroll_item_have_honor_emblem temp_HaveItem = this.m_UIGrid.transform.Find("scroll_item_have_honor_emblem").GetComponent<scroll_item_have_honor_emblem>();
        for(int i = 0; i < this.m_UIHaveItem.Length; i++)
        {
            this.m_UIHaveItem[i] = (scroll_item_have_honor_emblem)GameObject.Instantiate(temp_HaveItem, temp_HaveItem.transform.position, Quaternion.identity);
            this.m_UIHaveItem[i].transform.parent = temp_HaveItem.transform.parent;
            this.m_UIHaveItem[i].transform.localScale = new Vector3(1, 1, 1);
            this.m_UIHaveItem[i].gameObject.SetActive (true);
            this.m_UIHaveItem[i].Init(i, this);
        }
        temp_HaveItem.gameObject.SetActive(false);

        this.m_UIPieceCount = this.transform.Find("piece_count").GetComponent<UILabel>();
        this.m_UITicketCount = this.transform.Find("ticket_count").GetComponent<UILabel>();

        // Each child popup receives a reference to this panel.
        this.m_POPFirst = this.transform.Find("pop_emble_first").GetComponent<pop_emble_first>();
        this.m_POPFirst.Init(this);
        this.m_POPDecomposition = this.transform.Find("pop_emble_decomposition").GetComponent<pop_emble_decomposition>();
        this.m_POPDecomposition.Init(this);
        this.m_POPLevelUP = this.transform.Find("pop_emble_levelup").GetComponent<pop_emble_levelup>();
        this.m_POPLevelUP.Init(this);
        this.m_POPBag = this.transform.Find("pop_emble_bag").GetComponent<pop_emble_bag>();
        this.m_POPBag.Init (this);

        // The panel stays hidden until Open is called.
        this.gameObject.SetActive(false);
    }

	private void FixedUpdate ()
	{
        // The counters are read again from DEF on every fixed step while the panel is active, so
        // changes made elsewhere appear without an explicit refresh.
        this.m_UIPieceCount.text = DEF.EMBLE_PIECE.ToString();
        this.m_UITicketCount.text = DEF.EMBLE_TICKET.ToString();
	}
}

/*
 * Shows one jewel offer in the cash shop and sells it in bundles of 1, 30 or 100. Init or
 * InitJewel finds the widgets and then selects bundle 1, which calls Refresh to price the offer
 * from the shared DEF shop fields. A buy click opens a confirm popup and raises m_WaitConfirm.
 * Update polls that popup every frame; on OK it adds the bundle to DEF.gJewel, then rerolls the
 * offer and saves. The refresh button rerolls the offer the same way when DEF.Cash is above zero.
 */
using ScottGarland;
using UnityEngine;

public class scroll_item_jewel_pop : MonoBehaviour
{
    private UILabel m_UIName;

    private UILabel m_UICash;

    private UISprite m_UIIcon;

    private UILabel m_UICount;

    private UISprite m_UIButtonMode1;

    private UISprite m_UIButtonMode2;

    private UISprite m_UIButtonMode3;

    private pop m_POP;

    private pop_confirm m_POPConfirm;

    private page_shop m_PageShop;

    /// <summary>
    /// Bundle multiplier applied to both the price and the jewel amount; set only by the three mode
    /// buttons, to 1, 30 or 100.
    /// </summary>
    private int m_Mode = 1;

    private int m_Cash;

    /// <summary>
    /// Jewel amount the next confirmed purchase adds, fixed by the most recent Refresh.
    /// </summary>
    private BigInteger m_Count;

    private int m_Timer;

    /// <summary>
    /// Set by OnClick_Buy and cleared by Confirm once the popup reports OK or cancel.
    /// </summary>
    private bool m_WaitConfirm;

    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    public void Refresh()
    {
        // DEF.gShopJewel is the index of the jewel on offer; it selects the name, the sprite and
        // the DEF.gJewel slot that Confirm credits.
        this.m_UIName.text = GLOBAL.NAME_JEWEL[DEF.gShopJewel];
        // Price scales linearly with the mode: a base price of 10 in mode 30 shows 300.
        this.m_Cash = DEF.gShopJewelCash * this.m_Mode;
        this.m_UICash.text = this.m_Cash.ToString();
        this.m_TempStr.Remove(0, this.m_TempStr.Length);
        this.m_TempStr.Append("jewel_");
        // Sprite names are one-based, so index 0 gives "jewel_1".
        this.m_TempStr.Append((DEF.gShopJewel + 1).ToString());
        this.m_UIIcon.spriteName = this.m_TempStr.ToString();
        // A count of zero means no offer has been rolled yet, so one is generated before the
        // amount is read.
        if (DEF.gShopJewelCount == 0)
        {
            DEF.RefreshJewelBuyInfo();
        }
        // Kept as a BigInteger: a base count of 5 in mode 100 gives 500, which
        // DEF_String.ShowShort shortens for display.
        this.m_Count = DEF.gShopJewelCount * this.m_Mode;
        this.m_UICount.text = DEF_String.ShowShort(this.m_Count.ToString());
    }

    public void OnClick_Buy()
    {
        // The purchase is applied later, in Confirm; here only the wait flag is armed.
        this.m_POPConfirm.Open(this.m_Cash, pop_confirm.ICON.CASH);
        this.m_WaitConfirm = true;
    }

    public void OnClick_Refresh()
    {
        // A reroll needs at least one cash: it passes -1 to DEF.UseCash and rerolls, otherwise it
        // shows the low-cash alert.
        if (DEF.Cash > 0L)
        {
            DEF.UseCash(-1L);
            this.DoRefrsh();
        }
        else
        {
            this.m_POP.Open("alert_less_cash");
        }
    }

    public void OnClick_Mode1()
    {
        this.m_Mode = 1;
        // The selected mode button is fully opaque and the other two are faded to 0.2.
        this.m_UIButtonMode1.alpha = 1f;
        this.m_UIButtonMode2.alpha = 0.2f;
        this.m_UIButtonMode3.alpha = 0.2f;
        this.Refresh();
    }

    public void OnClick_Mode2()
    {
        this.m_Mode = 30;
        this.m_UIButtonMode1.alpha = 0.2f;
        this.m_UIButtonMode2.alpha = 1f;
        this.m_UIButtonMode3.alpha = 0.2f;
        this.Refresh();
    }

    public void OnClick_Mode3()
    {
        this.m_Mode = 100;
        this.m_UIButtonMode1.alpha = 0.2f;
        this.m_UIButtonMode2.alpha = 0.2f;
        this.m_UIButtonMode3.alpha = 1f;
        this.Refresh();
    }

    /// <summary>
    /// Rolls a new offer, saves, and redraws; shared by the reroll button and by a completed
    /// purchase.
    /// </summary>
    private void DoRefrsh()
    {
        DEF.RefreshJewelBuyInfo();
        DEF.SAVE();
        this.Refresh();
    }

    public void Init()
    {
        this.m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        this.m_PageShop = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>();
        this.m_POPConfirm = this.m_PageShop.transform.Find("pop_confirm").GetComponent<pop_confirm>();

        this.m_UIName = base.transform.Find("name").GetComponent<UILabel>();
        this.m_UICash = base.transform.Find("bt_up").Find("cash").GetComponent<UILabel>();
        this.m_UIIcon = base.transform.Find("icon").GetComponent<UISprite>();
        this.m_UICount = base.transform.Find("count").GetComponent<UILabel>();
        this.m_UIButtonMode1 = base.transform.Find("button_mode1").GetComponent<UISprite>();
        this.m_UIButtonMode2 = base.transform.Find("button_mode2").GetComponent<UISprite>();
        this.m_UIButtonMode3 = base.transform.Find("button_mode3").GetComponent<UISprite>();

        // Mode 1 is selected last because it calls Refresh, which needs every reference found
        // above.
        OnClick_Mode1();
    }

    public void InitJewel()
    {
        this.m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        this.m_PageShop = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>();
        // Unlike Init, this finds the confirm popup as a child of this object rather than under
        // page_shop.
        this.m_POPConfirm = base.transform.Find("pop_confirm").GetComponent<pop_confirm>();

        this.m_UIName = base.transform.Find("name").GetComponent<UILabel>();
        this.m_UICash = base.transform.Find("bt_up").Find("cash").GetComponent<UILabel>();
        this.m_UIIcon = base.transform.Find("icon").GetComponent<UISprite>();
        this.m_UICount = base.transform.Find("count").GetComponent<UILabel>();
        this.m_UIButtonMode1 = base.transform.Find("button_mode1").GetComponent<UISprite>();
        this.m_UIButtonMode2 = base.transform.Find("button_mode2").GetComponent<UISprite>();
        this.m_UIButtonMode3 = base.transform.Find("button_mode3").GetComponent<UISprite>();

        OnClick_Mode1();
    }

    private void Update()
    {
        // Polled every frame because the purchase result is read through pop_confirm's IsOK and
        // IsCancel.
        this.Confirm();
    }

    private void Confirm()
    {
        if (this.m_WaitConfirm)
        {
            if (this.m_POPConfirm.IsOK())
            {
                // The flag is cleared in the same frame, so the bundle is granted once per
                // confirmation. It goes to the jewel on offer before the offer is rerolled.
                this.m_POPConfirm.UseItem();
                this.m_WaitConfirm = false;
                DEF.gJewel[DEF.gShopJewel] += this.m_Count;

                MyIgaw.Log_Retention("cash_shop_buy_jewel");

                this.DoRefrsh();
            }
            else if (this.m_POPConfirm.IsCancel())
            {
                this.m_WaitConfirm = false;
            }
        }
    }
}

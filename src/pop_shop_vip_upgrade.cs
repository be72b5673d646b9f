/*
 * Offers the upgrade of a daily VIP package for one of three sorts. Open records the sort in
 * static gSort and shows only that sort's sprite. OnClick_Buy requests the matching purchase and
 * shows the network overlay. The static BuySuccess grants the upgrade, saves and sets the static
 * m_Close flag, which Update on the active popup uses to hide the overlay and the popup. Init must
 * run before Open.
 */
using UnityEngine;

public class pop_shop_vip_upgrade : MonoBehaviour {

    //Define--------------
    public enum SORT {
        CASH,
        SOUL,
        RUBY,
    }
 
    //Var--------------------
    private page_shop m_Pageshop;
    private motion_pop m_Motion;
    private GameObject m_UINetwork;
    private UISprite m_UICashDay;
    private UISprite m_UISoulDay;
    private UISprite m_UIRubyDay;
    private UISprite m_UICash;
    private UISprite m_UISoul;
    private UISprite m_UIRuby;

   

  
    /// <summary>
    /// Static so that BuySuccess, which has no instance, can tell which sort was bought; a later
    /// Open overwrites it.
    /// </summary>
    public static SORT gSort = 0;
    public static bool m_Close = false;

    //Function--------------
    public void Open(SORT nSort) {
        gameObject.SetActive(true);
        m_Motion.Play();
       
        //패키지 타입
        gSort = nSort;

        // All six sprites are hidden first so that only the selected sort's sprite is visible
        // afterwards; the three day sprites are not shown by this code.
        m_UICashDay.gameObject.SetActive(false);
        m_UISoulDay.gameObject.SetActive(false);
        m_UIRubyDay.gameObject.SetActive(false);
        m_UICash.gameObject.SetActive(false);
        m_UISoul.gameObject.SetActive(false);
        m_UIRuby.gameObject.SetActive(false);

        switch (gSort) {
            case SORT.CASH:
                m_UICash.gameObject.SetActive(true);
                break;
            case SORT.SOUL:
                m_UISoul.gameObject.SetActive(true);
                break;
            case SORT.RUBY:
                m_UIRuby.gameObject.SetActive(true);
                break;
        }
    }

    //--------------------- UI Function------------------------
    public void OnClick_Buy() {
        switch (gSort) {
            case SORT.CASH:
                MyIAP.GetInstance().BuyItem("package_daily_vip_cash", "IOS_EVERYDAY_CASH_UPGRADE");
                break;
            case SORT.SOUL:
                MyIAP.GetInstance().BuyItem("package_daily_vip_cash", "IOS_EVERYDAY_SOUL_UPGRADE");
                break;
            case SORT.RUBY:
                MyIAP.GetInstance().BuyItem("package_daily_vip_cash", "IOS_EVERYDAY_RUBY_UPGRADE");
                break;
        }
       
        m_UINetwork.gameObject.SetActive(true);

    }
    public void OnClick_Close() {
        gameObject.SetActive(false);
    }


    public void OnClick_CloseNetwork() {
        m_UINetwork.gameObject.SetActive(false);
        OnClick_Close();
    }


    //Network
    public static void BuySuccess() {

        //데일리 VIP 구매 
        if (gSort == SORT.CASH) {
            // The upgrade applies only when the flag is exactly 1, the value
            // pop_shop_free_vip.BuySuccess sets. Afterwards the flag holds a fixed code, so a
            // repeated success passes no second 40000 to DEF.UseCashIAP.
            if (DEF.gVIP == 1) {
                DEF.gVIP = 1011101;
                DEF.UseCashIAP(400 * 100);
            }           
        }
        else if (gSort == SORT.SOUL) {
            // Same rule for souls: 200 * 100 = 20000 is passed to DEF.UseSoulIAP once.
            if (DEF.gVIPSoul == 1) {
                DEF.gVIPSoul = 2022202;
                DEF.UseSoulIAP(200 * 100);
            }
        }
        else if (gSort == SORT.RUBY) {
            // For rubies, 40 * 100 = 4000 is passed to DEF.UseRubyIAP.
            if (DEF.gVIPRuby == 1) {
                DEF.gVIPRuby = 3033303;
                DEF.UseRubyIAP(40 * 100);
            }
        }

        DEF.SAVE();
        DEF.SAVE_DEVICE();
        m_Close = true;
    }




    //------------------------------Logic-----------------------------


    //Basic

    public void Init(page_shop nPageshop) {
        m_Pageshop = nPageshop;
        m_Motion = transform.Find("pop").GetComponent<motion_pop>();
        m_UINetwork = transform.Find("pop").Find("pop_network").gameObject;

        m_UICashDay = transform.Find("pop").Find("cash_day").GetComponent<UISprite>();
        m_UISoulDay = transform.Find("pop").Find("soul_day").GetComponent<UISprite>();
        m_UIRubyDay = transform.Find("pop").Find("ruby_day").GetComponent<UISprite>();

        m_UICash = transform.Find("pop").Find("cash").GetComponent<UISprite>();
        m_UISoul = transform.Find("pop").Find("soul").GetComponent<UISprite>();
        m_UIRuby = transform.Find("pop").Find("ruby").GetComponent<UISprite>();

    }



    //Logic

    void Update() {


        // m_Close is static, so whichever instance's Update runs first consumes and clears it.
        if (m_Close) {
            m_Close = false;
            OnClick_CloseNetwork();
            gameObject.SetActive(false);

        }
    }


}

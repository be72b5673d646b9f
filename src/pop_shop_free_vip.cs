/*
 * Starts the purchase of a daily VIP package chosen by a sort value. On success it turns the
 * matching VIP flag on and resets its timer. Open immediately calls OnClick_Market, which requests
 * the purchase and shows the network overlay. BuySuccess is static, so it records the result in
 * the static m_Close flag, and Update on the active popup then hides the overlay and the popup.
 */
using UnityEngine;

public class pop_shop_free_vip : MonoBehaviour {

    //Var--------------------
    private motion_pop m_UIPOP;
    private GameObject m_UINetwork;

    public static int gSort = 0;
    public static bool m_Close = false;

    //Function--------------
    public void Open(int nSort) {
        gSort = nSort;
        gameObject.SetActive(true);
        m_Close = false;
        OnClick_Market();

    }
    public void Close() {
        gameObject.SetActive(false);
    }

    //--------------------- UI Function------------------------
    public void OnClick_Market() {


        // gSort holds an int compared with pop_shop_vip_upgrade.SORT values; any value other than
        // CASH or SOUL falls to the ruby package.
        if (gSort == (int)pop_shop_vip_upgrade.SORT.CASH)
        {
            MyIAP.GetInstance().BuyItem("package_daily_cash", "IOS_EVERYDAY_CASH");
        }
        else if (gSort == (int)pop_shop_vip_upgrade.SORT.SOUL)
        {
            MyIAP.GetInstance().BuyItem("package_daily_cash", "IOS_EVERYDAY_SOUL");
        }
        else
        {
            MyIAP.GetInstance().BuyItem("package_daily_cash", "IOS_EVERYDAY_RUBY");
        }
        
        m_UINetwork.gameObject.SetActive(true);

    }

    //Network
    public void Click_CloseNetword() {
        m_UINetwork.gameObject.SetActive(false);
        Close();
    }


    //Network
    public static void BuySuccess() {
        //데일리 VIP 구매 
        if (gSort == (int)pop_shop_vip_upgrade.SORT.CASH) {
            DEF.gVIP = 1;
            DEF.gCashVIPTime = 0;
        }
        else if (gSort == (int)pop_shop_vip_upgrade.SORT.SOUL) {
            DEF.gVIPSoul = 1;
            DEF.gSoulVIPTime = 0;
        }
        else if (gSort == (int)pop_shop_vip_upgrade.SORT.RUBY) {
            DEF.gVIPRuby = 1;
            DEF.gRubyVIPTime = 0;
        }

        // A sort matching none of the three still saves and closes, without changing any flag.
        DEF.SAVE();
        DEF.SAVE_DEVICE();
        m_Close = true;
    }

    //------------------------------Logic-----------------------------

    void Awake()
    {
        m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
        m_UINetwork = m_UIPOP.transform.Find("network").gameObject;
    }

    void Update() 
    {
        if (m_Close) {
            m_Close = false;
            Click_CloseNetword();
            gameObject.SetActive(false);

        }
    }


}

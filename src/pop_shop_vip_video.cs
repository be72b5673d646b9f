/*
 * Offers a video VIP purchase through a normal button and, during the event, an event button; both
 * hand the choice to page_shop.BuyInVideoVIP and then close. The back key, read from DEF.gBACKKEY
 * in FixedUpdate, also closes the popup.
 */
using UnityEngine;

public class pop_shop_vip_video : MonoBehaviour {

    //Var--------------------
    private page_shop m_PageShop;
    private motion_pop m_UIPOP;
    private UISprite m_UIButtonBuy;
    private UISprite m_UIButtonBuyEvent;
    private Vector3 m_TempVec = new Vector3();

    //Function--------------
    public void Open() {
        gameObject.SetActive(true);
        m_UIPOP.Play();

        m_UIButtonBuy.gameObject.SetActive(true);
        m_UIButtonBuy.spriteName = "button2_on";
        //이벤트
        m_UIButtonBuyEvent.gameObject.SetActive(false);
        // While DEF.gServerTime is before pop_event_three.gEventEndDay, the event button is shown,
        // and the normal button gets the off sprite and moves to the mirrored x, e.g. an event
        // button at x 120 puts it at -120.
        if (DEF.gServerTime < pop_event_three.gEventEndDay) {
            m_UIButtonBuyEvent.gameObject.SetActive(true);
            m_UIButtonBuy.spriteName = "button1_off";
            m_TempVec = m_UIButtonBuy.transform.localPosition;
            m_TempVec.x = -m_UIButtonBuyEvent.transform.localPosition.x;
            m_UIButtonBuy.transform.localPosition = m_TempVec;
        }        
    }
    public void OnClick_Close() {
        gameObject.SetActive(false);
    }

    public void OnClick_Buy() {
        // Normal purchase is blocked while the event button is visible.
        if (m_UIButtonBuyEvent.gameObject.activeSelf) {
            return;
        }
        m_PageShop.BuyInVideoVIP(false);
        OnClick_Close();
    }

    public void OnClick_Buy_Event() {
        m_PageShop.BuyInVideoVIP(true);
        OnClick_Close();

    }

    //------------------------------Logic-----------------------------

    //Basic
    public void Init(page_shop nPage) {
        m_PageShop = nPage;
        m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
        m_UIButtonBuy = m_UIPOP.transform.Find("button_ok").GetComponent<UISprite>();
        m_UIButtonBuyEvent = m_UIPOP.transform.Find("button_event").GetComponent<UISprite>();
    }



    //Logic
    void FixedUpdate() {
        if (DEF.gBACKKEY) {
            // Clearing the flag keeps the same press from being handled again.
            DEF.gBACKKEY = false;
            OnClick_Close();


        }


    }


}

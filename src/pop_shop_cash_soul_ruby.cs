/*
 * Displays soul, cash and ruby amounts in a popup whose opening animation is played by the
 * motion_pop on its pop child; closing only hides it and applies no amount.
 */
using UnityEngine;
using System.Text;

public class pop_shop_cash_soul_ruby : MonoBehaviour {


    //Var---------------------------------

    private bool m_SaveResult;
    private UISprite m_UIPOP;
    private UILabel m_UISoul;
    private UILabel m_UICash;
    private UILabel m_UIRuby;

    private Vector3 m_TempVec;

    //(StringBuilder)
    private StringBuilder m_TempStr = new StringBuilder();



    //Function---------------------------------
    public void Open(int nSoul, int nCash, int nRuby) {
        // Init must already have run, because the labels set below are filled there; the pop child
        // is looked up again on every Open.
        gameObject.SetActive(true);
        transform.Find("pop").GetComponent<motion_pop>().Play();

        m_UISoul.text = nSoul.ToString();
        m_UICash.text = nCash.ToString();
        m_UIRuby.text = nRuby.ToString();
    }


    public void OnClick_Get() {

        gameObject.SetActive(false);
    }


    //Basic---------------------------------
    public void Init() {
        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UISoul = transform.Find("pop").Find("soul").GetComponent<UILabel>();
        m_UICash = transform.Find("pop").Find("cash").GetComponent<UILabel>();
        m_UIRuby = transform.Find("pop").Find("ruby").GetComponent<UILabel>();
    }


}

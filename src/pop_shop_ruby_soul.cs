/*
 * Displays a ruby amount and, when positive, a soul amount, then pops the inner panel in scale;
 * collecting only hides the popup and applies no amount.
 */
using UnityEngine;
using System.Text;

public class pop_shop_ruby_soul : MonoBehaviour {

    private bool m_SaveResult;
    private UISprite m_UIPOP;
    private UILabel m_UIRuby;
    private UILabel m_UISoul;
    private Vector3 m_TempVec;
    private int m_OpenTimer;


    //(StringBuilder)
    private StringBuilder m_TempStr = new StringBuilder();



    //Function---------------------------------
    public void Open(int nRuby, int nSoul) {

        m_UIRuby.text = nRuby.ToString();
        m_UISoul.text = nSoul.ToString();

        // With souls, soul sits at y -177 above ruby at -238; with zero or negative souls the soul
        // label is hidden and ruby is centred at -208.
        if (nSoul > 0) {
            m_TempVec.Set(10.0f, -177.0f, 0.0f);
            m_UISoul.transform.localPosition = m_TempVec;
            m_TempVec.Set(10.0f, -238.0f, 0.0f);
            m_UIRuby.transform.localPosition = m_TempVec;
            m_UISoul.gameObject.SetActive(true);
        }
        else {
            m_TempVec.Set(10.0f, -208.0f, 0.0f);
            m_UIRuby.transform.localPosition = m_TempVec;
            m_UISoul.gameObject.SetActive(false);
        }
        gameObject.SetActive(true);
        m_OpenTimer = 1;
    }


    public void OnClick_Get() {

        gameObject.SetActive(false);
    }


    //Basic---------------------------------
    public void Init() {
        // Init must run before Open, which positions the labels found here.
        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UIRuby = transform.Find("pop").Find("ruby").GetComponent<UILabel>();
        m_UISoul = transform.Find("pop").Find("soul").GetComponent<UILabel>();
    }

    //Logic
    void Update() {
        UpdateOpen();

    }


    void UpdateOpen() {
        // Open sets the timer to 1: scale steps from 0.98 to 1.03 by 0.01, then from 1.02 to 1.00,
        // and on the tenth update the timer returns to 0, leaving scale 1.0.
        if (m_OpenTimer > 0) {
            m_OpenTimer++;

            int tTimer = m_OpenTimer - 2;
            float tScale = 1.0f;
            if (tTimer < 6) {
                tScale = 0.98f + ((float)tTimer * 0.01f);
            }
            else if (tTimer < 9) {
                tScale = 1.02f - ((float)(tTimer - 6) * 0.01f);
            }
            else {
                m_OpenTimer = 0;
            }

            m_TempVec.Set(tScale, tScale, tScale);
            m_UIPOP.transform.localScale = m_TempVec;
        }



    }
}

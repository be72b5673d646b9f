/*
 * Shows a soul amount and, when positive, a cash amount in a popup that pops in scale after
 * opening; closing only hides it.
 */
using UnityEngine;
using System.Text;

public class pop_shop_cash_soul : MonoBehaviour {


    //Var---------------------------------

    private bool m_SaveResult;
    private UISprite m_UIPOP;
    private UILabel m_UICash;
    private UILabel m_UISoul;
    private Vector3 m_TempVec;
    private int m_OpenTimer;


    //(StringBuilder)
    private StringBuilder m_TempStr = new StringBuilder();



    //Function---------------------------------
    public void Open(int nCash, int nSoul) {

        m_UICash.text = nCash.ToString();
        m_UISoul.text = nSoul.ToString();
        // With cash to show, soul sits above at y -177 and cash below at -238; with zero or
        // negative cash the cash label is hidden and soul is centred at -208.
        if (nCash > 0) {
            m_TempVec.Set(19.0f, -177.0f, 0.0f);
            m_UISoul.transform.localPosition = m_TempVec;
            m_TempVec.Set(19.0f, -238.0f, 0.0f);
            m_UICash.transform.localPosition = m_TempVec;
            m_UICash.gameObject.SetActive(true);
        }else
        {
            m_TempVec.Set(19.0f, -208.0f, 0.0f);
            m_UISoul.transform.localPosition = m_TempVec;
            m_UICash.gameObject.SetActive(false);
        }
        gameObject.SetActive(true);
        m_OpenTimer = 1;
    }


    /// <summary>
    /// No amount is applied here; the popup only displays values.
    /// </summary>
    public void OnClick_Get() {

        gameObject.SetActive(false);
    }


    //Basic---------------------------------
    public void Init() {
        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UICash = transform.Find("pop").Find("coin").GetComponent<UILabel>();
        m_UISoul = transform.Find("pop").Find("soul").GetComponent<UILabel>();
    }

    //Logic
    void Update() {
        UpdateOpen();

    }


    void UpdateOpen() {
        // Open sets the timer to 1, so scale steps from 0.98 to 1.03 by 0.01 over six updates and
        // back to 1.00 over three, then the timer resets to 0 with the scale left at 1.0.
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

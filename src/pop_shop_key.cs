/*
 * Shows a key count in a popup with a short scale pop and adds that count to DEF.gKey when
 * collected. Init must run first to find the pop panel and its label.
 */
using UnityEngine;
using System.Text;

public class pop_shop_key : MonoBehaviour {

    //Var---------------------------------

    private UILabel m_UIIcon;
    private UISprite m_UIPOP;

    private Vector3 m_TempVec;
    private int m_Cash;
    private int m_OpenTimer;

    //(StringBuilder)
    private StringBuilder m_TempStr = new StringBuilder();


    //Function---------------------------------
    public void Open(int nCash) {
        m_Cash = nCash;

        m_UIIcon.text = nCash.ToString();

        gameObject.SetActive(true);
        m_OpenTimer = 1;
    }


    public void OnClick_Get() {
        gameObject.SetActive(false);
        // The value stored by Open is added directly to DEF.gKey and then saved.
        DEF.gKey += m_Cash;
        DEF.SAVE();       
    }


    //Basic---------------------------------
    public void Init() {
        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UIIcon = transform.Find("pop").Find("coin").GetComponent<UILabel>();
    }

    //Logic
    void Update() {
        UpdateOpen();

    }


    void UpdateOpen() {
        // A timer of 1 from Open gives scales 0.98 to 1.03, then 1.02 to 1.00 over nine updates;
        // the tenth update resets the timer to 0.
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

/*
 * Shows a coin reward held as a BigInteger, abbreviated through DEF_String.ShowShort, and adds it
 * to DEF when the player taps get. Unlike the other shop popups here, the opening pop scales this
 * object's own transform rather than a child panel.
 */
using UnityEngine;
using System.Text;
using ScottGarland;

public class pop_shop_coin : MonoBehaviour {


    //Var---------------------------------

    private UILabel m_UICount;
    private bool m_Cash;

    private Vector3 m_TempVec;
    private BigInteger m_VideoCoin;
    private int m_OpenTimer;

    //(StringBuilder)
    private StringBuilder m_TempStr = new StringBuilder();



    //Function---------------------------------
    public void Open(BigInteger nCoin) {
        m_VideoCoin = nCoin;
        m_UICount.text = DEF_String.ShowShort(nCoin.ToString());
        gameObject.SetActive(true);
        m_OpenTimer = 1;
    }


    public void OnClick_Get() {
        // The amount added is the one stored by Open, not the label text, so the short display
        // form never changes the value.
        gameObject.SetActive(false);
        DEF.PlusCoin(m_VideoCoin);
        DEF.SAVE();
    }


    //Basic---------------------------------
    public void Init() {
        m_UICount = transform.Find("coin").GetComponent<UILabel>();
    }

    //Logic
    void Update() {
        UpdateOpen();

    }
    void UpdateOpen() {
        // Same ten-update pop: 0.98 rising to 1.03, then back to 1.00.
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
            transform.localScale = m_TempVec;
        }

    }

}

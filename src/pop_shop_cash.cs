/*
 * Shows a cash reward popup, optionally with a ruby amount, and plays a short scale pop on the
 * inner panel for a few updates after opening. Open and OpenWithRuby differ only in whether the
 * ruby label is shown and where the coin label sits. OnClick_Get applies the cash only when the
 * caller passed true for saving. Init must run before either open call.
 */
using UnityEngine;
using System.Text;

public class pop_shop_cash : MonoBehaviour {

    //Var---------------------------------

    private bool m_SaveResult;
    private UILabel m_UIIcon;
    private UILabel m_UIRuby;
    private UISprite m_UIPOP;
    private Vector3 m_TempVec;
    private int m_OpenTimer;
    private int m_Cash;
    private int m_Ruby;


    //(StringBuilder)
    private StringBuilder m_TempStr = new StringBuilder();



    //Function---------------------------------
    public void Open(int nCash,bool nSave) {
        m_Cash = nCash;
        m_Ruby = 0;
        m_SaveResult = nSave;

        m_UIIcon.text = nCash.ToString();
        m_TempVec.Set(19.0f, -215.0f, 0.0f);
        m_UIIcon.transform.localPosition = m_TempVec;

        m_UIRuby.gameObject.SetActive(false);
        gameObject.SetActive(true);
        m_OpenTimer = 1;
    }

    public void OpenWithRuby(int nCash, int nRuby, bool nSave)
    {
        m_Cash = nCash;
        m_Ruby = nRuby;
        m_SaveResult = nSave;

        m_UIIcon.text = nCash.ToString();
        m_UIRuby.text = nRuby.ToString();

        m_TempVec.Set(19.0f, -192.0f, 0.0f);
        m_UIIcon.transform.localPosition = m_TempVec;

        m_UIRuby.gameObject.SetActive(true);
        gameObject.SetActive(true);
        m_OpenTimer = 1;
    }


    public void OnClick_Get() {
        // Only m_Cash is passed on, and only when nSave was true; otherwise closing changes no
        // saved data.
        if (m_SaveResult) {
            DEF.UseCash(m_Cash);
            DEF.SAVE();       
        }
      
        gameObject.SetActive(false);
    }


    //Basic---------------------------------
    public void Init() {
        m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
        m_UIIcon = transform.Find("pop").Find("coin").GetComponent<UILabel>();
        m_UIRuby = transform.Find("pop").Find("ruby").GetComponent<UILabel>();

    }

    //Logic
    void Update() {
        UpdateOpen();

    }


    void UpdateOpen() {
        // The pop lasts ten updates after Open sets the timer to 1: tTimer 0 to 5 gives scale 0.98
        // up to 1.03, 6 to 8 gives 1.02 down to 1.00, and at 9 the scale stays 1.0 and the timer
        // stops at 0.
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

/*
 * Shows the player's currencies in the top bar. Init caches the gold, emblem, cash and dimension
 * labels by child name, finds the tutorial and the field page, and hides its own object. Update
 * copies each DEF value into its label only when it differs from the last shown value. The cash
 * and gold buttons send the player to the shop through the field page.
 */
using UnityEngine;
using I2.Loc;
using ScottGarland;

public class RootUI : MonoBehaviour {
    private Vector3 m_TempVec;

    /// <summary>
    /// Last values written to the labels; cash and dimension start at -1, so any non-negative first
    /// value differs and is written on the first update.
    /// </summary>
    private BigInteger m_ShowCoin = new BigInteger("1");
    private BigInteger m_ShowEmble = 1;
    
    private long m_ShowCash = -1;
    private long m_ShowDimention = -1;

    private UILabel m_UICash;
    private UILabel m_UIGold;
    private UILabel m_UIEmble;
    private UILabel m_UIDimention;

    private float m_Frame = 1;
    /// <summary>
    /// Update does nothing until Init has cached the labels.
    /// </summary>
    bool m_Init = false;

    private Tutorial m_Tutorial;
    private page_field m_PageField;

    public Tutorial Tutorial {
        get { return m_Tutorial; }
    }

    public void OnClick_Cash() {
        m_PageField.OnClick_GoShop();
    }

    /// <summary>
    /// Opens the shop on jewel tab 0.
    /// </summary>
    public void OnClick_Coin() {
        m_PageField.OnClick_GoShop_TapJewel(0);
    }



    public void Init() {
        m_UIEmble = transform.Find("emble").GetComponent<UILabel>();
        m_UICash = transform.Find("cash").GetComponent<UILabel>();
        m_UIGold = transform.Find("gold").GetComponent<UILabel>();
        m_UIDimention = transform.Find("dimention").GetComponent<UILabel>();
        m_Init = true;
        

        m_Tutorial = GameObject.Find("UI Root").transform.Find("Camera").Find("Tutorial").GetComponent<Tutorial>();
        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        gameObject.SetActive(false);
    }

	void Update () {
        if(m_Init) {
            if(m_ShowCoin != DEF.Coin) {
                m_ShowCoin = DEF.Coin;
                m_UIGold.text = DEF_String.ShowShort(m_ShowCoin.ToString());

                // A negative coin total is shown once, then reset to 0, so the next frame displays
                // 0.
                if(DEF.Coin < 0) {
                    DEF.SetCoin(0);
                }
            }
            if(m_ShowEmble != DEF.Emble) {
                m_ShowEmble = DEF.Emble;
                m_UIEmble.text = DEF_String.ShowShort(m_ShowEmble.ToString());
            }
            if(m_ShowCash != DEF.Cash) {
                m_ShowCash = DEF.Cash;
                m_UICash.text = m_ShowCash.ToString();
            }
            if(m_ShowDimention != DEF.Dimention) {
                m_ShowDimention = DEF.Dimention;
                m_UIDimention.text = m_ShowDimention.ToString();
            }
        }
	}
}

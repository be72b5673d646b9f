/*
 * Shows an upgrade popup for the jewel bag level and lets the player pay for the next level with
 * soul or cash. Init must run first to cache the NGUI widgets. Open fills the capacity and price
 * labels. A buy button opens the confirm panel and records the chosen currency, and OnClick_Open
 * spends it before a short coroutine raises the level, saves and hides the popup. Update dims the
 * buy button, drives the open bounce and handles the back key.
 */
using UnityEngine;
using System.Collections;

public class pop_jewel_bag : MonoBehaviour
{
    /// <summary>
    /// Records which currency the confirm panel was opened for: set by the two buy buttons and read
    /// by OnClick_Open, with false meaning soul.
    /// </summary>
    private bool m_OpenCash = false;
    private pop m_POP;
    private UISprite m_UIPOP;
    private UISprite m_UIButton_Jewel;
    private UISprite m_UIIcon1;
    private UISprite m_UIIcon2;
    private UILabel m_UICount1;
    private UILabel m_UICount2;
    private UILabel m_UIEmble;
    private UILabel m_UICash;
    private UILabel m_UIText;
    private UISprite m_UIPOPConfirm;
	private UILabel m_UIPOPConfirmCoin;
	private UILabel m_UIPOPConfirmCash;
    private Vector3 m_TempVec;
    private long m_Emble;
    private int m_OpenTimer = 0;
        
    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    // 게임 데이터.
    private long[,] m_Jewel = new long[2,2];

    // 초기화 함수.
    public void Open()
    {
        // Fields set by Init are used below, so Init must have run before Open. The confirm panel
        // is hidden so each open starts on the main page.
        gameObject.SetActive(true);
        m_UIPOPConfirm.gameObject.SetActive(false);

        // 보석창고 레벨.
        int id_level = DEF.getJewelBagLevel;
        
        // 보석창고 레벨에 따른 보유량/획득량 표시.
        m_TempStr.Remove(0, m_TempStr.Length);
        // Builds a colored 'current  >  next' capacity line; e.g. level 3 shows getJewelBagMax(3)
        // then getJewelBagMax(4), both shortened by ShowShort.
        m_TempStr.Append("[5B3F2D]");
        m_TempStr.Append(DEF_String.ShowShort(DEF_Balancing_Jewel.getJewelBagMax(id_level).ToString()));
        m_TempStr.Append("  >  [ffcc00]");
        m_TempStr.Append(DEF_String.ShowShort(DEF_Balancing_Jewel.getJewelBagMax(id_level + 1).ToString()));
        m_UIText.text = m_TempStr.ToString();

        m_UICount1.gameObject.SetActive(false);
        m_UICount2.gameObject.SetActive(false);
        
        // 비용에 대한 출력.
        m_UIEmble.text = DEF_Balancing_Jewel.getNeedJewelBackUPCoin.ToString();
        m_UICash.text = DEF_Balancing_Jewel.getNeedJewelBackUPCash.ToString();

        // 팝업 타이머.
        m_OpenTimer = 1;
    }
        
    // 코인 버튼을 눌렀을 때의 함수.
    public void OnClick_OpenBuy_Jewel()
    {   
        m_OpenTimer = 1;
        m_UIPOPConfirm.gameObject.SetActive(true);
        m_UIPOPConfirmCoin.gameObject.SetActive(true);
        m_UIPOPConfirmCash.gameObject.SetActive(false);
        m_UIPOPConfirmCoin.text = DEF_Balancing_Jewel.getNeedJewelBackUPCoin.ToString();
        m_OpenCash = false;
    }

    // 캐쉬 버튼을 눌렀을 때의 함수.
    public void OnClick_OpenBuy_Cash()
    {
        // Mirrors the soul button: the cash price label is shown instead, and m_OpenCash is set so
        // the confirm goes down the cash path.
        m_OpenTimer = 1;
        m_UIPOPConfirm.gameObject.SetActive(true);
        m_UIPOPConfirmCoin.gameObject.SetActive(false);
        m_UIPOPConfirmCash.gameObject.SetActive(true);
        m_UIPOPConfirmCash.text = DEF_Balancing_Jewel.getNeedJewelBackUPCash.ToString();
        m_OpenCash = true;
    }
    
    // '예, 아니오' 팝업 열였을 때의 클릭 처리.
    public void OnClick_Close_OpenPOP()
    {
        m_UIPOPConfirm.gameObject.SetActive(false);
    }

    public void OnClick_Open()
    {
        // The branch follows the last buy button pressed. If neither was pressed since load,
        // m_OpenCash is still false and soul is used.
        if (m_OpenCash == false)
        {
            OnClick_Upgrade_Jewel();
        }
        else
        {
            OnClick_Upgrade_Cash();
        }
    }
    
    // 코인 눌렀을 때의 처리.
    private void OnClick_Upgrade_Jewel()
    {
        int need = DEF_Balancing_Jewel.getNeedJewelBackUPCoin;
        // Spends only when the balance covers the price; otherwise the shared alert popup opens
        // and the level is left unchanged.
        if (DEF.Soul >= need)
        {
            DEF.UseSoul(-need);
            m_TempStr.Remove(0, m_TempStr.Length);
            // The log key carries the level before the upgrade, e.g. level 4 logs
            // emble_jewel_bag_4; the cash path builds cash_jewel_bag_ the same way.
            m_TempStr.Append("emble_jewel_bag_");
            m_TempStr.Append(DEF.getJewelBagLevel.ToString());
            MyIgaw.Log_Retention(m_TempStr.ToString());            
            StartCoroutine(OnClick_Upgrade());
        }
        else
        {
            m_POP.Open("alert_less_soul");
        }
    }

    // 캐쉬 눌렀을 때의 처리.
    private void OnClick_Upgrade_Cash()
    {
        int need = DEF_Balancing_Jewel.getNeedJewelBackUPCash;
        if (DEF.Cash >= need)
        {
            DEF.UseCash(-need);
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("cash_jewel_bag_");
            m_TempStr.Append(DEF.getJewelBagLevel.ToString());
            MyIgaw.Log_Retention(m_TempStr.ToString());            
            StartCoroutine(OnClick_Upgrade());
        }
        else
        {
            m_POP.Open("alert_less_cash");
        }
    }

    // 실제 구입하는 함수.
    private IEnumerator OnClick_Upgrade()
    {
        // The currency is already spent when this starts. After a 0.15 second wait the level is
        // raised, SAVE and SAVE_DEVICE run, and the popup hides.
        yield return new WaitForSeconds(0.15f);
        DEF.JewelBagLevelUP();
        DEF.SAVE();
        DEF.SAVE_DEVICE();
        gameObject.SetActive(false);
        yield return null;
    }

    // 팝업 닫기.
    public void Close()
    {
        gameObject.SetActive(false);
    }
    
    // Use this for initialization
    public void Init()
    {
        // Caches every widget by hierarchy path; a missing or renamed child makes Find return null
        // and the chained GetComponent call throw.
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_UIPOP = this.transform.Find("pop").GetComponent<UISprite>();
        m_UIButton_Jewel = m_UIPOP.transform.Find("button").GetComponent<UISprite>();
        m_UIEmble = m_UIPOP.transform.Find("button").Find("coin").GetComponent<UILabel>();        
        m_UICount1 = m_UIPOP.transform.Find("button").Find("jewel_1").GetComponent<UILabel>();
        m_UICount2 = m_UIPOP.transform.Find("button").Find("jewel_2").GetComponent<UILabel>();
        m_UIIcon1 = m_UICount1.transform.Find("icon").GetComponent<UISprite>();
        m_UIIcon2 = m_UICount2.transform.Find("icon").GetComponent<UISprite>();
        m_UICash = m_UIPOP.transform.Find("button_cash").Find("cash").GetComponent<UILabel>();
        m_UIText = m_UIPOP.transform.Find("level").GetComponent<UILabel>();
        m_UIPOPConfirm = m_UIPOP.transform.Find("pop_result").GetComponent<UISprite>();
        m_UIPOPConfirmCoin = m_UIPOPConfirm.transform.Find("coin").GetComponent<UILabel>();
        m_UIPOPConfirmCash = m_UIPOPConfirm.transform.Find("cash").GetComponent<UILabel>();
    }
    
    // 갱신 처리 함수.
    void Update()
    {
        // 보석 처리.
        int id = (int) m_Jewel[0,0];
        // The held count is compared as a ScottGarland.BigInteger. The button dims to 0.3 alpha
        // when short and returns to 1.0 otherwise, writing only when the alpha differs.
        long need_jewel = (long) m_Jewel[0,1];

        // 광산 코인 구입버튼 비전환.
        if (DEF.getJewelCount(id) < (ScottGarland.BigInteger) need_jewel)
        {
            if (m_UIButton_Jewel.alpha > 0.3f) m_UIButton_Jewel.alpha = 0.3f;
        }
        // 광산 코인 구입버튼 전환.
        else if (m_UIButton_Jewel.alpha < 1.0f) m_UIButton_Jewel.alpha = 1.0f;
        
        // 팝업 타이머를 갱신한다.
        UpdateOpen();

        // 안드로이드 백 버튼에 대한 처리.
        if (DEF.gBACKKEY == true && m_POP.gameObject.activeSelf == false)
        {
            // The back key is taken only while the shared alert popup is hidden; while it is
            // showing, the flag stays set and this popup stays open.
            DEF.gBACKKEY = false;
            Close();
        }
    }
    
    // 팝업 타이머를 갱신한다.
    private void UpdateOpen()
    {
        // Runs a ten-frame bounce with id = timer - 2. For id 0-5 the scale goes 0.98 up to 1.03,
        // then 1.02, 1.01 and 1.00 for id 6-8. At id 9 the scale is set to 1.0 and the timer
        // returns to 0.
        if (m_OpenTimer > 0)
        {
            m_OpenTimer++;
            int id = m_OpenTimer - 2;
            float size = 1.0f;
            if (id < 6) size = 0.98f + (id * 0.01f);
            else if (id < 9) size = 1.02f - ((id-6) * 0.01f);
            else m_OpenTimer = 0;
            m_TempVec.Set(size, size, size);
            m_UIPOP.transform.localScale = m_TempVec;
            return;
        }
    }
}

/*
 * Confirms selling the focused jewel. Open shows the popup and starts a ten-frame scale bounce,
 * OnClick_Sell clears DEF.gJewel at pop_jewel.gFocus and saves, and the back key closes it.
 */
using UnityEngine;

public class pop_jewel_sell : MonoBehaviour
{
    private UISprite m_UIPOP;
    private int m_OpenTimer = 0;
    private Vector3 m_TempVec;
    private int m_ButtonTimer;
    
    public void Open()
    {
        // A second Open while the bounce is still running is ignored, so the animation is not
        // restarted.
        if (m_OpenTimer > 0) return;
        m_OpenTimer = 1;
        gameObject.SetActive(true);
    }
    
    public void OnClick_Close()
    {
        m_OpenTimer = 0;
        gameObject.SetActive(false);
    }
    
    public void OnClick_Sell()
    {
        // The slot index comes from the static focus on pop_jewel, so it must be set before this
        // button is pressed. The entry is zeroed and SAVE is called.
        DEF.gJewel[pop_jewel.gFocus] = 0;
        DEF.SAVE();
        m_OpenTimer = 0;
        gameObject.SetActive(false);
    }
    
    void Awake()
    {
        m_UIPOP = this.transform.Find("pop").GetComponent<UISprite>();
    }
    
    void Update()
    {
        // 팝업 타이머를 갱신한다.
        UpdateOpen();
        
        // 버튼 타이머를 갱신한다.
        UpdateButton();

        // 안드로이드 백 버튼에 대한 처리.
        if (DEF.gBACKKEY == true)
        {
            DEF.gBACKKEY = false;
            OnClick_Close();
        }
    }
    
    // 팝업 타이머를 갱신한다.
    private void UpdateOpen()
    {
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
    
    // 버튼 타이머를 갱신한다.
    private void UpdateButton()
    {
        if (m_ButtonTimer > 0)
        {
            m_ButtonTimer++;
            int id = m_ButtonTimer - 2;
            if (id == 0)
            {
                m_ButtonTimer = 0;
                return;
            }
        }
    }
}

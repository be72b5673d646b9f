/*
 * Announces a bank level-up. Open fills the title, raises DEF.gBankLevel by one and saves, then
 * shows the new level. The close button and back key hide the popup after 0.15 seconds, and Update
 * scales the whole object in a short bounce.
 */
using UnityEngine;
using System.Collections;

public class pop_levelup_bank : MonoBehaviour
{
    private UILabel m_UILevel;
    private UILabel m_UIStage;
    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    private int m_OpenTimer = 0;
    private Vector3 m_TempVec;

    public void Open()
    {    
        // Activating first ensures Awake has run, so the labels are cached before they are
        // written.
        gameObject.SetActive(true);
        m_OpenTimer = 1;

        // 보상 뱅크 레벨.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(GLOBAL.COSTUME_LEVEL_GET.Replace("[%]", (DEF.STAGE - 1).ToString()));
        m_UIStage.text = m_TempStr.ToString();

        // Each call to Open raises the level, so it must run once per level-up. The label shows
        // gBankLevel + 1, e.g. 2 after the increment displays LV.3.
        DEF.gBankLevel ++;
        DEF.SAVE();
        DEF.SAVE_DEVICE();

        // 보상 뱅크 레벨.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        m_TempStr.Append((DEF.gBankLevel + 1).ToString());
        m_UILevel.text = m_TempStr.ToString();
    }

    public void OnClick_Close()
    { 
        StartCoroutine(OnClick_Close_Button());
    }    

    private IEnumerator OnClick_Close_Button()
    {
        yield return new WaitForSeconds(0.15f);
        gameObject.SetActive(false);
        yield return null;
    }    

    void Awake()
    {
        m_UIStage = transform.Find("title").GetComponent<UILabel>();
        m_UILevel = transform.Find("level").GetComponent<UILabel>();
    }

    void Update()
    {
        // 팝업 타이머를 갱신한다.
        UpdateOpen();

        if (DEF.gBACKKEY == true)
        {
            OnClick_Close();
            DEF.gBACKKEY = false;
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
            transform.localScale = m_TempVec;
            return;
        }
    }
}

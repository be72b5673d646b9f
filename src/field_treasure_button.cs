/*
 * Shows DEF.GetTreasureCount on the button's count badge while it is above zero and hides the
 * badge otherwise, checking every frame.
 */
using UnityEngine;

public class field_treasure_button : MonoBehaviour
{
    UILabel m_UICount;
    // Use this for initialization
    void Awake()
    {
        m_UICount = transform.Find("count").GetComponent<UILabel>();
    }

    void Update()
    {
        //0은 비밀의 상자를 눌러 UI창을 띄우도록 한다.
        if (DEF.GetTreasureCount > 0)
        {
            if (m_UICount.gameObject.activeSelf == false)
            {
                m_UICount.gameObject.SetActive(true);
            }

            // The text is rewritten every frame while the count stays positive.
            m_UICount.text = DEF.GetTreasureCount.ToString();
        }
        else
        {
            if (m_UICount.gameObject.activeSelf == true)
            {
                m_UICount.gameObject.SetActive(false);
            }
        }
    }
}

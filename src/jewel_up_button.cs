/*
 * Drives hold-to-repeat upgrades on a jewel scroll item. A press shows a gauge, and Update fills
 * it over half a second. After that it calls Auto_Change on the scroll_item_jewel two parents up
 * each time about 0.015 s has built up, and stops when that call returns false. Releasing the
 * press or disabling the object empties and hides the gauge.
 */
using UnityEngine;

public class jewel_up_button : MonoBehaviour
{
    scroll_item_jewel m_Scroll;
    UISprite  m_UIGage;

    float   m_PressFrame;
    float   m_DoUpgradeFrame;
    int     m_UpCount;
    float   m_Upfast;

    void Awake()
    {
        m_UIGage = transform.Find("gage").GetComponent<UISprite>();
        m_Scroll = transform.parent.transform.parent.GetComponent<scroll_item_jewel>();

        m_UIGage.gameObject.SetActive(false);
    }

    void OnDisable()
    {
        m_PressFrame = 0f;
        m_UIGage.gameObject.SetActive(false);
    }

    void Update()
    {
        if( m_UIGage.gameObject.activeSelf )
        {
            // Grows by 2 per second, so the gauge is full after 0.5 s of holding.
            m_PressFrame += Time.deltaTime * 2f;
            if( m_PressFrame >= 1f )
            {
                m_DoUpgradeFrame += Time.deltaTime;
                
                m_Upfast = 0.015f;

                // At most one call per frame, because the accumulator resets to 0 and drops the
                // remainder; at 60 fps each frame adds about 0.0167 s, so it fires every frame.
                if( m_DoUpgradeFrame > m_Upfast )
                {
                    m_UpCount++;
                    m_DoUpgradeFrame = 0f;

                    if( !m_Scroll.Auto_Change() )
                    {
                        m_PressFrame = 0f;
                        m_UIGage.gameObject.SetActive(false);
                    }
                }
            }

            float nVal = m_PressFrame;
            m_UIGage.fillAmount = nVal;
        }
    }

    void OnPress(bool isDown )
    {
        
        if( isDown )
        {
            // A press while the gauge is still full hides it; otherwise a press shows it and
            // resets the repeat count.
            if( m_UIGage.fillAmount >= 1f )
            {
                if( m_UIGage.gameObject.activeSelf  )
                {
                    m_UIGage.gameObject.SetActive(false);
                }
                
            }
            else
            {
                if( !m_UIGage.gameObject.activeSelf )
                {
                    m_UIGage.gameObject.SetActive(true);                
                    m_UpCount = 0;
                }
            }
        }
        else
        {
            m_PressFrame = 0f;
            m_UIGage.fillAmount =0f;
            
            if( m_UIGage.gameObject.activeSelf )
            {
                m_UIGage.gameObject.SetActive(false);
            }
        }
    }
}

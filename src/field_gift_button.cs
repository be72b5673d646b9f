/*
 * Shows pop_gift.gGiftCount on the gift button's count badge and hides the badge when the count is
 * zero.
 */
using UnityEngine;

public class field_gift_button : MonoBehaviour
{
    UILabel m_UICount;

    /// <summary>
    /// Last count written; the text changes only when this differs, and resetting it to 0 makes the
    /// badge refresh when gifts return.
    /// </summary>
    int m_Count = 0;
    // Use this for initialization
    void Awake()
    {
        m_UICount = transform.Find("count").GetComponent<UILabel>();
    }

    // Update is called once per frame
    void Update()
    {
        if (pop_gift.gGiftCount == 0)
        {
            m_Count = 0;

            if (m_UICount.gameObject.activeSelf == true)
            {
                m_UICount.gameObject.SetActive(false);
            }
        }
        else if (m_Count != pop_gift.gGiftCount)
        {
            m_UICount.text = pop_gift.gGiftCount + "";
            m_Count = pop_gift.gGiftCount;

            if (m_UICount.gameObject.activeSelf == false)
            {
                m_UICount.gameObject.SetActive(true);
            }
        }
    }
}
